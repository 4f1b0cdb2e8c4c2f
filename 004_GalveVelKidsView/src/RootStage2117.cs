/*
 * Runs a five-round comparison game in which each round shows two groups of pictures and the
 * player drags one of three symbol buttons onto a target spot. LoadNextLevel draws an unplayed
 * puzzle, rebuilds both picture groups and re-anchors the symbols. The drag handlers judge each
 * drop, and a correct one arms a one-second countdown. Update uses that countdown to load the
 * following round, and once the round counter equals the total it raises the success flag instead.
 * The _inDelay flag is set on a correct drop and cleared when the next round loads, and in between
 * it blocks symbol drags.
 */
namespace GalveVel.Kids.View
{
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.View;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

public class RootStage2117 : RootStage211b
{
    /// <summary>
    /// Puzzle numbers already drawn by LoadNextLevel, so no puzzle repeats within one instance of
    /// the stage.
    /// </summary>
    List<int> _playedLevels;
    /// <summary>
    /// Seconds left before Update loads the next round. It is set to 1800 after each load and to
    /// 1.0 after a correct drop, and a load happens once it drops below zero.
    /// </summary>
    float _nextStageCountdown;
    /// <summary>
    /// True from a correct drop until the next round loads; while it is set, drags of the symbol
    /// buttons are cancelled.
    /// </summary>
    bool _inDelay;

    public RootStage2117(GameDirector director) : base(director)
    {
        _playedLevels = new List<int>();
        // Five correct answers finish the stage; see Update and the drag-end handler.
        _totalLevel = 5;
        // Starting below zero makes the first Update call load a round straight away.
        _nextStageCountdown = -1;
        this.MouseDragBegin += RootStage2117_MouseDragBegin;
        this.MouseDragEnd += RootStage2117_MouseDragEnd;
    }

    public override void LoadControls()
    {
        // Every control is created hidden and is positioned later by LoadNextLevel.
        float imageScale = 2.5f;
        _rightNumber = new GalveVel.Core.UI.Label();
        _rightNumber.ID = "rightNumber";
        _rightNumber.FontScale = imageScale;
        _rightNumber.IsVisible = false;
        _rightNumber.FontColor = Color.Black;
        this.UI.Controls.Add(_rightNumber);

        _leftNumber = new GalveVel.Core.UI.Label();
        _leftNumber.ID = "leftNumber";
        _leftNumber.FontScale = imageScale;
        _leftNumber.FontColor = Color.Black;
        _leftNumber.IsVisible = false;
        this.UI.Controls.Add(_leftNumber);

        _equal = new GalveVel.Core.UI.PushingButton();
		_equal.IsVisible = false;
        _equal.ImageColor = new Color(0, 104, 255);
        _equal.ID = "equal";
        this.UI.Controls.Add(_equal);

        _minor = new GalveVel.Core.UI.PushingButton();
        _minor.ID = "minor";
        _minor.ImageColor = new Color(0, 104, 255);
		_minor.IsVisible = false;
		this.UI.Controls.Add(_minor);

        _major = new GalveVel.Core.UI.PushingButton();
        _major.ID = "major";
        _major.ImageColor = new Color(0, 104, 255);
		_major.IsVisible = false;
		this.UI.Controls.Add(_major);

        // One frame per symbol button, in the order equal, major, minor; LoadNextLevel anchors
        // each frame onto the matching button.
        _animations = new ImageFrame[3];
        for (int i = 0; i < 3; i++)
        {
            _animations[i] = new ImageFrame();
            _animations[i].ID = "anim" + i;
            _animations[i].IsVisible = false;
            UI.Controls.Add(_animations[i]);
        }

        // Sempre alla fine di LoadControls
        base.LoadControls();
    }

    public override void Update(GameTime gameTime)
    {
        // The countdown runs every frame, and a value below zero is what triggers a load.
        _nextStageCountdown -= (float)gameTime.ElapsedGameTime.TotalSeconds;
		// Once all rounds are won, the success flag is raised on every frame and no further rounds
		// load, whatever the countdown holds.
		if (_currLevel == _totalLevel)
		{
			_youSucceded = true;
		}
		else if (_nextStageCountdown < 0)
        {
            _inDelay = false;
            LoadNextLevel();
            // 1800 seconds keeps the next load from firing on its own for half an hour, and a
            // correct drop shortens it to 1.0. Without a correct answer in that time, a fresh
            // puzzle loads anyway.
            _nextStageCountdown = 1800;
        }
        base.Update(gameTime);
    }

