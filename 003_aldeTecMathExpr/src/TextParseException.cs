/*
 * An exception that carries a message plus line, column, character and lexeme values, which
 * same-assembly code sets through the internal fields after construction.
 */
using System;

namespace aldeTec.MathExpr {
    [Serializable]
    public class TextParseException : Exception {
        internal int line, col, @char;
        internal string lexeme;
        public int Line { get { return line; } }
        public int Character { get { return @char; } }
        public int Column { get { return col; } }
        public string Lexeme { get { return lexeme; } }
        /// <summary>
        /// Only the message is set here, so the three numbers stay 0 and Lexeme stays null until
        /// assigned.
        /// </summary>
        public TextParseException(string message) : base(message) { }
    }
}
