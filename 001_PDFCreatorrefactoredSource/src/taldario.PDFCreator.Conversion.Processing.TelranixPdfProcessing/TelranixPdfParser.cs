/*
 * Opens a PDF, finds user tokens in each page's text, removes their text runs and saves the result
 * to a new file beside the input. For each page, ParseContentForTokens flattens the content into
 * ParserStateContentElement entries, lets TelranixUserTokenParser find tokens, strips their runs
 * and recurses into container elements. Key/value tokens are merged into the ParsedFile's
 * UserToken. A delete token marks its page for removal. A split token cuts the document after its
 * page: the following pages are saved from the input file as a separate split document and dropped
 * from the main one. Element and run indexes recorded during parsing must stay aligned with the
 * PDF content.
 */
using NLog;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor;
using taldario.PDFCreator.Utilities.Tokens;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telranix.Pdf;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixPdfParser : IPdfParser
    {
        private readonly TelranixUserTokenParser _userTokenParser;
        private readonly ILogger _logger = LogManager.GetCurrentClassLogger();

        public TelranixPdfParser(string parameterOpenSequence, string parameterCloseSequence)
        {
            _userTokenParser = new TelranixUserTokenParser(parameterOpenSequence, parameterCloseSequence);
        }

        /// <summary>
        /// Pages are deleted only after the loop, because deleting earlier would shift the page
        /// indexes still being visited. Throws ProcessingException if every page would be removed.
        /// </summary>
        public ParsedFile ParseDocument(string pdfFile)
        {
            var pagesPendingBeingDeleted = new List<uint>();

            using (var pdfDocument = Document.OpenDocument(pdfFile))
            {
                // The output path gets a GUID and the 'p' marker, so the input file is not
                // overwritten and can still be reopened for a split.
                var parsedFile = new ParsedFile(GenerateUniqueFilePath(pdfFile, 'p'));

                var numberOfPages = pdfDocument.GetNumPages();
                for (uint pdfPageIndex = 0; pdfPageIndex < numberOfPages; ++pdfPageIndex)
                {
                    using (var pdfPage = pdfDocument.GetPage(pdfPageIndex))
                    {
                        using var pageContent = pdfPage.GetContent();
                        var (shouldSplit, shouldDelete, userToken) = ParseContentForTokens(pageContent);

                        // Every parsed token sets at least one of these three, so the page is
                        // flagged as modified exactly when runs were removed from it.
                        if (shouldSplit || shouldDelete || !userToken.IsEmpty())
                        {
                            pdfPage.SetContentModified();
                        }

                        parsedFile.UserToken.Merge(userToken);

                        if (shouldDelete)
                        {
                            pagesPendingBeingDeleted.Add(pdfPageIndex);
                        }

                        // A split on the last page has nothing to cut off. Example: with 5 pages
                        // and a split token on page index 1, pages 2 to 4 are queued here, and a
                        // second copy with pages 0 and 1 deleted is saved as the split document.
                        if (shouldSplit && pdfPageIndex < numberOfPages - 1)
                        {
                            for (var followingPageIndex = pdfPageIndex + 1; followingPageIndex < numberOfPages;++ followingPageIndex)
                            {
                                pagesPendingBeingDeleted.Add(followingPageIndex);
                            }

                            // The copy is opened from the input file, so the following pages still
                            // contain their unprocessed tokens.
                            using var followingPagesPdfDocument = Document.OpenDocument(pdfFile);
                            var pagesToDeleteFromSplit = new List<uint>();
                            for (uint pageIndex = 0; pageIndex <= pdfPageIndex; pageIndex++)
                            {
                                pagesToDeleteFromSplit.Add(pageIndex);
                            }

                            followingPagesPdfDocument.DeletePages(pagesToDeleteFromSplit.ToArray());
                            var splitDocumentPath = GenerateUniqueFilePath(pdfFile, 's');
                            followingPagesPdfDocument.Save(splitDocumentPath);

                            parsedFile.SplitDocument = splitDocumentPath;

                            pdfPage.Dispose();

                            break;
                        }
                    }
                }

                // Each page index is queued at most once (the current page for a delete, later
                // pages for a split followed by break), so comparing the count with the page total
                // detects an empty result.
                if (pagesPendingBeingDeleted.Count >= numberOfPages)
                {
                    _logger.Error("The output document contains no pages.");
                    throw new ProcessingException("The output document contains no pages.",
                        ErrorCode.TelranixPdfProcessing_RemoveBlankPages);
                }

                if (pagesPendingBeingDeleted.Count > 0)
                {
                    pdfDocument.DeletePages(pagesPendingBeingDeleted.ToArray());
                }

                parsedFile.NumberOfPages = (int)pdfDocument.GetNumPages();
                pdfDocument.Save(parsedFile.Filename);
                pdfDocument.Dispose();

                return parsedFile;
            }
        }

        /// <summary>
        /// Tokens at this level are removed before container elements are visited. Each container
        /// is parsed separately, so a token cannot span a container boundary. The flags are
        /// OR-combined and the user tokens merged across all nesting levels.
        /// </summary>
        private (bool shouldSplit, bool shouldDelete, UserToken userToken) ParseContentForTokens(Content inContent)
        {
            var parserStateContentElements = ToParserStateContentElements(inContent);

            var parsedTokens = _userTokenParser.ParseTokens(parserStateContentElements).ToArray();

            var (shouldSplit, shouldDelete, userToken) = CheckTokens(parsedTokens);

            if (parsedTokens.Any())
            {
                RemoveTokensFromContent(inContent, parsedTokens);
            }

            uint numberOfElements = inContent.GetNumElements();
            for (uint elementIndex = 0; elementIndex < numberOfElements; elementIndex++)
            {
                using (var element = inContent.GetElement(elementIndex))
                    if (element.GetElementType() == PDEElementType.PDECONTAINER)
                    {
                        using (var containerContent = element.GetContainerContent())
                        {
                            var (containerShouldSplit, containerShouldDelete, containerUserToken) = ParseContentForTokens(containerContent);
                            shouldSplit |= containerShouldSplit;
                            shouldDelete |= containerShouldDelete;
                            userToken.Merge(containerUserToken);
                        }
                    }
            }

            return (shouldSplit, shouldDelete, userToken);
        }

        /// <summary>
        /// Keeps at most the first 10 characters of the file name, adds a new GUID and the
        /// identifier, and retries until no file exists at that path. Example:
        /// "quarterlyreport.pdf" with 'p' gives "quarterlyr_&lt;guid&gt;_p.pdf" in the same
        /// directory.
        /// </summary>
        public static string GenerateUniqueFilePath(string originalFilePath, char identifier)
        {
            string directory = SystemInterface.IO.PathSafe.GetDirectoryName(originalFilePath);
            var filenameLength = SystemInterface.IO.PathSafe.GetFileNameWithoutExtension(originalFilePath).Length;

            string newFilename;
            string newFilepath;
            do
            {
                newFilename = SystemInterface.IO.PathSafe.GetFileNameWithoutExtension(originalFilePath)
                    .Substring(0, Math.Min(filenameLength, 10));
                newFilename = newFilename + "_" + Guid.NewGuid() + "_" + identifier + ".pdf";
                newFilepath = SystemInterface.IO.PathSafe.Combine(directory, newFilename);
            } while (File.Exists(newFilepath));

            return newFilepath;
        }

        /// <summary>
        /// Removal works on whole text runs, so all text in a run that holds part of a token goes
        /// with it.
        /// </summary>
        private void RemoveTokensFromContent(Content inContent, ParsedToken[] parsedTokens)
        {
            var numberOfTextElements = inContent.GetNumElements();
            for (uint textElementIndex = 0; textElementIndex < numberOfTextElements; textElementIndex++)
            {
                using (var element = inContent.GetElement(textElementIndex))
                {
                    if (element.GetElementType() == PDEElementType.PDETEXT)
                    {
                        foreach (var parsedToken in parsedTokens)
                        {
                            // Parser element indexes equal PDF element indexes, because
                            // ToParserStateContentElements keeps one entry per element.
                            var affectedFragmentIndexes = parsedToken.AffectedFragmentIndexes.Where(affectedFragmentIndex => affectedFragmentIndex.TextElementIndex == textElementIndex).ToList();

                            if (affectedFragmentIndexes.Count == 0)
                            {
                                continue;
                            }

                            int numTextRuns = affectedFragmentIndexes.Count;
                            // Runs are removed from the last recorded index to the first. Indexes
                            // were recorded in reading order, so the lower ones stay valid while
                            // higher runs are removed.
                            while (numTextRuns-- > 0)
                            {
                                element.TextRemoveRun((uint)affectedFragmentIndexes[numTextRuns].TextRunIndex);
                            }

                            // Shifts every token's remaining run indexes in this element down by
                            // the number removed, and drops entries that fell inside the removed
                            // range.
                            DecrementIndexesOfTextElementAt(parsedTokens, textElementIndex, affectedFragmentIndexes.Count, affectedFragmentIndexes[0].TextRunIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: removing runs 2 and 3 (length 2, first 2) turns index 5 into 3, while 2 and 3
        /// would map to 0 and 1, which are below 2, so they are removed. Looping backwards keeps
        /// RemoveAt from skipping entries.
        /// </summary>
        public static void DecrementIndexesOfTextElementAt(IEnumerable<ParsedToken> parsedTokens, uint textElementIndex, int affectedIndexesLength, int firstAffectedIndex)
        {
            foreach (var parsedToken in parsedTokens)
            {
                for (var i = parsedToken.AffectedFragmentIndexes.Count - 1; i >= 0; i--)
                {
                    var fragmentIndex = parsedToken.AffectedFragmentIndexes[i];
                    if (fragmentIndex.TextElementIndex == textElementIndex)
                    {
                        if (fragmentIndex.TextRunIndex - affectedIndexesLength >= firstAffectedIndex)
                        {
                            parsedToken.AffectedFragmentIndexes[i].TextRunIndex -= affectedIndexesLength;
                        }
                        else
                        {
                            parsedToken.AffectedFragmentIndexes.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one entry per content element, in order, so list positions match PDF element
        /// indexes. Text elements with characters become text entries; empty text elements and all
        /// other elements become non-text placeholders that the parser skips.
        /// </summary>
        public static List<ParserStateContentElement> ToParserStateContentElements(Content inContent)
        {
            var outElements = new List<ParserStateContentElement>();

            uint numberOfElements = inContent.GetNumElements();
            for (uint elementIndex = 0; elementIndex < numberOfElements; ++elementIndex)
            {
                using (var element = inContent.GetElement(elementIndex))
                {
                    if (element.GetElementType() == PDEElementType.PDETEXT)
                    {
                        var parserStateContentElement = new ParserStateContentElement
                        {
                            IsTextElement = true,
                            Content = ToParserStateCharacters(element)
                        };

                        if (parserStateContentElement.Content.Count > 0)
                        {
                            outElements.Add(parserStateContentElement);
                        }
                        else
                        {
                            outElements.Add(new ParserStateContentElement());
                        }
                    }
                    else
                    {
                        outElements.Add(new ParserStateContentElement
                        {
                            Content = null
                        });
                    }
                }
            }
            return outElements;
        }

        /// <summary>
        /// Runs with no text are skipped, but each character keeps its real run index so that run
        /// can be removed later.
        /// </summary>
        public static List<ParserStateCharacter> ToParserStateCharacters(Element inTextElement)
        {
            var parserStateCharacters = new List<ParserStateCharacter>();

            var numberOfTextRuns = inTextElement.GetTextNumRuns();
            for (var textRunIndex = 0; textRunIndex < numberOfTextRuns; ++textRunIndex)
            {
                using (var textRun = inTextElement.GetTextRun((uint)textRunIndex))
                {
                    var textRunText = textRun.GetText();
                    if (string.IsNullOrEmpty(textRunText))
                    {
                        continue;
                    }

                    short ascent = textRun.GetFont().GetMetrics().ascent;
                    short descent = textRun.GetFont().GetMetrics().descent;
                    var fontSize = textRun.GetFontSize();
                    // Font metrics are scaled by size / 1000. Example: ascent 750, descent 250 and
                    // size 12 give (750 + 250) * 12 / 1000 = 12.
                    float fragmentLineHeight = (ascent + descent) * fontSize / 1000;

                    // Maps the run origin and the point one unit along its baseline into page
                    // coordinates. All characters of the run share this one position object, so
                    // line checks compare run origins, not single glyphs.
                    using (var textMatrix = Matrix.Concat(textRun.GetTextMatrix(), textRun.GetMatrix()))
                    {
                        var characterPosition = new CharacterPosition();
                        characterPosition.BottomLeft.X = textMatrix.MapPoint(new PointF(0, 0)).x;
                        characterPosition.BottomLeft.Y = textMatrix.MapPoint(new PointF(0, 0)).y;
                        characterPosition.BottomRight.X = textMatrix.MapPoint(new PointF(1, 0)).x;
                        characterPosition.BottomRight.Y = textMatrix.MapPoint(new PointF(1, 0)).y;

                        parserStateCharacters.AddRange(textRunText.Select(character => new ParserStateCharacter
                        {
                            TextFragmentIndex = textRunIndex,
                            Content = character,
                            CharacterPosition = characterPosition,
                            FragmentLineHeight = fragmentLineHeight
                        }));
                    }
                }
            }

            return parserStateCharacters;
        }

        /// <summary>
        /// Any token other than split or delete is added as a name/value pair. Several split or
        /// delete tokens on a page act like one.
        /// </summary>
        private static (bool shouldSplit, bool shouldDelete, UserToken userToken) CheckTokens(ParsedToken[] parsedTokens)
        {
            var userToken = new UserToken();

            if (!parsedTokens.Any())
            {
                return (false, false, userToken);
            }

            bool shouldSplit = false;
            bool shouldDelete = false;

            foreach (var parsedToken in parsedTokens)
            {
                if (parsedToken.IsSplitToken)
                {
                    shouldSplit = true;
                }
                else if (parsedToken.IsDeleteToken)
                {
                    shouldDelete = true;
                }
                else
                {
                    userToken.AddKeyValuePair(parsedToken.Name, parsedToken.Value);
                }
            }

            return (shouldSplit, shouldDelete, userToken);
        }
    }
}
