/*
 * Wraps a native PDF object (null, boolean, number, string, name, array, dictionary or stream)
 * behind a pointer handle, with the same ownership and disposal scheme as the other wrappers. Each
 * public method calls one pdfcorePINVOKE function and rethrows any exception the native side left
 * pending. Methods that return Object, ReadStream or DictEnumerator wrap the returned pointer as
 * owned, so each result is a separate wrapper that the caller should dispose, and a zero pointer
 * comes back as null. GetArrayValue and GetDictEntries build lazy C# sequences on top of the
 * index-based and enumerator-based native calls.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Object : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper alive for the length of each native
  /// call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Object(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native pointer to the caller: the wrapper stops owning it and is
  /// disposed without deleting it. A non-owning wrapper throws instead.
  /// </summary>
  internal static HandleRef swigRelease(Object obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Object() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs the same way from Dispose and from the finalizer. The lock serializes callers, and the
  /// zeroed handle makes repeat calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Object(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Lazy: nothing runs until enumeration starts. GetArrayLength is re-read before every step, so
  /// an array of 3 yields indices 0, 1 and 2 and an empty array yields nothing. Adding or removing
  /// entries during enumeration moves the end point. Each element is a fresh owned wrapper from
  /// ArrayGet.
  /// </summary>
  public System.Collections.Generic.IEnumerable<Object> GetArrayValue() {
    for (uint i = 0; i < GetArrayLength(); ++i)
      yield return ArrayGet(i);
  }

  /// <summary>
  /// The enumerator is created on the first MoveNext of the returned sequence. The using block
  /// disposes it when enumeration finishes or the caller abandons the loop. Each pair holds a new
  /// owned value wrapper.
  /// </summary>
  public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, Object>> GetDictEntries() {
    using (DictEnumerator e = DictGetEnumerator())
      while (e.MoveNext())
        yield return new System.Collections.Generic.KeyValuePair<string, Object>(e.GetKey(), e.GetValue());
  }

  /// <summary>
  /// This is an overload, not an override of System.Object.Equals. A call through an object-typed
  /// reference therefore still compares references, and this native comparison runs only when the
  /// argument is statically typed as this Object.
  /// </summary>
  public bool Equals(Object rhs) {
    bool ret = pdfcorePINVOKE.Object_Equals(swigCPtr, Object.getCPtr(rhs));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer is cast straight to the enum with no range check.
  /// </summary>
  public PDObjectType GetObjectType() {
    int ret = pdfcorePINVOKE.Object_GetObjectType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (PDObjectType)ret;
  }

  public bool IsNull() {
    bool ret = pdfcorePINVOKE.Object_IsNull(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBool() {
    bool ret = pdfcorePINVOKE.Object_IsBool(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInteger() {
    bool ret = pdfcorePINVOKE.Object_IsInteger(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReal() {
    bool ret = pdfcorePINVOKE.Object_IsReal(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNumber() {
    bool ret = pdfcorePINVOKE.Object_IsNumber(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsString() {
    bool ret = pdfcorePINVOKE.Object_IsString(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsName() {
    bool ret = pdfcorePINVOKE.Object_IsName(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDict() {
    bool ret = pdfcorePINVOKE.Object_IsDict(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsArray() {
    bool ret = pdfcorePINVOKE.Object_IsArray(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsStream() {
    bool ret = pdfcorePINVOKE.Object_IsStream(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDictOrStream() {
    bool ret = pdfcorePINVOKE.Object_IsDictOrStream(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Together with the object and generation numbers below, this reports whether the wrapped object
  /// carries an indirect identity.
  /// </summary>
  public bool IsIndirect() {
    bool ret = pdfcorePINVOKE.Object_IsIndirect(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native widths are kept: the object number is 32-bit unsigned, the generation number
  /// 16-bit, and the file offset 64-bit.
  /// </summary>
  public uint GetObjNumber() {
    uint ret = pdfcorePINVOKE.Object_GetObjNumber(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetGenNumber() {
    ushort ret = pdfcorePINVOKE.Object_GetGenNumber(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong GetFileOffset() {
    ulong ret = pdfcorePINVOKE.Object_GetFileOffset(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These value getters return whatever the native side produces. A kind mismatch is reported only
  /// if the native layer sets a pending exception.
  /// </summary>
  public bool GetBoolValue() {
    bool ret = pdfcorePINVOKE.Object_GetBoolValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetIntValue() {
    long ret = pdfcorePINVOKE.Object_GetIntValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetRealValue() {
    float ret = pdfcorePINVOKE.Object_GetRealValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There are separate native routes for a string read as Unicode text, for the raw string value
  /// and for a name, so pick the one matching how the value was stored.
  /// </summary>
  public string GetUnicodeString() {
    string ret = pdfcorePINVOKE.Object_GetUnicodeString(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStringValue() {
    string ret = pdfcorePINVOKE.Object_GetStringValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetNameValue() {
    string ret = pdfcorePINVOKE.Object_GetNameValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appends an existing object; a null argument goes through as a zero pointer.
  /// </summary>
  public void ArrayAdd(Object object_) {
    pdfcorePINVOKE.Object_ArrayAdd(swigCPtr, Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ArrayAddInteger(long value) {
    pdfcorePINVOKE.Object_ArrayAddInteger(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ArrayAddReal(float value) {
    pdfcorePINVOKE.Object_ArrayAddReal(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ArrayAddBoolean(bool value) {
    pdfcorePINVOKE.Object_ArrayAddBoolean(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ArrayAddName(string value) {
    pdfcorePINVOKE.Object_ArrayAddName(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// hex selects the native hex form for the string; the shorter overload leaves that choice to the
  /// native default.
  /// </summary>
  public void ArrayAddString(string bytes, bool hex) {
    pdfcorePINVOKE.Object_ArrayAddString__SWIG_0(swigCPtr, bytes, hex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ArrayAddString(string bytes) {
    pdfcorePINVOKE.Object_ArrayAddString__SWIG_1(swigCPtr, bytes);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ArrayAddStringUnicode(string unicode) {
    pdfcorePINVOKE.Object_ArrayAddStringUnicode(swigCPtr, unicode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty dictionary inside this array and returns an owned wrapper to it, so the
  /// caller can fill it in place. ArrayAddArray does the same for a nested array.
  /// </summary>
  public Object ArrayAddDict() {
    IntPtr cPtr = pdfcorePINVOKE.Object_ArrayAddDict(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public Object ArrayAddArray() {
    IntPtr cPtr = pdfcorePINVOKE.Object_ArrayAddArray(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Index is unsigned, so negative positions cannot be passed. Range handling stays on the native
  /// side.
  /// </summary>
  public void ArrayInsert(uint index, Object object_) {
    pdfcorePINVOKE.Object_ArrayInsert(swigCPtr, index, Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike ArrayInsert, this call uses the index of an existing entry rather than shifting
  /// entries.
  /// </summary>
  public void ArrayPut(uint index, Object object_) {
    pdfcorePINVOKE.Object_ArrayPut(swigCPtr, index, Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call makes a new owned wrapper, even for an index read before, so every result needs its
  /// own disposal.
  /// </summary>
  public Object ArrayGet(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.Object_ArrayGet(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public void ArrayRemove(uint index) {
    pdfcorePINVOKE.Object_ArrayRemove(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetArrayValue calls this on every loop step.
  /// </summary>
  public uint GetArrayLength() {
    uint ret = pdfcorePINVOKE.Object_GetArrayLength(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DictPut takes an existing object. The typed DictPut variants below build the value on the
  /// native side from plain .NET values.
  /// </summary>
  public void DictPut(string name, Object object_) {
    pdfcorePINVOKE.Object_DictPut(swigCPtr, name, Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutName(string name, string value) {
    pdfcorePINVOKE.Object_DictPutName(swigCPtr, name, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutInteger(string name, long value) {
    pdfcorePINVOKE.Object_DictPutInteger(swigCPtr, name, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutReal(string name, float value) {
    pdfcorePINVOKE.Object_DictPutReal(swigCPtr, name, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutBoolean(string name, bool value) {
    pdfcorePINVOKE.Object_DictPutBoolean(swigCPtr, name, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutString(string name, string bytes, bool hex) {
    pdfcorePINVOKE.Object_DictPutString__SWIG_0(swigCPtr, name, bytes, hex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutString(string name, string bytes) {
    pdfcorePINVOKE.Object_DictPutString__SWIG_1(swigCPtr, name, bytes);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DictPutStringUnicode(string name, string unicode) {
    pdfcorePINVOKE.Object_DictPutStringUnicode(swigCPtr, name, unicode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a dictionary or array under name and returns an owned wrapper to it for in-place
  /// filling.
  /// </summary>
  public Object DictPutDict(string name) {
    IntPtr cPtr = pdfcorePINVOKE.Object_DictPutDict(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public Object DictPutArray(string name) {
    IntPtr cPtr = pdfcorePINVOKE.Object_DictPutArray(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Returns null whenever the native side gives a zero pointer for the name, and an owned wrapper
  /// otherwise.
  /// </summary>
  public Object DictFind(string name) {
    IntPtr cPtr = pdfcorePINVOKE.Object_DictFind(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Returns the name value stored under the key directly as a string, without an intermediate
  /// Object wrapper.
  /// </summary>
  public string DictFindName(string name) {
    string ret = pdfcorePINVOKE.Object_DictFindName(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DictRemove(string name) {
    pdfcorePINVOKE.Object_DictRemove(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Private because the raw enumerator is used only through GetDictEntries, which disposes it.
  /// </summary>
  private DictEnumerator DictGetEnumerator() {
    IntPtr cPtr = pdfcorePINVOKE.Object_DictGetEnumerator(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new DictEnumerator(cPtr, true);
  }

  public uint GetDictNumEntries() {
    uint ret = pdfcorePINVOKE.Object_GetDictNumEntries(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The dictionary of a stream object comes back as a separate owned wrapper.
  /// </summary>
  public Object GetStreamDict() {
    IntPtr cPtr = pdfcorePINVOKE.Object_GetStreamDict(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// The native read stream is owned by its wrapper and exposed through an adapter as a
  /// System.IO.Stream. Dispose the returned stream to release it; a zero pointer returns null.
  /// </summary>
  public System.IO.Stream StreamOpen(PDObjectStreamOpenMode openMode) {
    IntPtr cPtr = pdfcorePINVOKE.Object_StreamOpen__SWIG_0(swigCPtr, (int)openMode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : (new pdfcore.ReadStreamAdapter(new ReadStream(cPtr, true)));
  }

  /// <summary>
  /// Passes no open mode, leaving that choice to the native function.
  /// </summary>
  public System.IO.Stream StreamOpen() {
    IntPtr cPtr = pdfcorePINVOKE.Object_StreamOpen__SWIG_1(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : (new pdfcore.ReadStreamAdapter(new ReadStream(cPtr, true)));
  }

  /// <summary>
  /// A separate native comparison from Equals, reached through its own native entry point.
  /// </summary>
  public bool DeepEquals(Object that) {
    bool ret = pdfcorePINVOKE.Object_DeepEquals(swigCPtr, Object.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
