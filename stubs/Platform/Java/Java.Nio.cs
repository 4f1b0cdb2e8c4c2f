// Stands in for java.nio.ByteBuffer as Xamarin.Android binds it: a buffer over a byte array, which
// Bitmap.CopyPixelsFromBuffer reads.
using System;
using Android.Runtime;

namespace Java.Nio
{
	[Register ("java/nio/Buffer", DoNotGenerateAcw=true)]
	public abstract class Buffer : Java.Lang.Object
	{
	}

	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw=true)]
	public abstract class ByteBuffer : Buffer
	{
		/// <summary>A buffer backed by array itself: writes to either show in both.</summary>
		public static ByteBuffer Wrap (byte [] array)
		{
			if (array == null)
				throw new ArgumentNullException ("array");
			return new ArrayByteBuffer (array);
		}

		/// <summary>The backing array.</summary>
		public abstract byte [] Array ();

		sealed class ArrayByteBuffer : ByteBuffer
		{
			readonly byte [] array;

			public ArrayByteBuffer (byte [] array)
			{
				this.array = array;
			}

			public override byte [] Array ()
			{
				return array;
			}
		}
	}
}
