/*
 * Renders text as a Code 128 barcode bitmap with ZXing.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace DravoLio
{
    public class barcode_generator
    {
        public Bitmap generateBarcode_128a(string text)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            // 300 by 60 pixels with zero margin, so the bitmap has no blank border around the
            // bars.
            writer.Options = new EncodingOptions { Height = 60, Width = 300, Margin = 0 };
            return writer.Write(text);
        }
    }
}
