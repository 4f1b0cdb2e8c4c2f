/*
 * Holds string constants that map readable names to effect identifier strings, grouped into
 * regions: the first holds shared effects and the later ones hold values for numbered activities
 * and for stickers, memory and sudoku. A constant's name often differs from its value, and several
 * constants share one value, so callers receive only the string on the right. Because these are
 * const fields, C# copies each value into the code that reads it, so a changed value reaches
 * callers only when they are rebuilt.
 */
namespace GalveVel.Kids.Localization
{
    /// <summary>
    /// Static and holding only constants, so it is never instantiated and carries no state.
    /// </summary>
    public static class EffectNames
    {
        #region Passe29 effects
        public const string DrumHit = "DrumHit";
        public const string MetalBox = "MetalBox";
        /// <summary>
        /// The value carries no digit, unlike Smoke0 and most other numbered entries, so Marker0
        /// resolves to "Marker".
        /// </summary>
        public const string Marker0 = "Marker";
        public const string Smoke0 = "Smoke0";
        public const string Smoke1 = "Smoke1";
        /// <summary>
        /// DesertSand resolves to "Sand0"; the name and the value differ.
        /// </summary>
        public const string DesertSand = "Sand0";
        public const string ColorShot0 = "ColorShot0";
        public const string ColorShot1 = "ColorShot1";
        public const string EndAnimationLogo = "LogoEnd";
        /// <summary>
        /// Sparks resolves to "Petard", while Sparks1 resolves to "Sparks0", the same value as
        /// _203_popUp below; ClockSparks gives "Sparks2" and _209_rightMatch gives "Sparks1".
        /// </summary>
        public const string Sparks = "Petard";
        public const string Sparks1 = "Sparks0";
        public const string Stars2 = "Stars2";
        public const string Stars3 = "Stars3";
        public const string StarsGoldSmall = "StarsGoldSmall";
        public const string StarsRed = "StarsRed";
        public const string Leafs = "Leafs0";
        public const string Spawn1 = "Spawn1";
        public const string Spawn2 = "Spawn2";
        public const string Spawn3 = "Spawn3";
        public const string CircleStars1 = "CircleStars1";
        public const string CircleStars2 = "CircleStars2";
        public const string FireworkTrace = "FireworkTrace";
        /// <summary>
        /// RightPair resolves to "BigStar1", not to a pair-named string; the memory region adds
        /// further right-pair values.
        /// </summary>
        public const string RightPair = "BigStar1";
        public const string DustSmall = "DustSmall";
        public const string BigStar = "BigStar";
        public const string BubblesBig = "BubblesBig";
        public const string BubbleShot = "BubbleShotSmall";
        public const string BubbleShot0 = "BubbleShot0";
        public const string Flowers1 = "Flowers1";
        public const string Flowers0 = "Flowers0";
        public const string Clouds3 = "Clouds3";
        public const string StarHighlight = "StarHighlight";
        public const string BirdTrace = "BirdTrace";
        public const string ButterflyTrace = "ButterflyTrace";
        /// <summary>
        /// Suffixes are offset from the names: WaterBubbles1 gives "Bubble0", WaterBubbles2 gives
        /// "Bubble2", and no constant here yields "Bubble1".
        /// </summary>
        public const string WaterBubbles1 = "Bubble0";
        public const string WaterBubbles2 = "Bubble2";
        public const string WaterBubbles3 = "Bubble3";
        public const string WaterBubbles4 = "Bubble4";
        public const string FireworkExplosion0 = "FireworkExplosion0";
        public const string FireworkExplosion1 = "FireworkExplosion1";
        public const string FireworkExplosion2 = "FireworkExplosion2";
        public const string StarTrace0 = "StarTrace0";
        public const string Closure0 = "Closure0";
        public const string Closure1 = "Closure1";
        public const string Closure2 = "Closure2";
        public const string Closure3 = "Closure3";
        public const string Doubt0 = "Doubt0";
        public const string Doubt1 = "Doubt1";
        public const string Clouds0 = "Clouds0";
        public const string CloudsSmall = "CloudsSmall";
        public const string ClockSparks = "Sparks2";
        public const string OwlPlume = "Plume0";
        public const string Choice0 = "Choice0";
        /// <summary>
        /// "Stars6" is also the value of sudoku_RightMatch1, so both names select the same effect.
        /// </summary>
        public const string Stars6 = "Stars6";
        public const string GreenSmoke = "GreenSmoke";
        /// <summary>
        /// _2113_jetEngine shares this value, whereas _2143_jetEngine resolves to "FireworkTrace".
        /// </summary>
        public const string JetEngine = "JetEngine";
        public const string JetEngine2 = "JetEngine2";
        public const string PondBubble = "PondBubble";
        public const string PondBubble2 = "PondBubble2";
        public const string Closure4 = "Closure4";
        public const string ClosureNotes = "ClosureNotes";
        #endregion

