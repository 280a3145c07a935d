// Stands in for the absent native engine pdfcore_dotnet: the RectF/PDRectF and SizeF/PDSizeF entry points
// (see EngineObjects.cs). A RectF and its PDRectF base share one handle, and so do SizeF and PDSizeF.
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

internal partial class pdfcorePINVOKE {
  public static IntPtr RectF_SWIGUpcast(IntPtr jarg1) { return jarg1; }
  public static IntPtr new_RectF__SWIG_2(float jarg1, float jarg2, float jarg3, float jarg4) {
    return EngineHandle.New(new EngineRect { Left = jarg1, Top = jarg2, Right = jarg3, Bottom = jarg4 });
  }
  public static IntPtr new_RectF__SWIG_4(HandleRef jarg1) {
    var size = EngineHandle.Get<EngineSize>(jarg1);
    // The rectangle made from a size starts at the origin: a 612 by 792 size gives Left 0, Bottom
    // 0, Right 612 and Top 792.
    return EngineHandle.New(new EngineRect { Right = size.Width, Top = size.Height });
  }
  public static IntPtr RectF_GetSize(HandleRef jarg1) {
    return EngineHandle.New(new EngineSize { Width = RectF_GetWidth(jarg1), Height = RectF_GetHeight(jarg1) });
  }
  public static float RectF_GetWidth(HandleRef jarg1) {
    var rect = EngineHandle.Get<EngineRect>(jarg1);
    return Math.Abs(rect.Right - rect.Left);
  }
  public static float RectF_GetHeight(HandleRef jarg1) {
    var rect = EngineHandle.Get<EngineRect>(jarg1);
    return Math.Abs(rect.Top - rect.Bottom);
  }
  public static void delete_RectF(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static float PDRectF_left_get(HandleRef jarg1) { return EngineHandle.Get<EngineRect>(jarg1).Left; }
  public static void PDRectF_left_set(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineRect>(jarg1).Left = jarg2; }
  public static float PDRectF_top_get(HandleRef jarg1) { return EngineHandle.Get<EngineRect>(jarg1).Top; }
  public static void PDRectF_top_set(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineRect>(jarg1).Top = jarg2; }
  public static float PDRectF_right_get(HandleRef jarg1) { return EngineHandle.Get<EngineRect>(jarg1).Right; }
  public static void PDRectF_right_set(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineRect>(jarg1).Right = jarg2; }
  public static float PDRectF_bottom_get(HandleRef jarg1) { return EngineHandle.Get<EngineRect>(jarg1).Bottom; }
  public static void PDRectF_bottom_set(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineRect>(jarg1).Bottom = jarg2; }
  public static void delete_PDRectF(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr SizeF_SWIGUpcast(IntPtr jarg1) { return jarg1; }
  public static void delete_SizeF(HandleRef jarg1) { EngineHandle.Free(jarg1); }
  public static float PDSizeF_width_get(HandleRef jarg1) { return EngineHandle.Get<EngineSize>(jarg1).Width; }
  public static void PDSizeF_width_set(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineSize>(jarg1).Width = jarg2; }
  public static float PDSizeF_height_get(HandleRef jarg1) { return EngineHandle.Get<EngineSize>(jarg1).Height; }
  public static void PDSizeF_height_set(HandleRef jarg1, float jarg2) { EngineHandle.Get<EngineSize>(jarg1).Height = jarg2; }
  public static void delete_PDSizeF(HandleRef jarg1) { EngineHandle.Free(jarg1); }
}

}
