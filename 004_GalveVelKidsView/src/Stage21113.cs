/*
 * Builds a paired deck for the inherited stage logic where both cards of a pair are blank and
 * carry the number i + 1. The first card shows it as a word and the second as a digit, both in
 * transparent text. The deck is shuffled within each half and tagged by position before the base
 * LoadControls runs.
 */
using System;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class Stage21113 : RootStage2111b
    {
        public Stage21113(GameDirector director)
            : base(director)
        { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21113";
            this.BackgroundMusic = "main_theme_piano";
            this.Localization.SetContext("NUMBERS010.13");

            base.Initialize(controllingPlayer, settings);
        }
        public override void LoadControls()
        {
            // ------ cardsName1:  numero; cardsName2: numero -------
            _cardsName1 = "21114_carta_vuota";
            _cardsName2 = "21114_carta_vuota";
            _hideCard = "21114_carta";
            _font1Color = Color.Red;
            _font2Color = Color.Blue;

            // First half: word cards at font scale 0.6, each with a Tag holding its pair index.
            for (int i = 0; i < _totalPair; ++i)
            {
                var b = new Button();
                b.ID = i + "card1";
                b.Tag = Convert.ToString(i);
                b.Image = _cardsName1 + ", " + _hideCard;
                b.IsToggler = true;
                b.IsToggled = true;
                b.IsSwitch = true;
                b.Text = NumberToString(i + 1);
                b.FontColor = Color.Transparent;
                b.FontScale = 0.6f;
                b.Click += Button_Click;
                _cards.Add(b);
                this.UI.Controls.Add(b);
            }

            // Second half: digit cards at font scale 1.5, where Tag i % _totalPair links each one
            // to the word card with the same index.
            for (int i = _totalPair; i < _totalPair * 2; ++i)
            {
                var b = new Button();
                b.ID = i + "card2";
                b.Tag = Convert.ToString(i % _totalPair);
                b.Image = _cardsName2 + ", " + _hideCard;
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
                // Both swaps stay inside their half, so word cards keep the first half and digit
                // cards the second.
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
                // Appends i / 5 and i % 5 to the back card name at the end of the string; position
                // 12 gets "22".
                _cards[i].Image = _cards[i].Image + (i / 5).ToString() + (i % 5).ToString();
            }
            base.LoadControls();
        }
    }
}
