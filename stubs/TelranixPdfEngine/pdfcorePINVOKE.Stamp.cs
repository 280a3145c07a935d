// Stands in for the absent native engine pdfcore_dotnet: the font description (PDFontInfo) and colour (Color) entry
// points that the stamper takes, in managed objects behind handles (see EngineObjects.cs).
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

internal sealed class EngineFontInfo {
  internal string Family;
  internal int Style;
}

// An RGB colour, each component from 0 to 1.
internal sealed class EngineColor {
  internal float Red, Green, Blue;
}

internal partial class pdfcorePINVOKE {
  public static IntPtr new_PDFontInfo() { return EngineHandle.New(new EngineFontInfo()); }
  public static string PDFontInfo_family_get(HandleRef jarg1) { return EngineHandle.Get<EngineFontInfo>(jarg1).Family; }
  public static void PDFontInfo_family_set(HandleRef jarg1, string jarg2) { EngineHandle.Get<EngineFontInfo>(jarg1).Family = jarg2; }
  public static int PDFontInfo_style_get(HandleRef jarg1) { return EngineHandle.Get<EngineFontInfo>(jarg1).Style; }
  public static void PDFontInfo_style_set(HandleRef jarg1, int jarg2) { EngineHandle.Get<EngineFontInfo>(jarg1).Style = jarg2; }
  public static void delete_PDFontInfo(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr Color_CreateRGB(float jarg1, float jarg2, float jarg3) {
    return EngineHandle.New(new EngineColor { Red = jarg1, Green = jarg2, Blue = jarg3 });
  }

  // 0xAARRGGBB, the alpha from the opacity.
  public static uint Color_ToARGB(HandleRef jarg1, float jarg2, int jarg3) {
    var color = EngineHandle.Get<EngineColor>(jarg1);
    return ToByte(jarg2) << 24 | ToByte(color.Red) << 16 | ToByte(color.Green) << 8 | ToByte(color.Blue);
  }

  private static uint ToByte(float component) {
    return (uint)Math.Round(Math.Clamp(component, 0f, 1f) * 255);
  }

  public static void delete_Color(HandleRef jarg1) { EngineHandle.Free(jarg1); }
}

}
