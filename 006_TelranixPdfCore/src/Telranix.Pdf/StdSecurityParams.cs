/*
 * Holds standard security settings in a native object that also serves as a PDStdSecurityParams.
 * The base class receives the upcast pointer, and this class keeps the derived pointer for its own
 * calls. Callers choose a crypt method, permissions from the three nested enums, and user and
 * owner passwords. Static helpers look up default key lengths, versions, revisions and permissions
 * without an instance. Every call forwards to pdfcorePINVOKE and rethrows any pending native
 * exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class StdSecurityParams : PDStdSecurityParams {
  /// <summary>
  /// Derived-type pointer, used for every call specific to this class; the base holds the upcast
  /// pointer for its own members.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag; swigCMemOwn is the inherited field,
  /// so both levels read the same flag.
  /// </summary>
  internal StdSecurityParams(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.StdSecurityParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StdSecurityParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the derived pointer to the caller without deleting it: clearing the shared flag before
  /// Dispose skips the delete. Throws when not owned; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(StdSecurityParams obj) {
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

  /// <summary>
  /// Deletes through the derived deleter and clears the shared flag before base.Dispose runs, so
  /// this level performs the delete; the base then handles its own pointer field under the same
  /// lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_StdSecurityParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Both accessors go straight to native storage; no value is cached on the managed side.
  /// </summary>
  public uint modifyFlags {
    set {
      pdfcorePINVOKE.StdSecurityParams_modifyFlags_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdfcorePINVOKE.StdSecurityParams_modifyFlags_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Static lookup that needs no instance; cryptMethod is passed as given, with no checks here.
  /// </summary>
  public static int GetDefaultKeyLengthByCryptMethod(string cryptMethod) {
    int ret = pdfcorePINVOKE.StdSecurityParams_GetDefaultKeyLengthByCryptMethod(cryptMethod);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// keyLen is forwarded as given; the version returned depends on both arguments as the native
  /// side sees them.
  /// </summary>
  public static int GetDefaultVersionByCryptMethod(string cryptMethod, int keyLen) {
    int ret = pdfcorePINVOKE.StdSecurityParams_GetDefaultVersionByCryptMethod(cryptMethod, keyLen);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetDefaultRevisionByCryptMethod(string cryptMethod, int keyLen) {
    int ret = pdfcorePINVOKE.StdSecurityParams_GetDefaultRevisionByCryptMethod(cryptMethod, keyLen);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native permission mask as an unsigned value, unchanged.
  /// </summary>
  public static uint GetAllAllowedDefaultPermissions() {
    uint ret = pdfcorePINVOKE.StdSecurityParams_GetAllAllowedDefaultPermissions();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StdSecurityParams() : this(pdfcorePINVOKE.new_StdSecurityParams(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each enum is cast to its position in its declaration. For example, LowResolution,
  /// AnyButExtractPages and Any arrive as 1, 4 and 2.
  /// </summary>
  public void SetPermissions(StdSecurityParams.PrintPermissions printPerms, StdSecurityParams.EditPermissions editPerms, StdSecurityParams.ExtractPermissions extractPerms) {
    pdfcorePINVOKE.StdSecurityParams_SetPermissions(swigCPtr, (int)printPerms, (int)editPerms, (int)extractPerms);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload with an explicit key length; the one-argument form below leaves the length to the
  /// native side.
  /// </summary>
  public void SetCryptMethod(string method, int keyLen) {
    pdfcorePINVOKE.StdSecurityParams_SetCryptMethod__SWIG_0(swigCPtr, method, keyLen);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCryptMethod(string method) {
    pdfcorePINVOKE.StdSecurityParams_SetCryptMethod__SWIG_1(swigCPtr, method);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetToDefault() {
    pdfcorePINVOKE.StdSecurityParams_ResetToDefault(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native state only; the getters below return whatever strings the native side
  /// holds, whatever this returns.
  /// </summary>
  public bool HasPasswords() {
    bool ret = pdfcorePINVOKE.StdSecurityParams_HasPasswords(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserPassword() {
    string ret = pdfcorePINVOKE.StdSecurityParams_GetUserPassword(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetOwnerPassword() {
    string ret = pdfcorePINVOKE.StdSecurityParams_GetOwnerPassword(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserPassword(string newUserPassword) {
    pdfcorePINVOKE.StdSecurityParams_SetUserPassword(swigCPtr, newUserPassword);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOwnerPassword(string newOwnerPassword) {
    pdfcorePINVOKE.StdSecurityParams_SetOwnerPassword(swigCPtr, newOwnerPassword);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members have no explicit values, so their order fixes the integers that SetPermissions sends:
  /// None is 0 and AnyButExtractPages is 4. Reordering or inserting members changes what the native
  /// side receives.
  /// </summary>
  public enum EditPermissions {
    None,
    DocumentAssembly,
    FormFillAndSign,
    ReviewFormFillAndSign,
    AnyButExtractPages
  }

  /// <summary>
  /// Sent as 0, 1 and 2 in declaration order; the same ordering rule applies here.
  /// </summary>
  public enum ExtractPermissions {
    None,
    Accessibility,
    Any
  }

  /// <summary>
  /// Sent as 0, 1 and 2 in declaration order; the same ordering rule applies here.
  /// </summary>
  public enum PrintPermissions {
    None,
    LowResolution,
    HighResolution
  }

}

}
