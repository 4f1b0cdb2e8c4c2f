/*
 * Sets up a piano sequence stage whose target sequence length grows with the level index taken
 * from Flow. The constructor calls SetLevel straight after base construction, before any subclass
 * constructor body runs. As a result, StageL0111 sets its background file and music only after the
 * sequence has been built.
 */
using System;
using Microsoft.Xna.Framework;

using GalveVel.Core.Helpers;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class RootStageL01a : Stage20421
    {
        public static string GameName = "PianoSequence";

        #pragma warning disable 1591

        public static string Indexes = "1,2,3,4,5,6,7,8,9,10,11,12,13";

        #pragma warning restore 1591

        public RootStageL01a(GameDirector director)
            : base(director)
        {
            GoalDelay = 2000f;

            HasNavigationButtons = false;

            SetLevel(Flow.Current.GetNextLevel(this));
        }

        /// <summary>
        /// The switch decides the key count: indexes 0–1 give 2, 2–3 give 3, 4–6 give 4, and any
        /// other index, including a negative one, gives 5. Level 5, for example, appends four
        /// characters. Characters are appended to _sequences[0], so its existing content is kept.
        /// </summary>
        protected void SetLevel(int levelIndex)
        {
            int numOfKeys = Math.Min(4, (int)Math.Ceiling(levelIndex / 2.0f) + 1);

            switch (levelIndex)
            {
                case 0:
                case 1:
                    numOfKeys = 2;
                    break;

                case 2:
                case 3:
                    numOfKeys = 3;
                    break;

                case 4:
                case 5:
                case 6:
                    numOfKeys = 4;
                    break;

                default:
                    numOfKeys = 5;
                    break;
            }

            Int32 i = 0;
            for (; i < numOfKeys; i++)
                _sequences[0] += Randomizer.RandomDigit('°', "0123456789");
        }
    }

    public class RootStageL011 : RootStageL01a
    {
        public RootStageL011(GameDirector director)
            : base(director)
        {
        }
    }

	public class StageL0111 : RootStageL011
	{
		public StageL0111(GameDirector director) 
			: base(director)
		{
            _backgroundFilename = "Chapters/CompilationB/Backgrounds/back_20421";
		}

        public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
        {
            BackgroundMusic = "main_theme_circus";

            base.Initialize(controllingPlayer, settings);
        }
	}
}
