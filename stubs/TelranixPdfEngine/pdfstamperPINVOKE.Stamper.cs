// Stands in for the absent native engine pdfstamper_dotnet: the Stamper, which draws a text or a page of another
// document on pages, done on PDFsharp (see EngineObjects.cs). The stamp is sized (a font size, an absolute size or a
// scale), rotated about its corner, and its bounding box is placed by the alignment at the distances from the page's
// crop box edges (from its centre for Center), in the page's unrotated space; a background stamp goes under the
// page's content, others over it.
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace Telranix.Pdf {

internal sealed class EngineStamper {
  internal PDFStampSizeMode SizeMode;
  internal float SizeA, SizeB;
  internal string FontFamily;
  internal uint FontColor = 0xFF000000;
  internal uint OutlineColor;
  internal float OutlineWidth;
  internal float Rotation;
  internal PDFStampHAlign HAlign = PDFStampHAlign.kPDFStampHAlignCenter;
  internal PDFStampVAlign VAlign = PDFStampVAlign.kPDFStampVAlignCenter;
  internal PDFStampTextAlign TextAlign = PDFStampTextAlign.kPDFStampTextAlignCenter;
  internal float HorizontalDistance, VerticalDistance;
  internal float Opacity = 1;
  internal bool Background;
}

internal partial class pdfstamperPINVOKE {
  // The text size of the modes other than kPDFStampSizeFontSize, before the stamp is sized.
  private const float NominalFontSize = 12;

  // The pages of a document stamped on other documents, once per document.
  private static readonly ConditionalWeakTable<EngineDocument, XPdfForm> SourceForms = new ConditionalWeakTable<EngineDocument, XPdfForm>();

  public static IntPtr Stamper_Create__SWIG_0(int jarg1, float jarg2, float jarg3) {
    return EngineHandle.New(new EngineStamper { SizeMode = (PDFStampSizeMode)jarg1, SizeA = jarg2, SizeB = jarg3 });
  }
  public static IntPtr Stamper_Create__SWIG_1(int jarg1, float jarg2) { return Stamper_Create__SWIG_0(jarg1, jarg2, jarg2); }
  public static IntPtr Stamper_Create__SWIG_2(int jarg1) { return Stamper_Create__SWIG_0(jarg1, 1, 1); }
  public static void delete_Stamper(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static void Stamper_SetFont(HandleRef jarg1, HandleRef jarg2) {
    EngineHandle.Get<EngineStamper>(jarg1).FontFamily = EngineHandle.Get<EngineFontInfo>(jarg2).Family;
  }
  public static void Stamper_SetFontColor(HandleRef jarg1, uint jarg2) { EngineHandle.Get<EngineStamper>(jarg1).FontColor = jarg2; }
  public static void Stamper_SetTextOutline(HandleRef jarg1, uint jarg2, float jarg3) {
    var stamper = EngineHandle.Get<EngineStamper>(jarg1);
    stamper.OutlineColor = jarg2;
    stamper.OutlineWidth = jarg3;
  }
  public static void Stamper_SetRotation(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineStamper>(jarg1).Rotation = jarg2; }
  public static void Stamper_SetAlignment(HandleRef jarg1, int jarg2, int jarg3) {
    var stamper = EngineHandle.Get<EngineStamper>(jarg1);
    stamper.HAlign = (PDFStampHAlign)jarg2;
    stamper.VAlign = (PDFStampVAlign)jarg3;
  }
  public static void Stamper_SetTextAlignment(HandleRef jarg1, int jarg2) { EngineHandle.Get<EngineStamper>(jarg1).TextAlign = (PDFStampTextAlign)jarg2; }
  public static void Stamper_SetPosition__SWIG_1(HandleRef jarg1, float jarg2, float jarg3) {
    var stamper = EngineHandle.Get<EngineStamper>(jarg1);
    stamper.HorizontalDistance = jarg2;
    stamper.VerticalDistance = jarg3;
  }
  public static void Stamper_SetOpacity(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineStamper>(jarg1).Opacity = jarg2; }
  public static void Stamper_SetAsBackground(HandleRef jarg1, bool jarg2) { EngineHandle.Get<EngineStamper>(jarg1).Background = jarg2; }

  public static void Stamper_StampText__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, pdfcore.MarshalBuffer jarg4) {
    StampText(EngineHandle.Get<EngineStamper>(jarg1), EngineHandle.Get<EngineDocument>(jarg2), jarg3, jarg4.AsReadOnlySpan<uint>().ToArray());
  }

  public static void Stamper_StampText__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3) {
    var document = EngineHandle.Get<EngineDocument>(jarg2);
    StampText(EngineHandle.Get<EngineStamper>(jarg1), document, jarg3, Enumerable.Range(0, document.Pdf.PageCount).Select(index => (uint)index).ToArray());
  }

  public static void Stamper_StampPage__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, pdfcore.MarshalBuffer jarg5) {
    var source = EngineHandle.Get<EngineDocument>(jarg3);
    var form = SourceForms.GetValue(source, document => XPdfForm.FromStream(new MemoryStream(document.Data)));
    if (jarg4 >= form.PageCount)
      throw new ArgumentOutOfRangeException(nameof(jarg4), "The document has no page " + jarg4 + ".");
    var stamper = EngineHandle.Get<EngineStamper>(jarg1);
    var size = new XSize(form.PointWidth, form.PointHeight);
    foreach (var pageIndex in jarg5.AsReadOnlySpan<uint>().ToArray())
      Stamp(stamper, EngineHandle.Get<EngineDocument>(jarg2), pageIndex, size, gfx => {
        form.PageIndex = (int)jarg4;
        var formsBefore = XObjectNames(gfx.PdfPage);
        gfx.DrawImage(form, 0, 0, size.Width, size.Height);
        if (stamper.Opacity >= 1)
          return;
        // A page sets its own opacity: drawn as a transparency group, it takes the stamp's opacity as a whole,
        // set right before it is drawn (the drawing sets an opacity of its own before).
        var xObjects = gfx.PdfPage.Resources.Elements.GetDictionary("/XObject");
        foreach (var name in XObjectNames(gfx.PdfPage).Except(formsBefore))
          xObjects.Elements.GetDictionary(name).Elements["/Group"] = new PdfDictionary { Elements = { { "/S", new PdfName("/Transparency") } } };
        var content = gfx.Internals.ContentStringBuilder;
        content.Insert(content.ToString().LastIndexOf('/', content.ToString().LastIndexOf(" Do")), ExtGState(gfx, stamper.Opacity, stamper.Opacity) + " gs ");
      });
  }

  private static void StampText(EngineStamper stamper, EngineDocument document, string text, uint[] pageIndexes) {
    EngineFontResolver.Use();
    var font = new XFont(stamper.FontFamily ?? "", stamper.SizeMode == PDFStampSizeMode.kPDFStampSizeFontSize ? stamper.SizeA : NominalFontSize);
    var lines = text.Replace("\r", "").Split('\n');
    var lineHeight = font.GetHeight();
    var measure = XGraphics.CreateMeasureContext(new XSize(1, 1), XGraphicsUnit.Point, XPageDirection.Downwards, null);
    var lineWidths = lines.Select(line => measure.MeasureString(line, font).Width).ToArray();
    var size = new XSize(lineWidths.Max(), lines.Length * lineHeight);
    var fill = ToXColor(stamper.FontColor, stamper.Opacity);
    var outline = stamper.OutlineWidth > 0 ? ToXColor(stamper.OutlineColor, stamper.Opacity) : XColor.Empty;

    foreach (var pageIndex in pageIndexes)
      Stamp(stamper, document, pageIndex, size, gfx => {
        // Outlined text is stroked (and filled, unless the fill is transparent) through the text rendering mode.
        if (!outline.IsEmpty) {
          gfx.Internals.ContentStringBuilder.Append(ExtGState(gfx, outline.A, fill.A) + " gs\n");
          gfx.Internals.ContentStringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} RG {3:0.###} w {4} Tr\n",
            outline.R / 255.0, outline.G / 255.0, outline.B / 255.0, stamper.OutlineWidth, fill.A > 0 ? 2 : 1);
        }
        var brush = new XSolidBrush(fill.A > 0 || outline.IsEmpty ? fill : XColor.FromArgb(outline.R, outline.G, outline.B));
        for (var line = 0; line < lines.Length; line++) {
          var x = stamper.TextAlign == PDFStampTextAlign.kPDFStampTextAlignLeft ? 0
            : stamper.TextAlign == PDFStampTextAlign.kPDFStampTextAlignRight ? size.Width - lineWidths[line]
            : (size.Width - lineWidths[line]) / 2;
          gfx.DrawString(lines[line], font, brush, x, line * lineHeight, XStringFormats.TopLeft);
        }
      });
  }

  // Draws the content (of the given natural size, at the origin) on the page, sized, rotated and placed.
  private static void Stamp(EngineStamper stamper, EngineDocument document, uint pageIndex, XSize size, Action<XGraphics> draw) {
    var page = document.Pdf.Pages[(int)pageIndex];
    var box = page.Elements.ContainsKey("/CropBox") ? page.CropBox : page.MediaBox;
    var scaleX = stamper.SizeMode == PDFStampSizeMode.kPDFStampSizeAbsolute ? stamper.SizeA / size.Width
      : stamper.SizeMode == PDFStampSizeMode.kPDFStampSizeRelative ? stamper.SizeA : 1;
    var scaleY = stamper.SizeMode == PDFStampSizeMode.kPDFStampSizeAbsolute ? stamper.SizeB / size.Height
      : stamper.SizeMode == PDFStampSizeMode.kPDFStampSizeRelative ? stamper.SizeB : 1;

    // XGraphics has its y axis downwards: a positive (counter-clockwise) rotation is a negative one there.
    var transform = new XMatrix();
    transform.RotateAppend(-stamper.Rotation);
    var corners = new[] { new XPoint(0, 0), new XPoint(size.Width * scaleX, 0), new XPoint(0, size.Height * scaleY), new XPoint(size.Width * scaleX, size.Height * scaleY) }
      .Select(corner => transform.Transform(corner)).ToArray();
    var (minX, maxX, minY, maxY) = (corners.Min(p => p.X), corners.Max(p => p.X), corners.Min(p => p.Y), corners.Max(p => p.Y));

    using (var gfx = XGraphics.FromPdfPage(page, stamper.Background ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append)) {
      var (left, right, top, bottom) = (box.X1, box.X2, gfx.PageSize.Height - box.Y2, gfx.PageSize.Height - box.Y1);
      var x = stamper.HAlign == PDFStampHAlign.kPDFStampHAlignLeft ? left + stamper.HorizontalDistance
        : stamper.HAlign == PDFStampHAlign.kPDFStampHAlignRight ? right - (maxX - minX) - stamper.HorizontalDistance
        : (left + right - (maxX - minX)) / 2 + stamper.HorizontalDistance;
      var y = stamper.VAlign == PDFStampVAlign.kPDFStampVAlignTop ? top + stamper.VerticalDistance
        : stamper.VAlign == PDFStampVAlign.kPDFStampVAlignBottom ? bottom - (maxY - minY) - stamper.VerticalDistance
        : (top + bottom - (maxY - minY)) / 2 - stamper.VerticalDistance;

      gfx.Save();
      gfx.TranslateTransform(x - minX, y - minY);
      gfx.RotateTransform(-stamper.Rotation);
      gfx.ScaleTransform(scaleX, scaleY);
      draw(gfx);
      gfx.Restore();
    }
  }

  private static string[] XObjectNames(PdfPage page) {
    return page.Resources.Elements.GetDictionary("/XObject")?.Elements.Keys.ToArray() ?? new string[0];
  }

  // The name, in the page's resources, of a graphics state with the stroke and fill opacity.
  private static string ExtGState(XGraphics gfx, double strokeOpacity, double fillOpacity) {
    var state = new PdfExtGState(gfx.PdfPage.Owner) { StrokeAlpha = strokeOpacity, NonStrokeAlpha = fillOpacity };
    if (state.Reference == null)
      gfx.PdfPage.Owner.Internals.AddObject(state);
    return gfx.PdfPage.Resources.AddExtGState(state);
  }

  private static XColor ToXColor(uint argb, float opacity) {
    return XColor.FromArgb((int)Math.Round((argb >> 24) * Math.Clamp(opacity, 0f, 1f)), (int)(argb >> 16 & 0xFF), (int)(argb >> 8 & 0xFF), (int)(argb & 0xFF));
  }
}

}
