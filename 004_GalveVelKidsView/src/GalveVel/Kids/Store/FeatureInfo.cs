/*
 * Plain data record for one store feature: key, product ID, quantities, dependency keys,
 * availability and media.
 */
#region Using Directives

using System.Xml.Serialization;

#endregion

namespace GalveVel.Kids.Store
{
	public class FeatureInfo
	{
		public string FeatureID;
		public string ProductID;
		public int Quantity;
		public int MaxQuantity;
		public string[] Dependencies;

		public bool IsAvailable;

		public MediaInfo Media;
	}
}
