// Stands in for the font lookup of the absent native engine pdfcore_dotnet: text is drawn with the fonts of the machine
// (DejaVu, in /usr/share/fonts/truetype/dejavu). A family is found by its name without spaces ("DejaVu Sans Mono" is
// DejaVuSansMono*.ttf); a family the machine does not have is drawn with DejaVu Sans.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace Telranix.Pdf {

internal sealed class EngineFontResolver : IFontResolver {
  private const string FontFolder = "/usr/share/fonts/truetype/dejavu";
  private const string DefaultFamily = "DejaVuSans";

  // PDFsharp asks its resolver for every font it draws; the first one set stays for the process.
  internal static void Use() {
    if (GlobalFontSettings.FontResolver == null)
      GlobalFontSettings.FontResolver = new EngineFontResolver();
  }

  public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) {
    var family = (familyName ?? "").Replace(" ", "");
    var face = FindFace(family, bold, italic) ?? FindFace(DefaultFamily, bold, italic);
    if (face != null)
      return new FontResolverInfo(face);
    return new FontResolverInfo(FindFace(DefaultFamily, false, false), bold, italic);
  }

  public byte[] GetFont(string faceName) {
    return File.ReadAllBytes(Path.Combine(FontFolder, faceName + ".ttf"));
  }

  private static string FindFace(string family, bool bold, bool italic) {
    var styles = bold && italic ? new[] { "-BoldOblique", "-BoldItalic" } : bold ? new[] { "-Bold" } : italic ? new[] { "-Oblique", "-Italic" } : new[] { "" };
    var faces = Directory.Exists(FontFolder) ? Directory.GetFiles(FontFolder, "*.ttf").Select(Path.GetFileNameWithoutExtension).ToArray() : new string[0];
    return styles.Select(style => faces.FirstOrDefault(face => string.Equals(face, family + style, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(face => face != null);
  }
}

}
