/*
 * Customizes the RootStage2146-based stage with three helps, its own background, music and number
 * image, and fixed positions for its first item, six element slots and eight shadows. Values are
 * written into inherited fields before each base call (Initialize, LoadControls and
 * LayoutControls), so the base sees them when it runs.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using System.Linq;

namespace GalveVel.Kids.View
{
    public class StageI0181 : RootStageI081
    {
        public StageI0181(GameDirector director)
            : base(director)
        {
            this._hasThreeHelps = true;
            // Repeats the value that RootStageI01h already sets.
            this._maxMission = 1;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/CompilationA/Backgrounds/back_21461";
            this.BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            this._numberImage = "21461_bollino";
            base.LoadControls();
        }

        protected override void LayoutControls()
        {
            // Set first, because every AnchorControl call below uses it.
            this._scale = 0.65f;

            // Guarded because _items may be empty at layout time; only the first item gets a
            // position.
            if(this._items.Count > 0)
                this.AnchorControl(this._items[0], this._scale, 347, 163);

            // Six slot positions, rebuilt as a fresh list on every layout.
            this._elementsPosition = new Vector2[]
            {
                new Vector2(-382,103),
                new Vector2(-245, 167),
                new Vector2(-253,-280),
                new Vector2(242, 147),
                new Vector2(193, 285),
                new Vector2(382, 289),
            }.ToList();

            // Reads indexes 0 through 7, so _shadows must already hold at least eight controls at
            // this point.
            this.AnchorControl(this._shadows[0], this._scale, -335, -75);
            this.AnchorControl(this._shadows[1], this._scale, -245, -100);
            this.AnchorControl(this._shadows[2], this._scale, -165, -125);
            this.AnchorControl(this._shadows[3], this._scale, -81, -150);
            this.AnchorControl(this._shadows[4], this._scale, 109, -158);
            this.AnchorControl(this._shadows[5], this._scale, 192, -133);
            this.AnchorControl(this._shadows[6], this._scale, 276, -105);
            this.AnchorControl(this._shadows[7], this._scale, 364, -78);
            // The base layout runs after these placements.
            base.LayoutControls();
        }
    }
}
