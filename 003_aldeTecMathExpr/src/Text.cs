using System;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;
using aldeTec.MathExpr.TextInternals;

namespace aldeTec.MathExpr {
    /// <summary>
    /// Reads the text syntax (x^2 + 2x + 1 = 0, sin[x], {{1,2},{3,4}}, ...) into an expression tree.
    /// </summary>
    public static class Text {
        /// <summary>
        /// Lexes and parses the text; a byte the lexer cannot read, an unterminated quoted name or an
        /// unexpected token throws TextParseException with the place where it happened.
        /// </summary>
        public static Expr Parse(string text) {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            LexBuffer<byte> lexbuf = LexBuffer<byte>.FromBytes(bytes);
            TokenFunc lexer = new TokenFunc(bytes);
            try {
                return Parser.expr(lexer, lexbuf);
            } catch (Exception e) when (!(e is TextParseException)) {
                throw lexer.Error(null, lexbuf);
            }
        }

        /// <summary>Lexer.token as the parser's lexer; it keeps where the scan of the last token began.</summary>
        class TokenFunc : FastFunc<LexBuffer<byte>, Parser.token> {
            readonly byte[] bytes;
            Position from;

            internal TokenFunc(byte[] bytes) { this.bytes = bytes; }

            public override Parser.token Invoke(LexBuffer<byte> lexbuf) {
                from = lexbuf.EndPos;
                try {
                    return Lexer.token(lexbuf);
                } catch (Exception e) {
                    throw Error(e.Message, lexbuf);
                }
            }

            /// <summary>
            /// The failing token starts after the blanks and newlines that follow the previous token
            /// and ends where the lexer stopped (at least one whole character on). The message is the
            /// lexer's, or null when the parser did not expect the token.
            /// </summary>
            internal TextParseException Error(string message, LexBuffer<byte> lexbuf) {
                int line = from.Line, col = from.Column, at = from.AbsoluteOffset;
                for (; at < bytes.Length && (bytes[at] == ' ' || bytes[at] == '\t' || bytes[at] == '\n'
                        || bytes[at] == '\r' && at + 1 < bytes.Length && bytes[at + 1] == '\n'); at++) {
                    if (bytes[at] == '\n') { line++; col = 0; } else col++;
                }
                int end = Math.Min(bytes.Length, Math.Max(lexbuf.EndPos.AbsoluteOffset, at + 1));
                while (end < bytes.Length && (bytes[end] & 0xC0) == 0x80) end++;
                string lexeme = Encoding.UTF8.GetString(bytes, at, end - at);
                string where = string.Format("{0} at line {1}, column {2}", lexeme.Length == 0 ? "end of input" : "'" + lexeme + "'", line, col);
                return new TextParseException(message == null ? "unexpected " + where : where + ": " + message) {
                    line = line, col = col, @char = at, lexeme = lexeme
                };
            }
        }
    }
}
