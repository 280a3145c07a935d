using System.Collections.Generic;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>PDF files put before (cover) or after (attachment) the document, in this order.</summary>
    public class PageFiles
    {
        /// <summary>
        /// Files are used only when Enabled is true; Files starts empty, not null.
        /// </summary>
        public bool Enabled { get; set; }
        public List<string> Files { get; set; } = new List<string>();
    }
}
