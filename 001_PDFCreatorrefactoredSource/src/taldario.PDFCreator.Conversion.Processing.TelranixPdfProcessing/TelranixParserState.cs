/*
 * Walks a cursor across the characters of a list of content elements, so that a parser can read,
 * consume and rewind text one character at a time. An element index and a character index together
 * locate the cursor. A running count of consumed characters lets callers note a position and later
 * return to it with MoveBackTo. Stepping past the last character sets IsEndOfString, after which
 * CurrentCharacter returns a default character instead of indexing the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    /// <summary>
    /// Consumes text segments in a loop by moving a pointer over all characters.
    /// end of character stream is marked by IsEndOfString
    /// CurrentCharacter gives character at current position with associated meta data
    /// Consuming a character moves pointer to next character
    /// </summary>
    public class TelranixParserState
    {
        private readonly List<ParserStateContentElement> _parserStateContentElements;
        private int _contentElementIndex;

        private int _characterIndex;

        /// <summary>
        /// Incremented by MoveNextCharacter and decremented by MovePreviousCharacter, so it serves
        /// as a position marker for MoveBackTo. The initial jump to the first text element is not
        /// counted.
        /// </summary>
        private int _numConsumedCharacters;

        public TelranixParserState(List<ParserStateContentElement> parserStateContentElements)
        {
            // An empty list puts the state at end of string from the start, so
            // IsInConsumableTextState is false and no element is ever indexed.
            if (parserStateContentElements.Count < 1)
            {
                IsEndOfString = true;
                return;
            }

            _parserStateContentElements = parserStateContentElements;
            _numConsumedCharacters = 0;

            // The cursor starts at element 0. If that element is not text, the cursor moves to the
            // first text element, or the state is marked as end of string when there is none.
            if (!_parserStateContentElements[_contentElementIndex].IsTextElement)
                GoToNextTextElement();
        }

        public double CurrentHeuristic
        {
            get { return CurrentCharacter.FragmentLineHeight; }
        }

        public bool IsInConsumableTextState
        {
            get { return !IsEndOfString && _parserStateContentElements[_contentElementIndex].IsTextElement; }
        }

        public bool IsEndOfString { get; private set; }

        public ParserStateCharacter CurrentCharacter
        {
            get
            {
                if (!IsInConsumableTextState)
                    return new ParserStateCharacter();

                return _parserStateContentElements[_contentElementIndex].Content[_characterIndex];
            }
        }

        public void GoToNextTextElement()
        {
            // The search starts at the current element itself, so calling this while already on a
            // text element keeps that element but resets the cursor to its first character.
            for (var i = _contentElementIndex; i < _parserStateContentElements.Count; i++)
                if (_parserStateContentElements[i].IsTextElement)
                {
                    _contentElementIndex = i;
                    _characterIndex = 0;
                    return;
                }

            IsEndOfString = true;
        }

        public void MoveNextCharacter()
        {
            _characterIndex++;
            // After the last character of an element, the cursor moves to the start of the
            // following element whether or not it is text. Callers can check
            // IsInConsumableTextState and call GoToNextTextElement.
            if (_characterIndex == _parserStateContentElements[_contentElementIndex].Content.Count)
            {
                _contentElementIndex++;
                _characterIndex = 0;
                // Stepping off the final element sets end of string and returns before the count
                // is incremented.
                if (_contentElementIndex == _parserStateContentElements.Count)
                {
                    IsEndOfString = true;
                    return;
                }
            }

            _numConsumedCharacters++;
        }

        public void UpdateIndexesAndMoveNext(IList<TokenAffectedFragmentIndex> affectedFragmentIndexes)
        {
            UpdateAffectedFragmentIndexes(affectedFragmentIndexes);
            MoveNextCharacter();
        }

        public void MovePreviousCharacter()
        {
            if (_characterIndex > 0)
            {
                _characterIndex--;
                _numConsumedCharacters--;
                return;
            }

            // At the first character of an element, the cursor steps to the last character of the
            // previous element. At the very first character of the list nothing changes, including
            // the count.
            if (_contentElementIndex > 0)
            {
                _contentElementIndex--;
                _characterIndex = _parserStateContentElements[_contentElementIndex].Content.Count - 1;
                _numConsumedCharacters--;
            }
        }

        public void MoveBackTo(int numberOfConsumedCharacters)
        {
            // Steps back one character at a time until the count equals the target. A negative
            // target, or one larger than the current count, leaves the cursor where it is. For
            // example, a count of 10 and a target of 7 call MovePreviousCharacter three times.
            while (numberOfConsumedCharacters >= 0 && _numConsumedCharacters >= numberOfConsumedCharacters &&
                   _numConsumedCharacters != numberOfConsumedCharacters)
                MovePreviousCharacter();
        }

        private void UpdateAffectedFragmentIndexes(IList<TokenAffectedFragmentIndex> affectedFragmentIndexes)
        {
            // Records the element index and text fragment of the character about to be consumed.
            // UpdateIndexesAndMoveNext calls this before moving, so the pair refers to that
            // character. The comparer keeps each pair in the list only once.
            var newAffectedFragmentIndex = new TokenAffectedFragmentIndex
            {
                TextElementIndex = _contentElementIndex,
                TextRunIndex = CurrentCharacter.TextFragmentIndex
            };
            if (!affectedFragmentIndexes.Contains(newAffectedFragmentIndex, new TokenAffectedFragmentIndexComparer()))
                affectedFragmentIndexes.Add(newAffectedFragmentIndex);
        }

        public int GetNumberOfConsumedCharacters()
        {
            return _numConsumedCharacters;
        }
    }
}
