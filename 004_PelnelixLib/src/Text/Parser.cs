using System;

namespace Pelnelix.Lib.Text {

    /// <summary>
    /// Parser aid
    /// </summary>
    public class Parser {
        /// <summary>
        /// Text to be parsed
        /// </summary>
        public String Text {
            get { return _Text; }
        }

        /// <summary>
        /// Index of first bbyte of the section currently parsed
        /// </summary>
        public Int32 Start {
            get { return _Start; }
        }

        /// <summary>
        /// Index of the byte after the section currently parsed
        /// </summary>
        public Int32 Stop {
            get { return _Stop; }
        }

        /// <summary>
        /// Each parser has its own settings; StrDel decides what FindEol and LookupChar treat as
        /// delimited text.
        /// </summary>
        protected ParserSettings _Settings = new ParserSettings();

        /// <summary>
        /// These are three nested ranges. _TextStart/_TextStop bound the whole text given to
        /// Assign, and _SectionStart/_SectionStop bound the current INI section. _Start is the
        /// cursor and _Stop the current scan limit; stops are exclusive. Backward scans stop at
        /// _SectionStart. Forward scans stop at _Stop, which SetStopToEol may narrow to the line
        /// end.
        /// </summary>
        protected String _Text = null;
        protected Int32 _TextStart = 0;
        protected Int32 _TextStop = 0;
        protected Int32 _SectionStart = 0;
        protected Int32 _SectionStop = 0;

