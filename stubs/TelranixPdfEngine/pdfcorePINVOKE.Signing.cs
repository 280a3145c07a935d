// Stands in for the absent native engine pdfcore_dotnet: form fields, the sign and time stamp handlers (directors whose
// callbacks the engine calls), dictionary objects, byte vectors, and the signing of a document when it is saved.
// A FormField, an Annot and an Object handle hold a PDFsharp PdfDictionary (see EngineObjects.cs).
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using PdfSharp.Pdf;

namespace Telranix.Pdf {

// A signature asked for with SignApprove, made when the document is saved.
internal sealed class EngineSignature {
  internal PdfDictionary Field;
  internal EngineDirector Handler;
  internal string Reason;
}

internal partial class pdfcorePINVOKE {
  private static readonly ConditionalWeakTable<PdfDocument, EngineSignature> PendingSignatures = new ConditionalWeakTable<PdfDocument, EngineSignature>();

  // A top-level field, in the document's AcroForm.
  public static IntPtr Document_CreateFormField__SWIG_1(HandleRef jarg1, string jarg2, string jarg3) {
    var pdf = EngineHandle.Get<EngineDocument>(jarg1).Pdf;
    var field = new PdfDictionary(pdf);
    pdf.Internals.AddObject(field);
    field.Elements.SetName("/FT", "/" + jarg3);
    field.Elements["/T"] = new PdfString(jarg2);
    var fields = AcroForm(pdf).Elements.GetArray("/Fields");
    if (fields == null) {
      fields = new PdfArray(pdf);
      AcroForm(pdf).Elements["/Fields"] = fields;
    }
    fields.Elements.Add(field.Reference);
    return EngineHandle.New(field);
  }

  private static PdfDictionary AcroForm(PdfDocument pdf) {
    var acroForm = pdf.Internals.Catalog.Elements.GetDictionary("/AcroForm");
    if (acroForm == null) {
      acroForm = new PdfDictionary(pdf);
      pdf.Internals.AddObject(acroForm);
      pdf.Internals.Catalog.Elements.SetReference("/AcroForm", acroForm);
    }
    return acroForm;
  }

