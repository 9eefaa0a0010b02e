/*
 * Static helpers for a Windows Forms program that round numbers to a few significant digits, save
 * bitmaps in a format chosen by file extension, clamp values into NumericUpDown controls, brighten
 * colors and format byte sizes and packed version numbers. FormatThreeDigits and RoundToDigits
 * both round with a power-of-ten step from PowerOfTen, and SaveBitmap looks up its encoder through
 * FindImageEncoder. No state is shared between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
    public static double PowerOfTen(int exponent)
    {
        return Math.Pow(10.0, exponent);
    }

    /// <summary>
    /// The cast truncates toward zero, so -1.7 gives -1 rather than -2.
    /// </summary>
    public static int ToInteger(double value)
    {
        return (int)value;
    }

    internal static string FormatThreeDigits(double value)
    {
        if (value == 0)
        {
            return "0";
        }
        // Subtracting 2 keeps three significant digits: for 12345, floor(log10) is 4, the step is
        // 10^2, and 123.45 + 0.5 floors to 123, giving 12300.
        double exponent = Math.Floor(Math.Log10(Math.Abs(value))) - 2;
        double step = PowerOfTen((int)exponent);
        double rounded = Math.Floor(value / step + 0.5) * step;
        return rounded.ToString("G");
    }

    /// <summary>
    /// The request is upper-cased and must equal an encoder's FormatDescription exactly; null comes
    /// back when nothing matches.
    /// </summary>
    internal static ImageCodecInfo FindImageEncoder(string imageType)
    {
        imageType = imageType.ToUpperInvariant();
        ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
        for (int index = 0; index < encoders.Length; index++)
        {
            if (encoders[index].FormatDescription == imageType)
            {
                return encoders[index];
            }
        }
        return null;
    }

    internal static void SaveBitmap(Bitmap bitmap, string fname)
    {
        EncoderParameters encoderParameters = new EncoderParameters(1);
        encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
        // Only a "jpg" or "png" suffix selects an encoder, so any other extension, ".jpeg"
        // included, is written as BMP.
        if (fname.EndsWith("jpg", StringComparison.CurrentCultureIgnoreCase))
        {
            bitmap.Save(fname, FindImageEncoder("JPEG"), encoderParameters);
        }
        else if (fname.EndsWith("png", StringComparison.CurrentCultureIgnoreCase))
        {
            bitmap.Save(fname, FindImageEncoder("PNG"), encoderParameters);
        }
        else
        {
            bitmap.Save(fname, ImageFormat.Bmp);
        }
        // The parameter and its collection are released only after the save, because Save reads
        // them.
        IDisposable parameter = encoderParameters.Param[0];
        if (parameter != null)
        {
            parameter.Dispose();
        }
        encoderParameters.Dispose();
    }

    /// <summary>
    /// Clamping comes first because assigning a NumericUpDown Value outside Minimum..Maximum
    /// throws. The clamped value is returned so callers can keep their copy equal to the control.
    /// </summary>
    internal static double SetClampedValue(NumericUpDown updown, double value)
    {
        if (value < decimal.ToDouble(updown.Minimum))
        {
            value = decimal.ToDouble(updown.Minimum);
        }
        if (value > decimal.ToDouble(updown.Maximum))
        {
            value = decimal.ToDouble(updown.Maximum);
        }
        updown.Value = new decimal(value);
        return value;
    }

    internal static string RoundToDigits(double value, int digits)
    {
        if (value != 0)
        {
            // Unlike FormatThreeDigits, the logarithm is truncated toward zero rather than
            // floored. For 0.0456 with 2 digits, log10 is -1.34, which becomes -1, so the step is
            // 10^-3 and the result is 0.046.
            int exponent = ToInteger(Math.Log10(Math.Abs(value))) - digits;
            double step = PowerOfTen(exponent);
            double rounded = Math.Floor(value / step + 0.5) * step;
            return rounded.ToString("G");
        }
        return "0";
    }

    /// <summary>
    /// Each channel is doubled, and the overflow above 255 from all channels is halved and added to
    /// every channel before clamping. Red 200, green 100, blue 50 becomes 400, 200, 100 with excess
    /// 145; adding 72 and clamping gives 255, 255, 172. Alpha is dropped, so the result is opaque.
    /// </summary>
    internal static Color Brighten(Color color)
    {
        int argb = color.ToArgb();
        int red = (argb >> 16 & 255) * 2;
        int green = (argb >> 8 & 255) * 2;
        int blue = (argb & 255) * 2;
        int redExcess;
        if (red > 255)
        {
            redExcess = red - 255;
        }
        else
        {
            redExcess = 0;
        }
        int greenExcess;
        if (green > 255)
        {
            greenExcess = green - 255;
        }
        else
        {
            greenExcess = 0;
        }
        int blueExcess;
        if (blue > 255)
        {
            blueExcess = blue - 255;
        }
        else
        {
            blueExcess = 0;
        }
        int excess = blueExcess + greenExcess + redExcess;
        if (excess > 0)
        {
            excess /= 2;
            red += excess;
            green += excess;
            blue += excess;
        }
        if (red > 255)
        {
            red = 255;
        }
        if (green > 255)
        {
            green = 255;
        }
        if (blue > 255)
        {
            blue = 255;
        }
        return Color.FromArgb(red, green, blue);
    }

    internal static string GetAppDataFolder()
    {
        // The parent directory of UserAppDataPath drops its last segment, which is the version
        // folder.
        return Directory.GetParent(Application.UserAppDataPath).FullName;
    }

    /// <summary>
    /// Units step by 1000, and integer division truncates, so 1999 gives "1kb". Sizes of 1000000000
    /// or more return null.
    /// </summary>
    internal static string FormatSize(int size)
    {
        string text = null;
        if (size < 1000)
        {
            text = size.ToString("F0") + "b";
        }
        else if (size < 1000000)
        {
            int kilobytes = size / 1000;
            text = kilobytes.ToString("F0") + "kb";
        }
        else if (size < 1000000000)
        {
            int megabytes = size / 1000000;
            text = megabytes.ToString("F0") + "Mb";
        }
        return text;
    }

    internal static string FormatVersion(int vn)
    {
        string text = "";
        int major = vn / 1000000;
        text = text + major.ToString() + ".";
        vn = vn - major * 1000000;
        int minor = vn / 10000;
        text = text + minor.ToString() + ".";
        vn = vn - minor * 10000;
        int build = vn / 100;
        text = text + build.ToString() + ".";
        vn = vn - build * 100;
        int revision = vn;
        return text + revision.ToString();
    }

    internal static void OnStreamStatus(ELREVIK.PAudioII.StreamStatus status)
    {
        ELREVIK.VUMeterCtrl.NewStreamStatus(status);
    }
}