        protected Int32 _Start = 0;
        protected Int32 _Stop = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text to parse</param>
        /// <param name="start">First index to parse</param>
        /// <param name="stop">First index after parsing</param>
        public Parser(String text, Int32 start, Int32 stop) {
            // Indices are not checked; a range outside text throws only when a character is read.
            Assign(text, start, stop);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text to parse</param>
        /// <param name="start">First index to parse</param>
        public Parser(String text, Int32 start) {
            Assign(text, start);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text to parse</param>
        public Parser(String text) {
            Assign(text);
        }

        /// <summary>
        /// Find whether a character is a space
        /// </summary>
        /// <param name="c">Character</param>
        /// <returns>True if ' ' or '\t'</returns>
        protected Boolean IsSpace(Char c) { return c == ' ' || c == '\t'; }
        /// <summary>
        /// Find whether a character is a white character
        /// </summary>
        /// <param name="c">Character</param>
        /// <returns>True if White character according to CLR implementation of IsWhiteSpace</returns>
        protected Boolean IsBlank(Char c) { return Char.IsWhiteSpace(c); }
        /// <summary>
        /// Find whether a character is an End of Line character
        /// </summary>
        /// <param name="c">Character</param>
        /// <returns>True if '\r' or '\n'</returns>
        protected Boolean IsEol(Char c) { return c == '\r' || c == '\n'; }

        /// <summary>
        /// Find the Beginning of Line
        /// </summary>
        /// <param name="start">Start Index</param>
        /// <returns>Index of the beginning of the line</returns>
        protected Int32 FindBolR(Int32 start) {
            while (start > _SectionStart && !IsEol(_Text[start - 1])) start--;
            // Scans back only to _SectionStart, so the first line of a section begins there, not
            // at the text start.
            return start;
        }

        /// <summary>
        /// Find the End of Line (delimited by Eol)
        /// </summary>
        /// <param name="start">Start Index</param>
        /// <returns>Index of the character after last in line</returns>
        protected Int32 FindEol(Int32 start) {
            // Line breaks between StrDel characters do not end the line, so a delimited value
            // spanning lines counts as one line. An unclosed delimiter runs to _Stop.
            Boolean strdel = false;
            while (start < _Stop && (strdel || !IsEol(_Text[start]))) {
                if (_Text[start] == _Settings.StrDel) strdel = !strdel;
                start++;
            }
            return start;
        }

        /// <summary>
        /// Set _Stop index to the End of Line
        /// </summary>
        protected void SetStopToEol() {
            // Narrows _Stop so the following skips stay on one line; callers must call ResetStop
            // afterwards.
            _Stop = FindEol(_Start);
        }

        /// <summary>
        /// Resets _Stop to the section end
        /// </summary>
        protected void ResetStop() {
            // Restores the section end, not whatever _Stop held before.
            _Stop = _SectionStop;
        }

        /// <summary>
        /// Find section name; currentlly we support INI file sections only
        /// </summary>
        /// <param name="sectionName">Name of section that was found</param>
        /// <param name="linePos">Start of line where the section name was found</param>
        /// <returns>True if section name was found</returns>
        protected Boolean FindSectionName(out String sectionName, out Int32 linePos) {
            sectionName = null;
            linePos = 0;
            Boolean ret = false;
            Int32 pos = _Start;
            // Each pass starts at a line beginning. SkipChar skips blanks and line breaks before
            // testing for SectionStart, so linePos can precede blank lines above a header. Those
            // lines then fall outside the preceding section.
            do {
                linePos = _Start;
                if (SkipChar(_Settings.SectionStart)) {
                    // SectionEnd must be on the header's own line; a line without it, or with an
                    // empty name such as "[ ]", is passed over.
                    SetStopToEol();
                    Int32 start = _Start;
                    Boolean found = FindChar(_Settings.SectionEnd);
                    ResetStop();
                    if (found) {
                        // Padding is trimmed: "[ Main ]" gives "Main".
                        String s = _Text.Substring(start, _Start - start).Trim();
                        _Start++; // skip section closing bracket
                        if (s.Length > 0) {
                            sectionName = s;
                            ret = true;
                            break;
                        }
                    }
                }
            } while (FindBol());
            // On failure the cursor returns to where the search began; on success it rests just
            // after SectionEnd.
            if (!ret) _Start = pos;
            return ret;
        }

        /// <summary>
        /// Reset passer
        /// </summary>
        public void Reset() {
            _Start = _SectionStart;
            _Stop = _SectionStop;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="text">Text to parse</param>
        /// <param name="start">First index to parse</param>
        /// <param name="stop">First index after the region to parse</param>
        public void Assign(String text, Int32 start, Int32 stop) {
            _Text = text;
            // Until sections are searched, the whole range counts as one section.
            _Start = _SectionStart = _TextStart = start;
            _Stop = _SectionStop = _TextStop = stop;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="text">Text to parse</param>
        /// <param name="start">First index to parse</param>
        public void Assign(String text, Int32 start) {
            // With null text the stop is 0, so no scan reads a character.
            Assign(text, start, (text != null)? text.Length: 0);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="text">Text to parse</param>
        public void Assign(String text) {
            Assign(text, 0, (text != null) ? text.Length : 0);
        }

        /// <summary>
        /// Initialize sections
        /// </summary>
        public void ResetSections() {
            // An empty section at the text start makes the next FindNextSection scan from the
            // beginning.
            _SectionStart = _SectionStop = _TextStart;
        }

        /// <summary>
        /// Find next section (for INI files)
        /// </summary>
        /// <param name="sectionName">Name of found section</param>
        /// <returns>True if a section was found</returns>
        public Boolean FindNextSection(out String sectionName) {
            sectionName = null;
            Boolean ret = false;
            // The search resumes where the previous section ended and may run to the end of the
            // text.
            _Start = _SectionStart = _SectionStop;
            _Stop = _SectionStop = _TextStop;
            Int32 linepos;
            // The first call leaves _Start just after the header's SectionEnd, which becomes the
            // section start. The second call finds the next header, whose line start bounds the
            // section. In "[a]\nx=1\n[b]", section "a" spans indices 3 to 8, that is "\nx=1\n".
            if (FindSectionName(out sectionName, out linepos)) {
                _SectionStart = _Start;
                String s;
                if (FindSectionName(out s, out linepos))
                    _SectionStop = linepos;
                else
                    _SectionStop = _Stop;
                // Cursor and limit are set to the section, whatever the second search moved.
                _Start = _SectionStart;
                _Stop = _SectionStop;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Find specified section
        /// </summary>
        /// <param name="sectionName">Name of section that is being searched</param>
        /// <returns>True if section was found</returns>
        public Boolean FindSection(String sectionName) {
            Boolean ret = false;
            ResetSections();
            String s;
            // Names compare case-insensitively, and the loop stops at the first match. If none
            // matches, it returns false and the section range is left ending at the text end.
            while (FindNextSection(out s) && !(ret = String.Compare(sectionName, s, true) == 0))
                ;
            return ret;
        }

        /// <summary>
        /// Advance parser to the next characters that is after end of line (\n or \r\n)
        /// </summary>
        /// <returns>True if Eol was skipped</returns>
        public Boolean SkipEol() {
            Int32 start = _Start;
            // Accepts "\r\n", "\n" or a lone "\r". "\n\r" counts as two line breaks, and only the
            // '\n' is consumed.
            if (_Start < _Stop && _Text[_Start] == '\r') _Start++;
            if (_Start < _Stop && _Text[_Start] == '\n') _Start++;
            return _Start > start;
        }

        /// <summary>
        /// Advance parser while characters are ' ' or '\t' (only spaces, does not advance on other white characters)
        /// </summary>
        /// <returns>True if spaces were skipped</returns>
        public Boolean SkipSpaces() {
            // Moves only past spaces and tabs, never across a line break.
            Int32 start = _Start;
            while (_Start < _Stop && IsSpace(_Text[_Start])) _Start++;
            return _Start > start;
        }

        /// <summary>
        /// Advance parser back while characters are ' ' or '\t' (only spaces, does not advance on other white characters)
        /// </summary>
        /// <returns>True if spaces were skipped</returns>
        public Boolean SkipSpacesR() {
            // Stops at _SectionStart.
            Int32 start = _Start;
            while (_Start > _SectionStart && IsSpace(_Text[_Start - 1])) _Start--;
            return _Start < start;
        }

        /// <summary>
        /// Advance parser while characters are white characters or end of line (\r or \n)
        /// </summary>
        /// <returns>True if white characters were skipped</returns>
        public Boolean SkipBlanks() {
            // Crosses line breaks. Every Skip, Check and Parse method that calls this can
            // therefore move onto later lines unless _Stop was narrowed.
            Int32 start = _Start;
            while (_Start < _Stop && (IsBlank(_Text[_Start]) || _Text[_Start] == '\r' || _Text[_Start] == '\n')) _Start++;
            return _Start > start;
        }

        /// <summary>
        /// Advance parser back while characters are white characters or end of line (\r or \n)
        /// </summary>
        /// <returns>True if white characters were skipped</returns>
        public Boolean SkipBlanksR() {
            Int32 start = _Start;
            while (_Start > _SectionStart && (IsBlank(_Text[_Start - 1]) || _Text[_Start - 1] == '\r' || _Text[_Start - 1] == '\n')) _Start--;
            return _Start < start;
        }

        /// <summary>
        /// Skip characters that match specified characters
        /// </summary>
        /// <param name="ch">Character to match</param>
        /// <param name="ignoreCase">True if should ignore character case</param>
        /// <returns>True if character matched</returns>
        public Boolean SkipChar(Char ch, Boolean ignoreCase) {
            // Blanks are consumed even when the character does not match.
            SkipBlanks();
            if (_Start < _Stop && (
                _Text[_Start] == ch ||
                (ignoreCase && Char.ToUpper(_Text[_Start]) == Char.ToUpper(ch)))) {
                _Start++;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Skip characters that match specified characters
        /// </summary>
        /// <param name="ch">Character to match</param>
        /// <returns>True if character matched</returns>
        public Boolean SkipChar(Char ch) {
            return SkipChar(ch, false);
        }

        /// <summary>
        /// Skip character sequence that matches provided string
        /// </summary>
        /// <param name="s">String to match</param>
        /// <param name="ignoreCase">True to ignore font case</param>
        /// <returns>True if string matched</returns>
        public Boolean SkipText(String s, Boolean ignoreCase) {
            Boolean ret = false;
            SkipBlanks();
            if (!String.IsNullOrEmpty(s)) {
                Int32 len = s.Length;
                // The bound check keeps Substring inside _Stop, and the comparison is
                // culture-sensitive. A null or empty s returns false after blanks have been
                // skipped.
                if (ret = (_Start <= _Stop - len && String.Compare(s, _Text.Substring(_Start, len), ignoreCase) == 0))
                    _Start += len;
            }
            return ret;
        }

        /// <summary>
        /// Skip character sequence that matches provided string
        /// </summary>
        /// <param name="s">String to match</param>
        /// <returns>True if string matched</returns>
        public Boolean SkipText(String s) {
            return SkipText(s, false);
        }

        /// <summary>
        /// Skip some chars
        /// </summary>
        /// <param name="len">Number of characters to skip</param>
        /// <returns>Number of characters actually skipped</returns>
        public Int32 SkipText(Int32 len) {
            // Clamped to what remains before _Stop.
            len = Math.Min(len, _Stop - _Start);
            _Start += len;
            return len;
        }

        /// <summary>
        /// Peek next character on matching specified char
        /// </summary>
        /// <param name="ch">Character to match</param>
        /// <param name="ignoreCase">Should be ignored case</param>
        /// <returns>True if parser is positioned before a character matchingh specified character</returns>
        public Boolean CheckChar(Char ch, Boolean ignoreCase) {
            // Not a pure peek: leading blanks are consumed.
            SkipBlanks();
            return  _Start < _Stop && (
                    _Text[_Start] == ch ||
                    (ignoreCase && Char.ToUpper(_Text[_Start]) == Char.ToUpper(ch)));
        }

        /// <summary>
        /// Peek next character on matching specified char
        /// </summary>
        /// <param name="ch">Character to match</param>
        /// <returns>True if parser is positioned before a character matchingh specified character</returns>
        public Boolean CheckChar(Char ch) {
            return CheckChar(ch, false);
        }

        /// <summary>
        /// Peek sequence of characters on mating specified string
        /// </summary>
        /// <param name="s">String to match</param>
        /// <param name="ignoreCase">Should be ignored case</param>
        /// <returns>True if parser is positioned before a character sequence matchingh specified text</returns>
        public Boolean CheckText(String s, Boolean ignoreCase) {
            Boolean ret = false;
            SkipBlanks();
            if (!String.IsNullOrEmpty(s)) {
                Int32 len = s.Length;
                ret = (_Start <= _Stop - len && String.Compare(s, _Text.Substring(_Start, len), ignoreCase) == 0);
            }
            return ret;
        }

        /// <summary>
        /// Peek sequence of characters on mating specified string
        /// </summary>
        /// <param name="s">String to match</param>
        /// <returns>True if parser is positioned before a character sequence matchingh specified text</returns>
        public Boolean CheckText(String s) {
            return CheckText(s, false);
        }

        /// <summary>
        /// Copy text
        /// </summary>
        /// <param name="len">Number of character to copy</param>
        /// <param name="text">Destination string</param>
        /// <returns>Number of characters copied</returns>
        public Int32 CopyText(Int32 len, out String text) {
            // Gives null, not an empty string, when nothing is left; the cursor does not move.
            len = Math.Min(len, _Stop - _Start);
            if (len > 0) text = _Text.Substring(_Start, len);
            else text = null;
            return len;
        }

        /// <summary>
        /// Read text, and advance parser by its size
        /// </summary>
        /// <param name="len">Number of character to read</param>
        /// <param name="text">Destination string</param>
        /// <returns>Number of characters copied</returns>
        public Int32 ReadText(Int32 len, out String text) {
            len = CopyText(len, out text);
            _Start += len;
            return len;
        }

        /// <summary>
        /// Find beginning of the next line
        /// </summary>
        /// <returns>True if beginning of the next line was found</returns>
        public Boolean FindBol() { FindEol(); return SkipEol(); }

        /// <summary>
        /// Find beginning of the current line
        /// </summary>
        public void FindBolR() { while (_Start > _SectionStart && !IsEol(_Text[_Start - 1])) _Start--; }

        /// <summary>
        /// Find end of the current line
        /// </summary>
        public void FindEol() { _Start = FindEol(_Start); }

        /// <summary>
        /// Look for the specified character in the text
        /// </summary>
        /// <param name="c">Character to look for</param>
        /// <param name="ignoreCase">True to ignore character case</param>
        /// <returns>Index of found character, or -1 if not found</returns>
        public Int32 LookupChar(Char c, Boolean ignoreCase) {
            Int32 ret = -1;
            Boolean strdel = false;
            Char cU = Char.ToUpper(c);
            Int32 i = _Start;
            // Characters between StrDel pairs are never matched. Searching for StrDel itself stops
            // at the next delimiter, which is how ParseString finds the closing one. In a "x,y" ,
            // b, searching for ',' finds the comma after the closing delimiter.
            while (i < _Stop && (strdel || _Text[i] != c && (!ignoreCase || Char.ToUpper(_Text[i]) != cU))) {
                if (_Text[i] == _Settings.StrDel) strdel = !strdel;
                i++;
            }
            if (i < _Stop && !strdel) ret = i;
            return ret;
        }

        /// <summary>
        /// Look for the specified character in the text
        /// </summary>
        /// <param name="c">Character to look for</param>
        /// <returns>Index of found character, or -1 if not found</returns>
        public Int32 LookupChar(Char c) {
            return LookupChar(c, false);
        }

        /// <summary>
        /// Look for the specified substring in the text
        /// </summary>
        /// <param name="s">Text to look for</param>
        /// <param name="ignoreCase">True to ignore character case</param>
        /// <returns>Index of found text, or -1 if not found</returns>
        public Int32 LookupText(String s, Boolean ignoreCase) {
            Int32 ret = -1;
            if (!String.IsNullOrEmpty(s)) {
                Int32 savedStart = _Start;
                // Candidates come from FindChar, so a match starting inside delimited text is
                // skipped. The cursor is restored afterwards; only the index is returned.
                while (FindChar(s[0], ignoreCase)) {
                    Int32 linepos = _Start;
                    if (_Start <= _Stop - s.Length && String.Compare(s, _Text.Substring(_Start, s.Length), ignoreCase) == 0) {
                        ret = linepos;
                        break;
                    }
                    // Steps past a failed candidate so FindChar does not return it again.
                    _Start++;
                }
                _Start = savedStart;
            }
            return ret;
        }

        /// <summary>
        /// Look for the specified substring in the text
        /// </summary>
        /// <param name="s">Text to look for</param>
        /// <returns>Index of found text, or -1 if not found</returns>
        public Int32 LookupText(String s) {
            return LookupText(s, false);
        }

        /// <summary>
        /// Find (advance parser to) nex occurencte of the specified character
        /// </summary>
        /// <param name="c">Character to look for</param>
        /// <param name="ignoreCase">True to ignore character case</param>
        /// <returns>True if character was found</returns>
        public Boolean FindChar(Char c, Boolean ignoreCase) {
            Int32 i = LookupChar(c, ignoreCase);
            if (i >= 0) {
                _Start = i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Find (advance parser to) nex occurencte of the specified character
        /// </summary>
        /// <param name="c">Character to look for</param>
        /// <returns>True if character was found</returns>
        public Boolean FindChar(Char c) {
            return FindChar(c, false);
        }

        /// <summary>
        /// Find (advance parser to) next occurence of a sequence of characters that is text provided in parameter
        /// </summary>
        /// <param name="s">Provides string to look for</param>
        /// <param name="ignoreCase">True to ignore character case</param>
        /// <returns>True if character was sequence found</returns>
        public Boolean FindText(String s, Boolean ignoreCase) {
            Int32 i = LookupText(s, ignoreCase);
            if (i >= 0) {
                _Start = i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Find (advance parser to) next occurence of a sequence of characters that is text provided in parameter
        /// </summary>
        /// <param name="s">Provides string to look for</param>
        /// <returns>True if character was sequence found</returns>
        public Boolean FindText(String s) {
            return FindText(s, false);
        }

        /// <summary>
        /// Advance parser and read the identifier
        /// </summary>
        /// <param name="identifier">Returned identifier</param>
        /// <returns>True if identifier was found</returns>
        public Boolean ParseIdentifier(out String identifier) {
            identifier = null;
            SkipBlanks();
            Int32 i = _Start;
            // With the default settings, "a.b/c" is one identifier; any character above 255 ends
            // it.
            if (i < _Stop && _Settings.IsIdentStartChar(_Text[i])) {
                do {
                    i++;
                } while (i < _Stop && _Settings.IsIdentChar(_Text[i]));
            }
            if (i > _Start) {
                identifier = _Text.Substring(_Start, i - _Start);
                _Start = i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Advance parser and read a string
        /// </summary>
        /// <param name="s">Returned value</param>
        /// <returns>True if string was found</returns>
        public Boolean ParseString(out String s) {
            s = null;
            Boolean ret = false;
            // There are no escapes: the value ends at the next StrDel, and "" gives an empty
            // string. Without a closing delimiter it returns false, leaving the cursor just after
            // the opening one.
            if (SkipChar(_Settings.StrDel)) {
                Int32 pos = _Start;
                if (FindChar(_Settings.StrDel)) {
                    s = _Text.Substring(pos, _Start - pos);
                    // Skips the closing delimiter.
                    _Start++;
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Advance parser and read an unsigned long integer
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseULong(out UInt64 val) {
            SkipBlanks();
            Int32 i = _Start;
            while(i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = UInt64.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read a long integer
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseLong(out Int64 val) {
            SkipBlanks();
            Int32 i = _Start;
            // A single leading '-' is allowed; "-" alone or "--1" fails.
            if (i < _Stop && _Text[i] == '-') i++;
            while (i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = Int64.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read an unsigned integer
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseUInt(out UInt32 val) {
            SkipBlanks();
            Int32 i = _Start;
            while(i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = UInt32.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read an integer
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseInt(out Int32 val) {
            SkipBlanks();
            Int32 i = _Start;
            if (i < _Stop && _Text[i] == '-') i++;
            while (i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = Int32.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read an unsigned short value
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseUShort(out UInt16 val) {
            SkipBlanks();
            Int32 i = _Start;
            while(i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = UInt16.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read a short value
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseShort(out Int16 val) {
            SkipBlanks();
            Int32 i = _Start;
            if (i < _Stop && _Text[i] == '-') i++;
            while (i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = Int16.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read an unsigned byte value
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseByte(out Byte val) {
            SkipBlanks();
            Int32 i = _Start;
            while(i < _Stop && Char.IsDigit(_Text[i])) i++;
            // "256" fails as a whole, and nothing is consumed.
            Boolean ret = Byte.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }


        /// <summary>
        /// Advance parser and read a byte value
        /// </summary>
        /// <param name="val">Returned value</param>
        /// <returns>True if value was correctly parsed</returns>
        public Boolean ParseSByte(out SByte val) {
            SkipBlanks();
            Int32 i = _Start;
            if (i < _Stop && _Text[i] == '-') i++;
            while (i < _Stop && Char.IsDigit(_Text[i])) i++;
            Boolean ret = SByte.TryParse(_Text.Substring(_Start, i - _Start), out val);
            if (ret) _Start = i;
            return ret;
        }

        /// <summary>
        /// Advance parser and read an IP address
        /// </summary>
        /// <param name="addr">Returned value as a value %d.%d.%d.%d (1.2.3.4)</param>
        /// <returns>True if address was parsed correctly</returns>
        public Boolean ParseIpAddr(out UInt32 addr) {
            Byte c, b1 = 0, b2 = 0, b3 = 0;
            // Limits the scan to the current line so the four parts cannot span lines. Blanks
            // around the dots are still accepted, as in "1 . 2.3.4".
            SetStopToEol();
            Boolean ret = ParseByte(out c) && SkipChar('.')
                && ParseByte(out b1) && SkipChar('.')
                && ParseByte(out b2) && SkipChar('.')
                && ParseByte(out b3);
            // Must run even on failure so _Stop returns to the section end.
            ResetStop();
            addr = (((UInt32)c) << 24) | (((UInt32)b1) << 16) | (((UInt32)b2) << 8) | b3;
            return ret;
        }

        /// <summary>
        /// Get current row
        /// </summary>
        /// <returns>Current row</returns>
        public String GetCurrentRow() {
            String ret = null;
            // The line is bounded by the section start and _Stop; the cursor does not move.
            // Returns null on an empty line.
            Int32 l = FindBolR(_Start);
            Int32 r = FindEol(_Start);
            if (r > l) ret = _Text.Substring(l, r - l);
            return ret;
        }

        /// <summary>
        /// Get reandinf of the current row
        /// </summary>
        /// <returns>Reading of the current row</returns>
        public String GetToEol() {
            String ret = null;
            // Returns null when the cursor is already at the line end; a line break inside
            // delimiters does not end the line.
            Int32 r = FindEol(_Start);
            if (r > _Start) ret = _Text.Substring(_Start, r - _Start);
            return ret;
        }
    }
}
