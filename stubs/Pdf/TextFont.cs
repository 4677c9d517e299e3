// Part of the Syncfusion.Pdf stand-in, shared by the renderer stand-ins (slides and worksheets): the font the
// stand-in writes and measures with. A TrueType font found on the machine carries accented and other letters;
// without one, PdfPig's Standard 14 Helvetica and Helvetica-Bold, with their advance widths, as before.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Fonts;
using UglyToad.PdfPig.Fonts.Encodings;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Fonts.TrueType;
using UglyToad.PdfPig.Fonts.TrueType.Parser;

namespace Syncfusion.Pdf.Graphics
{
    internal static class TextFont
    {
        private static readonly string WindowsFonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);

        // The font files, [0] regular and [1] bold: DejaVu Sans (Debian's fonts-dejavu-core) or Arial in the
        // Windows fonts folder, the first pair found; null when there is none.
        internal static readonly byte[][] TrueTypeFiles = new[]
        {
            new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf" },
            new[] { Path.Combine(WindowsFonts, "arial.ttf"), Path.Combine(WindowsFonts, "arialbd.ttf") },
        }.Where(pair => pair.All(File.Exists)).Select(pair => pair.Select(File.ReadAllBytes).ToArray()).FirstOrDefault();

        private static readonly TrueTypeFont[] TrueType = TrueTypeFiles?.Select(file => TrueTypeFontParser.Parse(new TrueTypeDataBytes(file))).ToArray();

        // Helvetica advance widths (1/1000 em) by character, found through each glyph's name; [0] regular, [1] bold.
        private static readonly Dictionary<char, double>[] HelveticaWidths = { Load(Standard14Font.Helvetica), Load(Standard14Font.HelveticaBold) };

        private static Dictionary<char, double> Load(Standard14Font font)
        {
            return Standard14.GetAdobeFontMetrics(font).CharacterMetrics.Values
                .Select(m => (Text: GlyphList.AdobeGlyphList.NameToUnicode(m.Name), Width: m.Width.X))
                .Where(m => m.Text?.Length == 1)
                .GroupBy(m => m.Text[0], m => m.Width)
                .ToDictionary(g => g.Key, g => g.First());
        }

        // Advance width at size 1, or -1 when the PDF cannot carry the character: the TrueType font has no
        // glyph for it, or (Helvetica) PdfPig's StandardEncoding does not hold it.
        internal static double CharWidth(char c, bool bold)
        {
            if (char.IsSurrogate(c))
                return -1;
            if (TrueType != null)
            {
                TrueTypeFont font = TrueType[bold ? 1 : 0];
                lock (font)
                {
                    return font.WindowsUnicodeCMap?.CharacterCodeToGlyphIndex(c) > 0 && font.TryGetAdvanceWidth(c, out double advance)
                        ? advance / font.GetUnitsPerEm() : -1;
                }
            }
            bool encodable = StandardEncoding.Instance.ContainsName(GlyphList.AdobeGlyphList.UnicodeCodePointToName(c));
            return encodable && HelveticaWidths[bold ? 1 : 0].TryGetValue(c, out double width) ? width / 1000 : -1;
        }

        // Width in points at the font size; a character the font cannot carry counts as wide as a Helvetica digit.
        internal static float Width(string text, float fontSize, bool bold = false)
        {
            return (float)text.Sum(c => CharWidth(c, bold) is double w && w >= 0 ? w : 0.556) * fontSize;
        }
    }
}
