// Stands in for the absent native engine pdfcore_dotnet: the entry points that build an appearance - content made of
// laid-out text and placed images, turned into a form XObject - and put it on a widget annotation of a page. The
// content is drawn with PDFsharp's XGraphics when the form is made (see EngineObjects.cs for the handles).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace Telranix.Pdf {

// Content made with Content_Create, to become a form XObject.
internal sealed class EngineDrawing {
  internal readonly List<EngineDrawingElement> Elements = new List<EngineDrawingElement>();
}

// An element of such content: what it covers in content space (x, y of the lower left corner, y up) before its
// matrix, and how it draws itself into a rectangle of XGraphics space.
internal sealed class EngineDrawingElement {
  internal XRect Bounds;
  internal XMatrix Matrix = XMatrix.Identity;
  internal Action<XGraphics, XRect> Draw;

  // The bounds through the matrix (scaling and moving), in content space.
  internal XRect Placed {
    get {
      var corners = new[] { Bounds.TopLeft, Bounds.TopRight, Bounds.BottomLeft, Bounds.BottomRight }.Select(Matrix.Transform).ToArray();
      return new XRect(new XPoint(corners.Min(p => p.X), corners.Min(p => p.Y)), new XPoint(corners.Max(p => p.X), corners.Max(p => p.Y)));
    }
  }
}

// An image (from a bitmap) or a form XObject of the document.
internal sealed class EngineXObject {
  internal XImage Image;
  internal PdfDictionary Form;
}

internal partial class pdfcorePINVOKE {
  public static IntPtr Content_Create() { return EngineHandle.New(new EngineDrawing()); }

  public static void Content_AppendElement(HandleRef jarg1, HandleRef jarg2) {
    EngineHandle.Get<EngineDrawing>(jarg1).Elements.Add(EngineHandle.Get<EngineDrawingElement>(jarg2));
  }

  // Text broken into lines that fit the box's width, from its top, in the font, size and colour (0xAARRGGBB) asked for.
  public static IntPtr Element_LayoutText__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, float jarg5, uint jarg6) {
    var box = EngineHandle.Get<EngineRect>(jarg3);
    var family = EngineHandle.Get<EngineFontInfo>(jarg4).Family;
    EngineFontResolver.Use();
    var font = new XFont(string.IsNullOrEmpty(family) ? "DejaVu Sans" : family, jarg5, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
    var brush = new XSolidBrush(XColor.FromArgb((int)jarg6));
    return EngineHandle.New(new EngineDrawingElement {
      Bounds = new XRect(new XPoint(box.Left, box.Bottom), new XPoint(box.Right, box.Top)),
      Draw = (gfx, rect) => new XTextFormatter(gfx).DrawString(jarg2, font, brush, rect)
    });
  }

  // An image fills the unit square; its matrix places it.
  public static IntPtr Element_CreateXObject(HandleRef jarg1) {
    var image = EngineHandle.Get<EngineXObject>(jarg1).Image;
    return EngineHandle.New(new EngineDrawingElement { Bounds = new XRect(0, 0, 1, 1), Draw = (gfx, rect) => gfx.DrawImage(image, rect) });
  }

  public static void Element_SetMatrix(HandleRef jarg1, HandleRef jarg2) {
    EngineHandle.Get<EngineDrawingElement>(jarg1).Matrix = EngineHandle.Get<StrongBox<XMatrix>>(jarg2).Value;
  }

  public static IntPtr Matrix_Scaling__SWIG_1(float jarg1, float jarg2) { return NewMatrix(new XMatrix(jarg1, 0, 0, jarg2, 0, 0)); }

  public static IntPtr Bitmap_LoadFromFile(string jarg1) { return EngineHandle.New(XImage.FromFile(jarg1)); }
  public static void delete_Bitmap(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr Document_CreateImageXObject(HandleRef jarg1, HandleRef jarg2) {
    return EngineHandle.New(new EngineXObject { Image = EngineHandle.Get<XImage>(jarg2) });
  }

  // XGraphics draws on pages: the content is drawn on a page that reaches to the content's upper right corner and is
  // never added to the document, and its content stream and resources become the form. In content space, with y up,
  // an XRect's Bottom is its upper edge; XGraphics counts y down from the page's top.
  public static IntPtr Document_CreateFormXObject(HandleRef jarg1, HandleRef jarg2) {
    var pdf = EngineHandle.Get<EngineDocument>(jarg1).Pdf;
    var elements = EngineHandle.Get<EngineDrawing>(jarg2).Elements;
    var box = elements.Select(element => element.Placed).Aggregate(new XRect(), XRect.Union);

    var page = new PdfPage(pdf);
    page.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(Math.Max(box.Right, 1), Math.Max(box.Bottom, 1)));
    using (var gfx = XGraphics.FromPdfPage(page)) {
      foreach (var element in elements) {
        var placed = element.Placed;
        element.Draw(gfx, new XRect(placed.X, page.MediaBox.Y2 - placed.Bottom, placed.Width, placed.Height));
      }
    }

    var form = new PdfDictionary(pdf);
    form.Elements.SetName("/Type", "/XObject");
    form.Elements.SetName("/Subtype", "/Form");
    form.Elements["/BBox"] = new PdfRectangle(box.TopLeft, box.BottomRight);
    form.Elements["/Resources"] = page.Resources;
    form.CreateStream(page.Contents.CreateSingleContent().Stream.Value);
    pdf.Internals.AddObject(form);
    return EngineHandle.New(new EngineXObject { Form = form });
  }

  public static void delete_XObject(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  // A field with one widget is one dictionary: the widget annotation is the field's own.
  public static IntPtr Document_CreateWidgetAnnot(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3) {
    var widget = EngineHandle.Get<PdfDictionary>(jarg2);
    var rect = EngineHandle.Get<EngineRect>(jarg3);
    widget.Elements.SetName("/Type", "/Annot");
    widget.Elements.SetName("/Subtype", "/Widget");
    widget.Elements["/Rect"] = new PdfRectangle(new XPoint(Math.Min(rect.Left, rect.Right), Math.Min(rect.Top, rect.Bottom)),
                                                new XPoint(Math.Max(rect.Left, rect.Right), Math.Max(rect.Top, rect.Bottom)));
    widget.Elements.SetInteger("/F", 4);
    return EngineHandle.New(widget);
  }

  public static void Annot_SetAppearance(HandleRef jarg1, int jarg2, string jarg3, HandleRef jarg4) {
    var annot = EngineHandle.Get<PdfDictionary>(jarg1);
    var appearances = annot.Elements.GetDictionary("/AP");
    if (appearances == null) {
      appearances = new PdfDictionary(annot.Owner);
      annot.Elements["/AP"] = appearances;
    }
    appearances.Elements.SetReference("/N", EngineHandle.Get<EngineXObject>(jarg4).Form);
  }

  public static void delete_Annot(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static void Page_AddAnnot(HandleRef jarg1, HandleRef jarg2) {
    var page = EngineHandle.Get<EnginePage>(jarg1).Page;
    var annot = EngineHandle.Get<PdfDictionary>(jarg2);
    var annots = page.Elements.GetArray("/Annots");
    if (annots == null) {
      annots = new PdfArray(page.Owner);
      page.Elements["/Annots"] = annots;
    }
    annots.Elements.Add(annot.Reference);
    annot.Elements.SetReference("/P", page);
  }
}

}
