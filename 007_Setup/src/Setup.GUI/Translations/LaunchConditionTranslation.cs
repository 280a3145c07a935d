/*
 * Supplies the messages shown when a launch condition stops the setup: incompatible programs, a
 * higher installed version, Custom edition limits on terminal server and multi-session Windows,
 * and an unsupported processor architecture. Two methods fill private templates; the rest are
 * plain texts.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class LaunchConditionTranslation : ITranslatable
    {
        /// <summary>
        /// The names are joined with "\n", one per line. For program "Free" with names A and B, the
        /// result reads "...PDFCreator Free:\n\nA\nB\n\nPlease uninstall them first.". An empty
        /// sequence leaves nothing between the blank lines. A null sequence makes string.Join throw
        /// an ArgumentNullException.
        /// </summary>
        public string IncompatibleProgramInstalled(string program, IEnumerable<string> incompatiblePrograms)
        {
            return string.Format(IncompatibleProgramInstalledFormatted, program, string.Join("\n", incompatiblePrograms));
        }

        private string IncompatibleProgramInstalledFormatted { get; set; } = "The following programs are not compatible with PDFCreator {0}:\n\n{1}\n\nPlease uninstall them first.";

        public string HigherVersionInstalled { get; private set; } = "A higher version of PDFCreator is already installed.\nIf you would like to "
                                                                     + "downgrade or reinstall, please uninstall PDFCreator first.";

        public string CustomNotAllowedOnTerminalServer { get; private set; } = "Your PDFCreator Custom cannot be installed in a terminal server environment. " +
                                                                                  "Please contact us for assistance.";
        public string CustomNotAllowedOnEms { get; private set; } = "Your PDFCreator Custom cannot be installed on a Windows Enterprise Multi-Session environment. " +
                                                                                  "Please contact us for assistance.";

        /// <summary>
        /// The Architecture enum value is formatted by its name, so Arm64 gives "...running Windows
        /// on 'Arm64', which is not supported...".
        /// </summary>
        public string FormatArchitectureNotSupported(Architecture architecture)
        {
            return string.Format(ArchitectureNotSupported, architecture);
        }

        private string ArchitectureNotSupported { get; set; } = "Your computer is running Windows on '{0}', which is not supported by PDFCreator.";

        public string LikeToLearnMoreAboutTerminalServer { get; private set; } = "Would you like to learn more about PDFCreator Terminal Server?";
    }
}
