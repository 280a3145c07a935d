// Stands in for the absent native engine pdfcore_dotnet: its document, page, destination, version and licence
// entry points, done on PDFsharp (see EngineObjects.cs).
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using PdfSharp.Pdf;

namespace Telranix.Pdf {

internal partial class pdfcorePINVOKE {
  /// <summary>
  /// The extra arguments of this overload and the next two are dropped; all three end in
  /// Initialize__SWIG_3.
  /// </summary>
  public static void Initialize__SWIG_0(string jarg1, string jarg2, string jarg3, string jarg4) { Initialize__SWIG_3(jarg1); }
  public static void Initialize__SWIG_1(string jarg1, string jarg2, string jarg3) { Initialize__SWIG_3(jarg1); }
  public static void Initialize__SWIG_2(string jarg1, string jarg2) { Initialize__SWIG_3(jarg1); }
  public static void Initialize__SWIG_3(string jarg1) {
    // In this stub every key is rejected, whatever its value, so initialization never succeeds.
    throw new ApplicationException("The license key is not valid for this library.");
  }

  public static IntPtr Document_OpenDocument__SWIG_0(string jarg1, string jarg2) {
    return EngineHandle.New(new EngineDocument(jarg1, jarg2));
  }

  public static IntPtr Document_OpenDocument__SWIG_1(string jarg1) {
    return EngineHandle.New(new EngineDocument(jarg1, null));
  }

  public static uint Document_GetNumPages(HandleRef jarg1) {
    return (uint)EngineHandle.Get<EngineDocument>(jarg1).Pdf.PageCount;
  }

  public static IntPtr Document_GetPage(HandleRef jarg1, uint jarg2) {
    var document = EngineHandle.Get<EngineDocument>(jarg1);
    return EngineHandle.New(new EnginePage(document, document.Pdf.Pages[(int)jarg2]));
  }

  public static void Document_InsertPages__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, pdfcore.MarshalBuffer jarg4, HandleRef jarg5) {
    // The monitor is asked about cancelling once, before any page is inserted, and this method
    // reports no progress.
    ThrowIfCanceled(jarg5);
    var pages = EngineHandle.Get<EngineDocument>(jarg1).Pdf.Pages;
    var sourcePages = EngineHandle.Get<EngineDocument>(jarg3).Importable.Pages;
    var insertAt = (int)jarg2;
    foreach (var index in jarg4.AsReadOnlySpan<uint>())
      pages.Insert(insertAt++, sourcePages[(int)index]);
  }

  public static void Document_DeletePages__SWIG_1(HandleRef jarg1, pdfcore.MarshalBuffer jarg2) {
    var pages = EngineHandle.Get<EngineDocument>(jarg1).Pdf.Pages;
    foreach (var index in jarg2.AsReadOnlySpan<uint>().ToArray().Distinct().OrderByDescending(index => index))
      pages.RemoveAt((int)index);
  }

  public static string Document_GetInfoString(HandleRef jarg1, string jarg2) {
    return EngineHandle.Get<EngineDocument>(jarg1).Pdf.Info.Elements.GetString("/" + jarg2);
  }

  public static void Document_SetInfoString(HandleRef jarg1, string jarg2, string jarg3) {
    EngineHandle.Get<EngineDocument>(jarg1).Pdf.Info.Elements.SetString("/" + jarg2, jarg3);
  }

  public static IntPtr Document_CreateDestFit__SWIG_1(HandleRef jarg1, uint jarg2) {
    var pdf = EngineHandle.Get<EngineDocument>(jarg1).Pdf;
    return EngineHandle.New(new EngineDest { Array = new PdfArray(pdf, pdf.Pages[(int)jarg2].Reference, new PdfName("/Fit")) });
  }

  public static void Document_SetOpenDestination(HandleRef jarg1, HandleRef jarg2) {
    EngineHandle.Get<EngineDocument>(jarg1).Pdf.Internals.Catalog.Elements["/OpenAction"] = EngineHandle.Get<EngineDest>(jarg2).Array;
  }

  /// <summary>
  /// jarg3 and jarg5 are ignored here. Of the save entry points in this file, only this one writes
  /// a pending SignApprove signature, through SaveToFile.
  /// </summary>
  public static void Document_Save__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6) {
    ThrowIfCanceled(jarg4);
    SaveToFile(Save(jarg1, jarg6), jarg2);
  }

  public static void Document_Save__SWIG_4(HandleRef jarg1, string jarg2) {
    // This overload saves straight through PDFsharp, so a pending signature is not written.
    Save(jarg1, new HandleRef()).Save(jarg2);
  }

  public static void Document_SaveToStream__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6) {
    ThrowIfCanceled(jarg4);
    SaveToSink(Save(jarg1, jarg6), jarg2);
  }

  public static void Document_SaveToStream__SWIG_4(HandleRef jarg1, HandleRef jarg2) {
    SaveToSink(Save(jarg1, new HandleRef()), jarg2);
  }

  // The document to save, with the version asked for (none: the one it has).
  private static PdfDocument Save(HandleRef document, HandleRef version) {
    var pdf = EngineHandle.Get<EngineDocument>(document).Pdf;
    var pdfVersion = EngineHandle.Get<EngineVersion>(version);
    if (pdfVersion != null)
      pdf.Version = pdfVersion.Major * 10 + pdfVersion.Minor;
    return pdf;
  }

  private static unsafe void SaveToSink(PdfDocument pdf, HandleRef sink) {
    var stream = new MemoryStream();
    pdf.Save(stream, false);
    var bytes = stream.ToArray();
    var write = (IWriteSink.SwigDelegateIWriteSink_0)EngineHandle.Get<EngineDirector>(sink).Callbacks[0];
    fixed (byte* data = bytes)
      write(new pdfcore.MarshalBuffer((IntPtr)data, (uint)bytes.Length));
  }

  public static void delete_Document(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr Page_GetCropBox(HandleRef jarg1) {
    var page = EngineHandle.Get<EnginePage>(jarg1).Page;
    var box = page.Elements.ContainsKey("/CropBox") ? page.CropBox : page.MediaBox;
    return EngineHandle.New(new EngineRect { Left = (float)box.X1, Bottom = (float)box.Y1, Right = (float)box.X2, Top = (float)box.Y2 });
  }

  public static void Page_SetRotate(HandleRef jarg1, int jarg2) {
    EngineHandle.Get<EnginePage>(jarg1).Page.Rotate = jarg2;
  }

  public static void delete_Page(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static void delete_Dest(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr new_PDVersion() { return EngineHandle.New(new EngineVersion()); }
  public static ushort PDVersion_major_get(HandleRef jarg1) { return EngineHandle.Get<EngineVersion>(jarg1).Major; }
  public static void PDVersion_major_set(HandleRef jarg1, ushort jarg2) { EngineHandle.Get<EngineVersion>(jarg1).Major = jarg2; }
  public static ushort PDVersion_minor_get(HandleRef jarg1) { return EngineHandle.Get<EngineVersion>(jarg1).Minor; }
  public static void PDVersion_minor_set(HandleRef jarg1, ushort jarg2) { EngineHandle.Get<EngineVersion>(jarg1).Minor = jarg2; }
  public static void delete_PDVersion(HandleRef jarg1) { EngineHandle.Free(jarg1); }
}

}
