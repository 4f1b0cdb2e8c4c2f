/*
 * Builds two memory-card stages on RootStage2141b. Each creates a first and a second set of toggle
 * cards, all starting toggled with the hidden-card image listed second in the image string, and
 * gives both cards of a pair the same Tag, the pair index, for touch handling. Stage21412 puts the
 * number in the first card's image name, while Stage21413 writes it as words in transparent text;
 * in both stages second cards carry transparent digit text. The list is then shuffled within each
 * half before the base class's LoadControls runs.
 */
using System;
using System.Collections.Generic;

using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Kids.View;


namespace GalveVel.Kids.View
{
	public class Stage21412 : RootStage2141b
	{		
		public Stage21412(GameDirector director) : base(director)
		{
			_cards = new List<Button>();
			_backgroundFileName = "Chapters/Chapter14/Backgrounds/back_21412";
			_context = "NUMBERS020.12";
		}

		public override void LoadControls()
		{			
			_cardsName1 = "21412_carta";
			_cardsName2 = "21412_cartaNuvola";
			_hideCard = "21412_cartaGirata";
			_font1Color = Color.Red;
			_font2Color = Color.Blue;
			
			//prime carte
			for (int i = 0; i < _totalPair; ++i)
			{
				var card = new Button()
				{
					ID = i + "card1",
					Tag = Convert.ToString(i),//serve per gestire il tocco
					Image = _cardsName1 + (i + 11) + ", " + _hideCard,
					IsToggler = true,
					IsToggled = true,
					IsSwitch = true
				};
				
				card.Click += Button_Click;
				_cards.Add(card);

				UI.Controls.Add(card);
			}
			
			//seconde cartae
			for (int i = _totalPair; i < _totalPair*2; ++i)
			{
				var card = new Button()
				{
					ID = i + "card2",
					Tag = Convert.ToString(i%_totalPair),//serve per gestire il tocco
					Image = _cardsName2 + ", " + _hideCard,
					IsToggler = true,
					IsToggled = true,
					IsSwitch = true,
					Text = (i + 1).ToString(),
		            FontScale = 1.5f,
		            FontColor = Color.Transparent,
				};
				
				card.Click += Button_Click;
				_cards.Add(card);

				UI.Controls.Add(card);
			}

			//random permutation
			for (int i = 0; i < 10; ++i)
			{
				int index1 = Randomizer.RandomInt(0, _totalPair-1);
				int index2 = Randomizer.RandomInt(0, _totalPair-1);
				
				var card = _cards[index1];
				_cards[index1] = _cards[index2];
				_cards[index2] = card;
				
				index1 = Randomizer.RandomInt(_totalPair, _totalPair*2-1);
				index2 = Randomizer.RandomInt(_totalPair, _totalPair*2-1);
				
				card = _cards[index1];
				_cards[index1] = _cards[index2];
				_cards[index2] = card;
			}
			
			base.LoadControls();
		}
	}
	
	public class Stage21413 : RootStage2141b
	{		
		public Stage21413(GameDirector director) : base(director)
		{
			_backgroundFileName = "Chapters/Chapter11/Backgrounds/back_21113";
			_context = "NUMBERS020.13";
		}

		public override void LoadControls()
		{			
			_cardsName1 = "21413_cartaNuvola";
			_cardsName2 = "21413_cartaMongolfiera";
			_hideCard = "21413_cartaGirata";
			_font1Color = Color.Red;
			_font2Color = Color.Blue;

			//prime carte
			for (int i = 0; i < _totalPair; ++i)
			{
				var card = new Button()
				{
					ID = i + "card1",
					Tag = Convert.ToString(i),//serve per gestire il tocco
					Image = _cardsName1 + ", " + _hideCard,
					IsToggler = true,
					IsToggled = true,
					IsSwitch = true,
					Text = this.NumberToString(i + 11),
					FontColor = Color.Transparent,
					FontScale = 0.5f,
				};
				
				card.Click += Button_Click;
				_cards.Add(card);

				UI.Controls.Add(card);
			}

			//seconde carte
			for (int i = _totalPair; i < _totalPair*2; ++i)
			{
				var card = new Button()
				{
					ID = i + "card2",
					Tag = Convert.ToString(i%_totalPair),//serve per gestire il tocco
					Image = _cardsName2 + ", " + _hideCard,
					IsToggler = true,
					IsToggled = true,
					IsSwitch = true,
					Text = (i + 1).ToString(),
		            FontScale = 1.5f,
		            FontColor = Color.Transparent,
				};
				
				card.Click += Button_Click;
				_cards.Add(card);

				UI.Controls.Add(card);
			}
			
			//random permutation
			for (int i = 0; i < 10; ++i)
			{
				int index1 = Randomizer.RandomInt(0, _totalPair-1);
				int index2 = Randomizer.RandomInt(0, _totalPair-1);
				
				var card = _cards[index1];
				_cards[index1] = _cards[index2];
				_cards[index2] = card;
				
				index1 = Randomizer.RandomInt(_totalPair, _totalPair*2-1);
				index2 = Randomizer.RandomInt(_totalPair, _totalPair*2-1);
				
				card = _cards[index1];
				_cards[index1] = _cards[index2];
				_cards[index2] = card;
			}
			
			base.LoadControls();
		}
	}
}
