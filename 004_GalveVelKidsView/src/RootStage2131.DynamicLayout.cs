using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
    public partial class RootStage2131
    {
        /// <summary>
        /// Dynamic layout of one group: places every item of the list, not only the visible ones,
        /// at a free point inside the ellipse round center, at least interRad from the items
        /// placed before it. Each item takes a random image of the level's set and faces a random
        /// side, as in the static layout. _layoutPoints is cleared first, so the spacing holds
        /// within one group only.
        /// </summary>
        protected void ArrangeGroup(Vector2 center, Vector2 ellipseSize, List<ImageFrame> list, float scale, float interRad, string[] images)
        {
            _layoutPoints.Clear();

            for (int i = 0; i < list.Count; ++i)
            {
                Vector2 target = GetEllipsePosition(center, ellipseSize, interRad, _layoutPoints);

                _layoutPoints.Add(target);

                this.AnchorControl<ImageFrame>(
                    list[i], "tag",
                    scale, 0,
                    target.X, target.Y,
                    images[Randomizer.RandomInt(0, images.Length - 1)], true, (x) =>
                    {
                        x.IsFlipped = Randomizer.RandomInt(0, 1) == 0 ? false : true;
                    });
            }
        }
    }
}
