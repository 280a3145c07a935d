/*
 * Orders issue severities from Info at 1 up to FatalError at 4.
 */
namespace Telranix.Pdf {

public enum PDFAIssueLevel {
  kPDFAIssueLevel_Info = 1,
  kPDFAIssueLevel_Warning,
  kPDFAIssueLevel_Error,
  kPDFAIssueLevel_FatalError
}

}
