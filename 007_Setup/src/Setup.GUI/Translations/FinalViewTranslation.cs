/*
 * Holds the texts of the final setup view: a success headline and a start button that both take
 * the application name, help link labels, and a business feature note.
 */
using System;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class FinalViewTranslation : ITranslatable
    {
        /// <summary>
        /// Both getters fill {0} with applicationName. For "PDFCreator" they return "PDFCreator
        /// installed successfully!" and "Start PDFCreator".
        /// </summary>
        public string GetInstalledSuccessfully(string applicationName) => String.Format(InstalledSuccessfully, applicationName);

        public string GetStartApplication(string applicationName) => String.Format(StartApplication, applicationName);

        public string NeedAnyHelp { get; private set; } = "If you need any help - you can find it here:";

        /// <summary>
        /// These two templates have public setters, unlike the fixed labels around them.
        /// </summary>
        public string InstalledSuccessfully { get; set; } = "{0} installed successfully!";

        public string StartApplication { get; set; } = "Start {0}";

        public string UserGuide { get; private set; } = "User Guide";

        public string KnowledgeBase { get; private set; } = "Knowledge Base";

        public string CommunitySupport { get; private set; } = "Community Support";

        public string PrioritySupport { get; private set; } = "Priority Support";

        public string BusinessFeature { get; private set; } = "Business Feature";

        public string ClickHere { get; private set; } = "Click here for more information";
    }
}
