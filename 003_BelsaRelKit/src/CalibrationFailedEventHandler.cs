namespace BelsaRel.Kit
{
	/// <summary>
	/// A handler for the calibration failed event.
	/// </summary>
	public delegate void CalibrationFailedEventHandler(object sender, CalibrationFailedEventArgs e);
}
