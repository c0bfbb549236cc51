// Stand-in for the parsing runtime of the F# PowerPack (Microsoft.FSharp.Text.Parsing), written from
// its callers in 003_aldeTecMathExpr: the LALR table interpreter over the tables that
// 003_aldeTecMathExpr/tools/gentables.py generates (their encoding is described there).
// An unexpected token calls the tables' error function; parse_error throws an Exception with the
// message, and the lexbuf's StartPos/EndPos still bound that token.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;

namespace Microsoft.FSharp.Text.Parsing
{
    /// <summary>What a reduction sees: GetInput(k) is the value of the k-th symbol (from 1) of its production.</summary>
    public interface IParseState
    {
        object GetInput(int index);
    }

    public class ParseErrorContext<T>
    {
        internal ParseErrorContext(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public static class ParseHelpers
    {
        public static void parse_error(string message)
        {
            throw new Exception(message);
        }

        /// <summary>No rich error handler is registered: always None (null).</summary>
        public static Option<FastFunc<ParseErrorContext<T>, Unit>> parse_error_rich<T>()
        {
            return null;
        }
    }

    /// <summary>Thrown by the start production's reduction to end the parse with its result.</summary>
    public class AcceptException : Exception
    {
        internal readonly object result;

        public AcceptException(object result)
        {
            this.result = result;
        }
    }

    public class Tables<T>
    {
        private const int Shift = 0x0000, Reduce = 0x4000, NoAction = 65535;
        private readonly FastFunc<IParseState, object>[] reductions;
        private readonly FastFunc<T, int> tagOfToken;
        private readonly FastFunc<T, object> dataOfToken;
        private readonly ushort[] actionTableElements, actionTableRowOffsets, reductionSymbolCounts,
            immediateActions, gotos, sparseGotoTableRowOffsets, productionToNonTerminalTable;
        private readonly FastFunc<ParseErrorContext<T>, Unit> parseError;

        /// <summary>The end-of-input and error tags, the state-to-production tables and the number of
        /// terminals describe the grammar; this interpreter does no error recovery and needs none of them.</summary>
        public Tables(FastFunc<IParseState, object>[] reductions, int endOfInputTag, FastFunc<T, int> tagOfToken,
            FastFunc<T, object> dataOfToken, ushort[] actionTableElements, ushort[] actionTableRowOffsets,
            ushort[] reductionSymbolCounts, ushort[] immediateActions, ushort[] gotos, ushort[] sparseGotoTableRowOffsets,
            ushort[] stateToProdIdxsTableElements, ushort[] stateToProdIdxsTableRowOffsets,
            ushort[] productionToNonTerminalTable, FastFunc<ParseErrorContext<T>, Unit> parseError,
            int numTerminals, int tagOfErrorTerminal)
        {
            this.reductions = reductions;
            this.tagOfToken = tagOfToken;
            this.dataOfToken = dataOfToken;
            this.actionTableElements = actionTableElements;
            this.actionTableRowOffsets = actionTableRowOffsets;
            this.reductionSymbolCounts = reductionSymbolCounts;
            this.immediateActions = immediateActions;
            this.gotos = gotos;
            this.sparseGotoTableRowOffsets = sparseGotoTableRowOffsets;
            this.productionToNonTerminalTable = productionToNonTerminalTable;
            this.parseError = parseError;
        }

        /// <summary>
        /// Parses from startState, reading a token only when the state has no immediate action, until
        /// a reduction throws AcceptException; returns the value it carries.
        /// </summary>
        public object Interpret<TChar>(FastFunc<LexBuffer<TChar>, T> lexer, LexBuffer<TChar> lexbuf, int startState)
        {
            List<int> states = new List<int> { startState };
            ParseState values = new ParseState();
            T token = default(T);
            bool haveToken = false;
            while (true)
            {
                int state = states[states.Count - 1], action = immediateActions[state];
                if (action == NoAction)
                {
                    if (!haveToken)
                    {
                        token = lexer.Invoke(lexbuf);
                        haveToken = true;
                    }
                    action = Lookup(actionTableElements, actionTableRowOffsets[state], tagOfToken.Invoke(token));
                }
                switch (action & 0xC000)
                {
                    case Shift:
                        states.Add(action);
                        values.stack.Add(dataOfToken.Invoke(token));
                        haveToken = false;
                        break;
                    case Reduce:
                        int prod = action & 0x3FFF, n = reductionSymbolCounts[prod];
                        values.first = values.stack.Count - n;
                        object result;
                        try
                        {
                            result = reductions[prod].Invoke(values);
                        }
                        catch (AcceptException e)
                        {
                            return e.result;
                        }
                        states.RemoveRange(states.Count - n, n);
                        values.stack.RemoveRange(values.first, n);
                        int nonTerminal = productionToNonTerminalTable[prod];
                        states.Add(Lookup(gotos, sparseGotoTableRowOffsets[nonTerminal], states[states.Count - 1]));
                        values.stack.Add(result);
                        break;
                    default:
                        parseError.Invoke(new ParseErrorContext<T>("syntax error"));
                        throw new Exception("syntax error");
                }
            }
        }

        /// <summary>Reads a row "n, default, n pairs (key, value)" starting at offset.</summary>
        private static int Lookup(ushort[] table, int offset, int key)
        {
            int n = table[offset];
            for (int i = offset + 2; i < offset + 2 + 2 * n; i += 2)
            {
                if (table[i] == key) return table[i + 1];
            }
            return table[offset + 1];
        }

        private sealed class ParseState : IParseState
        {
            internal readonly List<object> stack = new List<object>();
            internal int first;

            public object GetInput(int index)
            {
                return stack[first + index - 1];
            }
        }
    }
}
