// Stands in for the absent native engine pdf2pdfa_dotnet: the PDF/A conversion entry point, done on PDFsharp's
// PDF/A output (sRGB output intent and XMP metadata taken from the document information), see EngineObjects.cs.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Telranix.Pdf {

internal partial class pdf2pdfaPINVOKE {
  // With the default flags: the encryption is removed. Returns the flavour written.
  public static int ConvertPdfToPdfA__SWIG_4(HandleRef jarg1, string jarg2, int jarg3) {
    var pdf = EngineHandle.Get<EngineDocument>(jarg1).Pdf;
    var flavor = (PDFAFlavor)jarg3;
    var part = flavor == PDFAFlavor.kPDFAFlavor_PDFA1b ? 1 : flavor == PDFAFlavor.kPDFAFlavor_PDFA2b ? 2 : 3;

    pdf.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
    pdf.Version = part == 1 ? 14 : 17;
    pdf.SetPdfA();
    var stream = new MemoryStream();
    pdf.Save(stream, false);
    var bytes = stream.ToArray();

    // PDFsharp identifies its PDF/A as part 1, conformance A: the flavour's part and conformance B are written
    // over it, in as many bytes, so the file's offsets hold.
    Overwrite(bytes, "<pdfaid:part>1<", "<pdfaid:part>" + part + "<");
    Overwrite(bytes, "<pdfaid:conformance>A<", "<pdfaid:conformance>B<");
    File.WriteAllBytes(jarg2, bytes);
    return jarg3;
  }

  private static void Overwrite(byte[] bytes, string text, string replacement) {
    var search = Encoding.ASCII.GetBytes(text);
    int found;
    for (var at = 0; (found = bytes.AsSpan(at).IndexOf(search)) >= 0; at += found + search.Length)
      Encoding.ASCII.GetBytes(replacement).CopyTo(bytes, at + found);
  }
}

}
