/*
 * Tracks sounds started through an AudioSystem under names chosen by the caller. Each name maps to
 * the id that PlaySound returns, so the sound can later be paused, resumed, stopped or removed by
 * name. A named Play on a name already in the table resumes that sound instead of starting another
 * one. A Play without a name starts a sound that is never tracked. Every method returns the
 * handler itself, so calls can be chained.
 */
namespace GalveVel.Core.Logic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

    using GalveVel.Core.View;

    /// <summary>
	/// A wrapper class around the AudioSystem object.
	/// </summary>
	public class AudioHandler
	{
		private AudioSystem _audioSystem;
		private GameEntity _entity;
		/// <summary>
		/// Entries are added only while an audio system is present, and each name keeps one id
		/// until Remove drops it.
		/// </summary>
		private readonly Dictionary<String, Int32> _table;

		/// <summary>
		/// Initializes a new instance of the <see cref="GalveVel.Core.Logic.AudioHandler"/> class.
		/// </summary>
		/// <param name="audioSystem">Audio system.</param>
		/// <param name="entity">Entity.</param>
		public AudioHandler(AudioSystem audioSystem, GameEntity entity)
		{
			_audioSystem = audioSystem;
			_entity = entity;
			_table = new Dictionary<String, Int32>();
		}

		public AudioHandler(AudioSystem audioSystem) : this(audioSystem, null)
		{
		}

		public AudioHandler Play(String name, String sound, Single pauseMin, Single pauseMax)
		{
			// A null, empty or whitespace sound is ignored even when the name is already in the
			// table, so it cannot resume a tracked sound.
			if(String.IsNullOrWhiteSpace(sound))
				return this;

			if(!String.IsNullOrEmpty(name))
			{
				if(_table.ContainsKey(name))
				{
					var id = _table[name];
					// No null check is needed here, because entries are only added while the audio
					// system is non-null, and the field is set only in the constructor.
					_audioSystem.ResumeSound(id);
					return this;
				}

				if(_audioSystem != null)
				{
					var id = _audioSystem.PlaySound(sound, pauseMin, pauseMax);
					_table.Add(name, id);
				}
			}
			else
			{
				if(_audioSystem != null)
					_audioSystem.PlaySound(sound);
			}

			return this;
		}

		public AudioHandler Play(String name, String sound, Boolean looping)
		{
			if(String.IsNullOrWhiteSpace(sound))
				return this;

			if(!String.IsNullOrEmpty(name))
			{
				if(_table.ContainsKey(name))
				{
					var id = _table[name];
					_audioSystem.ResumeSound(id);
					return this;
				}

				if(_audioSystem != null)
				{
					var id = _audioSystem.PlaySound(sound, looping);
					_table.Add(name, id);
				}
			}
			else
			{
				if (_audioSystem != null)
					_audioSystem.PlaySound(sound);
			}

			return this;
		}

		public AudioHandler Play(String name, String sound)
		{
			return this.Play(name, sound, false);
		}

		public AudioHandler Play(String sound)
		{
			// With a null name the call takes the unnamed path, so this sound cannot be paused or
			// stopped later.
			return this.Play(null, sound, false);
		}

		public AudioHandler Pause(String name)
		{
			// An unknown name is ignored, and a null name makes ContainsKey throw
			// ArgumentNullException.
			if(!_table.ContainsKey(name))
				return this;

			if(_audioSystem != null)
			{
				var id = _table[name];
				_audioSystem.PauseSound(id);
			}

			return this;
		}

		public AudioHandler PauseAll()
		{
			var names = _table.Keys.ToArray();

			foreach(var name in names)
			{
				var id = _table[name];
				if (_audioSystem != null)
					_audioSystem.PauseSound(id);
			}

			return this;
		}

		public AudioHandler Resume(String name)
		{
			if(!_table.ContainsKey(name))
				return this;
			
			if(_audioSystem != null)
			{
				var id = _table[name];
				_audioSystem.ResumeSound(id);
			}
			
			return this;
		}

		public AudioHandler ResumeAll()
		{
			var names = _table.Keys.ToArray();
			
			foreach(var name in names)
			{
				var id = _table[name];
				if (_audioSystem != null)
					_audioSystem.ResumeSound(id);
			}
			
			return this;
		}

		public AudioHandler Stop(String name)
		{
			if(!_table.ContainsKey(name))
				return this;
			
			if(_audioSystem != null)
			{
				var id = _table[name];
				_audioSystem.StopSound(id);
			}
			
			return this;
		}

		public AudioHandler StopAll()
		{
			var names = _table.Keys.ToArray();
			
			foreach(var name in names)
			{
				var id = _table[name];
				if (_audioSystem != null)
					_audioSystem.StopSound(id);
			}

			return this;
		}

		public AudioHandler Remove(String name)
		{
			if(!_table.ContainsKey(name))
				return this;

			var id = _table[name];
			// The entry is dropped even when there is no audio system, so a later Play can reuse
			// the name.
			_table.Remove(name);

			if(_audioSystem != null)
				_audioSystem.RemoveSound(id);

			return this;
		}

		public AudioHandler RemoveAll()
		{
			// The keys are copied first because removing entries while enumerating the live key
			// collection would throw.
			var names = _table.Keys.ToArray();

			foreach(var name in names)
			{
				var id = _table[name];
				_table.Remove(name);

				if (_audioSystem != null)
					_audioSystem.RemoveSound(id);
			}

			return this;
		}
	}
}
