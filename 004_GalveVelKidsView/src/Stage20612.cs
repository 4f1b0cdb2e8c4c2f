/*
 * Sets up another RootStage2061 maze stage, with its own sprite, positions, maze data, offset,
 * scale, sizes and sounds assigned in the constructor. Initialize turns IsLandscape off and sets
 * the background before calling the base. Prepare spawns two flower emitters before the base runs.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class Stage20612 : RootStage2061
	{
		public Stage20612(GameDirector director)
			: base(director)
		{
			_objectSprite = "20612_elementbegin";

			// _object must already exist here, so this relies on the base constructor having
			// created it.
			_object.Scale = 0.4f;

			_startPosition = new Vector2(-80, -92.8f);

			// This is a fixed point rather than one derived from _startPosition as in Stage20611,
			// so moving the start does not move it. The gap here is (57, 49.8).
			_farPosition = new Vector2(-23, -43);

			_endPosition = new Vector2(90, 131);

			_maze.LoadFromString
			(
				1.0f, 
				true, 
				"2, 541, 459, 550, 498, 7, 643, 576, 673, 604, 614, 668, 617, 670, 638, 691, 575, 756, 562, 744, 2, 563, 686, 613, 732, 8, 522, 647, 539, 630, 570, 658, 590, 637, 521, 572, 500, 595, 480, 577, 495, 563, 3, 460, 639, 477, 621, 501, 643, 20, 452, 600, 412, 641, 436, 663, 394, 707, 419, 729, 509, 634, 562, 685, 527, 723, 501, 699, 418, 786, 344, 717, 391, 666, 367, 644, 491, 512, 514, 535, 569, 478, 630, 535, 653, 512, 640, 499, 630, 508, 3, 655, 392, 627, 423, 601, 400, 5, 674, 428, 647, 457, 678, 487, 706, 457, 740, 490, 3, 541, 459, 568, 429, 624, 478, 3, 616, 413, 587, 444, 587, 444, 4, 602, 562, 564, 526, 544, 548, 670, 669, 4, 632, 590, 712, 506, 729, 522, 727, 524, 2, 637, 412, 664, 437, 2, 574, 694, 590, 677, 2, 729, 522, 771, 700, 2, 739, 490, 949, 410"
			);

			_mazeOffset = new Vector2(120.6f, -154);

			_mazeScale = 0.7327f;

			_foot = 26;

			_objectRadius = 0.07f;

			_reverseSound = "206_coniglioReverse";

			_forwardSound = "206_coniglioAvanza";
		}

		public override void Prepare()
		{
			Particles.Spawn("0", "Flowers1", GetAbsoluteFromAnchor(-170, 120), 0f);

			Particles.Spawn("1", "Flowers1", GetAbsoluteFromAnchor(-200, 180), 0f);

			base.Prepare();
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set here rather than in the constructor. Either way, it is assigned before
			// base.Initialize runs.
			IsLandscape = false;

			BackgroundImage = @"Chapters/Chapter06/Backgrounds/back_20612";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