    protected override void LayoutControls()
    {
        // Each entry of _items is anchored with zero arguments before the base layout runs.
        foreach (var v in _items)
            AnchorControl(v, 0f, 0f, 0f);            

        base.LayoutControls();
    }

    /// <summary>
    /// Called from Update whenever the countdown goes negative; it rebuilds the whole puzzle and
    /// resets per-round state.
    /// </summary>
    protected void LoadNextLevel()
    {
        float imageScale = 0.60f;
        SetState(GameState.Begin);

        _itemUsed = 0;

        // The previous pictures are hidden while the lists still hold them, before the lists are
        // cleared.
        foreach (var item in _leftItems)
            item.IsVisible = false;
        foreach (var item in _rightItems)
            item.IsVisible = false;

        foreach (var item in _animations)
            item.IsVisible = false;
        _equal.IsVisible = false;
        _major.IsVisible = false;
        _minor.IsVisible = false;
        _leftNumber.IsVisible = false;
        _rightNumber.IsVisible = false;

        _leftItems.Clear();
        _rightItems.Clear();

        // Symbols must be dropped near this spot; the drag-end handler accepts a drop whose centre
        // lies within 100 units of it.
        _targetPosition = GetRelativeFromAnchor(0, 86);
        _rightSound = "211_appareOggetto";
        _leftSound = "211_appareOggetto";
        _symbolSound = "211_appareSimbolo";

        // Draws again until the number is not in _playedLevels, then records it, so each case
        // below is shown at most once.
        int DIC = Randomizer.RandomInt(1, 10);
        while (_playedLevels.Contains(DIC)) DIC = Randomizer.RandomInt(1, 10);
        _playedLevels.Add(DIC);
        // In each case the first AddItem argument is true for pictures at negative x and false for
        // those at positive x. _answer names how the two counts compare: case 1 has six true items
        // against two false ones, so Major; case 3 has one against three, so Minor; case 4 has two
        // against two, so Equal.
        switch (DIC)
        {
            case 1:
                _answer = MathSymbol.Major;
                AddItem(true, "21171_panino", -355, -114, imageScale, false);
                AddItem(true, "21171_panino", -262, -114, imageScale, true);
                AddItem(true, "21171_panino", -180, -114, imageScale, true);
                AddItem(true, "21171_panino", -82, -114, imageScale, true);
                AddItem(true, "21171_panino", -138, -194, imageScale, false);
                AddItem(true, "21171_panino", -246, -194, imageScale, false);

                AddItem(false, "21171_panino", 185, -114, imageScale, true);
                AddItem(false, "21171_panino", 300, -114, imageScale, false);

                ChangeBackground("back_21171");
                break;
            case 2:
                // Cases from here on set their own scale, while case 1 keeps the 0.60 set at the
                // top of the method.
                imageScale = 0.5f;
                _answer = MathSymbol.Major;
                AddItem(true, "21171_panino", -383, -105, imageScale, false); //0
                AddItem(true, "21171_panino", -295, -105, imageScale, true); //1
                AddItem(true, "21171_panino", -219, -105, imageScale, true); //2
                AddItem(true, "21171_panino", -139, -105, imageScale, true); //3
                AddItem(true, "21171_panino", -66, -105, imageScale, false); //4

                AddItem(true, "21171_panino", -337, -178, imageScale, false); //5
                AddItem(true, "21171_panino", -250, -178, imageScale, true); //6
                AddItem(true, "21171_panino", -156, -178, imageScale, false); //7
                AddItem(true, "21171_panino", -76, -178, imageScale, false); //8

                AddItem(false, "21171_panino", 105, -105, imageScale, true); //9
                AddItem(false, "21171_panino", 189, -105, imageScale, true); //10
                AddItem(false, "21171_panino", 277, -105, imageScale, true); //11
                AddItem(false, "21171_panino", 370, -105, imageScale, false); //12

                AddItem(false, "21171_panino", 108, -178, imageScale, false); //13
                AddItem(false, "21171_panino", 196, -178, imageScale, true); //14
                AddItem(false, "21171_panino", 285, -178, imageScale, false); //15
                AddItem(false, "21171_panino", 375, -178, imageScale, false); //16

                ChangeBackground("back_21171");
                break;
            case 3:
                imageScale = 0.60f;
                _answer = MathSymbol.Minor;

                AddItem(true, "21171_torta", -241, -115, imageScale, false);
                AddItem(false, "21171_torta", 144, -115, imageScale, true); ;
                AddItem(false, "21171_torta", 248, -115, imageScale, false);
                AddItem(false, "21171_torta", 351, -115, imageScale, false);

                ChangeBackground("back_21172");
                break;
            case 4:
                imageScale = 0.65f;
                _answer = MathSymbol.Equal;
                AddItem(true, "21171_torta", -296, -115, imageScale, false); //0
                AddItem(true, "21171_torta", -159, -115, imageScale, false); //1

                AddItem(false, "21171_torta", 169, -115, imageScale, true); //2
                AddItem(false, "21171_torta", 312, -115, imageScale, false); //3

                ChangeBackground("back_21172");
                break;
            case 5:
                imageScale = 0.55f;
                _answer = MathSymbol.Equal;
                AddItem(true, "21171_torta", -276, -251, imageScale, false); //0
                AddItem(true, "21171_torta", -155, -251, imageScale, false); //1

                AddItem(true, "21171_torta", -356, -110, imageScale, true); //2
                AddItem(true, "21171_torta", -234, -110, imageScale, true); //3
                AddItem(true, "21171_torta", -129, -110, imageScale, false); //4

                AddItem(false, "21171_torta", 183, -251, imageScale, true); //0
                AddItem(false, "21171_torta", 325, -251, imageScale, false); //1

                AddItem(false, "21171_torta", 152, -110, imageScale, true); //2
                AddItem(false, "21171_torta", 275, -110, imageScale, false); //3
                AddItem(false, "21171_torta", 354, -110, imageScale, false); //4

                ChangeBackground("back_21173");
                break;
            case 6:
                imageScale = 0.6f;
                _answer = MathSymbol.Equal;
                AddItem(true, "21171_gelato", -352, -123, imageScale, false);
                AddItem(true, "21171_gelato", -269, -123, imageScale, false);
                AddItem(true, "21171_gelato", -172, -123, imageScale, true);
                AddItem(true, "21171_gelato", -102, -123, imageScale, true);

                AddItem(false, "21171_gelato", 123, -123, imageScale, true);
                AddItem(false, "21171_gelato", 210, -123, imageScale, false);
                AddItem(false, "21171_gelato", 289, -123, imageScale, false);
                AddItem(false, "21171_gelato", 365, -123, imageScale, false);

                ChangeBackground("back_21171");
                break;
            case 7:
                imageScale = 0.6f;
                _answer = MathSymbol.Minor;
                AddItem(true, "21171_gelato", -352, -123, imageScale, false);
                AddItem(true, "21171_gelato", -269, -123, imageScale, false);
                AddItem(true, "21171_gelato", -172, -123, imageScale, true);

                AddItem(false, "21171_gelato", 82, -123, imageScale, true);
                AddItem(false, "21171_gelato", 143, -123, imageScale, true);
                AddItem(false, "21171_gelato", 230, -123, imageScale, false);
                AddItem(false, "21171_gelato", 309, -123, imageScale, false);
                AddItem(false, "21171_gelato", 385, -123, imageScale, false);
                ChangeBackground("back_21171");
                break;
            case 8:
                imageScale = 0.6f;
                _answer = MathSymbol.Minor;
                AddItem(true, "21171_brioche", -237, -91, imageScale, false); //0

                AddItem(false, "21171_brioche", 122, -91, imageScale, true); //0
                AddItem(false, "21171_brioche", 247, -91, imageScale, true); //1
                AddItem(false, "21171_brioche", 367, -91, imageScale, false); //2

                AddItem(false, "21171_brioche", 135, -146, imageScale, false); //3
                AddItem(false, "21171_brioche", 240, -146, imageScale, true); //4
                AddItem(false, "21171_brioche", 341, -146, imageScale, false); //5

                ChangeBackground("back_21172");
                break;
            case 9:
                imageScale = 0.6f;
                _answer = MathSymbol.Minor;
                AddItem(true, "21171_brioche", -122, -91, imageScale, false);
                AddItem(true, "21171_brioche", -247, -91, imageScale, true);
                AddItem(true, "21171_brioche", -367, -91, imageScale, true);

                AddItem(true, "21171_brioche", -135, -146, imageScale, false);
                AddItem(true, "21171_brioche", -240, -146, imageScale, true); //4
                AddItem(true, "21171_brioche", -341, -146, imageScale, false); //5

                AddItem(false, "21171_brioche", 122, -91, imageScale, true); //0
                AddItem(false, "21171_brioche", 247, -91, imageScale, true); //1
                AddItem(false, "21171_brioche", 367, -91, imageScale, false); //2

                AddItem(false, "21171_brioche", 135, -146, imageScale, false); //3
                AddItem(false, "21171_brioche", 240, -146, imageScale, true); //4
                AddItem(false, "21171_brioche", 341, -146, imageScale, false); //5

                AddItem(false, "21171_brioche", 200, -196, imageScale, true); //6
                AddItem(false, "21171_brioche", 322, -196, imageScale, false); //7

                ChangeBackground("back_21172");
                break;
            case 10:
                imageScale = 0.6f;
                _answer = MathSymbol.Equal;
                AddItem(true, "21171_brioche", -122, -91, imageScale, false);
                AddItem(true, "21171_brioche", -247, -91, imageScale, true);
                AddItem(true, "21171_brioche", -367, -91, imageScale, true);

                AddItem(true, "21171_brioche", -135, -146, imageScale, false);
                AddItem(true, "21171_brioche", -240, -146, imageScale, true); //4
                AddItem(true, "21171_brioche", -341, -146, imageScale, false); //5

                AddItem(false, "21171_brioche", 122, -91, imageScale, true); //0
                AddItem(false, "21171_brioche", 247, -91, imageScale, true); //1
                AddItem(false, "21171_brioche", 367, -91, imageScale, false); //2

                AddItem(false, "21171_brioche", 135, -146, imageScale, false); //3
                AddItem(false, "21171_brioche", 240, -146, imageScale, true); //4
                AddItem(false, "21171_brioche", 341, -146, imageScale, false); //5

                ChangeBackground("back_21172");
                break;
        }

        // The three symbols share y 231, with minor at -150, equal at 0 and major at 150.
        AnchorControl(_equal, "equal", 0.8f, 0, 0, 231, "2117_uguale", true);
        AnchorControl(_major, "major", 0.8f, 0, 150, 231, "2117_maggiore", true);
        AnchorControl(_minor, "minor", 0.8f, 0, -150, 231, "2117_minore", true);

        // Each animation frame gets the same image and position as its button, so it sits over it.
        AnchorControl(_animations[0], "equal", 0.8f, 0, 0, 231, "2117_uguale", true);
        AnchorControl(_animations[1], "major", 0.8f, 0, 150, 231, "2117_maggiore", true);
        AnchorControl(_animations[2], "minor", 0.8f, 0, -150, 231, "2117_minore", true);

        // The number labels sit on the two sides, left at -240 and right at 243, matching the
        // negative and positive x of the picture groups.
        AnchorControl(_leftNumber, "", 0.7f, 0, -240, 50, "", true);
        AnchorControl(_rightNumber, "", 0.7f, 0, 243, 50, "", true);
    }

