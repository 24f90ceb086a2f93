/*
 * Splits text from a TextReader into words separated by whitespace, returning them one at a time
 * or all at once, and consumes the reader as it goes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;


namespace Syslog.Utils
{
    internal class WordStream
    {
        public TextReader InternalTextReader { get; private set; }
        public int Position { get; set; } = 0;


        public WordStream(TextReader reader)
        {
            if (reader == null) { throw new ArgumentNullException(nameof(reader)); }
            InternalTextReader = reader;
        }


        public string ReadNextWord()
        {
            // Peek looks ahead without consuming, so a character is read only after the loop knows
            // what to do with it; -1 means end of input.
            int i = InternalTextReader.Peek();

            while (i != -1 && char.IsWhiteSpace(Convert.ToChar(i)))
            {
                InternalTextReader.Read();
                i = InternalTextReader.Peek();
            }

            StringBuilder sb = new StringBuilder();
            // Stops at the first whitespace without consuming it, and the next call's skip loop
            // removes it.
            while (i != -1 && !char.IsWhiteSpace(Convert.ToChar(i)))
            {
                sb.Append(Convert.ToChar(i));
                InternalTextReader.Read();
                i = InternalTextReader.Peek();
            }

            // Null means no word was left, only trailing whitespace or nothing.
            if (sb.Length == 0) { return null; }
            else { return sb.ToString(); }
        }


        public string[] ReadAllWords()
        {
            var l = new List<string>();

            // Repeats until ReadNextWord returns null; for example, "  a bc " gives ["a", "bc"].
            for (var s = this.ReadNextWord();
                s != null;
                s = this.ReadNextWord()
                )
            {
                l.Add(s);
            }

            return l.ToArray();
        }
    }
}
