/*
 * Sets up a sequence game with a 2000 goal delay and no navigation buttons, and takes its sequence
 * length from the level that Flow hands out for this stage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
    public class RootStageI01a : Stage20421
    {
		public static string GameName = "PianoSequence";
		public static string Indexes = "1,2,3,4,5,6,7,8,9,10,11,12,13";

		public RootStageI01a(GameDirector director) : base(director)
        {
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;
			SetLevel(Flow.Current.GetNextLevel(this));
		}

		protected void SetLevel(int levelIndex)
		{
			int i;
			
			int notesCount;

			// Levels 0–1 give 2 notes, 2–3 give 3, 4–6 give 4, and any other value gives 5; level
			// 5, for example, appends four random digits to the first sequence.
			switch (levelIndex)
			{
				case 0:
				case 1:
					notesCount = 2;
					break;
				case 2:
				case 3:
					notesCount = 3;
					break;
				case 4:
				case 5:
				case 6:
					notesCount = 4;
					break;
				default:
					notesCount = 5;
					break;
			}

			//Randomize
			for(i = 0; i < notesCount; i++)
			{
				_sequences[0] += Randomizer.RandomDigit('°',"0123456789");
			}
		}
	}
}
