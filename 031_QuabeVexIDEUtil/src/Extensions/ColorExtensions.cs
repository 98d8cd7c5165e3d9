/*
 * Converts colours between System.Drawing and WPF System.Windows.Media by copying the alpha, red,
 * green and blue bytes unchanged. It also formats a System.Drawing colour as hex text.
 */
using System.Windows;
using System.Windows.Media;

namespace QuabeVex.IDE.Util.Extensions
{
    // useful extension methods for System.Drawing.Color and System.Windows.Media.Color
    public static class ColorExtensions
    {
        // get System.Windows.Media.Color from System.Drawing.Color
        public static Color ToMediaColor(this System.Drawing.Color drawingColor)
        {
            Guard.ArgumentNotNull(drawingColor, "drawingColor");
            Color mediaColor = Color.FromArgb(drawingColor.A, drawingColor.R, drawingColor.G, drawingColor.B);
            return mediaColor;
        }

        // get System.Drawing.Color from System.Windows.Media.Color
        public static System.Drawing.Color ToDrawingColor(this Color mediaColor)
        {
            Guard.ArgumentNotNull(mediaColor, "mediaColor");
            System.Drawing.Color drawingColor = System.Drawing.Color.FromArgb(mediaColor.A, mediaColor.R, mediaColor.G, mediaColor.B);
            return drawingColor;
        }

        // Get the colour as a "#RRGGBB" hex string
        public static string ToHex(this System.Drawing.Color drawingColor)
        {
            // Alpha is dropped and each channel becomes two uppercase hex digits, so R=255, G=128,
            // B=0 gives "#FF8000".
            return "#" + drawingColor.R.ToString("X2") +
                         drawingColor.G.ToString("X2") +
                         drawingColor.B.ToString("X2");
        }
    }
}
