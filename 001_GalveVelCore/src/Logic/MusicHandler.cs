namespace GalveVel.Core.Logic
{
	using System;

	using Microsoft.Xna.Framework.Media;

	using GalveVel.Core.View;

	/// <summary>
	/// A wrapper class around the AudioSystem for handling music.
	/// </summary>
	public class MusicHandler
	{
		/// <summary>
		/// Every method uses this without a null check, so it must be set.
		/// </summary>
		private AudioSystem _audioSystem;
		private GameEntity _entity;

		/// <summary>
		/// Initializes a new instance of the <see cref="GalveVel.Core.Logic.MusicHandler"/> class.
		/// </summary>
		/// <param name="audioSystem">Audio system.</param>
		/// <param name="entity">Entity.</param>
		public MusicHandler(AudioSystem audioSystem, GameEntity entity)
		{
			_audioSystem = audioSystem;
			_entity = entity;
		}

		public MusicHandler(AudioSystem audioSystem) : this(audioSystem, null)
		{
		}

		/// <summary>
		/// Starts the song only when stopped and resumes it when paused. While music is playing,
		/// nothing happens and the song argument is ignored.
		/// </summary>
		public MusicHandler Play(String song)
		{
			if(_audioSystem.MediaPlayerState == MediaState.Stopped)
			{
				_audioSystem.PlayMusic(song);
			}
			else if(_audioSystem.MediaPlayerState == MediaState.Paused)
			{
				_audioSystem.ResumeMusic();
			}

			return this;
		}

		public MusicHandler Pause()
		{
			_audioSystem.PauseMusic();

			return this;
		}

		public MusicHandler Resume()
		{
			// From stopped, PlayMusic is called with no song. Any other state resumes.
			if(_audioSystem.MediaPlayerState == MediaState.Stopped)
			{
				_audioSystem.PlayMusic();
			}
			else
			{
				_audioSystem.ResumeMusic();
			}

			return this;
		}

		public MusicHandler Stop()
		{
			_audioSystem.StopMusic();

			return this;
		}
	}
}
