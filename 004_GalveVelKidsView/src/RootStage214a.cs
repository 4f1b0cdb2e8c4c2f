using System;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
    public class RootStage214a : PlayView
    {
        public RootStage214a(GameDirector director)
            : base(director)
        {
        }

        /// <summary>
        /// i is 1-based into the comma-separated localized list "214_Numbers": i = 1 returns the
        /// first entry. A value below 1 or past the end of the list throws.
        /// </summary>
        public string NumberToString(int i)
        {
            string victoryText = this.Localization.GetResource<string>("214_Numbers");
            string[] strings = victoryText.Split(new[] { ',' });
            return strings[i - 1];
        }

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.KeepPlaying;
        }

    }
}
