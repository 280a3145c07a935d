/*
 * Digital signature settings: the certificate file, the time server account found through
 * TimeServerAccountId in Accounts, the text fields, and the look and place of a visible signature.
 * Signing is off by default, and the signature is invisible by default.
 */
using System.Drawing;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    public class Signature
    {
        public bool Enabled { get; set; }
        public string CertificateFile { get; set; } = "";
        public string TimeServerAccountId { get; set; } = "";

        public string SignReason { get; set; } = "";
        /// <summary>
        /// Location and contact go into the signature dictionary only when non-empty; reason and
        /// location also add lines to the visible text when not blank.
        /// </summary>
        public string SignLocation { get; set; } = "";
        public string SignContact { get; set; } = "";

        public DisplaySignature DisplaySignature { get; set; } = DisplaySignature.NoVisualSignature;
        public SignaturePage SignaturePage { get; set; } = SignaturePage.FirstPage;

        /// <summary>1-based.</summary>
        public int SignatureCustomPage { get; set; } = 1;

        /// <summary>
        /// Corners of the visible signature's rectangle; the defaults span 100 to 200 on both axes.
        /// </summary>
        public float LeftX { get; set; } = 100;
        public float LeftY { get; set; } = 100;
        public float RightX { get; set; } = 200;
        public float RightY { get; set; } = 200;

        public string FontName { get; set; } = "Arial";
        public float FontSize { get; set; } = 10;
        public Color FontColor { get; set; } = Color.Black;
        public bool FitTextToSignatureSize { get; set; }
        public string BackgroundImageFile { get; set; } = "";
    }
}
