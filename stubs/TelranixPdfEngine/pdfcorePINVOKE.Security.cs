// Stands in for the absent native engine pdfcore_dotnet: the standard security entry points (StdSecurityParams and
// its PDStdSecurityParams base, which share one handle, and Document_SetStandardSecurityParams), done on PDFsharp's
// standard security handler (see EngineObjects.cs).
using System;
using System.Runtime.InteropServices;
using PdfSharp.Pdf.Security;

namespace Telranix.Pdf {

// The standard security parameters: passwords, PDF permission bits (P) and crypt method.
internal sealed class EngineSecurityParams {
  internal string UserPassword = "", OwnerPassword = "";
  internal bool HasUserPassword, HasOwnerPassword;
  internal uint Permissions = 0xFFFFFFFC;
  internal string CryptMethod = "AESV2";
  internal int KeyLength = 128;
}

internal partial class pdfcorePINVOKE {
  public static IntPtr new_StdSecurityParams() { return EngineHandle.New(new EngineSecurityParams()); }
  public static IntPtr StdSecurityParams_SWIGUpcast(IntPtr jarg1) { return jarg1; }
  public static void StdSecurityParams_SetUserPassword(HandleRef jarg1, string jarg2) { EngineHandle.Get<EngineSecurityParams>(jarg1).UserPassword = jarg2; }
  public static void StdSecurityParams_SetOwnerPassword(HandleRef jarg1, string jarg2) { EngineHandle.Get<EngineSecurityParams>(jarg1).OwnerPassword = jarg2; }
  public static void StdSecurityParams_SetCryptMethod__SWIG_0(HandleRef jarg1, string jarg2, int jarg3) {
    var securityParams = EngineHandle.Get<EngineSecurityParams>(jarg1);
    securityParams.CryptMethod = jarg2;
    securityParams.KeyLength = jarg3;
  }
  public static void PDStdSecurityParams_permissions_set(HandleRef jarg1, uint jarg2) { EngineHandle.Get<EngineSecurityParams>(jarg1).Permissions = jarg2; }
  public static void PDStdSecurityParams_hasUserPassword_set(HandleRef jarg1, bool jarg2) { EngineHandle.Get<EngineSecurityParams>(jarg1).HasUserPassword = jarg2; }
  public static void PDStdSecurityParams_hasOwnerPassword_set(HandleRef jarg1, bool jarg2) { EngineHandle.Get<EngineSecurityParams>(jarg1).HasOwnerPassword = jarg2; }
  public static void delete_StdSecurityParams(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  // The document is saved encrypted with these parameters; parameters without any password leave it unencrypted.
  public static void Document_SetStandardSecurityParams(HandleRef jarg1, HandleRef jarg2) {
    var pdf = EngineHandle.Get<EngineDocument>(jarg1).Pdf;
    var securityParams = EngineHandle.Get<EngineSecurityParams>(jarg2);
    var handler = pdf.SecurityHandler;
    if (!securityParams.HasUserPassword && !securityParams.HasOwnerPassword) {
      handler.SetEncryptionToNoneAndResetPasswords();
      return;
    }

    switch (securityParams.CryptMethod) {
      case "AESV3":
        handler.SetEncryptionToV5(true);
        break;
      case "AESV2":
        handler.SetEncryptionToV4UsingAES(true);
        break;
      default:
        if (securityParams.KeyLength == 40)
          handler.SetEncryptionToV1();
        else
          handler.SetEncryptionToV2(securityParams.KeyLength);
        break;
    }

    var userPassword = securityParams.HasUserPassword ? securityParams.UserPassword : "";
    var settings = pdf.SecuritySettings;
    settings.UserPassword = userPassword;
    settings.OwnerPassword = securityParams.HasOwnerPassword ? securityParams.OwnerPassword : userPassword;

    // PDFsharp always grants extraction for accessibility (bit 10), which PDF 2.0 readers treat as set anyway.
    var permissions = securityParams.Permissions;
    settings.PermitPrint = (permissions & 1u << 2) != 0;
    settings.PermitModifyDocument = (permissions & 1u << 3) != 0;
    settings.PermitExtractContent = (permissions & 1u << 4) != 0;
    settings.PermitAnnotations = (permissions & 1u << 5) != 0;
    settings.PermitFormsFill = (permissions & 1u << 8) != 0;
    settings.PermitAssembleDocument = (permissions & 1u << 10) != 0;
    settings.PermitFullQualityPrint = (permissions & 1u << 11) != 0;
  }
}

}
