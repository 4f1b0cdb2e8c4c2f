/*
 * Configures a number-ordering stage on RootStage2142a: the player places numbered elements onto
 * fixed outline spots. The constructor picks the background and effects, LoadControls sets colours
 * and item images, and LayoutControls positions everything. LayoutControls sets the starting
 * number, step and voice-over, anchors decorations and shadows, and places each element on its
 * shadow. It then hands over to the base layout.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
    public class Stage21421 : RootStage2142a
    {
        public Stage21421(GameDirector director)
            : base(director)
        {
            // These fields are set in the constructor, so they are ready before any loading step
            // reads them.
            _backgroundFileName = "Chapters/Chapter14/Backgrounds/back_21421";

            _explosionEffect = "WormExplosion";
            _placementEffect = "StainShot";
        }

        public override void LoadControls()
        {
            _circleColor = Color.White * 0.7f;
            _shadowColor = Color.Black;
            _elementColor = Color.Black;

            _numberImage = "21421_bollino";
            // Two item images are listed, and LayoutControls anchors exactly _items[0] and
            // _items[1].
            _itemName = new string[] { "21421_foglia1", "21421_foglia2" };

            base.LoadControls();


        }

        protected override void LayoutControls()
        {
            // Counting starts at 0 and goes up by 1, which matches the "0 to 20" voice-over
            // resource key.
            _currNumber = 0;
            _step = 1;
            _initialVoiceOver = GameContext.Current.Dictionary.GetResource<string>("OrdinaINumeriDa0A20");

            var ratio = 0.65f;

            AnchorControl(_items[0], 0.85f, -304, -22.5f);
            AnchorControl(_items[1], ratio, 129, -330);

            ratio = 0.8449999f;


            // There are 21 shadow anchors, indices 0 to 20, with one shared scale. The list has to
            // hold at least 21 shadows.
            AnchorControl(_shadows[0], ratio, 197, -136);
            AnchorControl(_shadows[1], ratio, 226, 41);
            AnchorControl(_shadows[2], ratio, 217, 108);
            AnchorControl(_shadows[3], ratio, 183, 164);
            AnchorControl(_shadows[4], ratio, 142, 212);
            AnchorControl(_shadows[5], ratio, 77, 212);
            AnchorControl(_shadows[6], ratio, 18, 188);
            AnchorControl(_shadows[7], ratio, -13, 148);
            AnchorControl(_shadows[8], ratio, -39, 112);
            AnchorControl(_shadows[9], ratio, -45, 65);
            AnchorControl(_shadows[10], ratio, -50, 14);
            AnchorControl(_shadows[11], ratio, -73, -28);
            AnchorControl(_shadows[12], ratio, -103, -75);
            AnchorControl(_shadows[13], ratio, -156, -92);
            AnchorControl(_shadows[14], ratio, -212, -83);
            AnchorControl(_shadows[15], ratio, -256, -59);
            AnchorControl(_shadows[16], ratio, -291, -23);
            AnchorControl(_shadows[17], ratio, -314, 18);
            AnchorControl(_shadows[18], ratio, -333, 60);
            AnchorControl(_shadows[19], ratio, -350, 104);
            AnchorControl(_shadows[20], ratio, -373, 142);

            // These 19 positions are replaced as a whole on every layout pass.
            _positions = new Vector2[] 
            {
                new Vector2(-140, 203),new Vector2(57, -130),new Vector2(-372, 206),
                new Vector2(-90, -296),new Vector2(336, -243),new Vector2(-390, -194),new Vector2(290, 202),
                new Vector2(-54, -253),new Vector2(275, 280),new Vector2(179, -219),
                new Vector2(-256, 161),new Vector2(-287, -160),new Vector2(59, 39),new Vector2(-223, -243),
                new Vector2(-326, 244),new Vector2(379, 90),new Vector2(347, -10),new Vector2(-195, 31),
                new Vector2(148, -299)
            }.ToList();

            // The two lock values come from separate ranges, 0–9 and 10–20, so they always fall in
            // different halves of the sequence.
            _lock1 = Randomizer.RandomInt(0, 9);
            _lock2 = Randomizer.RandomInt(10, 20);

            for (int i = 0; i < _totalMatches; i++)
            {
                // Element i takes the exact anchor of shadow i. This needs at least _totalMatches
                // shadows to be laid out before the loop runs.
                AnchorControl(_elements[i], ratio, GetAnchorFromControl(_shadows[i]).X, GetAnchorFromControl(_shadows[i]).Y);

            }

            // The base layout runs last, so it sees the numbers, locks and anchors set above.
            base.LayoutControls();
        }
    }
}
