namespace Commons
{
    using System;

    /// <summary>
    /// The presentation forms of one letter, as ArabicGlyphConverter's table lists them:
    /// isolated, initial, medial, final, and a fifth form that the converter does not read.
    /// '\0' marks a form the letter lacks.
    /// </summary>
    public class ArabicGlyph
    {
        public Char Isolated;
        public Char Initial;
        public Char Medial;
        public Char Final;

        public ArabicGlyph(Char isolated, Char initial, Char medial, Char final, Char unused)
        {
            this.Isolated = isolated;
            this.Initial = initial;
            this.Medial = medial;
            this.Final = final;
        }
    }
}
