/*
 * Code-behind of the print-job window; the constructor sets its title, header text and header
 * colour after InitializeComponent has created the named elements.
 */
using System.Windows.Media;

namespace taldario.PDFCreator.UI.Presentation
{
    public partial class PrintJobShell
    {
        public PrintJobShell(string applicationName, Color highlightColor)
        {
            InitializeComponent();
            Title = applicationName;
            HeaderText.Text = applicationName;
            Header.Background = new SolidColorBrush(highlightColor);
        }
    }
}
