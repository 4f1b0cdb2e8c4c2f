/*
 * Builds a deck of paired cards for the inherited stage logic, with one picture card and one
 * number card per pair, both tagged with the pair index. The deck is shuffled within each half,
 * and every card's image string gets a two-digit position suffix before the base LoadControls
 * runs. Layout runs with a larger card scale.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
    public class Stage21112 : RootStage2111b
    {
        public Stage21112(GameDirector director)
            : base(director)
        {
            _cards = new List<Button>();
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_piano";
            this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21112";
            this.Localization.SetContext("NUMBERS010.12");

            base.Initialize(controllingPlayer, settings);
        }
        public override void LoadControls()
        {
            // ------ card1:  immagini; card2: numeri -------
            _cardsName1 = "21112_carta_";
            _cardsName2 = "21112_carta_vuota";
            _hideCard = "21112_carta";
            _font1Color = Color.Red;
            _font2Color = Color.Blue;

            // First half: picture cards whose image is "21112_carta_" plus i + 1, followed by the
            // back card name, with the Tag holding the pair index.
            for (int i = 0; i < _totalPair; ++i)
            {
                var b = new Button();
                b.ID = i + "card1";
                b.Tag = Convert.ToString(i);
                b.Image = _cardsName1+(i+1) + ", " + _hideCard;
                b.IsToggler = true;
                b.IsToggled = true;
                b.IsSwitch = true;
                b.Click += Button_Click;
                _cards.Add(b);
                this.UI.Controls.Add(b);
            }

            // Second half: blank cards with the digit i % _totalPair + 1 in transparent text; the
            // Tag i % _totalPair links each one to the picture card with the same index.
            for (int i = _totalPair; i < _totalPair * 2; ++i)
            {
                var b = new Button();
                b.ID = i + "card2";
                b.Tag = Convert.ToString(i % _totalPair);
                b.Image =_cardsName2 + ", " + _hideCard; 
                b.IsToggler = true;
                b.IsToggled = true;
                b.IsSwitch = true;
                b.Text = ((i % _totalPair) + 1).ToString();
                b.FontColor = Color.Transparent;
                b.FontScale = 1.5f;
                b.Click += Button_Click;
                _cards.Add(b);
                this.UI.Controls.Add(b);
            }

            // insert a random component
            for (int i = 0; i < 10; i++)
            {
                // Each of the ten rounds makes one swap inside each half, so pictures stay in the
                // first half and numbers in the second.
                int a = Randomizer.RandomInt(0, _totalPair - 1);
                int b = Randomizer.RandomInt(0, _totalPair - 1);
                var temp = _cards[a];
                _cards[a] = _cards[b];
                _cards[b] = temp;
                a = Randomizer.RandomInt(_totalPair, _totalPair * 2 - 1);
                b = Randomizer.RandomInt(_totalPair, _totalPair * 2 - 1);
                temp = _cards[a];
                _cards[a] = _cards[b];
                _cards[b] = temp;
            }

            for (int i = 0; i < _totalPair * 2; i++)
            {
                // The suffix i / 5 followed by i % 5 lands at the end of the string, on the back
                // card name; position 7 gets "12".
                _cards[i].Image = _cards[i].Image + (i / 5).ToString() + (i % 5).ToString();
            }
            base.LoadControls();
        }
        protected override void LayoutControls()
        {
            // Set before the base layout runs so that layout uses this scale.
            _scale = 0.81f;
            base.LayoutControls();
            // This stage has a different scale factor
        }
    }
}
