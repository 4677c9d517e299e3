// Stand-in for Syncfusion.Presentation slides and slide items (text shapes, pictures) and the
// slide renderer: text and pictures drawn at their places, read and written with OpenXml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.Pdf.Graphics;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Syncfusion.Presentation
{
    internal sealed class Slide : ISlide, IShapes, IPictures
    {
        private readonly Presentation _owner;
        private readonly SlidePart _part;

        internal Slide(Presentation owner, SlidePart part)
        {
            _owner = owner;
            _part = part;
        }

        public IShapes Shapes => this;

        public IPictures Pictures => this;

        private P.ShapeTree Tree => _part.Slide.CommonSlideData.ShapeTree;

        /// <summary>
        /// Only shapes that have a text body and pictures are yielded, and shapes inside a group
        /// come out one by one with their own boxes. The Syncfusion collection also holds tables,
        /// charts, shapes without text and group shapes.
        /// </summary>
        public IEnumerator<ISlideItem> GetEnumerator()
        {
            foreach (OpenXmlElement element in Tree.Descendants())
            {
                if (element is P.Shape shape && shape.TextBody != null)
                {
                    yield return new TextShape(Bounds(Transform(shape)), shape.TextBody.Elements<A.Paragraph>().Select(p => new Paragraph(p)).ToList());
                }
                else if (element is P.Picture picture && picture.BlipFill?.Blip?.Embed?.Value is string id && _part.TryGetPartById(id, out OpenXmlPart image))
                {
                    using (Stream stream = image.GetStream())
                    {
                        yield return new Picture(Bounds(picture.ShapeProperties?.Transform2D), ReadAll(stream));
                    }
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        // Adds a p:pic with its image part; position and size in points.
        public object AddPicture(Stream pictureStream, double left, double top, double width, double height)
        {
            byte[] data = ReadAll(pictureStream);
            PartTypeInfo type = data[0] == 0xFF ? ImagePartType.Jpeg : data[0] == 'G' ? ImagePartType.Gif : data[0] == 'B' ? ImagePartType.Bmp : ImagePartType.Png;
            ImagePart image = _part.AddImagePart(type);
            using (var stream = new MemoryStream(data))
            {
                image.FeedData(stream);
            }
            uint id = Tree.Descendants<P.NonVisualDrawingProperties>().Max(p => p.Id.Value) + 1;
            long Emu(double points) => (long)Math.Round(points * Presentation.EmuPerPoint);
            Tree.Append(new P.Picture(
                $"<p:pic {Presentation.Namespaces}><p:nvPicPr><p:cNvPr id=\"{id}\" name=\"Picture {id}\"/><p:cNvPicPr><a:picLocks noChangeAspect=\"1\"/></p:cNvPicPr><p:nvPr/></p:nvPicPr>" +
                $"<p:blipFill><a:blip r:embed=\"{_part.GetIdOfPart(image)}\"/><a:stretch><a:fillRect/></a:stretch></p:blipFill>" +
                $"<p:spPr><a:xfrm><a:off x=\"{Emu(left)}\" y=\"{Emu(top)}\"/><a:ext cx=\"{Emu(width)}\" cy=\"{Emu(height)}\"/></a:xfrm>" +
                "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr></p:pic>"));
            return new Picture(new RectangleF((float)left, (float)top, (float)width, (float)height), data);
        }

        // The slide on a white bitmap of the deck's size at 96 DPI.
        public Image ConvertToImage(Syncfusion.Drawing.ImageType imageType)
        {
            // Slide items are placed in points; the bitmap has 96 pixels per 72 points.
            const float k = 96f / 72;
            // imageType is not read, so a bitmap comes back even when a metafile is asked for,
            // which Syncfusion would return.
            SizeF size = _owner.Size;
            var bitmap = new Bitmap((int)Math.Round(size.Width * k), (int)Math.Round(size.Height * k));
            bitmap.SetResolution(96, 96);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                Render(
                    (data, box) =>
                    {
                        using (var stream = new MemoryStream(data))
                        using (Image picture = Image.FromStream(stream))
                        {
                            graphics.DrawImage(picture, box.X * k, box.Y * k, box.Width * k, box.Height * k);
                        }
                    },
                    (line, fontSize, at) =>
                    {
                        using (var font = new Font("Arial", fontSize * k, GraphicsUnit.Pixel))
                        {
                            graphics.DrawString(line, font, Brushes.Black, at.X * k, at.Y * k);
                        }
                    });
            }
            return bitmap;
        }

        // Walks the slide in points: each picture with its box, each text line with its font size and top-left corner.
        internal void Render(Action<byte[], RectangleF> drawPicture, Action<string, float, PointF> drawLine)
        {
            // Text is drawn in black in one plain font, with no bold, colour, alignment or
            // bullets, and pictures are stretched to their boxes with no cropping. The Syncfusion
            // renderer draws these run and shape settings.
            foreach (ISlideItem item in this)
            {
                if (item is Picture picture)
                {
                    drawPicture(picture.Data, picture.Bounds);
                }
                else if (item is TextShape shape)
                {
                    // Default text body insets: 0.1 in left and right, 0.05 in top.
                    float x = shape.Bounds.X + 7.2f, y = shape.Bounds.Y + 3.6f;
                    foreach (Paragraph paragraph in shape.Items)
                    {
                        var lines = paragraph.Text.Split('\n').SelectMany(text =>
                            PdfTextElement.Wrap(text, t => TextFont.Width(t, paragraph.Size), shape.Bounds.Width - 14.4f));
                        foreach (string line in lines)
                        {
                            if (line.Length > 0)
                            {
                                drawLine(line, paragraph.Size, new PointF(x, y));
                            }
                            y += paragraph.Size * 1.2f;
                        }
                    }
                }
            }
        }

        // The shape's a:xfrm, or for a placeholder without one, that of its placeholder on the layout or master:
        // the one with the same index, else the first of the same type (body when not given).
        private A.Transform2D Transform(P.Shape shape)
        {
            A.Transform2D own = shape.ShapeProperties?.Transform2D;
            P.PlaceholderShape placeholder = Placeholder(shape);
            if (own != null || placeholder == null)
            {
                return own;
            }
            SlideLayoutPart layout = _part.SlideLayoutPart;
            List<P.Shape> placed = new OpenXmlElement[] { layout?.SlideLayout, layout?.SlideMasterPart?.SlideMaster }
                .Where(root => root != null)
                .SelectMany(root => root.Descendants<P.Shape>())
                .Where(s => Placeholder(s) != null && s.ShapeProperties?.Transform2D != null)
                .ToList();
            P.PlaceholderValues Type(P.PlaceholderShape p) => p.Type?.Value ?? P.PlaceholderValues.Body;
            P.Shape match = placed.FirstOrDefault(s => placeholder.Index != null && Placeholder(s).Index?.Value == placeholder.Index.Value)
                ?? placed.FirstOrDefault(s => Type(Placeholder(s)) == Type(placeholder));
            return match?.ShapeProperties.Transform2D;
        }

        private static P.PlaceholderShape Placeholder(P.Shape shape)
        {
            return shape.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape;
        }

        // A box in points; the whole slide when the item has no a:xfrm.
        private RectangleF Bounds(A.Transform2D transform)
        {
            if (transform?.Offset == null || transform.Extents == null)
            {
                return new RectangleF(PointF.Empty, _owner.Size);
            }
            float e = Presentation.EmuPerPoint;
            return new RectangleF(transform.Offset.X / e, transform.Offset.Y / e, transform.Extents.Cx / e, transform.Extents.Cy / e);
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }

    internal sealed class TextShape : IShape, ITextBody, IParagraphs
    {
        internal TextShape(RectangleF bounds, List<Paragraph> items)
        {
            Bounds = bounds;
            Items = items;
        }

        internal RectangleF Bounds { get; }

        internal List<Paragraph> Items { get; }

        public ITextBody TextBody => this;

        public IParagraphs Paragraphs => this;

        public IEnumerator<IParagraph> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal sealed class Paragraph : IParagraph
    {
        internal Paragraph(A.Paragraph paragraph)
        {
            Text = string.Concat(paragraph.ChildElements.Select(e => e is A.Break ? "\n" : string.Concat(e.Descendants<A.Text>().Select(t => t.Text))));
            int? size = paragraph.Descendants<A.TextCharacterPropertiesType>().Select(p => p.FontSize?.Value).FirstOrDefault(v => v != null);
            // Only the first size set on any run counts for the whole paragraph, while Syncfusion
            // keeps each run's own size.
            Size = (size ?? 1800) / 100f;
        }

        public string Text { get; }

        // Font size in points (a:rPr sz is in hundredths), 18 pt when the paragraph sets none.
        internal float Size { get; }
    }

    internal sealed class Picture : ISlideItem
    {
        internal Picture(RectangleF bounds, byte[] data)
        {
            Bounds = bounds;
            Data = data;
        }

        internal RectangleF Bounds { get; }

        internal byte[] Data { get; }
    }
}
