/*
 * Wraps a native form-field object in a disposable managed handle and forwards each field, widget,
 * choice-list, signature, timestamp and long-term-validation operation to a pdfcorePINVOKE entry
 * point. swigCPtr holds the native pointer, and swigCMemOwn decides whether Dispose or the
 * finalizer deletes the native object. Each forwarding method makes its native call and then
 * rethrows any exception the native side left pending, so native errors surface as managed
 * exceptions. Most pointer results become new owning wrappers, or null for a zero pointer, and the
 * caller then owns their disposal.
 */
namespace Telranix.Pdf
{

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class FormField : global::System.IDisposable {
  /// <summary>
  /// The HandleRef pairs the native pointer with this wrapper, so the GC cannot collect the wrapper
  /// while a native call is still using the pointer; it becomes a zero handle once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True means this wrapper deletes the native object when disposed; it is false for borrowed
  /// pointers and after ownership has been released.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether this wrapper will delete it;
  /// pointer-returning methods below always pass true.
  /// </summary>
  internal FormField(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls; a null object maps to a zero handle
  /// instead of throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FormField obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. The flag is cleared before Dispose, so
  /// Dispose only drops the handle and the returned pointer stays valid. A wrapper that does not
  /// own its object throws, so a second release of the same wrapper also throws; null returns a
  /// zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(FormField obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer passes false, but Dispose(bool) ignores that flag, so an owned native object is
  /// still deleted if the caller never disposed.
  /// </summary>
  ~FormField() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes this with other callers. The ownership flag is cleared before the delete
  /// and the handle is zeroed afterwards, so any later call, such as Dispose followed by the
  /// finalizer, finds a zero handle and does nothing. For a non-owned object, only the handle is
  /// cleared.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_FormField(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Builds a temporary options object, adds the anchors in list order, sets the revocation flag
    /// and runs the private overload. The using block disposes the options only after the native
    /// call has returned. The result is a separate owning wrapper that the caller must dispose.
    /// </summary>
    public SignValidationResult ValidateLTV(List<byte[]> trustAnchors, bool requireRevocation)
    {
        using (SignValidationOptions options = new SignValidationOptions())
        {
            // A null list means no trust anchors are added, not an error.
            if (trustAnchors != null)
            {
                foreach (byte[] anchor in trustAnchors)
                {
                    options.AddTrustAnchor(anchor);
                }
            }
            options.requireRevocation = requireRevocation;
            return ValidateLTV(options);
        }
    }

  /// <summary>
  /// Builds a field from a generic PDF object passed by handle; a null object becomes a zero
  /// handle. A zero native result yields null instead of a wrapper.
  /// </summary>
  public static FormField CreateFromPdfObject(Object object_) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.FormField_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new FormField(cPtr, true);
}

  public Object GetPdfObject() {
    // The returned Object owns its own native pointer, so disposing it is independent of disposing
    // this field.
    global::System.IntPtr cPtr = pdfcorePINVOKE.FormField_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
}

  public string GetFieldType() {
    string ret = pdfcorePINVOKE.FormField_GetFieldType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTerminal() {
    bool ret = pdfcorePINVOKE.FormField_IsTerminal(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFlags() {
    uint ret = pdfcorePINVOKE.FormField_GetFlags(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetFullName() {
    string ret = pdfcorePINVOKE.FormField_GetFullName(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValue() {
    string ret = pdfcorePINVOKE.FormField_GetValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDefaultValue() {
    string ret = pdfcorePINVOKE.FormField_GetDefaultValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultValue(string value) {
    // The string is marshalled to the native side; the pending check turns any native rejection
    // into a managed exception.
    pdfcorePINVOKE.FormField_SetDefaultValue(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValue(string value) {
    pdfcorePINVOKE.FormField_SetValue(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumWidgets() {
    uint ret = pdfcorePINVOKE.FormField_GetNumWidgets(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Annot GetWidget(uint index) {
    // Each call creates a new owning Annot wrapper, so repeated calls for the same index give
    // distinct wrappers, and each must be disposed.
    global::System.IntPtr cPtr = pdfcorePINVOKE.FormField_GetWidget(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Annot(cPtr, true);
}

  public uint GetChoiceNumOptions() {
    uint ret = pdfcorePINVOKE.FormField_GetChoiceNumOptions(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetChoiceOption(uint index) {
    // The string result is marshalled to a managed string, and the index is forwarded unchecked on
    // the managed side.
    string ret = pdfcorePINVOKE.FormField_GetChoiceOption(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMaxLen() {
    int ret = pdfcorePINVOKE.FormField_GetMaxLen(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxLen(int maxLen) {
    pdfcorePINVOKE.FormField_SetMaxLen(swigCPtr, maxLen);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSignBlank() {
    bool ret = pdfcorePINVOKE.FormField_IsSignBlank(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSignLock(string action, Object fields, PDSignLockPerms perms) {
    // The permission enum crosses the native boundary as an int, and a null fields object is
    // passed as a zero handle.
    pdfcorePINVOKE.FormField_SetSignLock(swigCPtr, action, Object.getCPtr(fields), (int)perms);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSignLockAction() {
    string ret = pdfcorePINVOKE.FormField_GetSignLockAction(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Object GetSignLockFields() {
    // Returns null when the native side reports no lock-field object; otherwise the caller owns
    // the new wrapper.
    global::System.IntPtr cPtr = pdfcorePINVOKE.FormField_GetSignLockFields(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
}

  public PDSignLockPerms GetSignLockPerms() {
    // The native int is cast back to the enum; a value with no named member keeps its raw number,
    // because C# enum casts do not validate.
    PDSignLockPerms ret = (PDSignLockPerms)pdfcorePINVOKE.FormField_GetSignLockPerms(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SignApprove(SignHandler signer, string reason) {
    // The signer goes across as a raw handle; a null signer becomes a zero handle.
    pdfcorePINVOKE.FormField_SignApprove(swigCPtr, SignHandler.getCPtr(signer), reason);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SignCertify(SignHandler signer, string reason, PDSignLockPerms perms) {
    // This overload and the one below map to separate native entry points; only this one sends
    // permissions.
    pdfcorePINVOKE.FormField_SignCertify__SWIG_0(swigCPtr, SignHandler.getCPtr(signer), reason, (int)perms);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SignCertify(SignHandler signer, string reason) {
    // Calls the certify entry point without a permissions argument.
    pdfcorePINVOKE.FormField_SignCertify__SWIG_1(swigCPtr, SignHandler.getCPtr(signer), reason);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SignClear() {
    pdfcorePINVOKE.FormField_SignClear(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool SignVerify() {
    bool ret = pdfcorePINVOKE.FormField_SignVerify(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SignDocModifiedAfterSign() {
    bool ret = pdfcorePINVOKE.FormField_SignDocModifiedAfterSign(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSignReason() {
    string ret = pdfcorePINVOKE.FormField_GetSignReason(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDDateTime GetSignDate() {
    // Unlike the pointer getters above, there is no zero check, so a PDDateTime wrapper that owns
    // the result is always returned.
    PDDateTime ret = new PDDateTime(pdfcorePINVOKE.FormField_GetSignDate(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumSignCertificates() {
    uint ret = pdfcorePINVOKE.FormField_GetNumSignCertificates(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte[] GetSignCertificate(uint index) {
    // The native byte vector is converted to a managed array by a helper, which runs only after
    // the pending-exception check.
    global::System.IntPtr cPtr = pdfcorePINVOKE.FormField_GetSignCertificate(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
  }

  public int GetSignRevision() {
    int ret = pdfcorePINVOKE.FormField_GetSignRevision(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSignCertification() {
    bool ret = pdfcorePINVOKE.FormField_IsSignCertification(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDocumentTimestamp() {
    bool ret = pdfcorePINVOKE.FormField_IsDocumentTimestamp(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddDocumentTimestamp(TimestampHandler handler) {
    pdfcorePINVOKE.FormField_AddDocumentTimestamp(swigCPtr, TimestampHandler.getCPtr(handler));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddLTVData(LTVHandler handler) {
    pdfcorePINVOKE.FormField_AddLTVData(swigCPtr, LTVHandler.getCPtr(handler));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Options travel by HandleRef, which keeps the options wrapper reachable for the whole native
  /// call.
  /// </summary>
  private SignValidationResult ValidateLTV(SignValidationOptions options) {
    SignValidationResult ret = new SignValidationResult(pdfcorePINVOKE.FormField_ValidateLTV(swigCPtr, SignValidationOptions.getCPtr(options)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native field that this wrapper owns.
  /// </summary>
  public FormField() : this(pdfcorePINVOKE.new_FormField__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side to copy rhs, so the new wrapper owns an independent object; a null rhs is
  /// passed as a zero handle.
  /// </summary>
  public FormField(FormField rhs) : this(pdfcorePINVOKE.new_FormField__SWIG_1(FormField.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

} // namespace Telranix.Pdf
