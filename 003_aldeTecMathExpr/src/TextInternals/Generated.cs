/*
 * Declares static fields of the Lexer and Parser classes and marks each one with
 * DebuggerBrowsable(Never), so debugger variable views of either class do not show or expand them.
 * Every field except the two counters is static readonly with no initializer. Such a field can
 * only be given a value by its own class's static constructor, and it stays null or zero until
 * that runs.
 */
using System.Diagnostics;
using Microsoft.FSharp.Text.Lexing;

namespace aldeTec.MathExpr.TextInternals.Generated
{
    internal static partial class Lexer
    {
        /// <summary>
        /// This is the only lexer field with an initializer, and it is not readonly, so unlike the
        /// tables its value can change after the type is initialized.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int initializationCounter = 0;
        /// <summary>
        /// The array is jagged, so each inner ushort array is a separate object whose length does
        /// not depend on the others.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[][] transitionTables;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] actions;
        /// <summary>
        /// AsciiTables is the F# lexing library's table type for lexers over byte buffers. That
        /// matches the LexBuffer&lt;byte&gt; that Text.Parse builds from the UTF-8 encoding of its
        /// input.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly AsciiTables lexerTables;
    }
}
namespace aldeTec.MathExpr.TextInternals.Generated
{
    internal static partial class Parser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int initializationCounter = 0;
        /// <summary>
        /// These two tags are int while the tables below are ushort arrays. Being readonly, they
        /// are fixed once the class has been initialized.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly int endOfInputTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly int errorTerminalTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] gotos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] sparseGotoTableRowOffsets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] stateToProductionElements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] stateToProductionRowOffsets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly int actionRows;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] actionTableElements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] actionTableRowOffsets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] reductionSymbolCounts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] productionToNonTerminal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] immediateActions;
    }
}
