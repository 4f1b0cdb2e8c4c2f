/*
 * Base for platform services: it keeps the wrapped service object and implements IDisposable,
 * letting subclasses override Disposing to release their resources.
 */
using System;

namespace GalveVel.Core.Services
{
	public abstract class GameServiceSettings
	{
		#region Public Properties

		public string PlatformProvider { get; set; }
		public object Parameters  { get; set; }

		#endregion
	}

    public abstract class GameServiceProvider<TService, TSettings> : IDisposable
    {
        #region Member Variables

		TService _service;

		#endregion

		#region Constructors

		public GameServiceProvider(TService service, TSettings settings)
		{
			this._service = service;
		}

		~GameServiceProvider()
		{
			this.Dispose(false);
		}

		#endregion

		#region Public Properties

		public TService Service
		{
			get { return this._service; }
		}

		#endregion

		#region Private

		bool _disposed;

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Disposing()
		{
		}

		/// <summary>
		/// Disposing runs at most once and only from an explicit Dispose; the finalizer just marks
		/// the object disposed.
		/// </summary>
		void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;

				if (disposing)
				{
					this.Disposing();
				}
			}
		}

		#endregion
	}
}
