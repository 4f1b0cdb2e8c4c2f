/*
 * Queues and plays game audio in three ways. One-shot effects named through PlaySound(string)
 * collect in a list, and Draw trims that list and plays it once per frame. Tracked effects started
 * by the other PlaySound overloads get an integer id and a requested action, which Draw applies to
 * their sound instance. Background music goes straight to MediaPlayer. Callers only set requests,
 * and the effects change on the next Draw, or at once in the bulk methods that call Draw
 * themselves. Sound and music volume and their mute switches are static and map onto
 * SoundEffect.MasterVolume and MediaPlayer, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core.Helpers;
using GalveVel.Core.Audio;

namespace GalveVel.Core.View
{
	public class AudioSystem : ViewComponent
	{
		/// <summary>
		/// Last id handed out; PlaySound pre-increments it, so the first id is 1 and -1 can mean a
		/// refused request.
		/// </summary>
		private int _nextID;

		/// <summary>
		/// Cap on one-shot effects played in a single Draw; extra requests that frame are dropped
		/// when the queue is cleared.
		/// </summary>
		private int _maxFrameSounds = 5;
		/// <summary>
		/// Cap on copies of one name: per frame in the one-shot queue, and in total among tracked
		/// sounds.
		/// </summary>
		private int _maxSoundInstance = 3;
						
		bool _noAudioHardwareFound;
		/// <summary>
		/// One-shot names queued since the last Draw; may hold duplicates, up to MaxSoundInstance
		/// of each name.
		/// </summary>
		List<string> _toPlay;
		/// <summary>
		/// Scratch list that Draw reuses to remember which root names it has already picked.
		/// </summary>
		List<string> _rootNames;
		/// <summary>
		/// Tracked sounds by id; entries stay after stopping until RemoveSound, RemoveAllSounds,
		/// RemoveAllSoundsAndMusic or Clear, so they still count against MaxSoundInstance.
		/// </summary>
		Dictionary<int, Sound> _toManualPlay;
		
		/// <summary>
		/// Volume saved while IsNoSound is on; zero means nothing is saved.
		/// </summary>
		private static float _soundMasterVolume;
		private static float _musicMasterVolume;		
		/// <summary>
		/// Name of the last song started; the pause, resume and stop music controls do nothing
		/// while it is null or blank.
		/// </summary>
		private static string _currentSong;

				
		public AudioSystem(GameView view): base(view)
		{	
			_nextID = 0;
			
			_noAudioHardwareFound = false;
			_toPlay = new List<string>();
			_rootNames = new List<string>();
			_toManualPlay = new Dictionary<int, Sound>();

			_maxSoundInstance = 3;
			_maxFrameSounds = 5;
		}
						
		public int MaxFrameSounds { get { return this._maxFrameSounds; } set { this._maxFrameSounds = value; } }
		public int MaxSoundInstance { get { return this._maxSoundInstance; } set { this._maxSoundInstance = value; } }
		/// <summary>
		/// Counts every tracked sound, looping or not.
		/// </summary>
		public int LoopingSounds { get { return this._toManualPlay.Count; } }

		internal static float SoundVolume
		{
			// http://info.sonicretro.org/XACT_Global_Wave_Volume
			get { return SoundEffect.MasterVolume; }
			// Clamps to 0..1 before writing to SoundEffect.MasterVolume.
			set
			{
				if(value < 0.0f)
					value = 0.0f;
				if(value > 1.0f)
					value = 1.0f;
				SoundEffect.MasterVolume = value;
			}
		}
		internal static bool IsNoSound
		{
			// http://info.sonicretro.org/XACT_Global_Wave_Volume
			get { return SoundEffect.MasterVolume == 0.0f; }
			// Muting saves the current volume and sets it to 0; unmuting restores the saved value,
			// or 1.0 if none was saved, then clears the save. E.g. at 0.6, mute gives 0 with 0.6
			// saved, and unmute gives 0.6 again.
			set
			{
				if(value)
				{
					_soundMasterVolume = SoundEffect.MasterVolume;
					SoundEffect.MasterVolume = 0.0f;
				}
				else
				{
					SoundEffect.MasterVolume = _soundMasterVolume != 0.0f? 
						_soundMasterVolume : 1.0f;
					_soundMasterVolume = 0.0f;
				}
			}
		}
		public float SoundMasterVolume
		{
			get { return SoundVolume; }
			set
			{
				// While muted through IsNoSound with a saved level, changes are ignored, so
				// unmuting brings back the level from before the mute instead of the new value.
				if(IsNoSound && _soundMasterVolume != 0.0f)
					return;
				
				SoundVolume = value;
			}
		}

		internal static float MusicVolume
		{
			// http://info.sonicretro.org/XACT_Global_Wave_Volume
			get
			{
				// -1 signals that the game does not control MediaPlayer, so there is no volume to
				// report.
				if(!MediaPlayer.GameHasControl)
					return -1.0f;
				return MediaPlayer.Volume;
			}
			set
			{
				if(MediaPlayer.GameHasControl)
				{
					// Only negative values are clamped; zero also mutes the player.
					if(value < 0.0f)
						value = 0.0f;
					MediaPlayer.Volume = value;
					MediaPlayer.IsMuted = value == 0.0f;
				}
			}
		}
		internal static bool IsNoMusic
		{
			// http://info.sonicretro.org/XACT_Global_Wave_Volume
			get 
			{ 
				if(!MediaPlayer.GameHasControl)
					return false;
				return MediaPlayer.Volume == 0.0f; 
			}
			set
			{
				// Without control of MediaPlayer nothing changes; otherwise this follows the same
				// save-and-restore scheme as IsNoSound and also switches IsMuted.
				if(MediaPlayer.GameHasControl)
				{
					if(value)
					{
						_musicMasterVolume = MediaPlayer.Volume;
						MediaPlayer.Volume = 0.0f;
						MediaPlayer.IsMuted = true;
					}
					else
					{
						MediaPlayer.Volume = _musicMasterVolume != 0.0f? 
							_musicMasterVolume :1.0f;
						MediaPlayer.IsMuted = false;
						_musicMasterVolume = 0.0f;
					}
				}
			}
		}
		public float MusicMasterVolume
		{
			get { return MusicVolume; }
			set
			{
				// Same rule as SoundMasterVolume: ignored while muted with a saved level.
				if(IsNoMusic && _musicMasterVolume != 0.0f)
					return;
				
				MusicVolume = value;
			}
		}

		public MediaState MediaPlayerState { get { return MediaPlayer.State; } }
				
		public override void Initialize()
		{
		}

		public override void UnloadContent()
		{
			// Stop all sounds and free resources
			Clear();
					
		}

		public override void Draw(GameTime gameTime)
		{
			// If the audio hardware wasn't initialized, don't do anything
			if(_noAudioHardwareFound)
				return;
			
			// At most MaxFrameSounds one-shots play this frame. Up to that many, the queue plays
			// as is, duplicates included. Above it, duplicates are dropped first, and if the
			// distinct names still exceed the cap, names with different root names are preferred.
			if(_toPlay.Count > 0)
			{
				List<string> select = null;
				if(_toPlay.Count > this._maxFrameSounds)
				{
					List<string> uniqueNames = _toPlay.Distinct().ToList();
					// Example with a cap of 5 and queue hit1, hit2, hit3, boom, zap1, zap2, jump:
					// roots hit, boom, zap and jump give hit1, boom, zap1, jump in the first pass,
					// and the fill pass adds hit2.
					if(uniqueNames.Count > this._maxFrameSounds)
					{
						_rootNames.Clear();
						select = new List<string>();
						foreach (var name in uniqueNames)
						{
							var rootName = GetSoundRootName(name);
							if(!_rootNames.Contains(rootName))
							{
								_rootNames.Add(rootName);
								select.Add(name);
							}
							if(select.Count == this._maxFrameSounds)
								break;
						}
						// Fill any places left with distinct names not yet chosen, in queue order.
						for(int i = 0; i < uniqueNames.Count && select.Count < this._maxFrameSounds; i++)
						{
							if(!select.Contains(uniqueNames[i]))
								select.Add(uniqueNames[i]);
						}
					}
					else
					{
						// The distinct names fit within the cap, so each plays once.
						select = uniqueNames;
						for(int i = 0; i < this._toPlay.Count && select.Count < this._maxFrameSounds; i++)
						{
							if(!select.Contains(this._toPlay[i]))
								select.Add(this._toPlay[i]);
						}
					}
				}
				else
				{
					select = this._toPlay;
				}
				
				// Playback errors are swallowed so the queue is still cleared and the tracked
				// sounds below still update.
				try
				{
					foreach (var name in select)
					{										
						// Names the resources cannot resolve are skipped.
						var sound = GameContext.Current.Resources.GetXSound(name);
						if(sound == null)
							continue;

						// Plays at the current master sound volume with the sound's own pitch and
						// centered pan.
						sound.SoundEffect.Play(SoundEffect.MasterVolume, sound.Pitch, 0.0f);
					}
				}
				catch(Exception)
				{
				}
				
				this._toPlay.Clear();
			}
			
			// Each tracked sound carries a requested action, applied here only when the instance
			// is not already in the target state. The action is reset to None in every case, so a
			// request that is already satisfied is dropped.
			if(this._toManualPlay.Count > 0)
			{
				foreach (var sound in this._toManualPlay.Values)
				{		
					// The action is read before the countdown below may change it, so a play or
					// stop set by the countdown takes effect on the next Draw.
					var cachedAction = sound.Action;
					
					// Looping sounds with a pause range cycle. Interval counts down by elapsed
					// milliseconds from Pause + Duration; the sound is stopped once less than
					// Pause remains, and restarted with a new random pause when Interval passes
					// zero. E.g. with Pause 2000 and Duration 500, it stops after 500 and replays
					// after 2500.
					if(sound.IsLooping && sound.PauseMin != 0 && sound.PauseMax != 0)
					{
						sound.Interval -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						
						if(sound.Interval < 0) // Restart the countdown
						{
							sound.Action = SoundAction.ToPlay;
							sound.Pause = Randomizer.RandomFloat(sound.PauseMin, sound.PauseMax);
							sound.Interval = sound.Pause + sound.Duration;
						}
						else if(sound.Interval - sound.Pause < 0) // Then we are in pause time
						{
							sound.Action = SoundAction.ToStop;
						}
					}
					
					var soundInstance = sound.SoundEffect.SoundInstance;
					if(cachedAction == SoundAction.ToPlay && soundInstance.State != SoundState.Playing)
					{
						// Looping is set on the instance only at play time.
						if(sound.IsLooping && !soundInstance.IsLooped)
							soundInstance.IsLooped = true;
						sound.Action = SoundAction.None;
						soundInstance.Volume = SoundEffect.MasterVolume;
						soundInstance.Play();
					}
					else if(cachedAction == SoundAction.ToPause && soundInstance.State != SoundState.Paused)
					{
						sound.Action = SoundAction.None;
						soundInstance.Pause();
					}
					else if(cachedAction == SoundAction.ToResume && soundInstance.State != SoundState.Playing)
					{
						sound.Action = SoundAction.None;
						soundInstance.Resume();
					}
					else if(cachedAction == SoundAction.ToStop && soundInstance.State != SoundState.Stopped)
					{
						sound.Action = SoundAction.None;
						// Stops at once rather than letting a looped instance finish its current
						// pass.
						soundInstance.Stop(true);
					}
					else
					{
						sound.Action = SoundAction.None;
					}
				}
			}
						
	
		}
		
		/// <summary>
		/// Starts a tracked sound and returns its id, or -1 when the name already has
		/// MaxSoundInstance tracked entries (compared ignoring case) or the resource or its
		/// instance is missing. It loops with random pauses only when 0 &lt; pauseMin &lt;
		/// pauseMax; e.g. 0 and 500 gives a non-looping sound.
		/// </summary>
		public int PlaySound(string name, float pauseMin, float pauseMax)
		{
			if(this._toManualPlay.Values.Count(s => string.Compare(s.SoundEffect.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0) < this._maxSoundInstance)
			{
				var sound = GameContext.Current.Resources.GetXSound(name);
				if(sound == null || sound.SoundInstance == null)
					return -1;
				var looping = (pauseMin > 0 && pauseMax > pauseMin);
				this._toManualPlay.Add(++this._nextID, new Sound(sound, looping, pauseMin, pauseMax));
				return this._nextID;
			}
			return -1;
		}
		/// <summary>
		/// Same limits as the overload above; looping here has no pause range, so the instance
		/// loops continuously.
		/// </summary>
		public int PlaySound(string name, bool looping)
		{
			if(this._toManualPlay.Values.Count(s => string.Compare(s.SoundEffect.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0) < this._maxSoundInstance)
			{
				var sound = GameContext.Current.Resources.GetXSound(name);
				if(sound == null || sound.SoundInstance == null)
					return -1;
				this._toManualPlay.Add(++this._nextID, (looping ? new Sound(sound, true, 0, 0): new Sound(sound)));
				return this._nextID;
			}
			return -1;
		}
		/// <summary>
		/// Queues a one-shot for the next Draw; the request is ignored once the name is already
		/// queued MaxSoundInstance times this frame.
		/// </summary>
		public void PlaySound(string name)
		{
			if(this._toPlay.Count(s => string.Compare(s, name, StringComparison.InvariantCultureIgnoreCase) == 0) < this._maxSoundInstance)
				this._toPlay.Add(name);
		}
		/// <summary>
		/// Pause, resume and stop only set the request for Draw; unknown ids are ignored.
		/// </summary>
		public void PauseSound(int id)
		{
			if(!this._toManualPlay.ContainsKey(id))
				return;
			this._toManualPlay[id].Action = SoundAction.ToPause;
		}
		public void ResumeSound(int id)
		{
			if(!this._toManualPlay.ContainsKey(id))
				return;
			this._toManualPlay[id].Action = SoundAction.ToResume;
		}
		public void StopSound(int id)
		{
			if(!this._toManualPlay.ContainsKey(id))
				return;
			this._toManualPlay[id].Action = SoundAction.ToStop;			
		}
		/// <summary>
		/// Stops the instance now and forgets the id.
		/// </summary>
		public void RemoveSound(int id)
		{
			if(!this._toManualPlay.ContainsKey(id))
				return;
			this._toManualPlay[id].SoundEffect.SoundInstance.Stop();
			this._toManualPlay.Remove(id);
		}

		/// <summary>
		/// Starts the song unless the same name is already playing, so repeated calls do not
		/// restart the track; any new start turns repeat on.
		/// </summary>
		public void PlayMusic(string name)
		{
			if(!MediaPlayer.GameHasControl)
				return;
			
			var song = GameContext.Current.Resources.GetXMusic(name);
			
			bool restart = (MediaPlayer.State != MediaState.Playing ||
				// Se la song e' uguale alla precedente NON riparte dall'inizio
				(MediaPlayer.State == MediaState.Playing && _currentSong != name));
				
			if(restart)
			{
				if(!MediaPlayer.IsRepeating)
					MediaPlayer.IsRepeating = true;				
				
				MediaPlayer.Play(song.Song);
				_currentSong = song.Name;
			}
		}
		/// <summary>
		/// Restarts the last song from the top unless it is still playing.
		/// </summary>
		public void PlayMusic()
		{
			if(!string.IsNullOrWhiteSpace(_currentSong))
				PlayMusic(_currentSong);
		}
		public void ResumeMusic()
		{
			if(!MediaPlayer.GameHasControl)
				return;

			if (string.IsNullOrWhiteSpace(_currentSong))
				return;
			
			if(MediaPlayer.State != MediaState.Playing)
				MediaPlayer.Resume();
		}
		public void PauseMusic()
		{
			if(!MediaPlayer.GameHasControl)
				return;

			if (string.IsNullOrWhiteSpace(_currentSong))
				return;
			
			if(MediaPlayer.State != MediaState.Paused)
				MediaPlayer.Pause();
		}		
		public void StopMusic()
		{
			if(!MediaPlayer.GameHasControl)
				return;

			if (string.IsNullOrWhiteSpace(_currentSong))
				return;
			
			if(MediaPlayer.State != MediaState.Stopped)
				MediaPlayer.Stop();
		}

		/// <summary>
		/// Calls Draw so the pauses take effect now; that Draw also plays the queued one-shots and
		/// subtracts the elapsed frame time from looping countdowns again.
		/// </summary>
		public void PauseAllSounds()
		{
			foreach (var manSound in this._toManualPlay.Values)
			{
				manSound.Action = SoundAction.ToPause;
			}
			Draw(GameContext.Current.GameTime); // Force the update of the state of the sounds, THIS METHOD IS NEEDED WHEN
												// YOU DON'T USE THE PlaySound(string name, float pauseMin, float pauseMax)
		}
		public void ResumeAllSounds()
		{
			foreach (var manSound in this._toManualPlay.Values)
			{
				manSound.Action = SoundAction.ToResume;
			}
			Draw(GameContext.Current.GameTime); // Force the update of the state of the sounds, THIS METHOD IS NEEDED WHEN
												// YOU DON'T USE THE PlaySound(string name, float pauseMin, float pauseMax)
		}
		public void StopAllSounds()
		{
			foreach (var manSound in this._toManualPlay.Values)
			{
				manSound.Action = SoundAction.ToStop;
			}
			Draw(GameContext.Current.GameTime); // Force the update of the state of the sounds, THIS METHOD IS NEEDED WHEN
												// YOU DON'T USE THE PlaySound(string name, float pauseMin, float pauseMax)
		}
		/// <summary>
		/// Stops immediately and drops all ids without waiting for Draw.
		/// </summary>
		public void RemoveAllSounds()
		{
			foreach (var manSound in this._toManualPlay.Values)
			{
				manSound.SoundEffect.SoundInstance.Stop(true);
			}

			this._toManualPlay.Clear();
		}

		/// <summary>
		/// Like StopAllSounds, plus stopping the current song.
		/// </summary>
		public void StopAllSoundsAndMusic()
		{
			foreach (var manSound in this._toManualPlay.Values)
			{
				manSound.Action = SoundAction.ToStop;
			}

			if(!string.IsNullOrWhiteSpace(_currentSong))
				StopMusic();
			
			Draw(GameContext.Current.GameTime); // Force the update of the state of the sounds, THIS METHOD IS NEEDED WHEN
												// YOU DON'T USE THE PlaySound(string name, float pauseMin, float pauseMax)
		}
		public void RemoveAllSoundsAndMusic()
		{
			foreach (var manSound in this._toManualPlay.Values)
			{
				manSound.SoundEffect.SoundInstance.Stop(true);
			}

			if(!string.IsNullOrWhiteSpace(_currentSong))
				StopMusic();

			this._toManualPlay.Clear();
			
		}

		/// <summary>
		/// Disposes the shared instance that each tracked sound resolves to by name and leaves it
		/// null, so the id-returning PlaySound overloads return -1 for those names while it stays
		/// null.
		/// </summary>
		public void Clear()
		{
			this._toPlay.Clear();
			
			foreach (var manSound in this._toManualPlay.Values)
			{
				var name = manSound.SoundEffect.Name;
				var sound = GameContext.Current.Resources.GetXSound(name);
				if(sound != null)
				{
					sound.SoundInstance.Stop(true);
					sound.SoundInstance.Dispose();
					sound.SoundInstance = null;
				}
			}
			
			this._toManualPlay.Clear();
		}
				
		/// <summary>
		/// Strips trailing digits to group numbered variants: for "step12" the loop stops at x = 3
		/// on 'p' and returns the first 4 characters, "step". A name without trailing digits comes
		/// back unchanged, and at least one leading character is always kept.
		/// </summary>
		private string GetSoundRootName(string name)
		{
			int x;
			int l = name.Length;
			for (x = 1; name[l - x] >= '0' && name[l - x] <= '9' && x < l; x++) ;
			if (x != 1)
				return name.Remove(l - x + 1);
			return name;
		}
	}
}
