// Stands in for the object model of the absent native engine pdfcore_dotnet: the objects behind the handles the
// bindings hold. A handle is the IntPtr of a GCHandle to one of these objects, freed by the matching delete_X.
// Documents are PDFsharp documents.
using System;
using System.IO;
using System.Runtime.InteropServices;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Telranix.Pdf {

internal static class EngineHandle {
  internal static IntPtr New(object target) {
    return GCHandle.ToIntPtr(GCHandle.Alloc(target));
  }

  internal static T Get<T>(HandleRef handle) where T : class {
    return handle.Handle == IntPtr.Zero ? null : (T)GCHandle.FromIntPtr(handle.Handle).Target;
  }

  internal static void Free(HandleRef handle) {
    GCHandle.FromIntPtr(handle.Handle).Free();
  }
}

internal sealed class EngineDocument {
  private readonly byte[] _data;
  private readonly string _password;
  private PdfDocument _importable;

  internal readonly PdfDocument Pdf;

  internal EngineDocument(string path, string password) {
    _data = File.ReadAllBytes(path);
    _password = password;
    try {
      Pdf = Open(PdfDocumentOpenMode.Modify);
    } catch (PdfReaderException) when (!string.IsNullOrEmpty(password)) {
      // PDFsharp modifies only documents opened with the owner password: with the user password, the pages and
      // the document information go into a new document.
      Pdf = new PdfDocument { Version = Importable.Version };
      foreach (var page in Importable.Pages)
        Pdf.AddPage(page);
      foreach (var key in Importable.Info.Elements.Keys)
        Pdf.Info.Elements.SetString(key, Importable.Info.Elements.GetString(key));
    }
  }

  internal byte[] Data { get { return _data; } }

  // PDFsharp copies pages only out of a document opened for import: one is opened from the same bytes.
  internal PdfDocument Importable {
    get { return _importable ??= Open(PdfDocumentOpenMode.Import); }
  }

  private PdfDocument Open(PdfDocumentOpenMode mode) {
    return PdfReader.Open(new MemoryStream(_data), _password, mode);
  }
}

internal sealed class EnginePage {
  internal EnginePage(EngineDocument document, PdfPage page) {
    Document = document;
    Page = page;
  }

  internal readonly EngineDocument Document;
  internal readonly PdfPage Page;
}

// A destination array, as [page /Fit].
internal sealed class EngineDest {
  internal PdfArray Array;
}

// RectF and PDRectF, in page space (top > bottom).
internal sealed class EngineRect {
  internal float Left, Top, Right, Bottom;
}

// SizeF and PDSizeF.
internal sealed class EngineSize {
  internal float Width, Height;
}

internal sealed class EngineVersion {
  internal ushort Major, Minor;
}

// A director object (ProgressMonitor, IWriteSink, ...): the managed callbacks its _director_connect hands over.
internal sealed class EngineDirector {
  internal Delegate[] Callbacks;
}

}
