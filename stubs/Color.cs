// Náhrada za System.Windows.Media.Color z WPF, kterou používají jen testy:
// WPF (PresentationCore) na Linuxu neběží. Obsahuje jen to, co volá src/.
// Samotný program se dál sestavuje proti skutečnému WPF.
namespace System.Windows.Media
{
    public struct Color
    {
        /// <summary>
        /// Keeps no alpha; WPF FromRgb sets alpha 255.
        /// </summary>
        byte r;
        byte g;
        byte b;

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return new Color { r = r, g = g, b = b };
        }

        public static bool operator ==(Color a, Color b)
        {
            return a.r == b.r && a.g == b.g && a.b == b.b;
        }

        public static bool operator !=(Color a, Color b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Color && this == (Color)obj;
        }

        public override int GetHashCode()
        {
            return (r << 16) | (g << 8) | b;
        }
    }
}
