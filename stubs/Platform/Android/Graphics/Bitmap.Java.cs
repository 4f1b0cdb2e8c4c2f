// Stands in for Android.Graphics.Bitmap's copy from a Java NIO buffer (the part of Bitmap that
// needs the Java.Nio stand-in: ByteBuffer.Get(byte[])).
namespace Android.Graphics
{
    public partial class Bitmap
    {
        /// <summary>Copies the buffer's bytes into the bitmap's pixels as they are, with no format conversion.</summary>
        public void CopyPixelsFromBuffer(Java.Nio.ByteBuffer src)
        {
            src.Get(Pixels);
        }
    }
}
