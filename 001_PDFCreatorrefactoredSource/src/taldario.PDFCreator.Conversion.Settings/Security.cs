/*
 * PDF encryption and permission settings, off by default. With Enabled set on plain PDF,
 * DeterminePdfVersion gives 1.6 for the default 128-bit AES. Every permission starts allowed, and
 * low-quality-only printing starts off.
 */
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    public class Security
    {
        public bool Enabled { get; set; }
        public EncryptionLevel EncryptionLevel { get; set; } = EncryptionLevel.Bit128Aes;
        public string OwnerPassword { get; set; } = "";
        public bool RequireUserPassword { get; set; }
        public string UserPassword { get; set; } = "";

        public bool AllowPrinting { get; set; } = true;
        public bool RestrictPrintingToLowQuality { get; set; }
        public bool AllowToEditTheDocument { get; set; } = true;
        public bool AllowToCopyContent { get; set; } = true;
        public bool AllowToEditComments { get; set; } = true;
        public bool AllowToFillForms { get; set; } = true;
        public bool AllowScreenReader { get; set; } = true;
        public bool AllowToEditAssembly { get; set; } = true;
    }
}
