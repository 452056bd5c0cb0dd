/*
 * Helpers for receipt graphics. One loads the receipt border bitmap and sets it to repeat
 * horizontally. The others turn text into a QR code and the QR code into PNG bytes.
 * GenerateBitMatrix and then ConvertBitMatrixToByteArray form the intended chain from a string to
 * an image.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.IO;
using ZXing.Common;
using TorriDor.Droid;

namespace Utils.Customdrawables
{
    public static class Drawables
    {
        public static Drawable GetReceiptBorderDrawable(Context context)
        {
            // The drawable is cast to BitmapDrawable because tile modes exist only on bitmap
            // drawables.
            var drawable = Android.Support.V4.Content.ContextCompat.GetDrawable(context, Resource.Drawable.receipt_border) as BitmapDrawable;
            // Repeating along X tiles the border image across whatever width the view has.
            drawable.TileModeX = Shader.TileMode.Repeat;
            return drawable;
        }
		
		/// <summary>
		/// The text as a QR code, its modules drawn scale pixels wide.
		/// </summary>
		public static BitMatrix GenerateBitMatrix(this string text, int scale)
		{
			// Encoding with a requested size of zero yields the code's natural matrix size, which
			// is used only to measure it.
			var matrix = new ZXing.QrCode.QRCodeWriter().encode(text, ZXing.BarcodeFormat.QR_CODE, 0, 0);
			// The second encode asks for the natural size times scale, so a matrix W wide with
			// scale 4 is re-encoded 4W wide.
			return new ZXing.QrCode.QRCodeWriter().encode(text, ZXing.BarcodeFormat.QR_CODE, matrix.Width * scale, matrix.Height * scale);
		}

		public static byte[] ConvertBitMatrixToByteArray(this BitMatrix bitMatrix)
        {
            Bitmap bitmap = Bitmap.CreateBitmap(bitMatrix.Width, bitMatrix.Height, Bitmap.Config.Rgb565);

            // Pixels are stored row by row, so (x,y) maps to y*Width+x; in a 100-wide matrix,
            // (3,2) is index 203.
            int[] pixels = new int[bitMatrix.Height * bitMatrix.Width];
            for (int x = 0; x < bitMatrix.Width; x++)
            {
                for (int y = 0; y < bitMatrix.Height; y++)
                {
                    if (bitMatrix[x, y])
                    {
                        pixels[y * bitMatrix.Width + x] = 0x000000; //black
                    }
                    else
                    {
                        pixels[y * bitMatrix.Width + x] = 0xffffff; //white
                    }
                }
            }

            bitmap.SetPixels(pixels, 0, bitMatrix.Width, 0, 0, bitMatrix.Width, bitMatrix.Height);
            var stream = new MemoryStream();
            // PNG is lossless, so the quality argument of 0 doesn't degrade the image.
            bitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
            return stream.ToArray();
        }
	}
}
