// Stands in for Android.Graphics.Bitmap's copy from a Java NIO buffer (the part of Bitmap that
// needs the Java.Nio stand-in: a ByteBuffer and its backing Array()).
namespace Android.Graphics
{
    public partial class Bitmap
    {
        /// <summary>Copies the buffer's bytes into the bitmap's pixels as they are, with no format conversion.</summary>
        public void CopyPixelsFromBuffer(Java.Nio.Buffer src)
        {
            byte[] data = ((Java.Nio.ByteBuffer)src).Array();
            if (data.Length < Pixels.Length)
                throw new System.ArgumentException("Buffer not large enough for pixels");
            System.Array.Copy(data, Pixels, Pixels.Length);
        }
    }
}
