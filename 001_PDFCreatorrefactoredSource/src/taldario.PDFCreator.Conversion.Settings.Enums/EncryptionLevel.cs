/*
 * Encryption strengths; DeterminePdfVersion maps each one to a PDF version.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum EncryptionLevel
    {
        Bit40,
        Bit128,
        Bit128Aes,
        Bit256Aes
    }
}
