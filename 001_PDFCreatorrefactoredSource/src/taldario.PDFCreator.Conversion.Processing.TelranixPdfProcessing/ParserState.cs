/*
 * Walks a flat list of page content elements one character at a time for the token parser,
 * skipping non-text elements. The position is an element index plus a character index. A running
 * count of consumed characters lets the parser save a spot and rewind to it with MoveBackTo after
 * a failed parse. UpdateIndexesAndMoveNext records the element and text run of each consumed
 * character, so the caller can delete those runs afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telranix.Pdf;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class ParserState
    {
        private readonly List<ParserStateContentElement> _parserStateContentElements;
        private int _contentElementIndex;
        private int _characterIndex;
        /// <summary>
        /// Goes up by one on each forward step except the step that reaches the end, and down by
        /// one on each backward step; MoveBackTo rewinds until this equals a saved value.
        /// </summary>
        private int _numConsumedCharacters;

        public ParserState(List<ParserStateContentElement> parserStateContentElements)
        {
            // An empty element list starts the state at end of string, so the parser loop does
            // nothing.
            if (parserStateContentElements.Count < 1)
            {
                IsEndOfString = true;
                return;
            }

            _parserStateContentElements = parserStateContentElements;
            _numConsumedCharacters = 0;

            // If the first element is not text, skip forward so that CurrentCharacter points into
            // a text element from the start.
            if (!_parserStateContentElements[_contentElementIndex].IsTextElement)
            {
                GoToNextTextElement();
            }
        }

        /// <summary>
        /// Line height of the current character's run, used as the vertical tolerance when checking
        /// whether a character sits on a new line.
        /// </summary>
        public double CurrentHeuristic => CurrentCharacter.FragmentLineHeight;

        public bool IsInConsumableTextState => !IsEndOfString && _parserStateContentElements[_contentElementIndex].IsTextElement;

        public bool IsEndOfString { get; private set; }

        /// <summary>
        /// Outside text (end of string or a non-text element) this returns a fresh default
        /// character whose Content is '\0' and whose run index is -1.
        /// </summary>
        public ParserStateCharacter CurrentCharacter => IsInConsumableTextState ? _parserStateContentElements[_contentElementIndex].Content[_characterIndex] : new ParserStateCharacter();

        /// <summary>
        /// Searches from the current element onward, including it. On the first text element it
        /// sets the character index to 0; if no text element is left, it sets end of string.
        /// </summary>
        public void GoToNextTextElement()
        {
            for (var i = _contentElementIndex; i < _parserStateContentElements.Count; ++i)
            {
                if (_parserStateContentElements[i].IsTextElement)
                {
                    _contentElementIndex = i;
                    _characterIndex = 0;
                    return;
                }
            }
            IsEndOfString = true;
        }

        public void MoveNextCharacter()
        {
            _characterIndex++;

            // After the last character of an element, moves to the start of the next element,
            // which may be non-text; the parser loop then calls GoToNextTextElement.
            if (_characterIndex == _parserStateContentElements[_contentElementIndex].Content.Count)
            {
                _contentElementIndex++;
                _characterIndex = 0;

                if (_contentElementIndex == _parserStateContentElements.Count)
                {
                    IsEndOfString = true;
                    return;
                }
            }

            _numConsumedCharacters++;
        }

        /// <summary>
        /// Records the current character's run before advancing, so every character a token
        /// consumes marks its run.
        /// </summary>
        public void UpdateIndexesAndMoveNext(IList<TokenAffectedFragmentIndex> affectedFragmentIndexes)
        {
            UpdateAffectedFragmentIndexes(affectedFragmentIndexes);
            MoveNextCharacter();
        }

        /// <summary>
        /// At the start of an element, this steps to the last character of the previous element; at
        /// the first character of the first element nothing changes.
        /// </summary>
        public void MovePreviousCharacter()
        {
            if (_characterIndex > 0)
            {
                _characterIndex--;
                _numConsumedCharacters--;
                return;
            }

            if (_contentElementIndex <= 0)
            {
                return;
            }

            _contentElementIndex--;
            _characterIndex = _parserStateContentElements[_contentElementIndex].Content.Count - 1;
            _numConsumedCharacters--;
        }

        /// <summary>
        /// Rewinds one step at a time until the consumed count matches; a negative target or one
        /// beyond the current count is ignored. Example: at count 12, MoveBackTo(9) calls
        /// MovePreviousCharacter three times.
        /// </summary>
        public void MoveBackTo(int numberOfConsumedCharacters)
        {
            if (numberOfConsumedCharacters < 0 || _numConsumedCharacters < numberOfConsumedCharacters)
            {
                return;
            }

            while (_numConsumedCharacters != numberOfConsumedCharacters)
            {
                MovePreviousCharacter();
            }
        }

        private void UpdateAffectedFragmentIndexes(IList<TokenAffectedFragmentIndex> affectedFragmentIndexes)
        {
            var affectedFragmentIndex = new TokenAffectedFragmentIndex
            {
                TextElementIndex = _contentElementIndex,
                TextRunIndex = CurrentCharacter.TextFragmentIndex
            };

            // The comparer matches on element and run index, so a run is listed once no matter how
            // many token characters it holds.
            if (affectedFragmentIndexes.Contains(affectedFragmentIndex, new TokenAffectedFragmentIndexComparer()))
            {
                return;
            }

            affectedFragmentIndexes.Add(affectedFragmentIndex);
        }

        public int GetNumberOfConsumedCharacters()
        {
            return _numConsumedCharacters;
        }
    }

    public class ParserStateContentElement
    {
        public bool IsTextElement { get; set; }
        public List<ParserStateCharacter> Content { get; set; }
    }

    public class ParserStateCharacter
    {
        public char Content { get; set; }
        public int TextFragmentIndex { get; set; } = -1;
        public double FragmentLineHeight { get; set; }

        public CharacterPosition CharacterPosition { get; set; } = new CharacterPosition();
    }

    public class CharacterPosition
    {
        public Point BottomLeft { get; set; } = new Point();
        public Point BottomRight { get; set; } = new Point();
    }

    public class Point
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class TokenAffectedFragmentIndex
    {
        public int TextElementIndex { get; set; }
        public int TextRunIndex { get; set; }
    }

    public class TokenAffectedFragmentIndexComparer : IEqualityComparer<TokenAffectedFragmentIndex>
    {
        public bool Equals(TokenAffectedFragmentIndex x, TokenAffectedFragmentIndex y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return (x.TextRunIndex == y.TextRunIndex) && (x.TextElementIndex == y.TextElementIndex);
        }

        public int GetHashCode(TokenAffectedFragmentIndex obj)
        {
            unchecked
            {
                // unchecked lets the multiplication wrap instead of throwing. Example: element 2
                // and run 3 give (2 * 397) ^ 3 = 794 ^ 3 = 793.
                return (obj.TextElementIndex * 397) ^ obj.TextRunIndex;
            }
        }
    }
}
