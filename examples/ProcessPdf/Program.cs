/*
 * Runs PDF operations from the command line. The first argument either picks a mode (--pages,
 * --merge, --preview, --tokens), each of which calls one processor or extractor method and prints
 * any result, or it names an input PDF. For an input PDF, a job is built from Setting.Path=value
 * arguments by reflection, and the processing steps run in a fixed order, ending with the step
 * that writes the output. A ProcessingException gives exit code 1 and prints its error code, too
 * few arguments give 2, and success gives 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using SystemWrapper.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using taldario.PDFCreator.Conversion.Settings;

// Does the job runner's part for the conversion library: builds a Job from the command line and runs the processor's steps.
internal static class Program
{
    private const string Usage = @"ProcessPdf <input.pdf> <output.pdf> [Setting.Path=value ...]
    e.g. CoverPage.Enabled=true CoverPage.Files=a.pdf,b.pdf PdfSettings.ViewerStartsOnPage=2 Passwords.PdfUserPassword=secret
    (paths start at the conversion profile, or at the job: Passwords.*, Metadata.*)
ProcessPdf --pages <file.pdf> [password]
ProcessPdf --merge <target.pdf> <source.pdf>
ProcessPdf --preview <input.pdf> <output.pdf> <page:angle|page:exclude> ...
ProcessPdf --tokens <file.pdf>";

    private static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }

        // As the program's container builds it; the processor does not read the font path helper.
        var processor = new TelranixPdfProcessor(new FileWrap(), () => new TelranixStampAdder(), () => new TelranixPageNumbersAdder(), null);
        try
        {
            switch (args[0])
            {
                case "--pages":
                    Console.WriteLine(processor.GetNumberOfPages(args[1], args.Length > 2 ? args[2] : null));
                    break;

                case "--merge":
                    processor.MergePDFs(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]), new JobPasswords());
                    break;

                case "--preview":
                    var previewJob = new Job { PdfFile = Path.GetFullPath(args[2]) };
                    // The input is copied over the output file so the preview changes are made
                    // there and the input stays as it was.
                    File.Copy(args[1], previewJob.PdfFile, true);
                    // Each remaining argument becomes one page mapping, e.g. "3:90" rotates page 3
                    // by 90 and "2:exclude" drops page 2.
                    processor.ApplyPreviewChanges(previewJob, args.Skip(3).Select(ParsePageMapping).ToList());
                    break;

                case "--tokens":
                    var tokenJob = new Job { PdfFile = Path.GetFullPath(args[1]) };
                    // The extractor fills the job fields printed below.
                    new UserTokenExtractor(new TelranixPdfParserFactory()).ExtractUserTokens(tokenJob);
                    foreach (var token in tokenJob.UserToken.KeyValuePairs)
                        Console.WriteLine(token.Key + ": " + token.Value);
                    Console.WriteLine("pages: " + tokenJob.NumberOfPages);
                    Console.WriteLine("file: " + tokenJob.PdfFile);
                    Console.WriteLine("split: " + tokenJob.SplitDocument);
                    break;

                default:
                    // The steps all work on the same job's PdfFile in this order, and only the
                    // last one writes the output file.
                    var job = BuildJob(args[0], args[1], args.Skip(2));
                    processor.AddCover(job);
                    processor.AddAttachment(job);
                    processor.AddStamp(job);
                    processor.AddBackground(job);
                    processor.AddPageNumbers(job);
                    processor.AddWatermark(job);
                    processor.SignEncryptConvertPdfAAndWriteFile(job);
                    break;
            }
        }
        catch (ProcessingException ex)
        {
            Console.Error.WriteLine(ex.ErrorCode + ": " + ex.Message + (ex.InnerException == null ? "" : " " + ex.InnerException.Message));
            return 1;
        }

        return 0;
    }

    private static Job BuildJob(string inputFile, string outputFile, IEnumerable<string> settings)
    {
        // The steps work on a copy of the input, which the last one moves to the output file.
        var job = new Job { PdfFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf"), OutputFile = Path.GetFullPath(outputFile) };
        File.Copy(inputFile, job.PdfFile);

        foreach (var setting in settings)
        {
            // The split is at the first '=' only, so "Passwords.PdfUserPassword=a=b" gives the
            // value "a=b".
            var (path, value) = (setting.Substring(0, setting.IndexOf('=')), setting.Substring(setting.IndexOf('=') + 1));
            var names = path.Split('.');
            // If the first name is a Job property, the path is walked from the job, otherwise from
            // its profile.
            object target = job.GetType().GetProperty(names[0]) != null ? job : job.Profile;
            // Every name but the last is read as a property value, so target ends as the object
            // that owns the final property; "PdfSettings.ViewerStartsOnPage=2" reads
            // Profile.PdfSettings, then sets ViewerStartsOnPage on it.
            foreach (var name in names.Take(names.Length - 1))
                target = target.GetType().GetProperty(name).GetValue(target);

            var property = target.GetType().GetProperty(names.Last());
            property.SetValue(target, ToValue(value, property.PropertyType));
        }

        return job;
    }

    private static object ToValue(string value, Type type)
    {
        // Enums are parsed from their member name.
        if (type.IsEnum)
            return Enum.Parse(type, value);
        // String lists are taken as comma-separated file paths and made absolute against the
        // current directory.
        if (type == typeof(List<string>))
            return value.Split(',').Select(Path.GetFullPath).ToList();
        if (type == typeof(List<TimeServerAccount>))
            return value.Split(',').Select(url => new TimeServerAccount { Url = url }).ToList();
        // Colors are looked up by known color name.
        if (type == typeof(Color))
            return Color.FromName(value);
        // Other types use invariant-culture conversion, so "true" becomes a bool and "2" becomes
        // an int.
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    private static PageMapping ParsePageMapping(string argument)
    {
        // The argument has the form page:angle or page:exclude.
        var parts = argument.Split(':');
        var pageMapping = new PageMapping { SourcePageNumber = int.Parse(parts[0]) };
        if (parts[1] == "exclude")
            pageMapping.IsExcluded = true;
        else
            pageMapping.RotationAngle = int.Parse(parts[1]);
        return pageMapping;
    }
}
