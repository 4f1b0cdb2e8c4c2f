/*
 * Supplies fixed layout data for a family of stages. LoadContent fills the inherited fields
 * _scheme, _doorsPosition, the scheme scale and offset, two scale values and three container
 * positions, then hands over to the base LoadContent. The stages shown that derive from this class
 * (StageG0111 to StageG0115) set their own sprites, items and gears first and call this
 * LoadContent last. Loading therefore runs in this order: subclass fields, then these fields, then
 * the base class. The constructor only passes the director on.
 */
using GalveVel.Core.View;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class RootStageG011 : RootStageG01
	{		
		public RootStageG011(GameDirector director)
			: base(director)
		{
		}

		public override void LoadContent ()
		{
			// Holds five groups of space-separated numbers, split by commas and marked 1 to 5 in
			// the comments. There is no space before each comma. For example, the end of group 1
			// and the start of group 2 join as "428 849, 386 ", so every group after the first
			// begins with a space. Inside a group, many pairs of numbers are written twice in a
			// row.
			_scheme = 
				// 1
				"380 0 " +
				"380 -70 " +
				"0 23 " +
				"265 23 " +
				"265 23 " +
				"279 29 " +
				"279 29 " +
				"252 103 " +
				"252 103 " +
				"420 246 " +
				"420 246 " +
				"430 266 " +
				"430 266 " +
				"434 300 " +
				"434 300 " +
				"434 340 " +
				"434 340 " +
				"424 380 " +
				"424 380 " +
				"408 428 " +
				"408 428 " +
				"376 480 " +
				"376 480 " +
				"360 537 " +
				"360 537 " +
				"360 582 " +
				"360 582 " +
				"365 622 " +
				"365 622 " +
				"381 674 " +
				"381 674 " +
				"406 730 " +
				"406 730 " +
				"428 789 " +
				"428 789 " +
				"428 849" +

				// 2
				", 386 " +
				"7 524 " +
				"180 524 " +
				"180 553 " +
				"197 553 " +
				"197 591 " +
				"207 591 " +
				"207 627 " +
				"210 627 " +
				"210 666 " +
				"209 666 " +
				"209 718 " +
				"191 718 " +
				"191 802 " +
				"138 802 " +
				"138 896 " +
				"66 896 " +
				"66 976 " +
				"29 976 " +
				"29 1039 " +
				"19 1039 " +
				"19 1134 " +
				"19 1134 " +
				"19 1180 " +
				"26 1180 " +
				"26 1289 " +
				"67 1289 " +
				"67 1403 " +
				"153 1403 " +
				"153 1443 " +
				"221 1443 " +
				"221 1474 " +
				"296 1474 " +
				"296 1488 " +
				"398 1488 " +
				"398 1485 " +
				"496 1485 " +
				"496 1438 " +
				"623 1438 " +
				"623 1414 " +
				"675 1414 " +
				"675 1365 " +
				"740 1365 " +
				"740 1341 " +
				"788 1341 " +
				"788 1341 " +
				"841" +

				// 3
				", 680 260 " +
				"728 245 " +
				"728 245 " +
				"828 184 " +
				"828 184 " +
				"901 130 " +
				"901 130 " +
				"977 90 " +
				"977 90 " +
				"1038 75 " +
				"1038 75 " +
				"1118 75 " +
				"1118 75 " +
				"1174 85 " +
				"1174 85 " +
				"1255 115 " +
				"1255 115 " +
				"1310 151 " +
				"1310 151 " +
				"1362 199 " +
				"1362 199 " +
				"1404 271 " +
				"1404 271 " +
				"1426 343 " +
				"1426 343 " +
				"1431 425 " +
				"1431 425 " +
				"1423 512 " +
				"1423 512 " +
				"1384 616 " +
				"1384 616 " +
				"1324 701 " +
				"1324 701 " +
				"1297 747 " +
				"1297 747 " +
				"1281 787 " +
				"1281 787 " +
				"1281 837" +

				// 4
				", 680 " +
				"259 " +
				"697 300 " +
				"697 300 " +
				"711 380 " +
				"711 380 " +
				"726 473 " +
				"726 473 " +
				"749 538 " +
				"749 538 " +
				"831 663 " +
				"831 663 " +
				"845 699 " +
				"845 699 " +
				"851 740 " +
				"851 740 " +
				"844 789 " +
				"844 789 " +
				"844 807" +

				// 5
				", 487 " +
				"807 " +
				"487 788 " +
				"487 788 " +
				"458 705 " +
				"458 705 " +
				"428 645 " +
				"428 645 " +
				"414 575 " +
				"414 575 " +
				"419 532 " +
				"419 532 " +
				"445 465 " +
				"445 465 " +
				"478 394 " +
				"478 394 " +
				"496 338 " +
				"496 338 " +
				"502 246 " +
				"502 246 " +
				"558 262 " +
				"558 262 " +
				"604 267 " +
				"604 267 " +
				"623 275 " +
				"623 275 " +
				"638 294 " +
				"638 294 " +
				"649 336 " +
				"649 336 " +
				"666 466 " +
				"666 466 " +
				"685 533 " +
				"685 533 " +
				"706 576 " +
				"706 576 " +
				"784 696 " +
				"784 696 " +
				"792 713 " +
				"792 713 " +
				"793 741 " +
				"793 741 " +
				"785 803";

			// Holds sixteen space-separated numbers with no commas, unlike _scheme. Read two at a
			// time, that gives eight pairs.
			_doorsPosition = 
				"497 242 " +
				"465 81 " +
				"497 241 " +
				"339 162 " +
				"675 258 " +
				"570 182 " +
				"599 264 " +
				"688 259";

			// No stage shown that derives from this class assigns _schemeScale, _schemeOffset or
			// _scheme. All of them therefore share these values.
			_schemeScale = 1.98f;
			_schemeOffset = new Vector2(-399.2f, -243);

			_recipientScale = 0.902f;
			_entranceScale = 0.894f;
			// Holds three positions that all have a y of 13. Only the x values differ, falling
			// from 14.13 to 5.78.
			_containersPosition = new Vector2[] 
				{
					new Vector2(14.13f, 13),
					new Vector2(8.72f, 13),
					new Vector2(5.78f, 13)
				};

			// Called last, so the base LoadContent starts with every field above already assigned.
			// Moving this call earlier would let the base run before they are set.
			base.LoadContent ();
		}
	}
}
