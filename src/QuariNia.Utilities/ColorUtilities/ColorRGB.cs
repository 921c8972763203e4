/*
 * Holds a color as four public byte channels and converts between it, System.Drawing.Color and
 * HSL. The casts copy channels one to one. The H, S and L properties cast to Color and use GetHue,
 * GetSaturation and GetBrightness, with hue divided by 360 so all three read as fractions.
 * FromHSLA converts the other way, and the default constructor gives opaque white.
 */
using System.Drawing;

namespace QuariNia.Utilities.ColorUtilities;
public class ColorRGB
{
    public byte R;
    public byte G;
    public byte B;
    public byte A;

    public ColorRGB()
    {
        this.R = 255;
        this.G = 255;
        this.B = 255;
        this.A = 255;
    }

    public ColorRGB(System.Drawing.Color value)
    {
        this.R = value.R;
        this.G = value.G;
        this.B = value.B;
        this.A = value.A;
    }

    public static implicit operator System.Drawing.Color(ColorRGB rgb)
    {
        return System.Drawing.Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
    }

    /// <summary> Convert Drawing.Color to ColorRGB </summary>
    public static explicit operator ColorRGB(System.Drawing.Color c)
    {
        return new ColorRGB(c);
    }

    /// <summary>
    ///     Creates a new ColorRGB from the specified HSL values.
    /// </summary>
    /// <param name="H">Hue %.</param>
    /// <param name="S">Saturation %.</param>
    /// <param name="L">Lightness %.</param>
    /// <returns>ColorRGB.</returns>
    public static ColorRGB FromHSL(double H, double S, double L)
    {
        return FromHSLA(H, S, L, 1.0);
    }

    /// <summary>
    /// H, S, L and A are taken as fractions from 0 to 1. Only A above 1 is clamped, and any value
    /// that puts a channel outside 0 to 255 makes Convert.ToByte throw.
    /// </summary>
    public static ColorRGB FromHSLA(double H, double S, double L, double A)
    {
        if (A > 1.0)
            A = 1.0;

        double tr = L,
            tg = L,
            tb = L,
            temp2;

        // temp2 is the largest channel and temp1, set below, the smallest. L of 0 gives temp2 of
        // 0, which skips the hue step and yields black.
        if (L <= 0.5)
            temp2 = L * (1.0 + S);
        else
            temp2 = L + S - L * S;

        if (temp2 > 0.0)
        {
            var temp1 = L + L - temp2;
            var tempR = (temp2 - temp1) / temp2;
            H *= 6.0;
            var i = (int)H;
            var f = H - i;
            // mf equals (temp2 - temp1) * f, so across one sixth of the hue circle ti rises from
            // temp1 to temp2 and ti2 falls from temp2 to temp1.
            var mf = temp2 * tempR * f;
            var ti = temp1 + mf;
            var ti2 = temp2 - mf;

            // For example, H 0.25, S 1, L 0.5 gives i 1 and f 0.5, so R = 0.5, G = 1 and B = 0,
            // which becomes (128, 255, 0).
            switch (i)
            {
                case 0:
                    tr = temp2;
                    tg = ti;
                    tb = temp1;
                    break;
                case 1:
                    tr = ti2;
                    tg = temp2;
                    tb = temp1;
                    break;
                case 2:
                    tr = temp1;
                    tg = temp2;
                    tb = ti;
                    break;
                case 3:
                    tr = temp1;
                    tg = ti2;
                    tb = temp2;
                    break;
                case 4:
                    tr = ti;
                    tg = temp1;
                    tb = temp2;
                    break;
                case 5:
                    tr = temp2;
                    tg = temp1;
                    tb = ti2;
                    break;
            }
        }

        // Convert.ToByte rounds ties to even, so 127.5 becomes 128.
        return new ColorRGB
        {
            R = System.Convert.ToByte(tr * 255.0),
            G = System.Convert.ToByte(tg * 255.0),
            B = System.Convert.ToByte(tb * 255.0),
            A = System.Convert.ToByte(A * 255.0)
        };
    }

    public float H { get { return ((System.Drawing.Color)this).GetHue() / 360f; } }
    public float S { get { return ((System.Drawing.Color)this).GetSaturation(); } }
    public float L { get { return ((System.Drawing.Color)this).GetBrightness(); } }
}
