using System;
using System.Collections.Generic;
using System.Reflection;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// The run through the compilation chapters. Each mini game of a compilation names itself with
	/// a static GameName and lists the levels it plays in a static Indexes string ("0,1,5,6,7").
	/// Every time a stage of that game is built, GetNextLevel hands out the next index of the list,
	/// in the listed order, and starts over after the last. Flow also keeps the bonus items the
	/// child has collected along the way.
	/// </summary>
	public class Flow
	{
		#region Fields

		private static Flow _current;

		// Levels handed out so far, per game name.
		private Dictionary<string, int> _levelsPlayed;

		#endregion

		#region Constructors

		public Flow()
		{
			_levelsPlayed = new Dictionary<string, int>();
			this.CollectedBonusItems = 0;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The one flow of the running game, created on first use.
		/// </summary>
		public static Flow Current
		{
			get
			{
				if (_current == null)
					_current = new Flow();
				return _current;
			}
		}

		/// <summary>
		/// Bonus items collected across levels; the bonus stages show it as their running total.
		/// </summary>
		public int CollectedBonusItems { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// The level the given stage plays now: the next entry of its game's Indexes. The nearest
		/// GameName and Indexes up the stage's class chain are used, so a game that lists its own
		/// Indexes overrides those of the game it derives from. A stage without Indexes plays 0.
		/// </summary>
		public int GetNextLevel(PlayView view)
		{
			Type type = view.GetType();
			string gameName = ReadStaticString(type, "GameName") ?? type.Name;
			string indexes = ReadStaticString(type, "Indexes");

			if (String.IsNullOrEmpty(indexes))
				return 0;

			string[] levels = indexes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (levels.Length == 0)
				return 0;

			int played;
			_levelsPlayed.TryGetValue(gameName, out played);
			_levelsPlayed[gameName] = played + 1;

			return Int32.Parse(levels[played % levels.Length].Trim());
		}

		private static string ReadStaticString(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
				if (field != null && field.FieldType == typeof(string))
					return (string)field.GetValue(null);
			}
			return null;
		}

		#endregion
	}
}
