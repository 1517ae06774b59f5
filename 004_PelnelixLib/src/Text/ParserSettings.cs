using System;
using System.Collections;
using System.Text;

namespace Pelnelix.Lib.Text {

    /// <summary>
    /// Agregate parser settings like character sets or identifiers
    /// </summary>
    public class ParserSettings {

        /// <summary>
        /// Character that delimits String values
        /// </summary>
        public Char StrDel = '"';
        /// <summary>
        /// Character set defining identtifier start characters
        /// </summary>
        protected static BitArray _IdentifierStartChars;
        /// <summary>
        /// Character set defining identifier characters (other than first character)
        /// </summary>
        protected static BitArray _IdentifierChars;

        /// <summary>
        /// Identifies section sttart character (i.e. "[" in INI files)
        /// </summary>
        public Char SectionStart = '[';
        /// <summary>
        /// Identifies section end character (i.e. "]" in INI files)
        /// </summary>
        public Char SectionEnd = ']';

        /// <summary>
        /// The static constructor runs before any instance exists, so these start as the shared
        /// default arrays. SetIdentChars replaces them with new arrays instead of editing them, so
        /// one instance's sets never affect another.
        /// </summary>
        protected BitArray IdentStartChars = _IdentifierStartChars;
        protected BitArray IdentChars = _IdentifierChars;

        static ParserSettings() {
            _IdentifierStartChars = new BitArray(256);
            _IdentifierChars = new BitArray(256);
            // By default an identifier starts with an ASCII letter or '_' and may continue with
            // digits, '.', '\\' and '/'.
            CharToBitArray("_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", _IdentifierStartChars);
            CharToBitArray("_0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz.\\/", _IdentifierChars);
        }

        /// <summary>
        /// Take string with character range and convert it to character set stored in BitArray
        /// </summary>
        /// <param name="s">Character range to be described by BitArray</param>
        /// <param name="ba">Resulting bit array</param>
        protected static void CharToBitArray(string s, BitArray ba) {
            if (s != null) {
                // The array is reset to 256 cleared bits, so the string replaces the set instead
                // of adding to it. A null string leaves the array untouched.
                ba.Length = 256;
                ba.SetAll(false);
                foreach (char c in s) {
                    byte b = (byte)c;
                    ba[b] = true;
                }
            }
        }

        /// <summary>
        /// Set characters that can create identifiers; equals default values if parameter is null
        /// </summary>
        /// <param name="first">Characters that may open identifier</param>
        /// <param name="others">Characters that may occur within identifier</param>
        public void SetIdentChars(string first, string others) {
            // Null restores the shared defaults. An empty string gives an empty set, so no
            // identifier can start or continue.
            if (first != null) {
                IdentStartChars = new BitArray(256);
                CharToBitArray(first, IdentStartChars);
            } else IdentStartChars = _IdentifierStartChars;
            if (others != null) {
                IdentChars = new BitArray(256);
                CharToBitArray(others, IdentChars);
            } else IdentChars = _IdentifierChars;
        }

        /// <summary>
        /// Get characters that are currently considered as identtifier characters
        /// </summary>
        /// <param name="first">Resulting string with characters that may open identifier</param>
        /// <param name="others">Resulting string with characters that may occur within identifier</param>
        public void GetIdentChars(out string first, out string others) {
            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            // Lists members in code order, so the default first set reads A to Z, then '_' (0x5F),
            // then a to z.
            for (int i = 0; i < 256; i++) {
                if (IdentStartChars.Get(i)) sb1.Append((char)i);
                if (IdentChars.Get(i)) sb2.Append((char)i);
            }
            first = sb1.ToString();
            others = sb2.ToString();
        }

        /// <summary>
        /// Dara whether character may open socalled identifier
        /// </summary>
        /// <param name="c">Character</param>
        /// <returns>True if character may be first character of an identifier</returns>
        public Boolean IsIdentStartChar(Char c) {
            // A character at or above 256 is never an identifier character.
            return c < 256 ? IdentStartChars.Get((int)c) : false;
        }

        /// <summary>
        /// Find whether character may be a part of an identifier
        /// </summary>
        /// <param name="c">Character</param>
        /// <returns>True if character may occur in an identifier after idefitifier's first character</returns>
        public Boolean IsIdentChar(Char c) {
            return c < 256 ? IdentChars.Get((int)c) : false;
        }
    }
}
