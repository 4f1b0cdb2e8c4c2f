/*
 * Builds a two-layout memory card game. The constructor creates the card list and takes the level
 * index from Flow.Current; SetLevel picks that level's background and context string. LoadControls
 * later creates _totalPair first-half cards and as many second-half cards, all toggled on and
 * sharing one click handler. Every card is added both to _cards and to the UI. Matching halves
 * share a Tag equal to the index modulo _totalPair, so LoadControls relies on the constructor
 * having created _cards and stored _levelIndex.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace GalveVel.Kids.View
{
	public class RootStageL01k : RootStage2141b
	{
		// Data members

		public static string GameName = "MongolfiereMemory";
		/// <summary>
		/// The same two indices, 0 and 1, that SetLevel and LoadControls handle.
		/// </summary>
		public static string Indexes = "0,1";

		private int _levelIndex;

		// Constructors

		public RootStageL01k(GameDirector director) : base(director)
		{
			this.GoalDelay = 2000;
			this.HasNavigationButtons = false;
			// Created before SetLevel runs; LoadControls only adds to this list and never creates
			// it.
			_cards = new List<Button>();

			SetLevel(Flow.Current.GetNextLevel(this));
		}

		// Methods

		public override void LoadControls()
		{
			int i;
			Button tmpButton;

			// An index other than 0 or 1 adds no cards, but base.LoadControls still runs.
			switch (_levelIndex)
			{
				case 0:
					_cardsName1 = "21412_carta";
					_cardsName2 = "21412_cartaNuvola";
					_hideCard = "21412_cartaGirata";

					_font1Color = Color.Red;
					_font2Color = Color.Blue;

					for (i = 0; i < _totalPair; i++)
					{
						tmpButton = new Button();
						tmpButton.ID = String.Format("{0}card1", i);
						tmpButton.Tag = Convert.ToString(i);
						// Level 0 gives each first card its own image by appending i + 11: i = 0
						// gives 21412_carta11, followed by a comma and the hidden-card image.
						tmpButton.Image = _cardsName1 + (i + 11) + ", " + _hideCard;
						tmpButton.IsToggler = true;
						tmpButton.IsToggled = true;
						tmpButton.IsSwitch = true;
						tmpButton.Click += Button_Click;
						
						_cards.Add(tmpButton);
						this.UI.Controls.Add(tmpButton);
					}

					// The second loop continues the numbering from _totalPair up to 2 * _totalPair
					// - 1, which keeps IDs distinct. With _totalPair = 3 it makes 3card2 to
					// 5card2, with tags 0, 1, 2 and texts 4, 5, 6.
					for (i = _totalPair; i < _totalPair * 2; i++)
					{
						tmpButton = new Button();
						tmpButton.ID = String.Format("{0}card2", i);
						tmpButton.Tag = Convert.ToString(i % _totalPair);
						tmpButton.Image = _cardsName2 + ", " + _hideCard;
						tmpButton.IsToggler = true;
						tmpButton.IsToggled = true;
						tmpButton.IsSwitch = true;
						tmpButton.Text = (i + 1).ToString();
						tmpButton.FontScale = 1.5f;
						// The card has text, but it is drawn in a transparent color.
						tmpButton.FontColor = Color.Transparent;
						tmpButton.Click += Button_Click;
						
						_cards.Add(tmpButton);
						this.UI.Controls.Add(tmpButton);
					}

					break;

				case 1:
					_cardsName1 = "21413_cartaNuvola";
					_cardsName2 = "21413_cartaMongolfiera";
					_hideCard = "21413_cartaGirata";

					_font1Color = Color.Red;
					_font2Color = Color.Blue;

					for (i = 0; i < _totalPair; i++)
					{
						tmpButton = new Button();
						tmpButton.ID = String.Format("{0}card1", i);
						tmpButton.Tag = Convert.ToString(i);
						// In level 1 all first cards share one image; their texts come from
						// NumberToString(i + 11) instead.
						tmpButton.Image = _cardsName1 + ", " + _hideCard;
						tmpButton.IsToggler = true;
						tmpButton.IsToggled = true;
						tmpButton.IsSwitch = true;
						tmpButton.Text = NumberToString(i + 11);
						tmpButton.FontColor = Color.Transparent;
						tmpButton.FontScale = 0.5f;
						tmpButton.Click += Button_Click;
						
						_cards.Add(tmpButton);
						this.UI.Controls.Add(tmpButton);
					}

					for (i = _totalPair; i < _totalPair * 2; i++)
					{
						tmpButton = new Button();
						tmpButton.ID = String.Format("{0}card2", i);
						tmpButton.Tag = Convert.ToString(i % _totalPair);
						tmpButton.Image = _cardsName2 + ", " + _hideCard;
						tmpButton.IsToggler = true;
						tmpButton.IsToggled = true;
						tmpButton.IsSwitch = true;
						tmpButton.Text = (i + 1).ToString();
						tmpButton.FontScale = 1.5f;
						tmpButton.FontColor = Color.Transparent;
						tmpButton.Click += Button_Click;
						
						_cards.Add(tmpButton);
						this.UI.Controls.Add(tmpButton);
					}
					break;
			}

			// Called after the cards are added, so _cards and the UI already hold every card when
			// the base runs.
			base.LoadControls();
		}

		/// <summary>
		/// Stores the index and sets the background file and context string. An unknown index
		/// leaves both fields unchanged.
		/// </summary>
		private void SetLevel(int levelIndex)
		{
			_levelIndex = levelIndex;

			switch (_levelIndex)
			{
				case 0:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_21412";

					_context = "NUMBERS020.12";
					
					break;

				case 1:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_21413";

					_context = "NUMBERS020.13";
					
					break;
			}
		}
	}
}
