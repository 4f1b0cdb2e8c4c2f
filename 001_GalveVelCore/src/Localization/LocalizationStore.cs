namespace GalveVel.Core.Localization
{
	#region Using Statements


	#endregion

	/// <summary>
    /// Represents an abstract class that defines the minimum interface a local store should implement.
    /// </summary>
    public abstract class LocalizationStore
    {
		#region Members
		
		/// <summary>
		/// Gets the current loaded localization dictionary.
		/// </summary>
		protected GameDictionary Dictionary { get; private set; }
		
		#endregion

		#region Constructor
		
		/// <summary>
		/// Subclasses share this dictionary and fill it from LoadResources. The dictionary
		/// reference can only be set here, in the constructor.
		/// </summary>
		public LocalizationStore(GameDictionary dictionary)
        {
			this.Dictionary = dictionary;
		}

		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Loads the resources for the current language stored.
		/// </summary>
		public abstract void LoadResources();

		#endregion
	}
}
