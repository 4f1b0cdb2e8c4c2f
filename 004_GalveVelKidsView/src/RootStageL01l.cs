/*
 * Sets up two levels of a stage built on RootStage2142a. The constructor asks Flow for the next
 * level, and SetLevel stores it along with the background and effect names. LoadControls and
 * LayoutControls later switch on that stored index. The first sets the colours and number image
 * before the base creates the controls. The second places 21 shadows, copies their anchors onto
 * the elements, fills the position list and picks two random values before the base lays out the
 * rest. Any index other than 0 or 1 matches no case, so the inherited values stay as they are.
 */
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class RootStageL01l: RootStage2142a
	{	
		#region Static Members
		
		public static string GameName = "BrucoSerpente";

		/// <summary>
		/// Holds the same level numbers, 0 and 1, that every switch in this class handles.
		/// </summary>
		public static string Indexes = "0,1";
		
		#endregion
		
		#region Private Members
		
		/// <summary>
		/// Set once from the constructor; every per-level switch below reads it.
		/// </summary>
		private int _levelIndex;
		
		#endregion
		
		#region Constructors
		
		public RootStageL01l(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;

			// Runs after the base constructor, so the level is fixed before any later LoadControls
			// or LayoutControls call on this instance.
			SetLevel(Flow.Current.GetNextLevel(this));
		}
		
		#endregion
		
		#region Base Class Overrides
		public override void LoadControls()
		{
			// Both levels use the same colours and number image. They are assigned before
			// base.LoadControls so the base sees them.
			switch (_levelIndex)
			{
				case 0:
					_circleColor = Color.White * 0.7f;
					_shadowColor = Color.Black;
					_elementColor = Color.Black;
					_numberImage = "21421_bollino";
					break;
				case 1:
					_circleColor = Color.White * 0.7f;
					_shadowColor = Color.Black;
					_elementColor = Color.Black;
					_numberImage = "21421_bollino";
					break;
			}

			base.LoadControls();
		}

		protected override void LayoutControls()
		{
			int i;
            float scale;

            switch (_levelIndex)
			{
				case 0:
					// Level 0 starts _currNumber at 0 and moves by +1; level 1 below mirrors it,
					// starting at 20 and moving by -1.
					_currNumber = 0;
					
					_step = 1;
					
					scale = 0.8449999f;

					// Shadows 0 to 20 are indexed directly, so at least 21 shadow controls must
					// exist by this point.
					AnchorControl(_shadows[0], scale, 197, -136);
					AnchorControl(_shadows[1], scale, 226, 41);
					AnchorControl(_shadows[2], scale, 217, 108);
					AnchorControl(_shadows[3], scale, 183, 164);
					AnchorControl(_shadows[4], scale, 142, 212);
					AnchorControl(_shadows[5], scale, 77, 212);
					AnchorControl(_shadows[6], scale, 18, 188);
					AnchorControl(_shadows[7], scale, -13, 148);
					AnchorControl(_shadows[8], scale, -39, 112);
					AnchorControl(_shadows[9], scale, -45, 65);
					AnchorControl(_shadows[10], scale, -50, 14);
					AnchorControl(_shadows[11], scale, -73, -28);
					AnchorControl(_shadows[12], scale, -103, -75);
					AnchorControl(_shadows[13], scale, -156, -92);
					AnchorControl(_shadows[14], scale, -212, -83);
					AnchorControl(_shadows[15], scale, -256, -59);
					AnchorControl(_shadows[16], scale, -291, -23);
					AnchorControl(_shadows[17], scale, -314, 18);
					AnchorControl(_shadows[18], scale, -333, 60);
					AnchorControl(_shadows[19], scale, -350, 104);
					AnchorControl(_shadows[20], scale, -373, 142);

					// Nineteen fixed positions for this level, built as an array and turned into a
					// List.
					_positions = new Vector2[] { new Vector2(-140, 203), new Vector2(57, -130), new Vector2(-372, 206), new Vector2(-90, -296), new Vector2(336, -243), new Vector2(-390, -194), new Vector2(290, 202), new Vector2(-54, -253), new Vector2(275, 280), new Vector2(179, -219), new Vector2(-256, 161), new Vector2(-287, -160), new Vector2(59, 39), new Vector2(-223, -243), new Vector2(-326, 244), new Vector2(379, 90), new Vector2(347, -10), new Vector2(-195, 31), new Vector2(148, -299) }.ToList();

					_lock1 = Randomizer.RandomInt(0, 9);

					_lock2 = Randomizer.RandomInt(10, 20);

					// Each of the first _totalMatches elements takes its shadow's anchor and the
					// same scale, so element i sits exactly over shadow i. This needs
					// _totalMatches to be no larger than the number of shadows and elements.
					for (i = 0; i < _totalMatches; i++)
					{
						AnchorControl(_elements[i], scale, GetAnchorFromControl(_shadows[i]).X, GetAnchorFromControl(_shadows[i]).Y);
					}
					break;
				case 1:
					_currNumber = 20;

					_step = -1;

					scale = 0.8449999f;
                    
					// Same 21-slot scheme as level 0, with different coordinates and a different
					// position list.
					AnchorControl(_shadows[0], scale, 391, -236);
					AnchorControl(_shadows[1], scale, 383, -95);
					AnchorControl(_shadows[2], scale, 326, -62);
					AnchorControl(_shadows[3], scale, 262, -69);
					AnchorControl(_shadows[4], scale, 201, -89);
					AnchorControl(_shadows[5], scale, 144, -89);
					AnchorControl(_shadows[6], scale, 107, -40);
					AnchorControl(_shadows[7], scale, 102, 27);
					AnchorControl(_shadows[8], scale, 102, 102);
					AnchorControl(_shadows[9], scale, 56, 151);
					AnchorControl(_shadows[10], scale, -9, 140);
					AnchorControl(_shadows[11], scale, -64, 124);
					AnchorControl(_shadows[12], scale, -121, 124);
					AnchorControl(_shadows[13], scale, -169, 162);
					AnchorControl(_shadows[14], scale, -225, 189);
					AnchorControl(_shadows[15], scale, -298, 184);
					AnchorControl(_shadows[16], scale, -331, 112);
					AnchorControl(_shadows[17], scale, -284, 25);
					AnchorControl(_shadows[18], scale, -230, -58);
					AnchorControl(_shadows[19], scale, -188, -140);
					AnchorControl(_shadows[20], scale, -299, -228);

					_positions = new Vector2[] { new Vector2(-215, -297), new Vector2(-411, 74), new Vector2(-377, 252), new Vector2(-337, 290), new Vector2(-162, 280), new Vector2(-56, 256), new Vector2(168, 277), new Vector2(282, 143), new Vector2(411, 304), new Vector2(366, 15), new Vector2(-97, -230), new Vector2(-60, -286), new Vector2(24, -267), new Vector2(59, -220), new Vector2(130, -288), new Vector2(222, -295), new Vector2(221, -182), new Vector2(279, -216), new Vector2(331, -169) }.ToList();

					_lock1 = Randomizer.RandomInt(0, 9);

					_lock2 = Randomizer.RandomInt(10, 20);

					for (i = 0; i < _totalMatches; i++)
					{
						AnchorControl(_elements[i], scale, GetAnchorFromControl(_shadows[i]).X, GetAnchorFromControl(_shadows[i]).Y);
					}
					break;
			}

			// Called last so the base layout works with the values this level has just set.
			base.LayoutControls();
		}

		#endregion 

		#region Private Methods

		private void SetLevel(int levelIndex)
		{
			// Stored first because LoadControls and LayoutControls switch on it too.
			_levelIndex = levelIndex;
			
			switch (_levelIndex)
			{
				case 0:
					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_21421";

					_explosionEffect = "WormExplosion";
					_placementEffect = "StainShot";
					break;
				case 1:
					// Only level 1 replaces _items with a new empty list; level 0 keeps whatever
					// the base holds.
					_items = new List<ImageFrame>();

					_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_21423";
			 
					_explosionEffect = "WormExplosion";
					// Apart from _items, level 1 differs from level 0 only in background and
					// placement effect; the explosion effect is shared.
					_placementEffect = "SnakeMatch";
					break;
			}
		}
		
		#endregion
	}
}
