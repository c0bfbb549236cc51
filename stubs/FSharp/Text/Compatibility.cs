// Stand-in for the F# PowerPack's OCaml compatibility members that 003's Lexer calls:
// Lexing.lexeme (the last token's text, read as UTF-8) and FloatModule.of_string.
using System.Globalization;
using System.Text;
using Microsoft.FSharp.Text.Lexing;

namespace Microsoft.FSharp.Compatibility
{
    public static class FloatModule
    {
        public static double of_string(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}

namespace Microsoft.FSharp.Compatibility.OCaml
{
    public static class Lexing
    {
        public static string lexeme(LexBuffer<byte> lexbuf)
        {
            int start = lexbuf.StartPos.AbsoluteOffset;
            return Encoding.UTF8.GetString(lexbuf.buffer, start, lexbuf.EndPos.AbsoluteOffset - start);
        }
    }
}
