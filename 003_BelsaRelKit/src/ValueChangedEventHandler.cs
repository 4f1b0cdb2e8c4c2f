namespace BelsaRel.Kit
{
	/// <summary>
	/// A handler for a value changed event.
	/// </summary>
	public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}
