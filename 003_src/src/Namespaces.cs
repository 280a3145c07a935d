// Namespaces the edition bootstrapper imports that hold no type of this edition.
namespace taldario.PDFCreator.Core.Services { }
namespace taldario.PDFCreator.Core.SettingsManagement.Helper { }
namespace taldario.PDFCreator.UI.Presentation.Helper.Interfaces { }
namespace taldario.PDFCreator.UI.Presentation.Windows.TrialExpired { }
namespace taldario.PDFCreator.Utilities.Process { }
