/*
 * Sets up four levels of a card stage built on RootStage2201. The constructor takes the level from
 * Flow. SetLevel records it with a background and a localisation context name. LoadContent later
 * switches on the same index to pick ten card image names, the card back, the card words and two
 * letter colours before the base loads content. Indexes outside 0 to 3 match no case, so the
 * inherited values stay as they are.
 */
using System;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Localization;

namespace GalveVel.Kids.View
{
	public class RootStageL01o : RootStage2201
	{
		#region Static Members
			
		public static string GameName = "MemoryABC";

		/// <summary>
		/// Matches the four cases handled in SetLevel and LoadContent.
		/// </summary>
		public static string Indexes = "0,1,2,3";
		
		#endregion
		
		#region Private Members
		
		private int _levelIndex;

		#endregion
		
		#region Constructors
		
		public RootStageL01o(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;

			SetLevel(Flow.Current.GetNextLevel(this));
		}
		
		#endregion
		
		#region Base Class Overrides
	
		public override void LoadContent()
		{
			switch(_levelIndex)
			{
				case 0:
					// The space-separated string splits into ten card image names; the words come
					// from the "220_Words" resource, split on commas.
					_cardsName = "2201_pesce 2201_granchio 2201_corallo 2201_polipo 2201_salvagente 2201_cavalluccio 2201_ancora 2201_conchiglia 2201_delfino 2201_stellaMarina".Split(' ');
					_hideCard = "220_retro";
					_cardText = this.Localization.GetResource<string>("220_Words").Split(',');
					
					// All four levels share the card back, the word resource and the red lowercase
					// and blue uppercase colours; only the card names change.
					_lowerCaseColor = Color.Red;
					_upperCaseColor = Color.Blue;
					break;
					
				case 1:
					_cardsName = "2202_ape 2202_maiale 2202_chiocciola 2202_orso 2202_cavalletta 2202_zanzara 2202_topo 2202_tigre 2202_leone 2202_farfalla".Split(' ');
					_hideCard = "220_retro";
					_cardText = this.Localization.GetResource<string>("220_Words").Split(',');
					
					_lowerCaseColor = Color.Red;
					_upperCaseColor = Color.Blue;
					break;
				
				case 2:
					_cardsName = "2203_bicicletta 2203_nave 2203_vaso 2203_dado 2203_scarpa 2203_divano 2203_auto 2203_ombrello 2203_orologio 2203_casa".Split(' ');
					_hideCard = "220_retro";
					_cardText = this.Localization.GetResource<string>("220_Words").Split(',');
					
					_lowerCaseColor = Color.Red;
					_upperCaseColor = Color.Blue;
					break;
					
				case 3:
					_cardsName = "2204_pizza 2204_salsiccia 2204_arancia 2204_ciliegia 2204_uovo 2204_banana 2204_torta 2204_gelato 2204_uva 2204_caramella".Split(' ');
					_hideCard = "220_retro";
					_cardText = this.Localization.GetResource<string>("220_Words").Split(',');
					
					_lowerCaseColor = Color.Red;
					_upperCaseColor = Color.Blue;
					break;
			}
					 
			base.LoadContent();
		}

		#endregion
		
		#region Private Methods
		
		private void SetLevel(int levelIndex)
		{
			// Stored so LoadContent can pick the matching card set later.
			_levelIndex = levelIndex;
			
			switch(_levelIndex)
			{
				case 0:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_22011";
					// Each level has its own context name, paired with its own background.
					_context = "MEMOABC.11";
					break;
					
				case 1:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_22012";
					_context = "MEMOABC.12";
					break;
					
				case 2:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_22013";
					_context = "MEMOABC.13";
					break;
					
				case 3:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_22014";
					_context = "MEMOABC.14";
					break;
			}
		}
		
		#endregion
	}
}
