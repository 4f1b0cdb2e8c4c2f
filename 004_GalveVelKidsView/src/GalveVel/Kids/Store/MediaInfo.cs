/*
 * Holds the image name shown for a store feature.
 */
#region Using Directives

using System.Xml.Serialization;

#endregion

namespace GalveVel.Kids.Store
{
	public class MediaInfo
	{
		#region Public Fields

		public string SmallImage;

		#endregion
	}
}