    void RootStage2117_MouseDragBegin(object sender, MouseDragEventArgs e)
    {
        // Only the symbol controls are gated, and drags of anything else proceed unchanged.
        if (!(e.Control == _unequal || e.Control == _major || e.Control == _minor || e.Control == _equal))
            return;     

        // Cancelling during the delay stops a second symbol from being dragged while the next
        // round is pending.
        e.Cancel = _inDelay;
    }

    void RootStage2117_MouseDragEnd(object sender, MouseDragEventArgs e)
    {
        // Distance between the dropped centre and _targetPosition. A centre 60 across and 80 down
        // from the target gives 100, which fails the strict < 100 test below.
        var diff = (e.Control.Rectangle.Center - _targetPosition).Length();
        // Matches by control ID, so a drop counts only when the button's ID is the one named by
        // _answer.
        var symbolCorrect = (_answer == MathSymbol.Equal && e.Control.ID == "equal") || (_answer == MathSymbol.Minor && e.Control.ID == "minor") || (_answer == MathSymbol.Major && e.Control.ID == "major");
        if (diff < 100)
        {
            if (symbolCorrect)
            {
                // Snaps the accepted symbol onto a fixed spot next to the target.
                AnchorControl(e.Control, -5, 83);
                Particles.Spawn("Stars3", GameUI.ToAbsolute(e.Control.Rectangle.Center), 0);
                // The next round loads about one second later, when Update sees the countdown go
                // negative.
                _nextStageCountdown = 1.0f;
                _currLevel++;
                // If this answer completes the last round, the victory sound plays and Update
                // raises the success flag instead of loading.
                if (_currLevel == _totalLevel)
                {
                    Audio.Play("211_vittoria2");
                }
                else
                {
                    Audio.Play("211_giusto");
                }
                
                // The return skips the wrong-answer path below.
                _inDelay = true;
                return;
            }
        }

        // Reached for a drop too far from the target, a wrong symbol, or any other dragged
        // control; the control is sent back.
        Audio.Play("211_simboloSbagliato");        
        e.Action = MouseDropAction.PushBack;
    }
}
}
