/*
 * Converts colors to and from a 16-bit format with four bits per channel: red in the top nibble,
 * then green, blue, and alpha in the lowest nibble. It also classifies such pixels as black,
 * colorable gray, transparent or matching. Buffer helpers apply the same conversions over the
 * first length entries of arrays.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.UI
{
	public static class SurfaceHelper
	{
		public static ushort White = 0xFFFF;
		/// <summary>
		/// Only the alpha nibble is set, so black is fully opaque.
		/// </summary>
		public static ushort Black = 0x000F;

		public static Color SumColors(Color A, Color B)
		{
			return new Color(
				A.R + B.R,
				A.G + B.G,
				A.B + B.B,
				A.A + B.A
				);
		}

		#region 16 bit

		/// <summary>
		/// IsBlack accepts equal color nibbles up to this value; IsColorableGray accepts them from
		/// one above it up to 14.
		/// </summary>
		public const ushort BlackTollerance = 5;

		public static void ConvertBuffer16ToColor(ushort[] source, ref Color[] dest, int length)
		{
			for (int i = 0; i < length; i++)
			{
				// Thanks https://en.wikipedia.org/wiki/List_of_software_packages_for_image_manipulation
				// for clarify the order of pixels channels, we need 4444 ARGB to become 444A RGBA
				dest[i] = GetColorFrom4444(source[i]);
			}
		}

		public static void ConvertBufferColorTo16(Color[] source, ref ushort[] dest, int length)
		{
			for (int i = 0; i < length; i++)
				dest[i] = Get4444FromColor(source[i]);
		}

		public static void ClearBuffer(ref ushort[] buffer, Color color, int length)
		{
			var c = Get4444FromColor(color);

			for (int i = 0; i < length; i++)
				buffer[i] = c;
		}

		/// <summary>
		/// Example: stored 0xF80F becomes Color(240,128,0,240); each nibble is shifted up four
		/// bits, so 15 becomes 240 rather than 255.
		/// </summary>
		public static Color GetColorFrom4444(ushort color4444)
		{
			// We do a RGBA -> ARGB conversion, thanks https://en.wikipedia.org/wiki/List_of_software_packages_for_image_manipulation
			var temp1 = (ushort)((color4444 & 0x00F0) >> 4);
			var temp2 = (ushort)((color4444 & 0x0F00) >> 4);
			var temp3 = (ushort)((color4444 & 0xF000) >> 4);
			var temp4 = (ushort)((color4444 & 0x000F) << 12);

			color4444 = (ushort)(temp3 | temp2 | temp1 | temp4);
			return new Color(((color4444 & 0x0F00) >> 8) << 4, ((color4444 & 0x00F0) >> 4) << 4, ((color4444 & 0x000F)) << 4, ((color4444 & 0xF000) >> 12) << 4);
		}

		public static ushort Get4444FromColor(Color color)
		{
			// We do a ARGB -> RGBA conversion, thanks https://en.wikipedia.org/wiki/List_of_software_packages_for_image_manipulation
			ushort c = (ushort)((color.B >> 4 & 0x000F) + ((color.G >> 4 << 4) & 0x00F0) + ((color.R >> 4 << 8) & 0x0F00) + ((color.A >> 4 << 12) & 0xF000));

			// c is first packed as ARGB nibbles; these moves rotate it so alpha lands in the
			// lowest nibble. Example: Color(255,128,0,255) gives 0xF80F, dropping each channel's
			// low four bits.
			var temp1 = (ushort)((c & 0x000F) << 4);
			var temp2 = (ushort)((c & 0x00F0) << 4);
			var temp3 = (ushort)((c & 0x0F00) << 4);
			var temp4 = (ushort)((c & 0xF000) >> 12);

			c = (ushort)(temp3 | temp2 | temp1 | temp4);
			return c;
		}

		public static bool IsColorTransparent(ushort color, short alfaThresold = 7)
		{
			// With the default threshold, alpha nibbles 0 to 6 count as transparent.
			return (color & 0x000F) < alfaThresold;
		}

		public static void SetBlackWhite(ref ushort[] buffer, int length)
		{
			for (int i = 0; i < length; i++)
			{
				var color = buffer[i];

				var tot =
					((color & 0xF000) >> 12) +
					((color & 0x00F0) >> 4) +
					((color & 0x0F00) >> 8);

				// Example: color nibbles 12, 11 and 10 sum to 33 and become White, while 10, 10
				// and 10 sum to 30 and become Black. Transparent pixels always become White.
				buffer[i] = tot > 32 || SurfaceHelper.IsColorTransparent(color) ? White : Black;
			}
		}

		public static bool IsBlack(ushort color, int blackTollerance = BlackTollerance)
		{
			int r = ((color & 0x00F0) >> 4),
				g = ((color & 0x0F00) >> 8),
				b = ((color & 0xF000) >> 12);

			// Only equality and size of the three color nibbles matter; alpha is ignored.
			return r == g && r == b && r < (blackTollerance + 1);
		}

		public static bool IsColorableGray(ushort color, int blackTollerance = BlackTollerance)
		{
			int r = ((color & 0x00F0) >> 4),
				g = ((color & 0x0F00) >> 8),
				b = ((color & 0xF000) >> 12);

			return r == g && r == b && r > blackTollerance && r < 15;
		}

		public static bool IsColorable(ushort source, ushort target)
		{
			// Matching compares the three color nibbles and ignores alpha.
			var isMatch = (source & 0xFFF0) == (target & 0xFFF0);

			if (isMatch)
				return true;

			if (IsColorableGray(source))
				return true;

			return false;
		}

		public static bool Color16Match(ushort A, ushort B)
		{
			return (A & 0xFFF0) == (B & 0xFFF0);
		}

		#endregion

	}
}
