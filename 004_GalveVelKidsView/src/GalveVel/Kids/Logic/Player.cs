/*
 * Builds the ordered chapter and level list that a play session walks through, and moves the
 * current position along it. ShuffleDiary copies the diary's chapters and resets level flags. It
 * then applies the rules registered on Shuffling to pull out, filter, shuffle, trim and reinsert
 * groups of levels, tagging each group's first level "StartLevel". GoToNextLevel and
 * GoToPreviousLevel raise a cancelable event, change CurrentChapter and CurrentLevel, stop the
 * play view's audio and exit the active view with PlayLevel. Both need CurrentChapter and
 * CurrentLevel set first.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using GalveVel.Kids.UI;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Kids.Store;


#endregion

namespace GalveVel.Kids.Logic
{
	/// <summary>
	/// One rule for ShuffleDiary: Target names a chapter and a level group, and Take limits the
	/// group size when above zero. Merge decides whether Intro and Ending go only on the group's
	/// ends. NoCultures lists cultures for which the whole group is dropped.
	/// </summary>
	public class ShuffleRule
	{
		public string Target { get; set; }
		public bool Shuffle { get; set; }
		public int Take { get; set; }
		public bool Merge { get; set; }
		public bool Intro { get; set; }
		public bool Ending { get; set; }
		public string NoCultures { get; set; }
	}

	public class ShuffleRules
	{
		#region Private Members Variables

		Player _player;
		List<ShuffleRule> _rules;

		#endregion

		#region Constructors

		public ShuffleRules(Player player)
		{
			_player = player;
			_rules = new List<ShuffleRule>();
		}

		#endregion

		#region Public Properties

		public bool HasRules { get { return _rules.Count > 0; } }

		#endregion

		#region Public Methods

		/// <summary>
		/// Normalises the target to trimmed lower case and rejects one without a dot or without the
		/// text "level". A negative Take is stored as 0, which ShuffleDiary treats as no limit.
		/// Returns this so calls can be chained.
		/// </summary>
		public ShuffleRules AddRule(string target, bool shuffle, int take, bool merge, bool intro, bool ending, string noCultures = null)
		{
			target = target.Trim().ToLower();
			if(!target.Contains('.'))
				throw new InvalidOperationException("Shuffling rule target is invalid");
			if(!(target.Contains("level")))
				throw new InvalidOperationException("Shuffling rule target is invalid");

			_rules.Add(new ShuffleRule()
			{
				Target = target,
				Shuffle = shuffle,
				Take = take >= 0 ? take : 0,
				Merge = merge,
				Intro = intro,
				Ending = ending,
				NoCultures = noCultures
			});

			return this;
		}

		public ShuffleRules Clear()
		{
			_rules.Clear();

			return this;
		}

		public ShuffleRule[] GetAllRules()
		{
			return _rules.ToArray();
		}

		#endregion
	}

	public class ChangeLevelEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	public class Player : GamePlayer
	{
		#region Private Members Variables

		ShuffleRules _shuffling;
		List<Chapter> _chapters;
		Chapter _currentChapter;
		Level _currentLevel;

		#endregion

		#region Constructors

		public Player()
			: base()
		{
			_score = 0;

			_shuffling = new ShuffleRules(this);
			_chapters = new List<Chapter>();
		}

		#endregion

		#region Public Properties

		public ShuffleRules Shuffling { get { return _shuffling; } }
		public string ThemeSection { get; set; }
		/// <summary>
		/// Returns a copy, so callers can't reorder the play list through it.
		/// </summary>
		public Chapter[] Chapters { get { return _chapters == null ? null : _chapters.ToArray(); } }
		public Chapter CurrentChapter
		{
			get { return _currentChapter; }
			set { _currentChapter = value; }
		}
		public Level CurrentLevel
		{
			get { return _currentLevel; }
			set { _currentLevel = value; }
		}
		public bool SkipIntro { get; set; }

		#endregion

		#region Private Properties

		GameView ActiveView
		{
			get { return GameContext.Current.Director.ActiveView; }
		}
		GameView PlayView
		{
			get
			{
				return
					GameContext.Current.Director.Views.
					SingleOrDefault(v => v.ViewType == ViewType.Play);
			}
		}

		#endregion

		#region Events

		public event EventHandler<ChangeLevelEventArgs> GoingToNextLevel;
		public event EventHandler<ChangeLevelEventArgs> GoingToPreviousLevel;

		#endregion

		#region Public Methods

		public void UseCustomDiary(IEnumerable<Chapter> chapters)
		{
			_chapters.Clear();
			_chapters.AddRange(chapters);
		}

		public void ShuffleDiary()
		{
			// Only the list is new; the chapters and levels are the diary's own objects, so the
			// flag and tag changes below stay on them.
			List<Chapter> chapters = new List<Chapter>(GameContext.Current.Diary.Chapters);
			foreach (Chapter chapter in chapters)
			{
				foreach (Level level in chapter.Levels)
				{
					level.Tag = null;
					level.HasEndingAnimation = true;
					level.IsUnlocked = true;
				}
			}

			_chapters.Clear();

			if (_shuffling.HasRules)
			{
				ShuffleRule[] rules = _shuffling.GetAllRules();
				foreach (Chapter chapter in chapters)
				{
					// Rules match by prefix of the lower-cased chapter name. Chapters without a
					// match are kept unchanged apart from their start tags.
					if (rules.Any(r => r.Target.StartsWith(chapter.Name.ToLower())))
					{
						Chapter newChapter = new Chapter();
						newChapter.Name = chapter.Name;
						newChapter.Title = chapter.Title;
						newChapter.Image = chapter.Image;
						newChapter.Tag = chapter.Tag;

						List<Level> levels = new List<Level>(chapter.Levels);
						foreach(Level level in levels)
							level.Tag = level.Name.Substring(9, 1) == "1" ? "StartLevel" : null;
						foreach (
							ShuffleRule rule in 
							rules.Where(r => r.Target.StartsWith(chapter.Name.ToLower())))
						{
							// Stripping "<chapter>.level0" leaves the group key. For chapter
							// "Ch1", a target of "ch1.level03" gives "3", which is compared with
							// the character at index 8 of each level name.
							string target = rule.Target.Replace(String.Format("{0}.level0", chapter.Name.ToLower()), String.Empty);

							List<Level> range = new List<Level>();
							// Counting stops at the first match, so idxInsert ends as that level's
							// position and the processed group goes back where it began. If the
							// second and fourth levels match, idxInsert is 1 and both are
							// reinserted from there.
							int idxInsert = 0;
							bool foundDistruction = false;
							foreach(Level level2 in levels.ToList())
							{
								if(level2.Name.Substring(8, 1) == target)
								{
									level2.Tag = null;

									levels.Remove(level2);
									range.Add(level2);

									foundDistruction = true;
								}
								if(!foundDistruction)
									idxInsert++;
							}

							IEnumerable<Level> newRange = range.AsEnumerable();

							// The condition ignores the level and depends only on the thread
							// culture, so the whole group is either kept or dropped. Contains is a
							// substring test on NoCultures.
							if (!String.IsNullOrWhiteSpace(rule.NoCultures))
								newRange = 
									newRange.Where(l => 
										!rule.NoCultures.Contains(GameContext.Current.Dictionary.ThreadCulture)
									);

							if (rule.Shuffle)
								newRange = newRange.Shuffle();

							if(rule.Take > 0)
								newRange = newRange.Take(rule.Take);

							range = newRange.ToList();
							if (range.Count > 0)
							{
								range.First().Tag = "StartLevel";

								// With Merge, only the group's first level may get an intro and
								// only its last may get an ending. Without it, every level gets
								// both flags straight from the rule.
								if (rule.Merge)
								{
									foreach (Level level in range)
									{
										level.HasIntroAnimation = false;
										level.HasEndingAnimation = false;
									}
									range.First().HasIntroAnimation = rule.Intro;
									range.Last().HasEndingAnimation = rule.Ending;
								}
								else
								{
									foreach (Level level in range)
									{
										level.HasIntroAnimation = rule.Intro;
										level.HasEndingAnimation = rule.Ending;
									}
								}

								levels.InsertRange(idxInsert, range);
							}
						}
						newChapter.Levels = levels.ToArray();

						// A chapter whose rules removed every level is left out.
						if(newChapter.Levels.Length > 0)
							_chapters.Add(newChapter);
					}
					else
					{
						foreach (Level level in chapter.Levels)
							level.Tag = level.Name.Substring(9, 1) == "1" ? "StartLevel" : null;

						_chapters.Add(chapter);
					}
				}
			}
			else
			{
				foreach (Chapter chapter in chapters)
				{
					foreach (Level level in chapter.Levels)
						level.Tag = level.Name.Substring(9, 1) == "1" ? "StartLevel" : null;
				}

				_chapters.AddRange(chapters);
			}
		}

		/// <summary>
		/// A handler setting Cancel stops the move. Past a chapter's last level, the next chapter's
		/// first level is chosen; at the end of the last chapter the position stays and no view
		/// exit happens.
		/// </summary>
		public void GoToNextLevel()
		{
			bool cancel = OnGoingToNextLevel();
			if(!cancel)
			{
				Chapter chapter = _currentChapter;
				Level level = _currentLevel;
				int idx = Array.IndexOf(chapter.Levels, level);

				if (idx < chapter.Levels.Count() - 1)
				{
					_currentLevel = chapter.Levels[idx + 1];

					PlayView.Audio.StopAllSoundsAndMusic();

					// Leaving the active view with PlayLevel is how the play view reloads for the new
					// _currentLevel.
					ActiveView.Exit(DirectorAction.PlayLevel, true, true);
				}
				else
				{
					idx = Array.IndexOf(_chapters.ToArray(), chapter);
					if (idx < _chapters.Count() - 1)
					{
						_currentChapter = _chapters[idx + 1];
						_currentLevel = _currentChapter.Levels[0];

						PlayView.Audio.StopAllSoundsAndMusic();

						ActiveView.Exit(DirectorAction.PlayLevel, true, true);
					}
				}
				// ThemeSection follows the current chapter's Tag after every uncancelled call,
				// moved or not.
				if(ThemeSection != _currentChapter.Tag)
				{
					ThemeSection = _currentChapter.Tag;
				}
			}
		}

		/// <summary>
		/// Mirrors GoToNextLevel. Before a chapter's first level it moves to the previous chapter's
		/// last level, and at the start of the first chapter nothing changes.
		/// </summary>
		public void GoToPreviousLevel()
		{
			bool cancel = OnGoingToPreviousLevel();
			if(!cancel)
			{
				Chapter chapter = _currentChapter;
				Level level = _currentLevel;
				int idx = Array.IndexOf(chapter.Levels, level);

				if (idx > 0)
				{
					_currentLevel = chapter.Levels[idx - 1];

					PlayView.Audio.StopAllSoundsAndMusic();

					ActiveView.Exit(DirectorAction.PlayLevel, true, true);
				}
				else
				{
					idx = Array.IndexOf(_chapters.ToArray(), chapter);
					if (idx > 0)
					{
						_currentChapter = _chapters[idx - 1];
						_currentLevel = _currentChapter.Levels[_currentChapter.Levels.Length - 1];

						PlayView.Audio.StopAllSoundsAndMusic();

						ActiveView.Exit(DirectorAction.PlayLevel, true, true);
					}
				}
				if(ThemeSection != _currentChapter.Tag)
				{
					ThemeSection = _currentChapter.Tag;
				}
			}
		}

		public void BackToHome()
		{
			ActiveView.Exit(DirectorAction.BackToHome, true, false);
		}

		/// <summary>
		/// All handlers share one args object, so the last one to set Cancel decides; with no
		/// handlers the move goes ahead.
		/// </summary>
		protected bool OnGoingToNextLevel()
		{
			ChangeLevelEventArgs e = new ChangeLevelEventArgs();

			if(GoingToNextLevel != null)
				GoingToNextLevel(this, e);

			return e.Cancel;
		}

		protected bool OnGoingToPreviousLevel()
		{
			ChangeLevelEventArgs e = new ChangeLevelEventArgs();

			if(GoingToPreviousLevel != null)
				GoingToPreviousLevel(this, e);

			return e.Cancel;
		}

		#endregion
	}
}
