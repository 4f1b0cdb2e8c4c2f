/*
 * Configures a countdown ordering stage on RootStage2142a with five leaf decorations and a
 * background set in the constructor. LayoutControls starts at 20 and steps by -1, with a "let's
 * count together" voice-over. It anchors the five items and 21 shadows, sets 19 free positions and
 * two random locks, and places each element on its shadow. Only then does it defer to the base
 * layout.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class Stage21423 : RootStage2142a
    {
        public Stage21423(GameDirector director)
            : base(director)
        {
            // The items list is created here and filled during loading; the five fixed indices 0
            // to 4 in LayoutControls match the five names in _itemName.
            _items = new List<ImageFrame>();
            _backgroundFileName = "Chapters/Chapter14/Backgrounds/back_21423";

            _explosionEffect = "WormExplosion";
            // The placement effect is "SnakeMatch" here, where Stage21421 uses "StainShot". The
            // explosion effect is the same.
            _placementEffect = "SnakeMatch";
        }

        public override void LoadControls()
        {
            _circleColor = Color.White * 0.7f;
            _shadowColor = Color.Black;
            _elementColor = Color.Black;

            // The number badge image reuses the 21421 asset. The leaf images are specific to this
            // stage.
            _numberImage = "21421_bollino";
            _itemName = new string[] { "21423_foglia1", "21423_foglia2", "21423_foglia3", "21423_foglia4", "21423_foglia5" };

            base.LoadControls();


        }

        protected override void LayoutControls()
        {
            // The count runs 20, 19, … down to 0, the reverse of Stage21421.
            _currNumber = 20;
            _step = -1;
            _initialVoiceOver = GameContext.Current.Dictionary.GetResource<string>("ContiamoInsieme");

            var ratio = 0.65f;

            // Every item uses the 0.65 scale here, while Stage21421 gives its first item 0.85.
            AnchorControl(_items[0], ratio, -27, -218);
            AnchorControl(_items[1], ratio, 323, 214);
            AnchorControl(_items[2], ratio, 31, 283);
            AnchorControl(_items[3], ratio, -162, 326);
            AnchorControl(_items[4], ratio, -484, 246);

            ratio = 0.8449999f;


            // The shadow anchors follow the path in counting order. _shadows[0] sits at the top
            // right (391, -236).
            AnchorControl(_shadows[0], ratio, 391, -236);
            AnchorControl(_shadows[1], ratio, 383, -95);
            AnchorControl(_shadows[2], ratio, 326, -62);
            AnchorControl(_shadows[3], ratio, 262, -69);
            AnchorControl(_shadows[4], ratio, 201, -89);
            AnchorControl(_shadows[5], ratio, 144, -89);
            AnchorControl(_shadows[6], ratio, 107, -40);
            AnchorControl(_shadows[7], ratio, 102, 27);
            AnchorControl(_shadows[8], ratio, 102, 102);
            AnchorControl(_shadows[9], ratio, 56, 151);
            AnchorControl(_shadows[10], ratio, -9, 140);
            AnchorControl(_shadows[11], ratio, -64, 124);
            AnchorControl(_shadows[12], ratio, -121, 124);
            AnchorControl(_shadows[13], ratio, -169, 162);
            AnchorControl(_shadows[14], ratio, -225, 189);
            AnchorControl(_shadows[15], ratio, -298, 184);
            AnchorControl(_shadows[16], ratio, -331, 112);
            AnchorControl(_shadows[17], ratio, -284, 25);
            AnchorControl(_shadows[18], ratio, -230, -58);
            AnchorControl(_shadows[19], ratio, -188, -140);
            AnchorControl(_shadows[20], ratio, -299, -228);


            // The list is rebuilt from these 19 points on every layout.
            _positions = new Vector2[] 
            {
                new Vector2(-215, -297),new Vector2(-411, 74),new Vector2(-377, 252),
                new Vector2(-337, 290),new Vector2(-162, 280),new Vector2(-56, 256),new Vector2(168, 277),
                new Vector2(282, 143),new Vector2(411, 304),new Vector2(366, 15),
                new Vector2(-97, -230),new Vector2(-60, -286),new Vector2(24, -267),new Vector2(59, -220),
                new Vector2(130, -288),new Vector2(222, -295),new Vector2(221, -182),new Vector2(279, -216),
                new Vector2(331, -169)
            }.ToList();
            
            // One lock is drawn from 0–9 and the other from 10–20, so the two always differ.
            _lock1 = Randomizer.RandomInt(0, 9);
            _lock2 = Randomizer.RandomInt(10, 20);

            // Each element copies the anchor of the shadow with the same index, so the two start
            // out together.
            for (int i = 0; i < _totalMatches; i++)
            {
                AnchorControl(_elements[i], ratio, GetAnchorFromControl(_shadows[i]).X, GetAnchorFromControl(_shadows[i]).Y);
                
            }

            // The base layout runs only after the values above are set, because it depends on
            // them.
            base.LayoutControls();
        }
    }
}
