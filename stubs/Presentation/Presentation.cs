// Stand-in for Syncfusion.Presentation (Presentation, IPresentation, slides, shapes, pictures):
// a small working replacement over DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Syncfusion.Presentation
{
    public enum SlideLayoutType
    {
        Blank
    }

    public interface IPresentation : IDisposable
    {
        ISlides Slides { get; }
        void Save(Stream stream);
    }

    public interface ISlides
    {
        int Count { get; }
        ISlide this[int index] { get; }
        ISlide Add(SlideLayoutType slideLayoutType);
    }

    public interface ISlide
    {
        IShapes Shapes { get; }
        IPictures Pictures { get; }
        Image ConvertToImage(Syncfusion.Drawing.ImageType imageType);
    }

    public interface ISlideItem
    {
    }

    public interface IShapes : IEnumerable<ISlideItem>
    {
    }

    public interface IShape : ISlideItem
    {
        ITextBody TextBody { get; }
    }

    public interface ITextBody
    {
        IParagraphs Paragraphs { get; }
    }

    public interface IParagraphs : IEnumerable<IParagraph>
    {
    }

    public interface IParagraph
    {
        string Text { get; }
    }

    public interface IPictures
    {
        /// <summary>
        /// Returns a plain object here; Syncfusion's AddPicture returns an IPicture.
        /// </summary>
        object AddPicture(Stream pictureStream, double left, double top, double width, double height);
    }

    public class Presentation : IPresentation, ISlides
    {
        internal const float EmuPerPoint = 12700f;
        internal const string Namespaces =
            "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
            "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" " +
            "xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        private const string EmptyShapeTree =
            "<p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/></p:spTree>";

        private readonly PresentationDocument _document;

        private Presentation(PresentationDocument document)
        {
            _document = document;
        }

        public ISlides Slides => this;

        private PresentationPart Part => _document.PresentationPart;

        private List<P.SlideId> SlideIds => Part.Presentation.SlideIdList?.Elements<P.SlideId>().ToList() ?? new List<P.SlideId>();

        // Slide size in points (p:sldSz is in EMU).
        internal SizeF Size
        {
            get
            {
                P.SlideSize size = Part.Presentation.SlideSize;
                return new SizeF((size?.Cx ?? 9144000) / EmuPerPoint, (size?.Cy ?? 6858000) / EmuPerPoint);
            }
        }

        public static IPresentation Open(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            if (bytes.Length >= 4 && bytes[0] == 0xD0 && bytes[1] == 0xCF && bytes[2] == 0x11 && bytes[3] == 0xE0)
            {
                throw new NotSupportedException("Binary PowerPoint files (.ppt) are not supported; save the file as .pptx.");
            }
            var stream = new MemoryStream();
            stream.Write(bytes, 0, bytes.Length);
            return new Presentation(PresentationDocument.Open(stream, true, new OpenSettings { AutoSave = false }));
        }

        // A new 4:3 deck (720 x 540 pt) with one master, one blank layout and a theme.
        public static IPresentation Create()
        {
            var document = PresentationDocument.Create(new MemoryStream(), PresentationDocumentType.Presentation, false);
            PresentationPart part = document.AddPresentationPart();
            var master = part.AddNewPart<SlideMasterPart>("rId1");
            var layout = master.AddNewPart<SlideLayoutPart>("rId1");
            var theme = master.AddNewPart<ThemePart>("rId2");
            layout.AddPart(master);
            part.AddPart(theme);

            string colors = string.Concat(new[]
            {
                "dk1:000000", "lt1:FFFFFF", "dk2:1F497D", "lt2:EEECE1", "accent1:4F81BD", "accent2:C0504D",
                "accent3:9BBB59", "accent4:8064A2", "accent5:4BACC6", "accent6:F79646", "hlink:0000FF", "folHlink:800080"
            }.Select(c => c.Split(':')).Select(c => $"<a:{c[0]}><a:srgbClr val=\"{c[1]}\"/></a:{c[0]}>"));
            string font = "<a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/>";
            string fill = "<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>";
            string Three(string xml) => xml + xml + xml;
            theme.Theme = new A.Theme(
                $"<a:theme {Namespaces} name=\"Office\"><a:themeElements><a:clrScheme name=\"Office\">{colors}</a:clrScheme>" +
                $"<a:fontScheme name=\"Office\"><a:majorFont>{font}</a:majorFont><a:minorFont>{font}</a:minorFont></a:fontScheme>" +
                $"<a:fmtScheme name=\"Office\"><a:fillStyleLst>{Three(fill)}</a:fillStyleLst><a:lnStyleLst>{Three("<a:ln>" + fill + "</a:ln>")}</a:lnStyleLst>" +
                $"<a:effectStyleLst>{Three("<a:effectStyle><a:effectLst/></a:effectStyle>")}</a:effectStyleLst>" +
                $"<a:bgFillStyleLst>{Three(fill)}</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
            layout.SlideLayout = new P.SlideLayout(
                $"<p:sldLayout {Namespaces} type=\"blank\"><p:cSld name=\"Blank\">{EmptyShapeTree}</p:cSld>" +
                "<p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
            master.SlideMaster = new P.SlideMaster(
                $"<p:sldMaster {Namespaces}><p:cSld>{EmptyShapeTree}</p:cSld>" +
                "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" " +
                "accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>" +
                "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst>" +
                "<p:txStyles><p:titleStyle/><p:bodyStyle/><p:otherStyle/></p:txStyles></p:sldMaster>");
            part.Presentation = new P.Presentation(
                $"<p:presentation {Namespaces}><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>" +
                "<p:sldIdLst/><p:sldSz cx=\"9144000\" cy=\"6858000\" type=\"screen4x3\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            return new Presentation(document);
        }

        int ISlides.Count => SlideIds.Count;

        ISlide ISlides.this[int index] => new Slide(this, (SlidePart)Part.GetPartById(SlideIds[index].RelationshipId));

        // A slide on the first layout (the blank one of a new deck).
        ISlide ISlides.Add(SlideLayoutType slideLayoutType)
        {
            // The layout type argument is ignored: the slide always takes the first layout of the
            // first master, whereas Syncfusion uses the layout of the requested type.
            var slidePart = Part.AddNewPart<SlidePart>();
            slidePart.AddPart(Part.SlideMasterParts.First().SlideLayoutParts.First());
            slidePart.Slide = new P.Slide(
                $"<p:sld {Namespaces}><p:cSld>{EmptyShapeTree}</p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sld>");
            P.SlideIdList list = Part.Presentation.SlideIdList;
            uint id = list.Elements<P.SlideId>().Select(s => s.Id.Value).DefaultIfEmpty(255u).Max() + 1;
            list.Append(new P.SlideId { Id = id, RelationshipId = Part.GetIdOfPart(slidePart) });
            return new Slide(this, slidePart);
        }

        public void Save(Stream stream)
        {
            _document.Clone(stream).Dispose();
        }

        public void Dispose()
        {
            _document.Dispose();
        }
    }
}