  public static void delete_FormField(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static void FormField_SignApprove(HandleRef jarg1, HandleRef jarg2, string jarg3) {
    var field = EngineHandle.Get<PdfDictionary>(jarg1);
    PendingSignatures.AddOrUpdate(field.Owner, new EngineSignature { Field = field, Handler = EngineHandle.Get<EngineDirector>(jarg2), Reason = jarg3 });
  }

  // Writes the document to the file, signed when a signature waits for it.
  private static void SaveToFile(PdfDocument pdf, string path) {
    if (!PendingSignatures.TryGetValue(pdf, out var signature)) {
      pdf.Save(path);
      return;
    }
    PendingSignatures.Remove(pdf);
    File.WriteAllBytes(path, SaveSigned(pdf, signature));
  }

  // The signature dictionary goes into the file with placeholders for /ByteRange and /Contents; the file is signed
  // through the handler over all its bytes but the /Contents string, and the signature is written into that string.
  private static unsafe byte[] SaveSigned(PdfDocument pdf, EngineSignature signature) {
    var callbacks = signature.Handler.Callbacks;
    var size = (int)((callbacks[5] as SignHandler.SwigDelegateSignHandler_5)?.Invoke() ?? 8192);
    var contents = "<" + new string('0', 2 * size) + ">";
    var byteRange = "[0 0000000000 0000000000 0000000000]";

    var sig = new PdfDictionary(pdf);
    pdf.Internals.AddObject(sig);
    sig.Elements.SetName("/Type", "/Sig");
    sig.Elements.SetName("/Filter", "/" + ((callbacks[0] as SignHandler.SwigDelegateSignHandler_0)?.Invoke() ?? "Adobe.PPKLite"));
    sig.Elements.SetName("/SubFilter", "/" + ((callbacks[1] as SignHandler.SwigDelegateSignHandler_1)?.Invoke() ?? "adbe.pkcs7.detached"));
    sig.Elements["/ByteRange"] = new PdfLiteral(byteRange);
    sig.Elements["/Contents"] = new PdfLiteral(contents);
    sig.Elements["/M"] = new PdfDate(DateTime.Now);
    if (!string.IsNullOrEmpty(signature.Reason))
      sig.Elements["/Reason"] = new PdfString(signature.Reason, PdfStringEncoding.Unicode);
    (callbacks[2] as SignHandler.SwigDelegateSignHandler_2)?.Invoke(EngineHandle.New(sig));
    signature.Field.Elements.SetReference("/V", sig);
    AcroForm(pdf).Elements.SetInteger("/SigFlags", 3);

    var stream = new MemoryStream();
    pdf.Save(stream, false);
    var file = stream.ToArray();
    var text = Encoding.Latin1.GetString(file);
    var contentsAt = text.IndexOf(contents, StringComparison.Ordinal);
    var contentsEnd = contentsAt + contents.Length;
    var ranges = "[0 " + contentsAt + " " + contentsEnd + " " + (file.Length - contentsEnd) + "]";
    Encoding.ASCII.GetBytes(ranges.PadRight(byteRange.Length)).CopyTo(file, text.IndexOf(byteRange, StringComparison.Ordinal));

    var signed = new byte[file.Length - contents.Length];
    Array.Copy(file, signed, contentsAt);
    Array.Copy(file, contentsEnd, signed, contentsAt, file.Length - contentsEnd);
    byte[] value;
    fixed (byte* data = signed)
      value = SWIG_vector_bytes_out_to_array(((SignHandler.SwigDelegateSignHandler_6)callbacks[6])(new pdfcore.MarshalBuffer((IntPtr)data, (uint)signed.Length)));
    if (value.Length > size)
      throw new ApplicationException("The signature needs " + value.Length + " bytes, the sign handler estimated " + size + ".");
    Encoding.ASCII.GetBytes(Convert.ToHexString(value)).CopyTo(file, contentsAt + 1);
    return file;
  }

  public static IntPtr new_SignHandler() { return EngineHandle.New(new EngineDirector()); }
  public static void SignHandler_director_connect(HandleRef jarg1, SignHandler.SwigDelegateSignHandler_0 jarg2, SignHandler.SwigDelegateSignHandler_1 jarg3, SignHandler.SwigDelegateSignHandler_2 jarg4, SignHandler.SwigDelegateSignHandler_3 jarg5, SignHandler.SwigDelegateSignHandler_4 jarg6, SignHandler.SwigDelegateSignHandler_5 jarg7, SignHandler.SwigDelegateSignHandler_6 jarg8) {
    EngineHandle.Get<EngineDirector>(jarg1).Callbacks = new Delegate[] { jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8 };
  }
  public static void delete_SignHandler(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static IntPtr new_TimestampHandler() { return EngineHandle.New(new EngineDirector()); }
  public static void TimestampHandler_director_connect(HandleRef jarg1, TimestampHandler.SwigDelegateTimestampHandler_0 jarg2, TimestampHandler.SwigDelegateTimestampHandler_1 jarg3) {
    EngineHandle.Get<EngineDirector>(jarg1).Callbacks = new Delegate[] { jarg2, jarg3 };
  }
  public static void delete_TimestampHandler(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  public static void Object_DictPutStringUnicode(HandleRef jarg1, string jarg2, string jarg3) {
    EngineHandle.Get<PdfDictionary>(jarg1).Elements["/" + jarg2] = new PdfString(jarg3, PdfStringEncoding.Unicode);
  }
  public static void delete_Object(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  // A byte vector crossing between the engine and a director: a handle to a copy of the bytes, freed when read.
  public static IntPtr SWIG_csharp_bytes_to_c(byte[] jarg1) { return EngineHandle.New(jarg1.Clone()); }
  public static byte[] SWIG_vector_bytes_out_to_array(IntPtr jarg1) {
    var handle = new HandleRef(null, jarg1);
    var bytes = EngineHandle.Get<byte[]>(handle);
    EngineHandle.Free(handle);
    return bytes;
  }
}

}
