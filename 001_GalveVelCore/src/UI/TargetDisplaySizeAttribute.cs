using System;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Marks a GameControlAdapter as made for a display of Width x Height pixels.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class TargetDisplaySizeAttribute : Attribute
	{
		public TargetDisplaySizeAttribute(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }
	}
}
