// Stand-in for the lexing runtime of the F# PowerPack (Microsoft.FSharp.Text.Lexing), written from
// its callers in 003_aldeTecMathExpr: the lexer automaton interpreter over the tables that
// 003_aldeTecMathExpr/tools/gentables.py generates (their encoding is described there).
// A buffer over the input is made by LexBuffer<byte>.FromBytes(bytes). Positions count bytes:
// Line from 1, Column and AbsoluteOffset from 0; StartPos/EndPos bound the last token read.
using System;

namespace Microsoft.FSharp.Text.Lexing
{
    public struct Position
    {
        private readonly int line, lineStart, offset;

        internal Position(int line, int lineStart, int offset)
        {
            this.line = line;
            this.lineStart = lineStart;
            this.offset = offset;
        }

        public int Line { get { return line; } }
        public int Column { get { return offset - lineStart; } }
        public int AbsoluteOffset { get { return offset; } }

        /// <summary>The same place taken as the start of the next line.</summary>
        public Position NextLine { get { return new Position(line + 1, offset, offset); } }

        internal Position ShiftColumnBy(int n)
        {
            return new Position(line, lineStart, offset + n);
        }

        public override string ToString()
        {
            return string.Format("line {0}, column {1}", Line, Column);
        }
    }

    public class LexBuffer<T>
    {
        internal readonly T[] buffer;

        private LexBuffer(T[] buffer)
        {
            this.buffer = buffer;
            StartPos = EndPos = new Position(1, 0, 0);
        }

        public Position StartPos { get; set; }
        public Position EndPos { get; set; }

        public static LexBuffer<T> FromBytes(T[] bytes)
        {
            return new LexBuffer<T>(bytes);
        }
    }

    public class AsciiTables
    {
        private const int Sentinel = 65535, EndOfInput = 256;
        private readonly ushort[][] trans;
        private readonly ushort[] actions;

        public AsciiTables(ushort[][] trans, ushort[] actions)
        {
            this.trans = trans;
            this.actions = actions;
        }

        /// <summary>
        /// Runs the automaton from state over the input after the last token and returns the rule of
        /// the longest match, which becomes the new token; end of input is matched, never consumed.
        /// </summary>
        public int Interpret(int state, LexBuffer<byte> lexbuf)
        {
            byte[] input = lexbuf.buffer;
            int start = lexbuf.EndPos.AbsoluteOffset, pos = start, end = start, rule = -1;
            while (true)
            {
                if (actions[state] != Sentinel)
                {
                    rule = actions[state];
                    end = pos;
                }
                int c = pos < input.Length ? input[pos] : EndOfInput, next = -1;
                ushort[] row = trans[state];
                for (int i = 0; i < row.Length; i += 3)
                {
                    if (row[i] <= c && c <= row[i + 1])
                    {
                        next = row[i + 2];
                        break;
                    }
                }
                if (next < 0) break;
                if (c != EndOfInput) pos++;
                state = next;
            }
            lexbuf.StartPos = lexbuf.EndPos;
            if (rule < 0) throw new Exception("unrecognized input");
            lexbuf.EndPos = lexbuf.StartPos.ShiftColumnBy(end - start);
            return rule;
        }
    }
}
