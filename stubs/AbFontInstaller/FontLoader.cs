// Stand-in for AbFontInstaller: loads the fonts in the Fonts folder beside the program into a
// private font collection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;

namespace AbFontInstaller
{
    public static class FontLoader
    {
        private static readonly PrivateFontCollection fonts = new PrivateFontCollection();

        public static List<string> LoadFonts()
        {
            List<string> names = new List<string>();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");
            if (!Directory.Exists(folder))
            {
                return names;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext == ".ttf" || ext == ".otf")
                {
                    fonts.AddFontFile(file);
                }
            }
            foreach (FontFamily family in fonts.Families)
            {
                names.Add(family.Name);
            }
            return names;
        }
    }
}
