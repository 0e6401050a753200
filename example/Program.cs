/*
 * Prints the name and pixel size of four bitmaps read from Resources, after setting its culture to
 * de-DE so that every lookup goes through that culture.
 */
using System;
using System.Drawing;
using System.Globalization;
using medi10.Properties;

namespace example
{
    static class Program
    {
        static void Print(string name, Bitmap image)
        {
            Console.WriteLine("{0}: {1}x{2}", name, image.Width, image.Height);
        }

        static void Main()
        {
            // Culture is a static property, so this one assignment applies to all four reads
            // below.
            Resources.Culture = new CultureInfo("de-DE");
            Print("plus_16x16", Resources.plus_16x16);
            Print("männlich", Resources.männlich);
            Print("formulare_47x32", Resources.formulare_47x32);
            Print("boy_256x256", Resources.boy_256x256);
        }
    }
}
