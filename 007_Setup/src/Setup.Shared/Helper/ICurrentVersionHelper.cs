/*
 * Contract for reading the application's Version and producing its three string forms.
 */
using System;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface ICurrentVersionHelper
    {
        Version GetApplicationVersion();
        string FormatWithTwoDigits();
        string FormatWithThreeDigits();
        string FormatWithBuildNumber();
    }
}
