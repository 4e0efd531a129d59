/*
 * Rewrites Persian and Arabic letters in a string as presentation-form characters, choosing each
 * form from how the letter joins its neighbours, and copies every other character through
 * unchanged. ConvertToArabicGlyphs makes one pass over the text. For each character with a row in
 * GLYPHS, it searches backwards and forwards for a neighbour in PERSIANCHARSET, skipping harakat,
 * and decides whether each side joins. It then emits a medial, final, initial or isolated form, or
 * a lam-alef ligature. The two static tables are only read by the method, which keeps no other
 * state between calls.
 */
namespace Commons
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public static class ArabicGlyphConverter
    {
        /// <summary>
        /// Letters that count as neighbours when choosing a joined form. Every entry also has a row
        /// in GLYPHS. The harakat are passed over while searching for the previous or next letter;
        /// any other character ends the search. HashSet.Add ignores repeats, so listing a letter
        /// twice does not throw.
        /// </summary>
        private static readonly HashSet<Char> PERSIANCHARSET = new HashSet<Char>
        {
            '\u067E'
          , '\u0686'
          , '\u0698'
          , '\u0622'
          , '\u0621'
          , '\u0627'
          , '\u0628'
          , '\u067E'
          , '\u062A'
          , '\u062B'
          , '\u062C'
          , '\u0686'
          , '\u062D'
          , '\u062E'
          , '\u062F'
          , '\u0630'
          , '\u0631'
          , '\u0632'
          , '\u0698'
          , '\u0633'
          , '\u0634'
          , '\u0635'
          , '\u0636'
          , '\u0637'
          , '\u0638'
          , '\u0639'
          , '\u063A'
          , '\u0641'
          , '\u0642'
          , '\u06A9'
          , '\u0643'
          , '\u06AF'
          , '\u0644'
          , '\u0645'
          , '\u0646'
          , '\u0647'
          , '\u0648'
          , '\u06CC'
          , '\u0649'
          , '\u06D2'
        };

        private static readonly IDictionary<Char, ArabicGlyph> GLYPHS = new Dictionary<Char, ArabicGlyph>
        {
            {'\u0627', new ArabicGlyph('\uFE8D', '\0', '\uFE8E', '\uFE8E', '\uFE8E')},
            {'\u0623', new ArabicGlyph('\uFE83', '\0', '\uFE84', '\uFE84', '\uFE84')},
            {'\u0625', new ArabicGlyph('\uFE87', '\0', '\uFE88', '\uFE88', '\uFE88')},
            {'\u0622', new ArabicGlyph('\uFE81', '\0', '\uFE82', '\uFE82', '\uFE82')},
            {'\u0628', new ArabicGlyph('\uFE8F', '\uFE91', '\uFE92', '\uFE90', '\uFE90')},
            {'\u067E', new ArabicGlyph('\uFB56', '\uFB58', '\uFB59', '\uFB57', '\uFB57')},
            {'\u062A', new ArabicGlyph('\uFE95', '\uFE97', '\uFE98', '\uFE96', '\uFE98')},
            {'\u062B', new ArabicGlyph('\uFE99', '\uFE9B', '\uFE9C', '\uFE9A', '\uFE9C')},
            {'\u062C', new ArabicGlyph('\uFE9D', '\uFE9F', '\uFEA0', '\uFE9E', '\uFEA0')},
            {'\u0686', new ArabicGlyph('\uFB7A', '\uFB7C', '\uFB7D', '\uFB7B', '\uFB7D')},
            {'\u062D', new ArabicGlyph('\uFEA1', '\uFEA3', '\uFEA4', '\uFEA2', '\uFEA4')},
            {'\u062E', new ArabicGlyph('\uFEA5', '\uFEA7', '\uFEA8', '\uFEA6', '\uFEA8')},
            {'\u062F', new ArabicGlyph('\uFEA9', '\0', '\uFEAA', '\uFEAA', '\uFEAA')},
            {'\u0630', new ArabicGlyph('\uFEAB', '\0', '\uFEAC', '\uFEAC', '\uFEAC')},
            {'\u0631', new ArabicGlyph('\uFEAD', '\0', '\uFEAE', '\uFEAE', '\uFEAE')},
            {'\u0632', new ArabicGlyph('\uFEAF', '\0', '\uFEB0', '\uFEB0', '\uFEB0')},
            {'\u0698', new ArabicGlyph('\uFB8A', '\0', '\uFB8B', '\uFB8B', '\uFB8B')},
            {'\u0633', new ArabicGlyph('\uFEB1', '\uFEB3', '\uFEB4', '\uFEB2', '\uFEB4')},
            {'\u0634', new ArabicGlyph('\uFEB5', '\uFEB7', '\uFEB8', '\uFEB6', '\uFEB8')},
            {'\u0635', new ArabicGlyph('\uFEB9', '\uFEBB', '\uFEBC', '\uFEBA', '\uFEBC')},
            {'\u0636', new ArabicGlyph('\uFEBD', '\uFEBF', '\uFEC0', '\uFEBE', '\uFEC0')},
            {'\u0637', new ArabicGlyph('\uFEC1', '\uFEC3', '\uFEC4', '\uFEC2', '\uFEC4')},
            {'\u0638', new ArabicGlyph('\uFEC5', '\uFEC7', '\uFEC8', '\uFEC6', '\uFEC8')},
            {'\u0639', new ArabicGlyph('\uFEC9', '\uFECB', '\uFECC', '\uFECA', '\uFECC')},
            {'\u063A', new ArabicGlyph('\uFECD', '\uFECF', '\uFED0', '\uFECE', '\uFED0')},
            {'\u0641', new ArabicGlyph('\uFED1', '\uFED3', '\uFED4', '\uFED2', '\uFED4')},
            {'\u0642', new ArabicGlyph('\uFED5', '\uFED7', '\uFED8', '\uFED6', '\uFED8')},
            {'\u0643', new ArabicGlyph('\uFED9', '\uFEDB', '\uFEDC', '\uFEDA', '\uFEDC')},
            {'\u06A9', new ArabicGlyph('\uFB8E', '\uFB90', '\uFB91', '\uFB8F', '\uFB91')},
            {'\u06AF', new ArabicGlyph('\uFB92', '\uFB94', '\uFB95', '\uFB93', '\uFB95')},
            {'\u0644', new ArabicGlyph('\uFEDD', '\uFEDF', '\uFEE0', '\uFEDE', '\uFEE0')},
            {'\u0645', new ArabicGlyph('\uFEE1', '\uFEE3', '\uFEE4', '\uFEE2', '\uFEE4')},
            {'\u0646', new ArabicGlyph('\uFEE5', '\uFEE7', '\uFEE8', '\uFEE6', '\uFEE8')},
            {'\u0647', new ArabicGlyph('\uFEE9', '\uFEEB', '\uFEEC', '\uFEEA', '\uFEEC')},
            {'\u0648', new ArabicGlyph('\uFEED', '\0', '\uFEEE', '\uFEEE', '\uFEEE')},
            {'\u06CC', new ArabicGlyph('\uFBFC', '\uFBFE', '\uFBFF', '\uFBFD', '\uFBFE')},
            {'\u0649', new ArabicGlyph('\uFEEF', '\uFEEF', '\uFEF0', '\uFEF0', '\uFEF0')},
            {'\u06d2', new ArabicGlyph('\uFBAE', '\uFBAE', '\uFBAF', '\uFBAF', '\uFBAF')},
            {'\u064a', new ArabicGlyph('\uFEF3', '\uFEF5', '\uFEF6', '\uFEF4', '\uFEF4')},
            {'\u0626', new ArabicGlyph('\uFE8B', '\uFE8D', '\uFE8E', '\uFE8C', '\uFE8C')},
            {'\u0624', new ArabicGlyph('\uFE85', '\0', '\uFE86', '\uFE86', '\uFE86')},
            {'\u0671', new ArabicGlyph('\uFB50', '\u0627', '\uFB51', '\uFB51', '\uFB51')},
            {'\u0621', new ArabicGlyph('\uFE80', '\u0627', '\uFE80', '\uFE80', '\uFE80')},
            {'\u0650', new ArabicGlyph('\uFE77', '\u0627', '\uFE78', '\uFE78', '\uFE78')}
        };

        /// <summary>
        /// Throws ArgumentNullException for null and returns an empty string unchanged. Otherwise
        /// it builds the result one output character per loop pass.
        /// </summary>
        public static String ConvertToArabicGlyphs(String text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            if (text == String.Empty)
            {
                return text;
            }

            Int32 textLength = text.Length;
            // Each pass appends exactly one character, and the lam-alef case consumes an extra
            // input character, so the result is never longer than the input and this capacity is
            // enough.
            StringBuilder result = new StringBuilder(text.Length);

            for (Int32 currentCharIndex = 0;
                currentCharIndex < textLength;
                currentCharIndex++)
            {
                Char currentChar = text[currentCharIndex];
                ArabicGlyph currentGlyph;
                // Characters without a row, such as spaces and digits, are appended as they are
                // and skip all neighbour logic.
                if (false == GLYPHS.TryGetValue(currentChar, out currentGlyph))
                {
                    result.Append(currentChar);
                    continue;
                }

                Int32 previousCharIndex = currentCharIndex - 1;
                Int32 nextCharIndex = currentCharIndex + 1;
                // Walks back over harakat to the nearest letter in PERSIANCHARSET. If another
                // character comes first, the index ends at -1 and there is no previous neighbour.
                while (previousCharIndex >= 0)
                {
                    if (PERSIANCHARSET.Contains(text[previousCharIndex]))
                    {
                        break;
                    }
                    previousCharIndex = text[previousCharIndex] >= '\u064B' && text[previousCharIndex] <= '\u0652' ? previousCharIndex - 1 : -1;
                }

                Char previousChar = '\0';
                // The previous side counts as joined only when the neighbour's row has an Initial
                // form and the current row has a Medial form. The assignment inside the condition
                // leaves previousChar holding the neighbour in that case; otherwise it ends as
                // '\0'.
                if (previousCharIndex >= 0 &&
                        GLYPHS.TryGetValue(previousChar = text[previousCharIndex], out ArabicGlyph previousGlyph) &&
                        (previousGlyph.Initial == '\0' || currentGlyph.Medial == '\0'))
                {
                    previousChar = '\0';
                }

                // Mirrors the backward search: harakat are stepped over, and any other character
                // outside PERSIANCHARSET sets the index to textLength, meaning no next neighbour.
                while (nextCharIndex < textLength)
                {
                    if (PERSIANCHARSET.Contains(text[nextCharIndex]))
                    {
                        break;
                    }
                    nextCharIndex = text[nextCharIndex] >= '\u064B' && text[nextCharIndex] <= '\u0652' ? nextCharIndex + 1 : textLength;
                }

                Char nextChar;
                // The next side counts as joined when a neighbour was found, has a row, and that
                // row has a Medial or Final form. Whether the current letter itself can join
                // forward is checked later, by the Medial and Initial tests.
                if (nextCharIndex >= textLength ||
                   (false == GLYPHS.TryGetValue(nextChar = text[nextCharIndex], out ArabicGlyph nextGlyph) ||
                    (nextGlyph.Medial == '\0' && nextGlyph.Final == '\0')))
                {
                    nextChar = '\0';
                }

                // The order of the branches decides the form. The ligature comes first, medial
                // needs both sides, final wins over initial when only the previous side joins, and
                // isolated is the fallback. Example: a letter with both neighbours joined but a
                // '\0' Medial falls through to Final.
                Char presentationForm;
                // Lam followed by an alef variant emits a single character, the lam-alef ligature
                // of that alef: its isolated form, or the next code point, its final form.
                if ((currentChar == '\u0644' && nextChar != '\0') &&
                    (nextChar == '\u0622' ||
                     nextChar == '\u0623' ||
                     nextChar == '\u0625' ||
                     nextChar == '\u0627'))
                {
                    Char ligature = nextChar == '\u0622' ? '\uFEF5' : nextChar == '\u0623' ? '\uFEF7' : nextChar == '\u0625' ? '\uFEF9' : '\uFEFB';
                    // previousChar here reflects the lam's own join test, so a lam after a letter
                    // that cannot join forward gets the isolated ligature.
                    presentationForm = previousChar != '\0'
                                           ? (Char)(ligature + 1)
                                           : ligature;

                    // Skips the character right after the lam, which is the alef when the two are
                    // adjacent, because the ligature already stands for it.
                    currentCharIndex += 1;
                }
                else if (previousChar != '\0' &&
                         nextChar != '\0' &&
                         currentGlyph.Medial > '\0')
                {
                    // Both sides join and the letter has a medial form, so it connects on both
                    // sides.
                    presentationForm = currentGlyph.Medial;
                }
                else if (previousChar != '\0' &&
                         currentGlyph.Final > '\0')
                {
                    // Reached when the next side does not join or the Medial slot is '\0', so the
                    // letter connects only backwards.
                    presentationForm = currentGlyph.Final;
                }
                else if (nextChar != '\0' &&
                         currentGlyph.Initial > '\0')
                {
                    // Reached when nothing before joins, or the Final slot is '\0', so the letter
                    // connects only forwards.
                    presentationForm = currentGlyph.Initial;
                }
                else
                {
                    // No side joins, or the needed forms are '\0', so the letter stands alone.
                    presentationForm = currentGlyph.Isolated;
                }

                // Exactly one character is appended per pass, whichever branch was taken.
                result.Append(presentationForm);
            }

            return result.ToString();
        }
    }
}
