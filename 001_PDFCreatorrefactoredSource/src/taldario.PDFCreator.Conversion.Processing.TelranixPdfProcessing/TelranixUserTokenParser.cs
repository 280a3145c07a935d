/*
 * Finds user tokens in the flattened page text built by TelranixPdfParser. ParseTokens scans with
 * a ParserState. At each text position, ParseOrMoveBack tries to read a whole token and rewinds to
 * the saved position if any step fails; the scan then moves on one character. A token is three
 * copies of the first opening character, a name, a colon, a value and three copies of the first
 * closing character; split and delete tokens have a name only. Every step rejects a token that
 * leaves the line of its first character.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixUserTokenParser
    {
        private readonly string _openingSequence;
        private readonly string _closingSequence;

        public TelranixUserTokenParser(string openingSequence, string closingSequence)
        {
            _openingSequence = openingSequence;
            _closingSequence = closingSequence;
        }

        /// <summary>
        /// The loop always makes progress: a parsed token has already moved past its text, a failed
        /// attempt moves one character forward, and non-text positions jump to the next text
        /// element.
        /// </summary>
        public ParsedToken[] ParseTokens(List<ParserStateContentElement> parserStateContentElements)
        {
            var parsedTokens = new List<ParsedToken>();
            var parserState = new ParserState(parserStateContentElements);

            while (!parserState.IsEndOfString)
            {
                if (parserState.IsInConsumableTextState)
                {
                    if (ParseOrMoveBack(parserState, out ParsedToken newToken))
                    {
                        parsedTokens.Add(newToken);
                    }
                    else
                    {
                        parserState.MoveNextCharacter();
                    }
                }
                else
                {
                    parserState.GoToNextTextElement();
                }
            }

            return parsedTokens.ToArray();
        }

        /// <summary>
        /// The consumed count is saved before TryParse, so a failure rewinds to exactly where the
        /// attempt began, however far the sub-parsers moved.
        /// </summary>
        public bool ParseOrMoveBack(ParserState parserState, out ParsedToken parsedToken)
        {
            var numberOfConsumedCharacters = parserState.GetNumberOfConsumedCharacters();

            if (TryParse(parserState, out parsedToken))
            {
                return true;
            }

            //Reset to last parsed token state (token wasn't valid)
            parserState.MoveBackTo(numberOfConsumedCharacters);

            return false;
        }

        /// <summary>
        /// Runs the sub-parsers in order, each continuing where the last stopped and all adding to
        /// one shared run list. Example with '[' and ']' as first characters: "[[[name:value]]]"
        /// gives name "name" and value "value"; "[[[Split]]]" gives "split" with a null value.
        /// </summary>
        private bool TryParse(ParserState parserState, out ParsedToken outToken)
        {
            string tokenValue = null;
            outToken = new ParsedToken("", "", new List<TokenAffectedFragmentIndex>());

            var affectedFragmentIndexes = new List<TokenAffectedFragmentIndex>();

            // The first character's position is the reference for every line check in this
            // attempt.
            var firstCharacterPosition = parserState.CurrentCharacter.CharacterPosition;

            if (!TryParseOpeningSequence(parserState, affectedFragmentIndexes, firstCharacterPosition))
            {
                return false;
            }

            if (!TryParseTokenName(parserState, affectedFragmentIndexes, firstCharacterPosition, out var tokenName))
            {
                return false;
            }

            if (!IsSplitToken(tokenName) && !IsDeleteToken(tokenName))
            {
                if (!TryParseColon(parserState, affectedFragmentIndexes, firstCharacterPosition))
                {
                    return false;
                }

                if (!TryParseTokenValue(parserState, affectedFragmentIndexes, firstCharacterPosition,
                        out tokenValue))
                {
                    return false;
                }
            }

            if (!TryParseClosingSequence(parserState, affectedFragmentIndexes, firstCharacterPosition))
            {
                return false;
            }

            outToken = new ParsedToken(tokenName, tokenValue, affectedFragmentIndexes);
            return true;
        }

        /// <summary>
        /// Only the first character of the opening sequence is used, and it must appear three times
        /// in a row; a shorter run, a line change or end of string fails.
        /// </summary>
        public bool TryParseOpeningSequence(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, CharacterPosition firstCharacterPosition)
        {
            var openingChar = _openingSequence.First();

            for (var i = 0; i < 3; ++i)
            {
                if (IsCharacterOnNewLine(parserState.CurrentCharacter.CharacterPosition, firstCharacterPosition, parserState.CurrentHeuristic))
                {
                    return false;
                }

                if (parserState.IsEndOfString || !parserState.CurrentCharacter.Content.Equals(openingChar))
                {
                    return false;
                }

                parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);
            }

            return true;
        }

        /// <summary>
        /// Stops without consuming at ':' (left for TryParseColon) or at the closing character. At
        /// the closing character the name is accepted only if it is split or delete, and it is
        /// returned in lower case. Whitespace, an opening character, a line change or end of string
        /// fail. Escapes are checked first, so a backslash before ':' puts the colon into the name
        /// instead of ending it.
        /// </summary>
        public bool TryParseTokenName(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, CharacterPosition firstCharacterPosition, out string tokenName)
        {
            tokenName = null;

            var stringBuilder = new StringBuilder();
            var nextCharacterIsEscaped = false;
            var openingChar = _openingSequence.First();
            var closingChar = _closingSequence.First();

            while (!parserState.IsEndOfString)
            {
                if (IsCharacterOnNewLine(parserState.CurrentCharacter.CharacterPosition, firstCharacterPosition, parserState.CurrentHeuristic))
                {
                    return false;
                }

                if (TryParseBackSlash(parserState, affectedFragmentIndexes, stringBuilder, ref nextCharacterIsEscaped) ||
                    TryParseEscapeCharacter(parserState, affectedFragmentIndexes, stringBuilder, ref nextCharacterIsEscaped))
                {
                    continue;
                }

                if (closingChar.Equals(parserState.CurrentCharacter.Content))
                {
                    if (IsSplitToken(stringBuilder.ToString()) || IsDeleteToken(stringBuilder.ToString()))
                    {
                        tokenName = stringBuilder.ToString().ToLower();
                        return true;
                    }

                    return false;
                }

                if (openingChar.Equals(parserState.CurrentCharacter.Content))
                {
                    parserState.MovePreviousCharacter();
                    return false;
                }

                if (char.IsWhiteSpace(parserState.CurrentCharacter.Content))
                {
                    return false;
                }

                if (':'.Equals(parserState.CurrentCharacter.Content))
                {
                    // An empty name, as in "[[[:value]]]", is rejected.
                    if (stringBuilder.Length == 0)
                        return false;

                    tokenName = stringBuilder.ToString();
                    return true;
                }

                nextCharacterIsEscaped = false;
                stringBuilder.Append(parserState.CurrentCharacter.Content);

                parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);
            }

            tokenName = null;
            return false;
        }

        /// <summary>
        /// Consumes the colon at which TryParseTokenName stopped.
        /// </summary>
        private static bool TryParseColon(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, CharacterPosition firstCharacterPosition)
        {
            if (!':'.Equals(parserState.CurrentCharacter.Content))
                return false;

            if (IsCharacterOnNewLine(parserState.CurrentCharacter.CharacterPosition, firstCharacterPosition, parserState.CurrentHeuristic))
            {
                return false;
            }

            parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);
            return true;
        }

        /// <summary>
        /// Reads up to the closing character and leaves it for TryParseClosingSequence. Unlike
        /// names, values may contain whitespace and unescaped colons. An empty value, an opening
        /// character, a line change or end of string fail.
        /// </summary>
        public bool TryParseTokenValue(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, CharacterPosition firstCharacterPosition, out string tokenValue)
        {
            tokenValue = null;

            var stringBuilder = new StringBuilder();
            var nextCharacterIsEscaped = false;
            var openingChar = _openingSequence.First();
            var closingChar = _closingSequence.First();

            while (!parserState.IsEndOfString)
            {
                if (IsCharacterOnNewLine(parserState.CurrentCharacter.CharacterPosition, firstCharacterPosition, parserState.CurrentHeuristic))
                {
                    return false;
                }

                if (TryParseBackSlash(parserState, affectedFragmentIndexes, stringBuilder, ref nextCharacterIsEscaped) ||
                    TryParseEscapeCharacter(parserState, affectedFragmentIndexes, stringBuilder, ref nextCharacterIsEscaped))
                {
                    continue;
                }

                if (openingChar.Equals(parserState.CurrentCharacter.Content))
                {
                    parserState.MovePreviousCharacter();
                    return false;
                }

                if (closingChar.Equals(parserState.CurrentCharacter.Content))
                {
                    if (stringBuilder.Length == 0)
                    {
                        return false;
                    }

                    tokenValue = stringBuilder.ToString();
                    return true;
                }

                nextCharacterIsEscaped = false;
                stringBuilder.Append(parserState.CurrentCharacter.Content);

                parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);
            }

            tokenValue = null;
            return false;
        }

        /// <summary>
        /// Mirrors TryParseOpeningSequence: the first closing character must occur three times on
        /// the token's line.
        /// </summary>
        public bool TryParseClosingSequence(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, CharacterPosition firstCharacterPosition)
        {
            var closingChar = _closingSequence.First();

            for (var i = 0; i < 3; ++i)
            {
                if (IsCharacterOnNewLine(parserState.CurrentCharacter.CharacterPosition, firstCharacterPosition, parserState.CurrentHeuristic))
                {
                    return false;
                }

                if (parserState.IsEndOfString || !parserState.CurrentCharacter.Content.Equals(closingChar))
                {
                    return false;
                }

                parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);
            }

            return true;
        }

        /// <summary>
        /// Two backslashes in a row append one backslash. A single backslash appends nothing and
        /// leaves the next character to TryParseEscapeCharacter.
        /// </summary>
        private static bool TryParseBackSlash(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, StringBuilder stringBuilder, ref bool nextCharacterIsEscaped)
        {
            if (!parserState.CurrentCharacter.Content.Equals('\\'))
            {
                return false;
            }

            if (nextCharacterIsEscaped)
            {
                stringBuilder.Append('\\');
                nextCharacterIsEscaped = false;
            }
            else
            {
                nextCharacterIsEscaped = true;
            }

            parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);
            return true;
        }

        /// <summary>
        /// An escaping backslash turns these characters into themselves; any other escaped
        /// character keeps its backslash.
        /// </summary>
        private static readonly IReadOnlyCollection<char> EscapableCharacters = new ReadOnlyCollection<char>(new[]
        {
            '<', '>', '[', ']', '{', '}', ':'
        });

        /// <summary>
        /// Example: a backslash then ']' appends "]", while a backslash then 'n' appends both the
        /// backslash and 'n'.
        /// </summary>
        private static bool TryParseEscapeCharacter(ParserState parserState, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes, StringBuilder stringBuilder, ref bool nextCharacterIsEscaped)
        {
            if (!nextCharacterIsEscaped)
            {
                return false;
            }

            var currentCharacter = parserState.CurrentCharacter.Content;
            var escapedCharacterString = EscapableCharacters.Contains(currentCharacter) ? $"{currentCharacter}" : $"\\{currentCharacter}";
            nextCharacterIsEscaped = false;
            stringBuilder.Append(escapedCharacterString);

            parserState.UpdateIndexesAndMoveNext(affectedFragmentIndexes);

            return true;
        }

        private static bool IsSplitToken(string str)
        {
            return string.Equals(str, "split", StringComparison.InvariantCultureIgnoreCase);
        }

        private static bool IsDeleteToken(string str)
        {
            return string.Equals(str, "delete", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// A character is off the token's line when its baseline differs vertically from the first
        /// character's by more than the line height, or when it lies left of the first character.
        /// Example: with line height 12 and the first character at y 700, a character at y 690
        /// passes and one at y 685 fails.
        /// </summary>
        private static bool IsCharacterOnNewLine(CharacterPosition currentCharacterPosition, CharacterPosition firstCharacterPosition, double heuristic)
        {
            if (firstCharacterPosition.Equals(new CharacterPosition()))
            {
                return false;
            }

            bool charIsOnNewLine = Math.Abs(currentCharacterPosition.BottomLeft.Y - firstCharacterPosition.BottomLeft.Y) > heuristic;
            bool charIsLeftOfTheFirstCharacter = currentCharacterPosition.BottomLeft.X < firstCharacterPosition.BottomLeft.X;

            return charIsOnNewLine || charIsLeftOfTheFirstCharacter;
        }

    }
}
