/*
 * Sets up and animates one stage on top of RootStage2153, with one of several hand-placed scene
 * layouts. The constructor stores a random scenario index. SetScenario overwrites that index and
 * fills inherited fields with a background name, colors, sprite names and coordinate lists.
 * Initialize then turns the background name into the base background image, so SetScenario has to
 * run before Initialize for the chosen scene to appear. LayoutControls anchors controls to the
 * coordinate lists, Prepare starts ambient particles or a rain effect for the scene, and Update
 * keeps spawning particles on a random timer. _scenarioIdx is the key that ties the layout data to
 * the effects picked in Prepare and Update.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Linq;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Most fields used here, such as _shadowName, _shadowsPosition, _steps, _rainEffect and the
    /// color fields, are not declared in this class, so they come from RootStage2153 or its bases.
    /// SetScenario only assigns them and leaves reading them, apart from the anchoring in
    /// LayoutControls, to the base stage.
    /// </summary>
    public class RootStageA01 : RootStage2153
    {
        /// <summary>
        /// Selects both the layout branch in SetScenario and the effect branches in Prepare and
        /// Update. If it holds a value that no branch handles, those methods add nothing for it.
        /// </summary>
        protected int _scenarioIdx;

		/// <summary>
		/// Name of the background asset without its folder. Initialize prefixes it with
		/// _backgroundsRoot.
		/// </summary>
		protected string _backgroundName;

		/// <summary>
		/// Reset to 1 in the constructor. Among the scenarios handled below, only scenario 1
		/// assigns a different value, so switching scenarios does not restore 1.
		/// </summary>
		protected float _shadowImageRescale;

		/// <summary>
		/// Countdown in seconds to the next recurring particle spawn in Update. It starts at the
		/// float default of 0, so the first Update with positive elapsed time already drives it
		/// below zero.
		/// </summary>
		protected float _nextEffectTime;

        /// <summary>
        /// Folder prefix that is joined to _backgroundName. Nothing in this class assigns it.
        /// </summary>
        protected string _backgroundsRoot; 
        
        public RootStageA01(GameDirector director)
			: base(director)
		{

			// Pick a scenario
			_shadowImageRescale = 1f;
			// Only the index is chosen here. Fields that depend on the scenario stay unset until
			// SetScenario runs, and SetScenario replaces this value with its own argument.
			_scenarioIdx = Randomizer.RandomInt(0, 11);

		}
        
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
            // This is built from whatever SetScenario left in _backgroundName, which is why
            // SetScenario is expected to run first. It must also be assigned before
            // base.Initialize, which is then free to load it.
            base.BackgroundImage = _backgroundsRoot + _backgroundName;
            // Like the background, the music name is assigned before the base initialization runs.
            base.BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
		}

        public void SetScenario(int index)
		{
			// The index is stored even when no case matches it. In that case Update and Prepare
			// still key off it, while the layout fields keep their previous values.
			_scenarioIdx = index;

			// Each case writes one full scene: background, text and shadow colors, sprite names,
			// and four coordinate lists for shadows, shadow images, steps and numbers. Coordinates
			// are offsets passed to AnchorControl or read by the base stage, not screen pixels.
			// The list lengths must match what LayoutControls iterates over.
			switch (index)
			{
                #region "Scenario 1"
                case 1:
					{
						// Scenario 1 lists its eleven sprite names explicitly. They are matched by
						// ten shadow positions, eleven shadow-image positions, nine step positions
						// and twenty number positions.
						_backgroundName = "back_1";
						// Colors built from three byte components are red, green and blue values.
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;
						// Only scenarios 1 and 2 set a number image here. Other cases leave
						// _numberImage as it was.
						_numberImage = "21503_bollinoBianco";

						_shadowName = new string[] {
							"21501_pesce1",
							"21501_pesce2",
							"21501_pesce3",
							"21501_pesce4",
							"21501_pesce5",
							"21501_pesce6",
							"21501_pesce7",
							"21501_pesce8",
							"21501_pesce9",
							"21501_pesce10a",
							"21501_pesce10b"
						};

						// Only this scenario changes the rescale factor from the 1 set in the
						// constructor.
						_shadowImageRescale = 1.1538461f;

						// LayoutControls anchors _shadows[i] at _shadowsPosition[i] for each
						// shadow control. A list shorter than the number of shadow controls would
						// make that indexing fail.
						_shadowsPosition = new Vector2[] {
							new Vector2(-297, -179),
							new Vector2(-111, -173),
							new Vector2(84, -150),
							new Vector2(315, -98),
							new Vector2(42, -29),
							new Vector2(-31, 60),
							new Vector2(-178, 118),
							new Vector2(-208, 223),
							new Vector2(56, 250),
							new Vector2(275, 224)
						}.ToList();

						// The last two entries belong to the last two sprite names, the "10a" and
						// "10b" pieces. That gives eleven image positions against ten shadow
						// positions.
						_shadowsImagePosition = new Vector2[] {
							new Vector2(-349,-216),
							new Vector2(-160, -208),
							new Vector2(52, -193),
							new Vector2(233, -127),
							new Vector2(133, -14),
							new Vector2(-90, 20),
							new Vector2(-270, 106),
							new Vector2(-126, 217),
							new Vector2(97, 208),
							new Vector2(338, 147),
							new Vector2(315, 163)
						}.ToList();

						// There is one step position between each pair of neighbouring shadow
						// positions: ten shadows give nine steps.
						_stepsPosition = new Vector2[] {
							new Vector2(-250, -223),
							new Vector2(-48, -213),
							new Vector2(159, -173),
							new Vector2(185, -67),
							new Vector2(3, 15),
							new Vector2(-189, 57),
							new Vector2(-247, 169),
							new Vector2(-21, 229),
							new Vector2(204, 188)
						}.ToList();

						// The blank lines only split the twenty number positions into visual
						// groups. The list is still read as one flat sequence.
						_numbersPosition = new Vector2[] {
							new Vector2(-385, -110),
							new Vector2(-229, -103),
							new Vector2(-134, -97),
							new Vector2(-335, -55),
							new Vector2(-248, -49),
							new Vector2(-390, -10),
							new Vector2(-396, 55),
							new Vector2(-385, 211),
							new Vector2(-380, 287),
							
							new Vector2(-285, 293),
							new Vector2(235, 298),
							new Vector2(374, 294),
							
							new Vector2(117, -292),
							new Vector2(215, -280),
							new Vector2(294, -221),
							new Vector2(382, -175),
							new Vector2(362, -29),
							new Vector2(266, 2),
							new Vector2(203, 50),
							new Vector2(324, 44)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 2"
                case 2:
					{
						// Scenario 2 is one element larger than scenario 1 throughout: twelve
						// names, eleven shadow positions, twelve image positions and ten steps.
						_backgroundName = "back_2";
						_shadowTextColor = Color.Yellow;
						_numberColor = Color.White;
						_stepTextColor = Color.LightBlue;
						_shadowColor = Color.Black;
						// Among the scenarios handled below, only this one assigns _totalMatches.
						// The others keep whatever value the inherited field already holds.
						_totalMatches = 11;
						_numberImage = "21502_bollinoNero";

						_shadowName = new string[] {
							"21502_luna1",
							"21502_luna2",
							"21502_luna3",
							"21502_luna4",
							"21502_luna5",
							"21502_luna6",
							"21502_luna7",
							"21502_luna8",
							"21502_luna9",
							"21502_luna10",
							"21502_luna11a",
							"21502_luna11b"
						};

						_shadowsPosition = new Vector2[] {
							new Vector2(-350, -206),
							new Vector2(-162, -237),
							new Vector2(60, -237),
							new Vector2(221, -207),
							new Vector2(368, -53),
							new Vector2(149, 15),
							new Vector2(-85, 18),
							new Vector2(-280, 150),
							new Vector2(-117, 252),
							new Vector2(90, 254),
							new Vector2(281, 200)
						}.ToList();

						// The final two entries are identical, so the two last image sprites are
						// anchored at the same point. That point also matches the last shadow
						// position.
						_shadowsImagePosition = new Vector2[] {
							new Vector2(-374, -205),
							new Vector2(-192, -235),
							new Vector2(33, -237),
							new Vector2(191, -209),
							new Vector2(341, -54),
							new Vector2(108, 15),
							new Vector2(-120, 19),
							new Vector2(-321, 153),
							new Vector2(-162, 252),
							new Vector2(36, 256),
							new Vector2(281, 200),
							new Vector2(281, 200)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-270, -224),
							new Vector2(-63, -242),
							new Vector2(132, -223),
							new Vector2(310, -147),
							new Vector2(250, 6),
							new Vector2(-1, 11),
							new Vector2(-241, 56),
							new Vector2(-243, 235),
							new Vector2(-41, 260),
							new Vector2(175, 240)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-365, -94),
							new Vector2(-281, -81),
							new Vector2(-365, -42),
							new Vector2(-130, -80),
							new Vector2(65, -95),
							new Vector2(15, -129),
							
							new Vector2(-385, 105),
							new Vector2(-386, 220),
							new Vector2(-354, 264),
							new Vector2(-302, 295),
							
							new Vector2(-150, 141),
							new Vector2(18, 112),
							new Vector2(75, 150),
							
							new Vector2(263, 300),
							new Vector2(344, 299),
							new Vector2(378, 239),							
							new Vector2(354, 107),
							new Vector2(385, 70),
							
							new Vector2(390, -242),
							new Vector2(382, -196)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 6"
                case 6:
					{
						// Scenarios 6 and 9 build their sprite names by hand rather than through
						// GenerateSpriteNames. This gives an 11-slot array in which the first nine
						// path pieces share one sprite.
						_backgroundName = "back_6";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;

						// Slots 0 to 8 get the same repeated path sprite. Slot 9 holds the correct
						// ending and slot 10 the wrong ending, which is the same slot layout that
						// GenerateSpriteNames produces for its first eleven entries.
						_shadowName = new String[11];
						for (int i = 0; i < 9; i++)
							_shadowName[i] = "path_04A";
						_shadowName[9] = "path_04_endCorrect";
						_shadowName[10] = "path_04_endWrong";

						_shadowsPosition = new Vector2[] {
							new Vector2(-175, -143),
							new Vector2(-238, -21),
							new Vector2(-336, 117),
							new Vector2(-279, 247),
							new Vector2(-100, 272),
							new Vector2(72, 251),
							new Vector2(140, 94),
							new Vector2(241, -5),
							new Vector2(124, -164),
							new Vector2(320, -121)
						}.ToList();

						_shadowsImagePosition = new Vector2[]
						{
							new Vector2(-238, -139),
							new Vector2(-297, -11),
							new Vector2(-273, 114),
							new Vector2(-214, 246),
							new Vector2(-38, 285),
							new Vector2(121, 212),
							new Vector2(200, 90),
							new Vector2(169, -10),
							new Vector2(179, -126),
							new Vector2(303, -179)
						}.ToList();

						_stepsPosition = new Vector2[]
						{
							new Vector2(-193, -75),
							new Vector2(-243, 49),
							new Vector2(-226, 176),
							new Vector2(-134, 217),
							new Vector2(-7, 214),
							new Vector2(91, 145),
							new Vector2(270, 69),
							new Vector2(110, -67),
							new Vector2(205, -201)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-374, -226),
							new Vector2(-217, -208),
							new Vector2(-124, -210),
							new Vector2(-25, -234),
							new Vector2(69, -244),
							new Vector2(170, -239),
							
							new Vector2(-97, -111),
							new Vector2(-19, -95),
							new Vector2(35, -63),
							new Vector2(79, 6),
							new Vector2(60, 84),
							new Vector2(-5, 130),
							new Vector2(-94, 130),
							new Vector2(-123, 61),
							new Vector2(-57, 42),
							
							new Vector2(211, 281),
							new Vector2(361, 266),
							new Vector2(262, 186),
							new Vector2(349, 119),
							new Vector2(360, -30)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 7"
                case 7:
					{
						// Scenario 7 uses the generated names "path_05A" through "path_05I" plus
						// the two "path_05" end sprites.
						_backgroundName = "back_7";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.White;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;

						// Argument 5 gives the prefix "path_05", because GenerateSpriteNames pads
						// single digits with a leading zero.
						GenerateSpriteNames(5);

						_shadowsPosition = new Vector2[] {
							new Vector2(-311, -202),
							new Vector2(-169, -159),
							new Vector2(-21, -115),
							new Vector2(154, -62),
							new Vector2(322, -12),
							new Vector2(354, 234),
							new Vector2(181, 235),
							new Vector2(21, 237),
							new Vector2(-127, 235),
							new Vector2(-285, 234)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-314, -260),
							new Vector2(-169, -233),
							new Vector2(-11, -222),
							new Vector2(159, -204),
							new Vector2(322, -187),
							new Vector2(274, 140),
							new Vector2(112, 124),
							new Vector2(-55, 111),
							new Vector2(-197, 98),
							new Vector2(-357, 73)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-260, -129),
							new Vector2(-110, -88),
							new Vector2(51, -44),
							new Vector2(226, 1),
							new Vector2(376, 107),
							new Vector2(216, 152),
							new Vector2(60, 150),
							new Vector2(-121, 155),
							new Vector2(-273, 147)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-233, -275),
							new Vector2(-82, -271),
							new Vector2(-88, -179),
							new Vector2(76, -278),
							new Vector2(80, -196),
							new Vector2(75, -115),
							new Vector2(241, -276),
							new Vector2(251, -195),
							new Vector2(262, -92),

							new Vector2(389, 165),
							new Vector2(187, 56),
							new Vector2(20, 7),
							new Vector2(20, 85),
							new Vector2(-133, 94),
							new Vector2(-136, 32),
							new Vector2(-150, -38),
							new Vector2(-284, -62),
							new Vector2(-284, 17),
							new Vector2(-281, 89),
							new Vector2(-379, -153)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 8"
                case 8:
					{
						// Scenario 8 follows the same generated pattern, with the prefix
						// "path_06".
						_backgroundName = "back_8";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;

						GenerateSpriteNames(6);

						_shadowsPosition = new Vector2[] {
							new Vector2(-222, -236),
							new Vector2(-184, -118),
							new Vector2(-143, -2),
							new Vector2(-117, 113),
							new Vector2(-74, 226),
							new Vector2(34, 227),
							new Vector2(74, 116),
							new Vector2(110, 2),
							new Vector2(150, -115),
							new Vector2(187, -233)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-333, -246),
							new Vector2(-296, -135),
							new Vector2(-256, -3),
							new Vector2(-217, 116),
							new Vector2(-170, 232),
							new Vector2(122, 234),
							new Vector2(168, 120),
							new Vector2(214, -15),
							new Vector2(260, -132),
							new Vector2(314, -246)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-183, -187),
							new Vector2(-140, -59),
							new Vector2(-95, 50),
							new Vector2(-65, 158),
							new Vector2(-16, 274),
							new Vector2(28, 158),
							new Vector2(62, 46),
							new Vector2(85, -75),
							new Vector2(146, -191)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-389, -35),
							new Vector2(-373, 80),
							new Vector2(-311, 115),
							new Vector2(-360, 177),
							new Vector2(-362, 269),
							new Vector2(-282, 296),

							new Vector2(258, 286),
							new Vector2(372, 277),
							new Vector2(373, 195),
							new Vector2(297, 167),
							new Vector2(372, 88),
							new Vector2(375, -17),
							
							new Vector2(-11, 101),
							new Vector2(-24, 27),
							new Vector2(36, -16),
							new Vector2(-45, -58),
							new Vector2(-81, -135),
							new Vector2(48, -155),
							new Vector2(76, -238),
							new Vector2(-81, -250)							
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 9"
                case 9:
					{
						// Scenario 9 mirrors scenario 6, repeating one sprite for the nine path
						// pieces. It is also one of the scenarios that Prepare gives bubble and
						// flower particles.
						_backgroundName = "back_9";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;

						_shadowName = new String[11];
						for (int i = 0; i < 9; i++)
							_shadowName[i] = "path_07A";
						_shadowName[9] = "path_07_endCorrect";
						_shadowName[10] = "path_07_endWrong";

						_shadowsPosition = new Vector2[] {
							new Vector2(-284, 230),
							new Vector2(-255, 116),
							new Vector2(-248, -18),
							new Vector2(-221, -115),
							new Vector2(-111, -159),
							new Vector2(44, -155),
							new Vector2(187, -118),
							new Vector2(200, 1),
							new Vector2(179, 140),
							new Vector2(130, 258)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-361, 225),
							new Vector2(-344, 73),
							new Vector2(-331, -60),
							new Vector2(-278, -188),
							new Vector2(-149, -245),
							new Vector2(63, -256),
							new Vector2(246, -210),
							new Vector2(334, -55),
							new Vector2(332, 159),
							new Vector2(11, 219)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-220, 178),
							new Vector2(-201, 49),
							new Vector2(-183, -51),
							new Vector2(-122, -94),
							new Vector2(-28, -109),
							new Vector2(106, -92),
							new Vector2(136, -44),
							new Vector2(141, 58),
							new Vector2(217, 240)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-380, 43),
							new Vector2(-375, -109),
							new Vector2(-218, -179),
							new Vector2(-72, -282),
							new Vector2(158, -285),
							new Vector2(390, -255),
							new Vector2(347, -196),
							new Vector2(238, 298),
							new Vector2(323, 246),
							new Vector2(375, 294),
							
							new Vector2(38, 271),
							new Vector2(-124, 294),
							new Vector2(-232, 295),
							
							new Vector2(-147, 203),
							new Vector2(-117, 77),
							new Vector2(45, 72),

							new Vector2(-138, -2),
							new Vector2(-18, 6),
							new Vector2(46, -58),
							new Vector2(-81, -68)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 11"
                case 11:
					{
						// Scenario 11 differs from most scenarios in its pale yellow step text
						// color, which it shares with scenario 12. In Prepare it starts a rain
						// effect instead of particles.
						_backgroundName = "back_11";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 255, 124);
						_shadowColor = Color.White;

						// The argument is 9, so the prefix is still zero-padded: "path_09".
						GenerateSpriteNames(9);

						_shadowsPosition = new Vector2[] {
							new Vector2(-333, -269),
							new Vector2(-170, -260),
							new Vector2(-26, -244),
							new Vector2(133, -219),
							new Vector2(284, -174),
							new Vector2(361, 15),
							new Vector2(349, 181),
							new Vector2(166, 262),
							new Vector2(-47, 267),
							new Vector2(-363, 240)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-328, -203),
							new Vector2(-178, -196),
							new Vector2(-32, -182),
							new Vector2(116, -149),
							new Vector2(246, -113),
							new Vector2(271, -2),
							new Vector2(273, 114),
							new Vector2(147, 158),
							new Vector2(-64, 142),
							new Vector2(-289, 111)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-254, -261),
							new Vector2(-100, -246),
							new Vector2(54, -228),
							new Vector2(204, -189),
							new Vector2(337, -82),
							new Vector2(371, 102),
							new Vector2(269, 231),
							new Vector2(58, 266),
							new Vector2(-214, 266)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(43, -291),
							new Vector2(153, -287),
							new Vector2(266, -260),
							new Vector2(374, -282),
							new Vector2(382, -151),
							
							new Vector2(-378, -141),
							new Vector2(-260, -136),
							new Vector2(-124, -135),
							new Vector2(50, -85),
							new Vector2(188, -38),

							new Vector2(161, 62),
							new Vector2(51, 4),
							new Vector2(-50, 43),
							new Vector2(60, 113),
							new Vector2(-161, 176),
							
							new Vector2(-174, 45),
							new Vector2(-135, -55),
							new Vector2(-255, -45),
							new Vector2(-372, -37),

							new Vector2(363, 279),
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 5"
                case 5:
					{
						// Scenario 5 starts from generated "path_03" names and then replaces four
						// slots.
						_backgroundName = "back_5";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(112, 51, 35);
						_shadowColor = Color.White;

						GenerateSpriteNames(3);
						// Traced: GenerateSpriteNames(3) gives slot 6 "path_03G", slot 7
						// "path_03H" and slot 8 "path_03I". After these two overrides, slots 6 and
						// 7 are both "path_03G" and slot 8 is "path_03H".
						_shadowName[7] = "path_03G";
						_shadowName[8] = "path_03H";
						// These two overrides write the same names that GenerateSpriteNames(3)
						// already placed in slots 9 and 10.
						_shadowName[9] = "path_03_endCorrect";
						_shadowName[10] = "path_03_endWrong";

						_shadowsPosition = new Vector2[] {
							new Vector2(-291, -151),
							new Vector2(-256, -11),
							new Vector2(-199, 111),
							new Vector2(-121, 228),
							new Vector2(-2, 230),
							new Vector2(50, 137),
							new Vector2(132, 1),
							new Vector2(220, -130),
							new Vector2(347, -4),
							new Vector2(309, 195)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-362, -147),
							new Vector2(-314, -49),
							new Vector2(-262, 91),
							new Vector2(-191, 219),
							new Vector2(20, 273),
							new Vector2(25, 102),
							new Vector2(99, -35),
							new Vector2(297, -177),
							new Vector2(327, -70),
							new Vector2(294, 112)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-236, -92),
							new Vector2(-184, 41),
							new Vector2(-140, 150),
							new Vector2(-61, 199),
							new Vector2(115, 215),
							new Vector2(136, 62),
							new Vector2(112,-133),
							new Vector2(254, -55),
							new Vector2(384, 96)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-393, 71),
							new Vector2(-230, -217),
							new Vector2(-117, -255),
							new Vector2(-18, -233),
							new Vector2(185, -210),
							new Vector2(226, -261),
							new Vector2(390, -256),
							new Vector2(99, -187),
							new Vector2(-11, -169),
							new Vector2(-128, -127),
							new Vector2(47, -87),
							new Vector2(4, -10),
							new Vector2(-125, -20),
							new Vector2(-348, 14),
							new Vector2(-335, 147),
							new Vector2(-339, 250),
							
							new Vector2(-190, 287),
							new Vector2(-70, 88),
							new Vector2(150, 267),
							new Vector2(320, 266)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 10"
                case 10:
					{
						_backgroundName = "back_10";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(225, 112, 0);
						_shadowColor = Color.White;

						// The prefix is "path_08". The shadow positions below have an eleventh
						// entry, new Vector2(), which is the zero vector, placed after the ten
						// placed points.
						GenerateSpriteNames(8);

						_shadowsPosition = new Vector2[] {
							new Vector2(-269, -179),
							new Vector2(-74, -180),
							new Vector2(142, -178),
							new Vector2(341, -178),
							new Vector2(275, -25),
							new Vector2(29, 38),
							new Vector2(-190, 108),
							new Vector2(-230, 243),
							new Vector2(16, 243),
							new Vector2(316, 244),
							new Vector2()
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-355, -190),
							new Vector2(-169, -188),
							new Vector2(50, -189),
							new Vector2(259, -183),
							new Vector2(347, -51),
							new Vector2(134, 2),
							new Vector2(-87, 80),
							new Vector2(-357, 255),
							new Vector2(-139, 253),
							new Vector2(188, 237)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-214, -255),
							new Vector2(-17, -246),
							new Vector2(196, -238),
							new Vector2(274, -120),
							new Vector2(73, -61),
							new Vector2(-147, -6),
							new Vector2(-276, 167),
							new Vector2(-63, 180),
							new Vector2(117, 164)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-82, -284),
							new Vector2(115, -273),
							new Vector2(376, -281),
							new Vector2(-374, -103),
							new Vector2(-243, -108),
							new Vector2(-103, -110),
							new Vector2(35, -109),
							new Vector2(190, -107),
							new Vector2(-45, -46),
							new Vector2(-255, -31),
							new Vector2(-365, 36),
							new Vector2(-349, 141),
							new Vector2(-227, 51),
							new Vector2(4, 154),
							new Vector2(49, 86),
							new Vector2(149, 98),
							new Vector2(243, 42),
							new Vector2(386, 31),
							new Vector2(303, 108),
							new Vector2(380, 172)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 4"
                case 4:
					{
						// Scenario 4 lists its names literally instead of generating them.
						_backgroundName = "back_4";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;

						// The middle entries are the four-character text "null", not null
						// references. Only the start sprite and the two end sprites have distinct
						// names.
						_shadowName = new[] {
							"path_02_start",
							"null",
							"null",
							"null",
							"null",
							"null",
							"null",
							"null",
							"null",
							"path_02_endCorrect",
							"path_02_endWrong"
						};

						// The shadows here zigzag from right to left, with x falling and y
						// alternating sign. The steps below follow the same zigzag.
						_shadowsPosition = new Vector2[] {
							new Vector2(378, -92),
							new Vector2(280, 70),
							new Vector2(212, -116),
							new Vector2(140, 80),
							new Vector2(50, -140),
							new Vector2(-20, 62),
							new Vector2(-60, -128),
							new Vector2(-165, 56),
							new Vector2(-219, -139),
							new Vector2(-281, 104)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(369, -195),
							new Vector2(-160, -208),
							new Vector2(52, -193),
							new Vector2(233, -127),
							new Vector2(133, -14),
							new Vector2(-90, 20),
							new Vector2(-270, 106),
							new Vector2(-126, 217),
							new Vector2(97, 208),
							new Vector2(-344, 49)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(366, 19),
							new Vector2(286, -46),
							new Vector2(208, 16),
							new Vector2(132, -68),
							new Vector2(66, -6),
							new Vector2(-3, -60),
							new Vector2(-72, -5),
							new Vector2(-142, -91),
							new Vector2(-219, -16)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(390, -265),
							new Vector2(267, -209),
							new Vector2(169, -292),
							new Vector2(124, -217),
							
							new Vector2(24, -269),
							new Vector2(-142, -225),
							new Vector2(-299, -152),
							new Vector2(-389, -160),
							new Vector2(-306, -278),
							new Vector2(-387, 174),
							
							new Vector2(-203, -288),
							new Vector2(-269, 243),
							new Vector2(-124, 183),
							new Vector2(-58, 283),
							new Vector2(53, 159),
							new Vector2(81, 295),
							new Vector2(176, 287),
							new Vector2(274, 251),
							new Vector2(364, 284),
							new Vector2(363, 176)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 3"
                case 3:
					{
						// Scenario 3 uses the generated "path_01" names. It is also one of the two
						// scenarios for which Update spawns recurring leaf particles.
						_backgroundName = "back_3";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 112, 0);
						_shadowColor = Color.White;

						GenerateSpriteNames(1);

						_shadowsPosition = new Vector2[] {
							new Vector2(348, -258),
							new Vector2(177, -260),
							new Vector2(-34, -258),
							new Vector2(-206, -224),
							new Vector2(-182, -98),
							new Vector2(26, -56),
							new Vector2(282, -6),
							new Vector2(178, 163),
							new Vector2(-45, 149),
							new Vector2(-241, 100)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(297, -273),
							new Vector2(126, -275),
							new Vector2(-100, -259),
							new Vector2(-269, -215),
							new Vector2(-108, -60),
							new Vector2(101, -35),
							new Vector2(334, 50),
							new Vector2(112, 155),
							new Vector2(-120, 139),
							new Vector2(-330, 185)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(251, -232),
							new Vector2(63, -226),
							new Vector2(-97, -197),
							new Vector2(-233, -153),
							new Vector2(-57, -91),
							new Vector2(202, -1),
							new Vector2(310, 129),
							new Vector2(56, 107),
							new Vector2(-151, 75)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-242, -291),
							new Vector2(-399, -169),
							new Vector2(-112, -153),
							new Vector2(19, -150),
							new Vector2(134, -119),
							new Vector2(293, -130),
							new Vector2(387, -69),
							new Vector2(177, 56),
							new Vector2(88, 56),
							new Vector2(-82, 39),
							new Vector2(-249, 18),
							new Vector2(-367, 27),
							
							new Vector2(-345, 287),
							new Vector2(-199, 281),
							new Vector2(-95, 249),
							new Vector2(19, 292),
							new Vector2(135, 289),
							new Vector2(327, 275),
							new Vector2(387, 172),
							new Vector2(-382, -70)
						}.ToList();

					}
					break;
                #endregion
                #region "Scenario 12"
                case 12:
					{
						// Scenario 12 takes argument 10, the only value here with two digits, so
						// no zero is added: "path_10A" and onward.
						_backgroundName = "back_12";
						_shadowTextColor = new Color(0, 112, 225);
						_numberColor = Color.Black;
						_stepTextColor = new Color(255, 255, 124);
						_shadowColor = Color.White;

						GenerateSpriteNames(10);

						_shadowsPosition = new Vector2[] {
							new Vector2(-367, 211),
							new Vector2(-227, 181),
							new Vector2(-88, 151),
							new Vector2(56, 123),
							new Vector2(203, 90),
							new Vector2(356, 54),
							new Vector2(365, -122),
							new Vector2(211, -126),
							new Vector2(62, -127),
							new Vector2(-78, -129)
						}.ToList();

						_shadowsImagePosition = new Vector2[] {
							new Vector2(-340, 283),
							new Vector2(-221, 271),
							new Vector2(-78, 251),
							new Vector2(72, 230),
							new Vector2(222, 216),
							new Vector2(352, 186),
							new Vector2(356, -225),
							new Vector2(203, -225),
							new Vector2(46, -227),
							new Vector2(-170, -201)
						}.ToList();

						_stepsPosition = new Vector2[] {
							new Vector2(-305, 139),
							new Vector2(-157, 112),
							new Vector2(-28, 75),
							new Vector2(119, 61),
							new Vector2(279, 32),
							new Vector2(363, -34),
							new Vector2(282, -77),
							new Vector2(130, -75),
							new Vector2(-22, -62)
						}.ToList();

						_numbersPosition = new Vector2[] {
							new Vector2(-354, -256),
							new Vector2(-242, -284),
							new Vector2(-49, -283),
							new Vector2(-359, -129),
							new Vector2(-354, -38),
							new Vector2(-373, 37),
							new Vector2(-381, 119),
							new Vector2(-302, 64),
							new Vector2(-265, -103),
							new Vector2(-265, -24),
							new Vector2(-231, 53),
							new Vector2(-171, 15),
							new Vector2(-152, -80),
							new Vector2(-82, -34),
							new Vector2(-28, 22),
							new Vector2(84, -2),
							new Vector2(205, -11),
							new Vector2(145, 293),
							new Vector2(283, 278),
							new Vector2(388, 268)
						}.ToList();

					}
					break;
                    #endregion
            }
        }

        /// <summary>
        /// Builds a 12-slot name array from one sprite family number. Slots 0 to 8 get consecutive
        /// letters added to the prefix. Slots 9 and 10 get the correct and wrong end sprites. Slot
        /// 11 is never assigned, so it stays null. Example: idx 7 gives "path_07A" through
        /// "path_07I", "path_07_endCorrect" and "path_07_endWrong".
        /// </summary>
        protected void GenerateSpriteNames(int idx)
		{
			_shadowName = new String[12];
			// The pad is written only for values below 10. Example: 3 becomes "03" and 12 becomes
			// "12". A negative idx would also get a leading "0" in front of its minus sign.
			string strIdx = idx < 10 ? $"0{idx}" : idx.ToString();
			for (int i = 0; i < 9; i++)
				_shadowName[i] = $"path_{strIdx}{(char)((int)'A' + i)}";
			_shadowName[9] = $"path_{strIdx}_endCorrect";
			_shadowName[10] = $"path_{strIdx}_endWrong";
		}
        
        /// <summary>
        /// Anchors the controls whose positions this class owns, then defers to the base layout for
        /// everything else. Each loop indexes a control list and a position list with the same i,
        /// so the list named in the loop bound sets how many entries the other list must have.
        /// </summary>
        protected override void LayoutControls()
        {
            // The bound here is the control count, so _shadowsPosition needs at least as many
            // entries as there are shadow controls.
            for (int i = 0; i < _shadows.Count; i++)
			{
				AnchorControl(_shadows[ i ], _scale, _shadowsPosition[i]);
            }

			// This loop is bounded by the position list instead. _shadowsImage therefore needs at
			// least as many controls as there are image positions.
			for (int i = 0; i < _shadowsImagePosition.Count; i++)
			{
				AnchorControl(_shadowsImage[i], _scale, _shadowsImagePosition[i]);
			}
            
            // The bound is again the position list, so _steps must hold at least as many controls
            // as _stepsPosition has entries.
            for (int i = 0; i < _stepsPosition.Count; i++)
            {
                AnchorControl(_steps[ i ], _scale, _stepsPosition[ i ]);
            }

			// Runs after this class has positioned its own controls. Anything the base lays out
			// afterwards can rely on those positions.
			base.LayoutControls();

        }
		
		/// <summary>
		/// Counts the timer down by the frame's elapsed seconds. When it drops below zero, it
		/// spawns one particle burst for the current scenario and draws a new random delay. Example
		/// for scenario 3: with the timer at 0.01 and a frame of 0.016 s, it reaches -0.006. Leaves
		/// spawn and the timer is reset to a value between 0.5 and 1.5. For scenarios without a
		/// case the timer is never reset and simply keeps falling.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			// The elapsed time is subtracted before the check, so a frame longer than the
			// remaining delay fires on that same frame. Any overshoot is discarded when the timer
			// is reassigned.
			_nextEffectTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			if (_nextEffectTime < 0f)
			{
				// Only scenarios 3 and 6 have recurring effects. Both reuse the emitter key "p0",
				// so each spawn goes through the same key.
				switch (_scenarioIdx)
				{
					case 3:
						{
							// The spawn point comes from Randomizer.RandomVector2 with 0 and the
							// viewport width minus 50 as its bounds. This keeps the range tied to
							// the current screen width rather than to the anchor coordinates used
							// elsewhere.
							Particles.Spawn("p0", "Leafs0", Randomizer.RandomVector2(0f, GameContext.Current.Viewport.Width - 50), 0f);
							// Leaves get a shorter random gap than bubbles: 0.5 to 1.5 seconds
							// here, against 1 to 2.5 seconds for scenario 6.
							_nextEffectTime = Randomizer.RandomFloat(0.5f, 1.5f);
						}
						break;

					case 6:
						{
							// The lower bound of 100 keeps bubbles away from the far left edge
							// that scenario 3 allows.
							Particles.Spawn("p0", "BubbleShot0", Randomizer.RandomVector2(100f, GameContext.Current.Viewport.Width - 50), 0f);
							_nextEffectTime = Randomizer.RandomFloat(1f, 2.5f);
						}
						break;
				}
			}

			// The base update runs after any spawn, so a particle spawned this frame is already
			// registered when the base advances the stage.
			base.Update(gameTime);
		}

        /// <summary>
        /// Starts ambient effects for the scenario once, before the base preparation runs. The
        /// positions go through GetAbsoluteFromAnchor, which works in the same anchor offset space
        /// as the layout coordinates in SetScenario. Each case uses its own keys "b0" to "b4".
        /// Scenarios 11 and 12 start the inherited rain effect instead of particles. Scenarios
        /// without a case, including 3, 7 and 8, add nothing here.
        /// </summary>
        public override void Prepare()
        {
            switch (_scenarioIdx)
            {
                case 1:
                    {
                        // The four-argument Spawn overload passes 0f as its last value. Other
                        // cases use the five-argument overload, which adds Vector2.Zero and a
                        // non-zero number.
                        Particles.Spawn("b0", "PondBubble2", GetAbsoluteFromAnchor(290, -180), 0f);
                        Particles.Spawn("b1", "PondBubble2", GetAbsoluteFromAnchor(190, 180), 0f);
                        Particles.Spawn("b2", "PondBubble2", GetAbsoluteFromAnchor(-200, 80), 0f);
                        Particles.Spawn("b3", "PondBubble2", GetAbsoluteFromAnchor(-290, -280), 0f);
                    }
                    break;

                case 2:
                    {
                        Particles.Spawn("b0", "StarHighlight", GetAbsoluteFromAnchor(90, -80), 0f);
                        Particles.Spawn("b1", "StarHighlight", GetAbsoluteFromAnchor(190, 180), 0f);
                        Particles.Spawn("b2", "StarHighlight", GetAbsoluteFromAnchor(-190, 180), 0f);
                        // Scenario 2 mixes three star highlights with two other effect names that
                        // appear nowhere else here.
                        Particles.Spawn("b3", "GreenSmoke", GetAbsoluteFromAnchor(350, -270), Vector2.Zero, 2.5f);
                        Particles.Spawn("b4", "JetEngine", GetAbsoluteFromAnchor(365, 172), Vector2.Zero, 3.5f);
                    }
                    break;

				case 6:
					{
                        // Only the vertical coordinate comes from the anchor. The horizontal value
                        // of -200 is used as given, so this emitter starts at an absolute
                        // position, while the other cases convert both coordinates.
                        Particles.Spawn("b0", "Clouds3", new Vector2(-200, GetAbsoluteFromAnchor(0, -280).Y), 0f); 
                    }
                    break;

                case 4:
                    {
                        // Scenarios 4 and 5 use the same flower effect, keys and most positions.
                        // They differ only in the second and third positions.
                        Particles.Spawn("b0", "Flowers1", GetAbsoluteFromAnchor(400, -100), Vector2.Zero, 3.5f);
                        Particles.Spawn("b1", "Flowers1", GetAbsoluteFromAnchor(290, 140), Vector2.Zero, 3);
                        Particles.Spawn("b2", "Flowers1", GetAbsoluteFromAnchor(-320, 230), 0f);
                        Particles.Spawn("b3", "Flowers1", GetAbsoluteFromAnchor(-350, -180), 0f);
                        Particles.Spawn("b4", "Flowers1", GetAbsoluteFromAnchor(250, -280), Vector2.Zero, 3); 
                    }
                    break;

				case 5:
					{
						Particles.Spawn("b0", "Flowers1", GetAbsoluteFromAnchor(400, -100), Vector2.Zero, 3.5f);
						Particles.Spawn("b1", "Flowers1", GetAbsoluteFromAnchor(290, 180), Vector2.Zero, 3);
						Particles.Spawn("b2", "Flowers1", GetAbsoluteFromAnchor(-400, 100), 0f);
						Particles.Spawn("b3", "Flowers1", GetAbsoluteFromAnchor(-350, -180), 0f);
						Particles.Spawn("b4", "Flowers1", GetAbsoluteFromAnchor(250, -280), Vector2.Zero, 3);
					}
                    break;

				case 10:
					{
                        // Scenario 10 is the only case here that uses "Flowers0". It also passes
                        // an explicit 0 through the five-argument overload for "b1", where the
                        // other zero-valued spawns use the four-argument form.
                        Particles.Spawn("b0", "Flowers0", GetAbsoluteFromAnchor(300, -210), Vector2.Zero, 3.5f);
                        Particles.Spawn("b1", "Flowers1", GetAbsoluteFromAnchor(-290, -220), Vector2.Zero, 0);
                        Particles.Spawn("b2", "Flowers1", GetAbsoluteFromAnchor(-400, 100), 0f);
                        Particles.Spawn("b3", "Flowers1", GetAbsoluteFromAnchor(-350, 180), 0f);
                        Particles.Spawn("b4", "Flowers1", GetAbsoluteFromAnchor(250, 280), Vector2.Zero, 3);
                    }
                    break;

				case 9:
					{
                        Particles.Spawn("b0", "PondBubble2", GetAbsoluteFromAnchor(250, -100), 0f);
                        Particles.Spawn("b1", "PondBubble2", GetAbsoluteFromAnchor(190, 180), 0f);
                        Particles.Spawn("b2", "PondBubble2", GetAbsoluteFromAnchor(-290, 0), 0f);
                        Particles.Spawn("b3", "PondBubble2", GetAbsoluteFromAnchor(-250, -180), 0f);
                        // Scenario 9 adds one flower emitter at the same anchor point that
                        // scenarios 4 and 5 use for "b4".
                        Particles.Spawn("b4", "Flowers1", GetAbsoluteFromAnchor(250, -280), Vector2.Zero, 3);
                    }
                    break;

				case 11:
					{
						// Scenario 11 rains the same sprite from the top with the same two numbers
						// that scenario 12 uses. The only difference is the entrance direction,
						// FromLeft in scenario 12.
						_rainEffect.Start("diamond0", EntranceDirection.FromTop, 3.3f, 0.6f);
						// The palette is assigned after Start in both rain cases, with the same
						// five colors in each.
						_rainEffect.Colors = new[] { Color.White, Color.Magenta, Color.Red, Color.Orange, Color.Blue };
                    }
                    break;

                case 12:
                    {
						_rainEffect.Start("diamond0", EntranceDirection.FromLeft, 3.3f, 0.6f);
						_rainEffect.Colors = new[] { Color.White, Color.Magenta, Color.Red, Color.Orange, Color.Blue };
                    }
                    break;
            }

            // Runs after the scenario effects have been spawned or started.
            base.Prepare();
        }
    }
}
