/*
 * Turns a byte stream into parser tokens for a math expression grammar by running table-driven
 * lexer automata and mapping each matched action number to a token. Skipped whitespace and
 * newlines recurse into token to fetch the next real token. Action 39 hands off to the string
 * automaton, which builds up text and returns it as an identifier. Newlines in either automaton
 * move the buffer's end position to the next line, so reported positions track lines. All scanning
 * reads the same static tables through these properties.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Compatibility.OCaml;

namespace aldeTec.MathExpr.TextInternals {
  public static partial class Lexer {
    internal static ushort[][] trans {
      get { return Generated.Lexer.transitionTables; }
    }
    internal static ushort[] actions {
      get { return Generated.Lexer.actions; }
    }
    internal static Microsoft.FSharp.Text.Lexing.AsciiTables _fslex_tables {
      get { return Generated.Lexer.lexerTables; }
    }

    public static Parser.token token(Microsoft.FSharp.Text.Lexing.LexBuffer<byte> lexbuf) {
      // Each call scans one token starting from state 7 of the shared tables, and the recursive
      // calls for skipped input restart there.
      return _fslex_token(7, lexbuf);
    }

    internal static Parser.token _fslex_token(int _fslex_state, Microsoft.FSharp.Text.Lexing.LexBuffer<byte> lexbuf) {
      // Interpret consumes the match from the given state and returns the index of the rule that
      // matched, and the switch dispatches on that index.
      int action = _fslex_tables.Interpret(_fslex_state, lexbuf);
      switch (action) {
        // Floating-point lexemes are parsed to double here, while integer lexemes in action 1 keep
        // their text, so no numeric conversion happens for them.
        case 0: return new Parser.token._DOUBLE(Microsoft.FSharp.Compatibility.FloatModule.of_string(Lexing.lexeme(lexbuf)));
        case 1: return new Parser.token._INTEGER(Lexing.lexeme(lexbuf));
        case 2: return new Parser.token._DOUBLE(double.PositiveInfinity);
        case 3: return new Parser.token._DOUBLE(double.NaN);
        case 4: return Parser.token.get_uniq_LE();
        case 5: return Parser.token.get_uniq_GE();
        // Actions 6 and 7 both yield NE, so two different matches map to one token.
        case 6:
        case 7: return Parser.token.get_uniq_NE();
        case 8: return Parser.token.get_uniq_PM();
        case 9: return Parser.token.get_uniq_MP();
        case 10: return Parser.token.get_uniq_ERRS();
        case 11: return Parser.token.get_uniq_ERRE();
        case 12: return Parser.token.get_uniq_LSB();
        case 13: return Parser.token.get_uniq_RSB();
        case 14: return Parser.token.get_uniq_US();
        case 15: return Parser.token.get_uniq_LT();
        case 16: return Parser.token.get_uniq_GT();
        case 17: return Parser.token.get_uniq_COMMA();
        case 18: return Parser.token.get_uniq_LP();
        case 19: return Parser.token.get_uniq_RP();
        case 20: return Parser.token.get_uniq_LCB();
        case 21: return Parser.token.get_uniq_RCB();
        case 22: return Parser.token.get_uniq_EQ();
        case 23: return Parser.token.get_uniq_FACT();
        case 24: return Parser.token.get_uniq_PLUS();
        case 25: return Parser.token.get_uniq_MINUS();
        case 26: return Parser.token.get_uniq_TIMES();
        case 27: return Parser.token.get_uniq_DIVIDE();
        case 28: return Parser.token.get_uniq_POW();
        case 29: return Parser.token.get_uniq_VB();
        case 30: return Parser.token.get_uniq_LLT();
        case 31: return Parser.token.get_uniq_GGT();
        // Skipped input produces no token, and the recursion returns whatever token follows,
        // adding one stack frame per skipped match.
        case 32:
          // whitespace
          return token(lexbuf);
        // The end position moves to the next line before rescanning so that later lexemes report
        // the right line.
        case 33:
          // newline
          lexbuf.EndPos = lexbuf.EndPos.NextLine;
          return token(lexbuf);
        case 34: return Parser.token.get_uniq_LETTERSYM();
        case 35: return Parser.token.get_uniq_GROUPEDLETTERSYM();
        case 36: return Parser.token.get_uniq_WORDSYM();
        case 37: return Parser.token.get_uniq_NULL();
        case 38: return new Parser.token._WKS(Lexing.lexeme(lexbuf));
        // The string automaton starts with an empty accumulator and the current start position,
        // which is used only in its end-of-input error.
        case 39: return new Parser.token._ID(@string(lexbuf.StartPos, "", lexbuf));
        case 40: return new Parser.token._ID(Lexing.lexeme(lexbuf));
        case 41: return Parser.token.get_uniq_EOF();
        // Any unlisted action raises an F# failure exception with the message "token".
        default: return Operators.failwith<Parser.token>("token");
      }
    }

    internal static string @string(Microsoft.FSharp.Text.Lexing.Position pos, string s, Microsoft.FSharp.Text.Lexing.LexBuffer<byte> lexbuf) {
      return _fslex_string(pos, s, 0, lexbuf);
    }

    /// <summary>
    /// Each action appends its piece to s and recurses, so the full text is returned only when
    /// action 1 is reached, and every step restarts in state 0.
    /// </summary>
    internal static string _fslex_string(Microsoft.FSharp.Text.Lexing.Position pos, string s, int _fslex_state, Microsoft.FSharp.Text.Lexing.LexBuffer<byte> lexbuf) {
      int action = _fslex_tables.Interpret(_fslex_state, lexbuf);
      switch (action) {
        case 0: {
          // escape sequence
          string escape = Lexing.lexeme(lexbuf);
          string unescaped;
          // Only an escaped quote or an escaped backslash adds a character, and any other escape
          // lexeme adds an empty string.
          if (escape == "\\\"") unescaped = "\"";
          else if (escape == "\\\\") unescaped = "\\";
          else unescaped = "";
          return @string(pos, s + unescaped, lexbuf);
        }
        case 1:
          // closing quote
          return s;
        case 2:
          // A line break inside the string is stored as one "\n" and also advances the line
          // position.
          lexbuf.EndPos = lexbuf.EndPos.NextLine;
          return @string(pos, s + "\n", lexbuf);
        case 3:
          // Reaching end of input inside a string fails with a message naming pos, where the
          // string began.
          return Operators.failwith<string>(string.Format("end of input in string started at or near {0}", pos));
        case 4:
          // Any other matched text is appended unchanged.
          return @string(pos, s + Lexing.lexeme(lexbuf), lexbuf);
        default:
          return Operators.failwith<string>("string");
      }
    }
  }
}
