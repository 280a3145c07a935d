/*
 * Turns a conversion profile's PDF security settings and a job's passwords into the fields of a
 * StdSecurityParams object that the caller later applies to a document. SetEncryption does nothing
 * when security is disabled. Otherwise it fills the permission bit mask from
 * CalculatePermissionValue, picks the passwords with job values taking precedence over profile
 * values, and selects the crypt filter and key length from the encryption level. The nested
 * constants class holds the permission bits that CalculatePermissionValue ORs together.
 */
using NLog;
using Telranix.Pdf;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class Encrypter
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The caller supplies securityParams and disposes it. If the owner password is missing,
        /// ProcessingException is thrown after the permissions have already been written into
        /// securityParams.
        /// </summary>
        internal void SetEncryption(StdSecurityParams securityParams, ConversionProfile profile, JobPasswords jobPasswords)
        {
            if (!profile.PdfSettings.Security.Enabled)
                return;

            securityParams.permissions = CalculatePermissionValue(profile);

            // An owner password is mandatory whenever security is enabled, and either the job's
            // value or the profile's value satisfies it.
            if (string.IsNullOrEmpty(jobPasswords.PdfOwnerPassword)
                && string.IsNullOrEmpty(profile.PdfSettings.Security.OwnerPassword))
            {
                _logger.Error("Launched encryption without owner password.");
                throw new ProcessingException("Launched encryption without owner password.", ErrorCode.Telranix_Encryption_NoOwnerPw);
            }

            // A non-empty job password overrides the profile; otherwise the profile value is used,
            // which the check above has shown to be non-empty.
            var ownerPassword = string.IsNullOrEmpty(jobPasswords.PdfOwnerPassword) ? profile.PdfSettings.Security.OwnerPassword : jobPasswords.PdfOwnerPassword;

            if (profile.PdfSettings.Security.RequireUserPassword)
            {
                // The same rule applies to the user password: the job value wins when present, and
                // having neither value throws.
                if (string.IsNullOrEmpty(jobPasswords.PdfUserPassword)
                    && string.IsNullOrEmpty(profile.PdfSettings.Security.UserPassword))
                {
                    _logger.Error("Launched encryption without user password.");
                    throw new ProcessingException("Launched encryption without user password.", ErrorCode.Telranix_Encryption_NoUserPw);
                }

                var userPassword = string.IsNullOrEmpty(jobPasswords.PdfUserPassword) ? profile.PdfSettings.Security.UserPassword : jobPasswords.PdfUserPassword;
                securityParams.SetUserPassword(userPassword);
                securityParams.hasUserPassword = true;
                // When the user and owner passwords are equal, only the user password is set and
                // hasOwnerPassword is left unchanged.
                if (userPassword != ownerPassword)
                {
                    securityParams.SetOwnerPassword(ownerPassword);
                    securityParams.hasOwnerPassword = true;
                }
            }
            else
            {
                securityParams.SetOwnerPassword(ownerPassword);
                securityParams.hasOwnerPassword = true;
            }

            // Each level maps to a crypt filter name and a key length in bits; a level outside
            // these four cases leaves the crypt method untouched.
            switch (profile.PdfSettings.Security.EncryptionLevel)
            {
                case EncryptionLevel.Bit40:
                    securityParams.SetCryptMethod("V2", 40);
                    break;

                case EncryptionLevel.Bit128:
                    securityParams.SetCryptMethod("V2", 128);
                    break;

                case EncryptionLevel.Bit128Aes:
                    securityParams.SetCryptMethod("AESV2", 128);
                    break;

                case EncryptionLevel.Bit256Aes:
                    securityParams.SetCryptMethod("AESV3", 256);
                    break;
            }
        }

        /// <summary>
        /// Builds the permission bit mask from the profile flags, starting at 0 so that every right
        /// not granted stays cleared.
        /// </summary>
        private uint CalculatePermissionValue(ConversionProfile profile)
        {
            uint permission = 0;

            if (profile.PdfSettings.Security.AllowPrinting)
                permission |= EncryptionConstants.ALLOW_PRINTING;

            if (profile.PdfSettings.Security.AllowToEditTheDocument)
                permission |= EncryptionConstants.ALLOW_MODIFY_CONTENTS;

            if (profile.PdfSettings.Security.AllowToCopyContent)
                permission |= EncryptionConstants.ALLOW_COPY;

            if (profile.PdfSettings.Security.AllowToEditComments)
                permission |= EncryptionConstants.ALLOW_MODIFY_ANNOTATIONS;

            // The finer-grained rights below are applied as configured only for the 128-bit and
            // 256-bit levels; every other level falls into the else branch.
            if (profile.PdfSettings.Security.EncryptionLevel == EncryptionLevel.Bit128 ||
                profile.PdfSettings.Security.EncryptionLevel == EncryptionLevel.Bit128Aes ||
                profile.PdfSettings.Security.EncryptionLevel == EncryptionLevel.Bit256Aes)
            {
                // ALLOW_PRINTING sets bits 2 and 11 (2052). XOR with 2048 clears bit 11 and keeps
                // bit 2, so 2052 ^ 2048 = 4, the value of ALLOW_DEGRADED_PRINTING. Because the
                // AllowPrinting check guarantees bit 11 is set, the XOR here can only clear it.
                if (profile.PdfSettings.Security.AllowPrinting && profile.PdfSettings.Security.RestrictPrintingToLowQuality)
                    permission ^= 2048u;

                if (profile.PdfSettings.Security.AllowToFillForms)
                    permission |= EncryptionConstants.ALLOW_FILL_IN;

                if (profile.PdfSettings.Security.AllowScreenReader)
                    permission |= EncryptionConstants.ALLOW_SCREENREADERS;

                if (profile.PdfSettings.Security.AllowToEditAssembly)
                    permission |= EncryptionConstants.ALLOW_ASSEMBLY;
            }
            else
            {
                // If permissions are available with 40-bit RC4 encryption, they are ignored.
                // So set all 128-bit permissions also on 40-bit.
                permission |= 2048u;
                // Example: 40-bit encryption with only AllowToCopyContent gives 16 | 2048 | 256 |
                // 512 | 1024 = 3856.
                permission |= EncryptionConstants.ALLOW_FILL_IN;
                permission |= EncryptionConstants.ALLOW_SCREENREADERS;
                permission |= EncryptionConstants.ALLOW_ASSEMBLY;
            }
            return permission;
        }

        public class EncryptionConstants
        {
            public const int STANDARD_ENCRYPTION_40 = 0;
            public const int STANDARD_ENCRYPTION_128 = 1;
            public const int ENCRYPTION_AES_128 = 2;
            public const int ENCRYPTION_AES_256 = 3;
            public const int DO_NOT_ENCRYPT_METADATA = 1 << 3;

            public const int EMBEDDED_FILES_ONLY = 1 << 3 | 1 << 4;

            /// <summary>
            /// Full printing uses two bits, bit 2 (4) plus bit 11 (2048), giving 2052;
            /// ALLOW_DEGRADED_PRINTING below is bit 2 alone.
            /// </summary>
            public const int ALLOW_PRINTING = 1 << 2 | 1 << 11;
            public const int ALLOW_MODIFY_CONTENTS = 1 << 3; // AFx: 8
            public const int ALLOW_COPY = 1 << 4; // AFx: 16
            public const int ALLOW_MODIFY_ANNOTATIONS = 1 << 5; // AFx: 32
            /// <summary>
            /// Bits 8 to 10 (256, 512, 1024) follow the profile flags only for the 128-bit and
            /// 256-bit levels and are always set for the other levels.
            /// </summary>
            public const int ALLOW_FILL_IN = 1 << 8;
            public const int ALLOW_SCREENREADERS = 1 << 9;
            public const int ALLOW_ASSEMBLY = 1 << 10;
            public const int ALLOW_DEGRADED_PRINTING = 1 << 2;

            internal const int ENCRYPTION_MASK = 7;
        }
    }
}