        #region 201
        public const string _201_rightMatch = "Stars";
        /// <summary>
        /// Same value as Spawn1; _2114_popping likewise repeats Spawn3.
        /// </summary>
        public const string _201_popUpItem = "Spawn1";
        #endregion

        #region 203
        public const string _203_popUp = "Sparks0";
        /// <summary>
        /// "Wordsearch" is the value of many constants across the 203, 2113, 214, 2143, 2144 and
        /// 222 regions, so these all select one effect whatever their names say.
        /// </summary>
        public const string _203_rightMatch = "Wordsearch";
        #endregion

        #region 204
        public const string _204_keyPress = "Notes";
        #endregion

        #region 209
        public const string _209_rightMatch = "Sparks1";
        #endregion

        #region 211
        public const string _211_starshipTrace = "StarshipTrace";
        public const string _211_smoke = "MegaSmoke";
        public const string _211_sinking = "MegaBubble";
        #endregion

        #region 21121
        public const string _21121_wormExplosion = "WormExplosion";
        public const string _21121_wormRightMatch = "StainShot";
        /// <summary>
        /// Both necklace constants hold "necklaceShot", so explosion and right match pick the same
        /// effect.
        /// </summary>
        public const string _21121_necklaceExplosion = "necklaceShot";
        public const string _21121_necklaceRightMatch = "necklaceShot";
        #endregion

        #region 21124
        public const string _21124_statue = "Highlight0";
        #endregion

        #region 2113
        public const string _2113_catchNumber = "Wordsearch";
        public const string _2113_completeSequence = "Wordsearch";
        public const string _2113_jetEngine = "JetEngine";
        #endregion

        #region 2114
        public const string _2114_popping = "Spawn3";
        #endregion

        #region 213
        /// <summary>
        /// The value "pattern_3" uses lowercase and an underscore, unlike the other values in this
        /// class.
        /// </summary>
        public const string _213_avatarTrack = "pattern_3";
        #endregion

        #region 214
        public const string _214_rightBaloon = "FireworkExplosion2";
        public const string _214_wrongBaloon = "Wordsearch";
        public const string _214_rightMatch = "Wordsearch";
        #endregion

        #region 21323
        public const string _21323_snakeRightMatch = "SnakeMatch";
        #endregion

        #region 2143
        public const string _2143_catchNumber = "Wordsearch";
        public const string _2143_completeSequence = "Wordsearch";
        public const string _2143_jetEngine = "FireworkTrace";
        #endregion

        #region 2144
        public const string _2144_popping = "Wordsearch";
        #endregion

        #region 222
        public const string _222_letterSelection = "Wordsearch";
        public const string _222_rightMatch = "Wordsearch";
        #endregion

        #region stickers
        /// <summary>
        /// Sticker spawn effects; stickers_SpawnTree resolves to "SpawnFlowers" rather than a
        /// numbered spawn value.
        /// </summary>
        public const string stickers_SpawnCity = "Spawn6";
        public const string stickers_SpawnAnimal = "Spawn5";
        public const string stickers_SpawnTree = "SpawnFlowers";
        #endregion

        #region memory
        /// <summary>
        /// memory_RightPair4 and sudoku_RightMatch2 both hold "StarsRed", the same value as
        /// StarsRed.
        /// </summary>
        public const string memory_RightPair2 = "Stars4";
        public const string memory_RightPair3 = "Stars5";
        public const string memory_RightPair4 = "StarsRed";
        #endregion

        #region sudoku
        /// <summary>
        /// Each sudoku value repeats an existing shared constant: Stars6, StarsRed, ColorShot0 and
        /// CircleStars2.
        /// </summary>
        public const string sudoku_RightMatch1 = "Stars6";
        public const string sudoku_RightMatch2 = "StarsRed";
        public const string sudoku_RightMatch3 = "ColorShot0";
        public const string sudoku_RightMatch4 = "CircleStars2";
        #endregion
    }
}
