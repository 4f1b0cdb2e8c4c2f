/*
 * Holds the in-app store catalogue. AllFeatures pairs each feature key constant with a store
 * product ID and a small image name. Each of the nine game names has one levels-pack entry and one
 * no-ads entry, 18 in all, and every entry uses the "pack01" image.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace GalveVel.Kids.Store
{
	public class AppFeatures
	{
		#region Feature Dictionary

		/// <summary>
		/// Built once when the type is first used. Entries leave Quantity and MaxQuantity at 0,
		/// Dependencies at null and IsAvailable at false unless these are set elsewhere.
		/// </summary>
		public static FeatureInfo[] AllFeatures = new[]
		{
			new FeatureInfo
			{ 
				// Referring to constants declared further down works because const values are
				// fixed at compile time, unlike static fields, whose initialisers run in
				// declaration order.
				FeatureID = AppFeatures.DrawColor_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.DrawColorFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.MathPath_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.MathPathsFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Mazes_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.MazesFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Memory_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.MatchFor2Free.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Stickers_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.StickersFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Sudoku_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.SudokuFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Shapes_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.ShapesFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Puzzle_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.PuzzleFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Wordsearch_LevelsPack,
				ProductID = "com.ebooks_kids.ZalnoNex.WordsearchFree.levelsPack",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.DrawColor_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.DrawColorFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.MathPath_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.MathPathsFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Mazes_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.MazesFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Memory_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.MatchFor2Free.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Stickers_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.StickersFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Sudoku_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.SudokuFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Shapes_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.ShapesFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Puzzle_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.PuzzleFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			},
			new FeatureInfo
			{ 
				FeatureID = AppFeatures.Wordsearch_NoAds,
				ProductID = "com.ebooks_kids.ZalnoNex.WordsearchFree.noads",
				Media = new MediaInfo { SmallImage = "pack01" }
			}
		};

		#endregion

		#region Public Constants

		/// <summary>
		/// Levels-pack feature keys; each value equals its constant's name. Each is paired in
		/// AllFeatures with a product ID ending in ".levelsPack".
		/// </summary>
		public const string Mazes_LevelsPack			= "Mazes_LevelsPack";
		public const string Memory_LevelsPack			= "Memory_LevelsPack";
		public const string Sudoku_LevelsPack			= "Sudoku_LevelsPack";
		public const string Stickers_LevelsPack			= "Stickers_LevelsPack";
		public const string Puzzle_LevelsPack			= "Puzzle_LevelsPack";
		public const string Shapes_LevelsPack			= "Shapes_LevelsPack";
		public const string DrawColor_LevelsPack		= "DrawColor_LevelsPack";
		public const string Wordsearch_LevelsPack		= "Wordsearch_LevelsPack";
		public const string MathPath_LevelsPack			= "MathPath_LevelsPack";

		/// <summary>
		/// No-ads feature keys, one per game, each paired in AllFeatures with a product ID ending
		/// in ".noads".
		/// </summary>
		public const string Mazes_NoAds					= "Mazes_NoAds";
		public const string Memory_NoAds				= "Memory_NoAds";
		public const string Sudoku_NoAds				= "Sudoku_NoAds";
		public const string Stickers_NoAds				= "Stickers_NoAds";
		public const string Puzzle_NoAds				= "Puzzle_NoAds";
		public const string Shapes_NoAds				= "Shapes_NoAds";
		public const string DrawColor_NoAds				= "DrawColor_NoAds";
		public const string Wordsearch_NoAds			= "Wordsearch_NoAds";
		public const string MathPath_NoAds				= "MathPath_NoAds";

		#endregion
	}
}
