// Part of the Syncfusion.Pdf stand-in, shared by the renderer stand-ins (slides and worksheets): Helvetica
// and Helvetica-Bold advance widths from PdfPig's Standard 14 font metrics.
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig.Fonts;
using UglyToad.PdfPig.Fonts.Encodings;
using UglyToad.PdfPig.Fonts.Standard14Fonts;

namespace Syncfusion.Pdf.Graphics
{
    internal static class Helvetica
    {
        // Advance width (1/1000 em) by character, found through each glyph's name; [0] regular, [1] bold.
        private static readonly Dictionary<char, double>[] Widths = { Load(Standard14Font.Helvetica), Load(Standard14Font.HelveticaBold) };

        private static Dictionary<char, double> Load(Standard14Font font)
        {
            return Standard14.GetAdobeFontMetrics(font).CharacterMetrics.Values
                .Select(m => (Text: GlyphList.AdobeGlyphList.NameToUnicode(m.Name), Width: m.Width.X))
                .Where(m => m.Text?.Length == 1)
                .GroupBy(m => m.Text[0], m => m.Width)
                .ToDictionary(g => g.Key, g => g.First());
        }

        // Advance width at size 1, or -1 when the PDF cannot carry the character: PdfPig writes Helvetica
        // with StandardEncoding, so only that encoding's characters come out right.
        internal static double CharWidth(char c, bool bold)
        {
            bool encodable = !char.IsSurrogate(c) && StandardEncoding.Instance.ContainsName(GlyphList.AdobeGlyphList.UnicodeCodePointToName(c));
            return encodable && Widths[bold ? 1 : 0].TryGetValue(c, out double width) ? width / 1000 : -1;
        }

        // Width in points at the font size; a character without metrics counts as wide as a digit.
        internal static float Width(string text, float fontSize, bool bold = false)
        {
            return (float)text.Sum(c => Widths[bold ? 1 : 0].TryGetValue(c, out double w) ? w : 556) * fontSize / 1000;
        }
    }
}
