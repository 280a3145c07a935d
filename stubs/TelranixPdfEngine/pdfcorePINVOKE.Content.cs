// Stands in for the absent native engine pdfcore_dotnet: the content entry points - a page's content, its elements,
// text runs, fonts and their metrics, matrices and points - on the content model of EngineContent.cs. A Matrix
// handle holds a StrongBox<XMatrix>, a PointF handle a StrongBox<XPoint>; a font's metrics share the font's object.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;

namespace Telranix.Pdf {

internal partial class pdfcorePINVOKE {
  public static IntPtr Page_GetContent(HandleRef jarg1) {
    return EngineHandle.New(EngineContent.OfPage(EngineHandle.Get<EnginePage>(jarg1).Page));
  }

  public static void Page_SetContentModified__SWIG_1(HandleRef jarg1) {
    EngineContent.WriteBack(EngineHandle.Get<EnginePage>(jarg1).Page);
  }

  public static uint Content_GetNumElements(HandleRef jarg1) {
    return (uint)EngineHandle.Get<EngineContent>(jarg1).Elements.Count;
  }

  public static IntPtr Content_GetElement(HandleRef jarg1, uint jarg2) {
    return EngineHandle.New(EngineHandle.Get<EngineContent>(jarg1).Elements[(int)jarg2]);
  }

  public static void delete_Content(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static int Element_GetElementType(HandleRef jarg1) {
    return (int)EngineHandle.Get<EngineElement>(jarg1).Type;
  }

  public static IntPtr Element_GetContainerContent(HandleRef jarg1) {
    return EngineHandle.New(EngineHandle.Get<EngineElement>(jarg1).Content);
  }

  public static uint Element_GetTextNumRuns(HandleRef jarg1) {
    return (uint)EngineHandle.Get<EngineElement>(jarg1).Runs.Count;
  }

  public static IntPtr Element_GetTextRun(HandleRef jarg1, uint jarg2) {
    return EngineHandle.New(EngineHandle.Get<EngineElement>(jarg1).Runs[(int)jarg2]);
  }

  public static void Element_TextRemoveRun(HandleRef jarg1, uint jarg2) {
    EngineHandle.Get<EngineElement>(jarg1).RemoveRun((int)jarg2);
  }

  public static void delete_Element(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static string TextRun_GetText(HandleRef jarg1) { return EngineHandle.Get<EngineTextRun>(jarg1).Text; }
  public static IntPtr TextRun_GetFont(HandleRef jarg1) { return EngineHandle.New(EngineHandle.Get<EngineTextRun>(jarg1).Font); }
  public static float TextRun_GetFontSize(HandleRef jarg1) { return (float)EngineHandle.Get<EngineTextRun>(jarg1).FontSize; }
  public static IntPtr TextRun_GetTextMatrix(HandleRef jarg1) { return NewMatrix(EngineHandle.Get<EngineTextRun>(jarg1).TextMatrix); }
  public static IntPtr TextRun_GetMatrix(HandleRef jarg1) { return NewMatrix(EngineHandle.Get<EngineTextRun>(jarg1).Matrix); }
  public static void delete_TextRun(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr Font_GetMetrics(HandleRef jarg1) { return EngineHandle.New(EngineHandle.Get<EngineFont>(jarg1)); }
  public static void delete_Font(HandleRef jarg1) { EngineHandle.Free(jarg1); }
  public static short PDEFontMetrics_ascent_get(HandleRef jarg1) { return EngineHandle.Get<EngineFont>(jarg1).Ascent; }
  public static short PDEFontMetrics_descent_get(HandleRef jarg1) { return EngineHandle.Get<EngineFont>(jarg1).Descent; }
  public static void delete_PDEFontMetrics(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  // Concat(lhs, rhs) maps through lhs first, then rhs, as a text matrix and then the CTM.
  public static IntPtr Matrix_SWIGUpcast(IntPtr jarg1) { return jarg1; }
  public static IntPtr Matrix_Concat(HandleRef jarg1, HandleRef jarg2) {
    return NewMatrix(EngineHandle.Get<StrongBox<XMatrix>>(jarg1).Value * EngineHandle.Get<StrongBox<XMatrix>>(jarg2).Value);
  }
  public static IntPtr Matrix_MapPoint(HandleRef jarg1, HandleRef jarg2) {
    return EngineHandle.New(new StrongBox<XPoint>(EngineHandle.Get<StrongBox<XMatrix>>(jarg1).Value.Transform(EngineHandle.Get<StrongBox<XPoint>>(jarg2).Value)));
  }
  public static void delete_Matrix(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  private static IntPtr NewMatrix(XMatrix matrix) {
    return EngineHandle.New(new StrongBox<XMatrix>(matrix));
  }

  public static IntPtr PointF_SWIGUpcast(IntPtr jarg1) { return jarg1; }
  public static IntPtr new_PointF__SWIG_2(float jarg1, float jarg2) { return EngineHandle.New(new StrongBox<XPoint>(new XPoint(jarg1, jarg2))); }
  public static float PDPointF_x_get(HandleRef jarg1) { return (float)EngineHandle.Get<StrongBox<XPoint>>(jarg1).Value.X; }
  public static float PDPointF_y_get(HandleRef jarg1) { return (float)EngineHandle.Get<StrongBox<XPoint>>(jarg1).Value.Y; }
  public static void delete_PointF(HandleRef jarg1) { EngineHandle.Free(jarg1); }
}

}
