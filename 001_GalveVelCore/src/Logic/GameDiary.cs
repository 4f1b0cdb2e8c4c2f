/*
 * Tracks a player's progress through one episode: which chapter and level are current, which are
 * unlocked or ended, and how many matches have been started. LoadEpisode or LoadCustomEpisode must
 * run first, because the chapter and level methods read the chapter list and current chapter that
 * they set. Every level change goes through ChangeLevel, which checks that the level belongs to
 * the current chapter, resets its play state and counts a match. UnlockNextLevel and GoToNextLevel
 * use the same index and trial-mode rules to decide whether to act on the next level or on the
 * next chapter, and the match count feeds the rate-us check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Serialization;
using GalveVel.Core.Helpers;

namespace GalveVel.Core.Logic
{
    public class GameDiary
    {
		/// <summary>
		/// Sentinel for MatchLimitBeforeRateUs meaning no limit; IsRateUsExpected returns false
		/// while the limit equals it.
		/// </summary>
		public const int NoRateUs = 0;
		#region Private Members

		private string _episodeName;

		private Chapter _currentChapter;

		private Level _currentLevel;

		/// <summary>
		/// Incremented by every ChangeLevel and RestartLevel call; loading an episode does not
		/// reset it.
		/// </summary>
		private int _numberOfMatches;

        private bool _isRateUsEnabled;
        private int _matchLimitBeforeRateUs;

		/// <summary>
		/// Null until an episode is loaded, so Chapters returns null before then.
		/// </summary>
		private List<Chapter> _chapters;

		private List<Level> _customLevels;

		#endregion

		#region Constructor

		public GameDiary()
		{
            _isRateUsEnabled = false;
            _matchLimitBeforeRateUs = NoRateUs;
            _customLevels = new List<Level>();
		}

		#endregion

		#region Public Properties

		public string EpisodeName
		{
			get { return _episodeName; }
		}

		public Chapter CurrentChapter
		{
			get { return _currentChapter; }
			// Goes through ChangeChapter, so assigning a chapter also makes its first level
			// current and counts a match.
			set { ChangeChapter(value); }
		}

		public Level CurrentLevel
		{
			get { return _currentLevel; }
			// Goes through ChangeLevel, so a level outside the current chapter throws.
			set { ChangeLevel(value); }
		}

		public int NumberOfMatches
		{
			get { return _numberOfMatches; }
			set { _numberOfMatches = value; }
		}

		public int MatchLimitBeforeRateUs
		{
			get { return _matchLimitBeforeRateUs; }
			set { _matchLimitBeforeRateUs = value; }
		}

		public Chapter[] Chapters
		{
			get 
            {
                if (_chapters == null)
                    return null;

				// Returns a new array, so changing it leaves the diary's list alone, though the
				// Chapter objects in it are the same ones.
				return _chapters.ToArray();
			}
		}

		public Level[] CustomLevels
		{
			get 
			{
                if (_customLevels == null)
                    return null;

				return _customLevels.ToArray();
			}
		}

        public bool IsRateUsEnabled
        {
            get { return _isRateUsEnabled; }
            set { _isRateUsEnabled = value; }
        }

        public bool IsRateUsExpected
        {
            get 
            {
                if (!_isRateUsEnabled)
                    return false;

                if (_matchLimitBeforeRateUs == NoRateUs)
                    return false;

                // Strictly greater: with the limit at 5, the fifth match still gives false and the
                // sixth gives true.
                return _numberOfMatches > _matchLimitBeforeRateUs; 
            }
        }

		#endregion
		
		#region Public Methods

		public void LoadEpisode(string episodeFile)
		{
			var episode = GameContext.Current.Resources.LoadResource<Episode>("@CommonContext", episodeFile);

			_episodeName = episode.Name;
			// Only the first chapter and its first level become current, and that level is
			// unlocked; indexing [0] throws if the episode has no chapters or the first chapter
			// has no levels.
			_chapters = new List<Chapter>(episode.Chapters);

			_currentChapter = _chapters[0];
			
			_currentLevel = _currentChapter.Levels[0];

			_currentLevel.IsUnlocked = true;
		}

		public void LoadCustomEpisode(Episode episode)
		{
			// Same steps as LoadEpisode, but takes an episode object instead of loading one
			// through the resource manager.
			_episodeName = episode.Name;
			_chapters = new List<Chapter>(episode.Chapters);

			_currentChapter = _chapters[0];

			_currentLevel = _currentChapter.Levels[0];

			_currentLevel.IsUnlocked = true;
		}

		public void LoadCustomLevel(Level level)
		{
			if(_customLevels.Count > 0)
			{
				// Names are compared ignoring case, so adding 'Forest' after 'forest' throws.
				if(_customLevels.Any(l => string.Compare(l.Name, level.Name, StringComparison.OrdinalIgnoreCase) == 0))
					throw new InvalidOperationException(string.Format("Unable to add custom level '{0}'. A level with the same name is already present.", level.Name));
			}

			_customLevels.Add(level);
		}

		public Chapter GetChapter(string chapterName)
		{
			if (string.IsNullOrEmpty(chapterName))
				return null;

			if(_chapters == null || _chapters.Count == 0)
				return null;

			// SingleOrDefault throws if two chapters share a name ignoring case; a chapter with
			// null or no levels is reported as not found.
			Chapter ch = _chapters.SingleOrDefault(c => string.Compare(c.Name, chapterName, StringComparison.OrdinalIgnoreCase) == 0);

			if (ch == null)
				return null;
				
			if(ch.Levels == null || ch.Levels.Count() == 0)
				return null;

			return ch;
		}

		public void ChangeChapter(string chapterName)
		{
			Chapter chapter = GetChapter(chapterName);

			ChangeChapter(chapter);
		}

		public void ChangeChapter(Chapter chapter)
		{
			_currentChapter = chapter;

			// The chapter is set before ChangeLevel because ChangeLevel checks the level against
			// the current chapter.
			ChangeLevel(_currentChapter.Levels[0]);
		}

		public Level GetLevel(string levelName)
		{
			if (string.IsNullOrEmpty(levelName))
				return null;

			if(_chapters == null || _chapters.Count == 0)
				return null;

			// Chapters are searched in order and the first match is returned; a chapter with null
			// or no levels ends the search with null, so later chapters are not searched.
			foreach (var ch in _chapters)
			{
				if(ch.Levels == null || ch.Levels.Count() == 0)
					return null;

				var lev = ch.Levels.SingleOrDefault(l => string.Compare(l.Name, levelName, StringComparison.OrdinalIgnoreCase) == 0);

				if(lev != null)
					return lev;
			}

			return null;
		}

		public void ChangeLevel(string levelName)
		{
			Level level = GetLevel(levelName);

			ChangeLevel(level);
		}

		public void ChangeLevel(Level level)
		{
			// Membership is by name, ignoring case, within the current chapter only, so a level
			// from another chapter throws until the chapter is changed.
			if(_currentChapter.Levels.Count(l => string.Compare(l.Name, level.Name, StringComparison.OrdinalIgnoreCase) == 0) == 0)
				throw new InvalidOperationException("Invalid chapter level. You need to change chapter first");

			// Starting any level reopens the chapter, even if UnlockNextLevel had marked it ended.
			_currentChapter.IsEnded = false;

			_currentLevel = level;
			_currentLevel.IsFirstPlay = true;
			_currentLevel.IsEnded = false;
			// Clearing State discards whatever state the level kept, so it starts fresh.
			_currentLevel.State = null;

			_numberOfMatches++;
		}

		/// <summary>
		/// Unlike ChangeLevel, leaves IsFirstPlay unchanged and does no chapter check.
		/// </summary>
		public void RestartLevel()
		{
			_currentLevel.IsEnded = false;
			_currentLevel.State = null;

			_numberOfMatches++;
		}

		public void UnlockNextLevel()
		{
			int levelIndex = 0;
			// With no current level the index stays 0.
			if (_currentLevel != null)
				levelIndex = Array.IndexOf(_currentChapter.Levels, _currentLevel);

			// Check if we have passed all levels
			//
			int[] trialLevelIndexes = new int[] { 1, 2 };
			if(!string.IsNullOrWhiteSpace(_currentChapter.TrialLevels))
			{
				var trialLevels = _currentChapter.TrialLevels.Split(',');
				// TrialLevels holds one-based positions turned into zero-based indexes: '1,3'
				// gives {0, 2}; the default {1, 2} is already zero-based and allows the second and
				// third levels.
				trialLevelIndexes = trialLevels.Select(i => int.Parse(i) - 1).ToArray();
			}
			// Trial example with indexes {0, 1, 2}: at index 1 the next index 2 is listed, so that
			// level is unlocked; at index 2 the next index 3 is not listed, so the chapter is
			// marked ended instead. Outside trial mode a next level exists while the index is
			// below Length - 1.
			if ((!GameContext.Current.IsTrialMode && levelIndex < _currentChapter.Levels.Length - 1) ||
				(GameContext.Current.IsTrialMode && trialLevelIndexes.Contains(levelIndex + 1)))
			{
				// Try to unlock the next level
				//
				levelIndex++;
				_currentChapter.Levels[levelIndex].IsUnlocked = true;
			}
			else if ((!GameContext.Current.IsTrialMode && levelIndex == _currentChapter.Levels.Length - 1) ||
				(GameContext.Current.IsTrialMode && !trialLevelIndexes.Contains(levelIndex + 1)))
			{
				// Ok, we have passed all levels, so chapter is ended
				//
				_currentChapter.IsEnded = true;

				// In trial mode the chapter ends but the next chapter stays locked.
				if(GameContext.Current.IsTrialMode)
					return;

				int chapterIndex = _chapters.IndexOf(_currentChapter);
				if(chapterIndex < _chapters.Count - 1)
				{
					// Try to unlock the next chapter 
					//
					chapterIndex++;
					
					_chapters[chapterIndex].IsUnlocked = true;
					
					// The next chapter's first level is unlocked as well, unless that chapter has
					// no levels.
					if(_chapters[chapterIndex].Levels.Length > 0)
						_chapters[chapterIndex].Levels[0].IsUnlocked = true;
				}
			}
		}

		public void GoToNextLevel()
		{
			int levelIndex = 0;
			if (_currentLevel != null)
				levelIndex = Array.IndexOf(_currentChapter.Levels, _currentLevel);

			// Check if we have passed all levels
			//
			int[] trialLevelIndexes = new int[] { 1, 2 };
			if (!string.IsNullOrWhiteSpace(_currentChapter.TrialLevels))
			{
				var trialLevels = _currentChapter.TrialLevels.Split(',');
				trialLevelIndexes = trialLevels.Select(i => int.Parse(i) - 1).ToArray();
			}
			// The conditions match UnlockNextLevel, so the level it unlocked is the one reached
			// here; if that level is still locked, nothing changes.
			if ((!GameContext.Current.IsTrialMode && levelIndex < _currentChapter.Levels.Length - 1) ||
				(GameContext.Current.IsTrialMode && trialLevelIndexes.Contains(levelIndex + 1)))
			{
				// Move to the next level if it is unlocked
				//
				levelIndex++;
				var nextLevel = _currentChapter.Levels[levelIndex];
				if (nextLevel.IsUnlocked)
				{
					ChangeLevel(nextLevel);
					return;
				}
			}
			else if ((!GameContext.Current.IsTrialMode && levelIndex == _currentChapter.Levels.Length - 1) ||
				(GameContext.Current.IsTrialMode && !trialLevelIndexes.Contains(levelIndex + 1)))
			{
				int chapterIndex = _chapters.IndexOf(_currentChapter);
				if(chapterIndex < _chapters.Count - 1)
				{
					// In trial mode the next chapter is never entered.
					if(GameContext.Current.IsTrialMode)
						return;

					// The next chapter is entered only when it and its first level are unlocked.
					if (_chapters[chapterIndex + 1].IsUnlocked && _chapters[chapterIndex + 1].Levels[0].IsUnlocked)
					{
						// Move to the next chapter 
						//
						_currentChapter = _chapters[chapterIndex + 1];

						// The chapter is assigned first because ChangeLevel only accepts a level
						// of the current chapter.
						ChangeLevel(_currentChapter.Levels[0]);
					}
				}
			}
		}

		#endregion
	}
}
