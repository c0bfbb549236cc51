/*
 * Turns a MathML element into an Expr tree in three passes: ToAST maps each XmlElement to a
 * MathMLNode by its local name, toexprfs maps each node to an ExprFS, and toexpr maps that to the
 * final Expr. Rows of tokens in math, mrow, mtd and root-like containers go through Row, which
 * groups fences, binds postfix operators, function application and leading signs, and inserts
 * implicit times. Row then passes the token list to Parse, which splits recursively at the lowest
 * precedence present. The tables Ops, Levels and MainOps are indexed by the same precedence
 * numbers, so a new level must be added to all three together. fromexpr runs the other way and
 * puts Expr heads such as WellKnownSym.plus into ExprFS form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Math;
using aldeTec.MathExpr;
using ExprList = Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>;
using OperandPair = Microsoft.FSharp.Core.Tuple<aldeTec.MathExpr.Expr, aldeTec.MathExpr.ExprFS>;
using RelationState = Microsoft.FSharp.Core.Tuple<Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>, Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>, aldeTec.MathExpr.Expr, aldeTec.MathExpr.ExprFS>;
using K = aldeTec.MathExpr.Syntax.K;

namespace MathMLConversion
{
    /// <summary>
    /// MathML to expression trees: XmlElement to MathMLNode (ToAST), MathMLNode to ExprFS
    /// (toexprfs, rows parsed by operator precedence), ExprFS to Expr (toexpr).
    /// </summary>
    public static class MathMLInput
    {
        /// <summary>Converts a MathML element (usually &lt;math&gt;) to its expression tree.</summary>
        public static Expr FromMathML(XmlElement element)
        {
            // Each pass consumes the type made by the one inside it; for example, math holding mi
            // x, mo +, mn 2 becomes a Math node with three children, then a composite headed by
            // plus, then a CompositeExpr.
            return toexpr(toexprfs(ToAST(element)));
        }

        // Precedence levels, lowest first; Levels gives each one's syntax, MainOps the n-ary operator.
        private const int CommaPrec = 0, RelnPrec = 1, OtherPrec = 2, PlusPrec = 3, TimesPrec = 4, PowerPrec = 5, PostfixPrec = 6;
        /// <summary>
        /// Levels[p] is the syntax of precedence p, so it needs one entry per level constant, in
        /// the same order; Row and Parse read it to decide how an operator binds, and
        /// Levels[PostfixPrec] is what lets Row attach ! to the operand before it.
        /// </summary>
        private static readonly K[] Levels = { K.Comma, K.Relation, K.LeftAssoc, K.Nary, K.Nary, K.RightAssoc, K.Postfix };
        /// <summary>
        /// Only the plus and times levels have an n-ary head; MainOpOfLevel for any other level
        /// returns null, e.g. equals sits at level 1 and gets null.
        /// </summary>
        private static readonly Expr[] MainOps = { null, null, null, WellKnownSym.plus, WellKnownSym.times, null, null };
        /// <summary>
        /// Row recognises function application by comparing an mo's Text with this constant; the
        /// text is not in Ops, so if it cannot be bound it stays as a WordSym operator at
        /// OtherPrec.
        /// </summary>
        private const string ApplyFunction = "\u2061";

        /// <summary>
        /// Keyed by trimmed mo text, with several spellings sharing one operator; every spelling of
        /// a given operator has the same level, which MainOpOf relies on when it takes the first
        /// match.
        /// </summary>
        private static readonly Dictionary<string, (Expr oper, int prec)> Ops = new Dictionary<string, (Expr, int)>
        {
            // Each comma spelling builds its own WordSym, but they still match each other because
            // symbol equality compares type and name, not references.
            [","] = (new WordSym("comma"), CommaPrec), ["\u2063"] = (new WordSym("comma"), CommaPrec),
            ["="] = (WellKnownSym.equals, RelnPrec), ["<"] = (WellKnownSym.lessthan, RelnPrec), [">"] = (WellKnownSym.greaterthan, RelnPrec),
            ["\u2264"] = (WellKnownSym.lessequal, RelnPrec), ["<="] = (WellKnownSym.lessequal, RelnPrec),
            ["\u2265"] = (WellKnownSym.greaterequal, RelnPrec), [">="] = (WellKnownSym.greaterequal, RelnPrec),
            ["\u2260"] = (WellKnownSym.notequal, RelnPrec), ["!="] = (WellKnownSym.notequal, RelnPrec),
            ["+"] = (WellKnownSym.plus, PlusPrec), ["-"] = (WellKnownSym.minus, PlusPrec), ["\u2212"] = (WellKnownSym.minus, PlusPrec),
            ["\u00b1"] = (WellKnownSym.plusminus, PlusPrec), ["\u2213"] = (WellKnownSym.minusplus, PlusPrec),
            ["*"] = (WellKnownSym.times, TimesPrec), ["\u00b7"] = (WellKnownSym.times, TimesPrec), ["\u00d7"] = (WellKnownSym.times, TimesPrec),
            ["\u22c5"] = (WellKnownSym.times, TimesPrec), ["\u2062"] = (WellKnownSym.times, TimesPrec),
            ["/"] = (WellKnownSym.divide, TimesPrec), ["\u00f7"] = (WellKnownSym.divide, TimesPrec),
            ["^"] = (WellKnownSym.power, PowerPrec), ["!"] = (WellKnownSym.factorial, PostfixPrec),
        };

        /// <summary>
        /// Identifier consults this map only after the WKSID names have failed to match.
        /// </summary>
        private static readonly Dictionary<string, WKSID> WellKnownNames = new Dictionary<string, WKSID>
        {
            ["\u03c0"] = WKSID.pi, ["\u221e"] = WKSID.infinity, ["\u2147"] = WKSID.e, ["\u2148"] = WKSID.i,
        };

        /// <summary>An operand (E) or an operator (Oper at level Prec) of a row.</summary>
        private class Tok
        {
            /// <summary>
            /// Set only on operands; Row and Parse tell operands from operators by testing E or
            /// Oper for null, so no token sets both.
            /// </summary>
            public ExprFS E;
            public Expr Oper;
            /// <summary>
            /// Operand tokens leave this at 0, which is why the sign pass in Row also checks Oper
            /// before trusting Prec.
            /// </summary>
            public int Prec;
            /// <summary>
            /// Raw mo text, kept so Row can spot ApplyFunction; the implicit times tokens Row
            /// inserts leave it null.
            /// </summary>
            public string Text;
        }

        /// <summary>
        /// Matches on LocalName, so a prefixed element such as m:mi still maps; the text elements
        /// trim whitespace, while merror keeps its text unchanged.
        /// </summary>
        internal static MathMLNode ToAST(XmlElement e)
        {
            // A local function, so leaf elements such as mi never build a child list.
            FSharpList<MathMLNode> children() => new MathMLConverters.XmlElementToMmlList(e).Invoke(null);
            switch (e.LocalName)
            {
                case "math": return MathMLNode.Math(children());
                case "mi": return MathMLNode.Mi(e.InnerText.Trim());
                case "mo": return MathMLNode.Mo(e.InnerText.Trim());
                case "mn": return MathMLNode.Mn(e.InnerText.Trim());
                case "mrow": return MathMLNode.Mrow(children());
                case "mfenced":
                    // The defaults apply only when an attribute is absent; toexprfs later reads
                    // only the open delimiter.
                    return MathMLNode.Mfenced(e.HasAttribute("open") ? e.GetAttribute("open") : "(", e.HasAttribute("close") ? e.GetAttribute("close") : ")", children());
                case "mfrac": return MathMLNode.Mfrac(children());
                case "msqrt": return MathMLNode.Msqrt(children());
                case "mroot": return MathMLNode.Mroot(children());
                case "msub": return MathMLNode.Msub(children());
                case "msup": return MathMLNode.Msup(children());
                case "msubsup": return MathMLNode.Msubsup(children());
                case "munder": return MathMLNode.Munder(children());
                case "mover": return MathMLNode.Mover(children());
                case "munderover": return MathMLNode.Munderover(children());
                case "mtable": return MathMLNode.Mtable(children());
                case "mtr": return MathMLNode.Mtr(children());
                case "mtd": return MathMLNode.Mtd(children());
                case "merror": return MathMLNode.Merror(e.InnerText);
                // Uses Name, which includes any prefix; the exception ends the whole conversion.
                default: throw new ArgumentException("Unknown MathML element <" + e.Name + ">");
            }
        }

        /// <summary>
        /// Leaf nodes convert directly; container nodes go through Row, Args or TableRow, which
        /// call back into this method.
        /// </summary>
        internal static ExprFS toexprfs(MathMLNode n)
        {
            switch (n.Tag)
            {
                case MathMLNode.tag_Mi: return Identifier(n.MiText);
                // A lone operator becomes its head symbol, e.g. mo + alone gives plus, and text
                // missing from Ops gives a WordSym of that text.
                case MathMLNode.tag_Mo: return fromexpr(OpOf(n.MoText).oper);
                case MathMLNode.tag_Mn:
                    // Text made only of digits stays exact as a BigInt, e.g. 12; anything else,
                    // e.g. 1.5, is parsed as a double in the invariant culture, so the dot is the
                    // decimal separator on every machine, and text that is not a number throws
                    // FormatException.
                    return n.MnText.All(char.IsDigit) ? ExprFS.IntegerNumberFS(BigInt.Parse(n.MnText)) : ExprFS.DoubleNumberFS(double.Parse(n.MnText, CultureInfo.InvariantCulture));
                case MathMLNode.tag_Mrow: return Row(n.MrowChildren);
                case MathMLNode.tag_Mfenced:
                {
                    // Children are converted one by one, not as a row, so no comma tokens are
                    // involved; one child is used as is, several go to CommaSeparatedExprBuilder
                    // as a list.
                    ExprFS[] items = ArrayModule.of_list(n.MfencedChildren).Select(new MathMLConverters.MmlToExprFs().Invoke).ToArray();
                    return Fence(n.MfencedOpen, items.Length == 1 ? items[0] : new MathMLConverters.CommaSeparatedExprBuilder(List(items)).Invoke(null));
                }
                case MathMLNode.tag_Mfrac:
                {
                    // Expects numerator then denominator; fewer than two children throw
                    // IndexOutOfRangeException, and extra ones are ignored.
                    ExprFS[] a = Args(n.MfracChildren);
                    // Ops puts divide at TimesPrec, so main is times: the numerator is paired with
                    // times and the denominator with divide before MainOperatorFilter turns each
                    // pair into an argument.
                    Expr main = MainOpOf(WellKnownSym.divide);
                    MathMLConverters.MainOperatorFilter filter = new MathMLConverters.MainOperatorFilter(main);
                    return ExprFS.CompositeExprFS(fromexpr(main), List(new[] { filter.Invoke(new OperandPair(main, a[0])), filter.Invoke(new OperandPair(WellKnownSym.divide, a[1])) }));
                }
                // The index comes first and the radicand second, so msqrt of x gives root(2, x);
                // all children together form the radicand row.
                case MathMLNode.tag_Msqrt: return Composite(WellKnownSym.root, ExprFS.IntegerNumberFS(BigInt.Parse("2")), Row(n.MsqrtChildren));
                case MathMLNode.tag_Mroot:
                {
                    ExprFS[] a = Args(n.MrootChildren);
                    // mroot lists base then index, so the two are swapped into the index-first
                    // order used for msqrt.
                    return Composite(WellKnownSym.root, a[1], a[0]);
                }
                // Scripts takes (base, script) or (base, sub, sup); munder and mover reuse the
                // same mapping, so an under-script is handled like a subscript and an over-script
                // like a power.
                case MathMLNode.tag_Msub: return Scripts(Args(n.MsubChildren), true, false);
                case MathMLNode.tag_Msup: return Scripts(Args(n.MsupChildren), false, true);
                case MathMLNode.tag_Msubsup: return Scripts(Args(n.MsubsupChildren), true, true);
                case MathMLNode.tag_Munder: return Scripts(Args(n.MunderChildren), true, false);
                case MathMLNode.tag_Mover: return Scripts(Args(n.MoverChildren), false, true);
                case MathMLNode.tag_Munderover: return Scripts(Args(n.MunderoverChildren), true, true);
                // Each table row becomes one inner array; rows may differ in length, and toexpr
                // sizes the matrix by the longest.
                case MathMLNode.tag_Mtable: return ExprFS.ArrayExprFS(ArrayModule.of_list(n.MtableRows).Select(TableRow).ToArray());
                case MathMLNode.tag_Mtr: return ExprFS.ArrayExprFS(new[] { TableRow(n) });
                case MathMLNode.tag_Mtd: return Row(n.MtdChildren);
                case MathMLNode.tag_Merror: return ExprFS.ErrorMsgExprFS(n.MerrorText);
                // The math root node takes this branch and is read as one row.
                default: return Row(n.MathChildren);
            }
        }

        internal static Expr toexpr(ExprFS e)
        {
            switch (e.Tag)
            {
                case ExprFS.tag_CompositeExprFS:
                    return new CompositeExpr(toexpr(e.CompositeExprFSHead), ArrayModule.of_list(e.CompositeExprFSArgs).Select(new MathMLConverters.ExprFsToExpr().Invoke).ToArray());
                case ExprFS.tag_DoubleNumberFS: return new DoubleNumber(e.DoubleNumberFS1);
                case ExprFS.tag_IntegerNumberFS: return new IntegerNumber(e.IntegerNumberFS1);
                case ExprFS.tag_RationalNumberFS: return new RationalNumber(e.RationalNumberFS1);
                case ExprFS.tag_ArrayExprFS:
                {
                    ExprFS[][] rows = e.ArrayExprFS1;
                    MathMLConverters.ExprArrayLength length = new MathMLConverters.ExprArrayLength();
                    MathMLConverters.MatrixCellToExpr cell = new MathMLConverters.MatrixCellToExpr(rows);
                    // The column count is the longest row, found through ExprArrayLength; an empty
                    // table gives a 0 by 0 array, since Max would throw on no rows.
                    Expr[,] elts = new Expr[rows.Length, rows.Length == 0 ? 0 : rows.Max(length.Invoke)];
                    for (int i = 0; i < elts.GetLength(0); i++)
                        for (int j = 0; j < elts.GetLength(1); j++)
                            elts[i, j] = cell.Invoke(i, j);
                    return new ArrayExpr(elts);
                }
                case ExprFS.tag_LetterSymFS: return new LetterSym(e.LetterSymFS1);
                case ExprFS.tag_WordSymFS: return new WordSym(e.WordSymFS1);
                case ExprFS.tag_WellKnownSymFS: return new WellKnownSym(e.WellKnownSymFS1);
                // Expr has no parentheses node, so the marker is dropped and only its content
                // survives.
                case ExprFS.tag_ForceParensFS: return toexpr(e.ForceParensFS1);
                case ExprFS.tag_SubscriptFS:
                {
                    // The cast throws InvalidCastException when the base is not a symbol; the
                    // symbol was just built by toexpr as a new object, so setting its Subscript
                    // leaves shared instances such as WellKnownSym.plus untouched.
                    Sym s = (Sym)toexpr(e.SubscriptFSSym);
                    s.Subscript = toexpr(e.SubscriptFSSubscript);
                    return s;
                }
                // Only the error case reaches here; it is the one tag not listed above.
                default: return new ErrorMsgExpr(e.ErrorMsgExprFS1);
            }
        }

        internal static ExprFS fromexpr(Expr e)
        {
            switch (e)
            {
                case CompositeExpr c: return ExprFS.CompositeExprFS(fromexpr(c.Head), List(c.Args.Select(new MathMLConverters.ExprToExprFs().Invoke)));
                case DoubleNumber d: return ExprFS.DoubleNumberFS(d.Num);
                case IntegerNumber n: return ExprFS.IntegerNumberFS(n.Num);
                case RationalNumber r: return ExprFS.RationalNumberFS(r.Num);
                case ArrayExpr a:
                    // Copies the rectangular matrix row by row into jagged rows, so every row has
                    // the same length.
                    return ExprFS.ArrayExprFS(Enumerable.Range(0, a.Elts.GetLength(0)).Select(i => Enumerable.Range(0, a.Elts.GetLength(1)).Select(j => fromexpr(a.Elts[i, j])).ToArray()).ToArray());
                case ErrorMsgExpr m: return ExprFS.ErrorMsgExprFS(m.Msg);
                case LetterSym l: return Subscripted(ExprFS.LetterSymFS(l.Letter), l);
                case WordSym w: return Subscripted(ExprFS.WordSymFS(w.Word), w);
                // Only WellKnownSym passes this cast; any other Expr kind, such as NullExpr or
                // GroupedLetterSym, throws InvalidCastException.
                default: return Subscripted(ExprFS.WellKnownSymFS(((WellKnownSym)e).ID), (Sym)e);
            }
        }

        /// <summary>Whether precedence level prec has one of the syntaxes in synlist.</summary>
        internal static bool OpSyntaxIs(FSharpList<K> synlist, int prec)
        {
            // Example: for the list [K.Nary] and TimesPrec the result is true, because Levels[4]
            // is K.Nary; a prec outside 0 to 6 throws IndexOutOfRangeException.
            return ArrayModule.of_list(synlist).Contains(Levels[prec]);
        }

        /// <summary>The n-ary operator of the level of oper, e.g. plus for minus.</summary>
        internal static Expr MainOpOf(Expr oper)
        {
            // First throws InvalidOperationException for an operator missing from Ops, such as a
            // WordSym made from unknown text; otherwise minus gives plus and divide gives times.
            return MainOpOfLevel(Ops.Values.First(o => o.oper.Equals(oper)).prec);
        }

        /// <summary>The n-ary operator of precedence level prec.</summary>
        internal static Expr MainOpOfLevel(int prec)
        {
            return MainOps[prec];
        }

        private static (Expr oper, int prec) OpOf(string text)
        {
            // Unknown text, e.g. mod, becomes WordSym("mod") at OtherPrec, between relations and
            // sums.
            return Ops.TryGetValue(text, out (Expr, int) op) ? op : (new WordSym(text), OtherPrec);
        }

        private static ExprFS Identifier(string text)
        {
            // Names must match a WKSID member exactly and with the same case, so sin gives the
            // well-known sin symbol while Sin becomes a WordSym.
            if (Enum.GetNames(typeof(WKSID)).Contains(text))
                return ExprFS.WellKnownSymFS(Enum.Parse<WKSID>(text));
            if (WellKnownNames.TryGetValue(text, out WKSID id))
                return ExprFS.WellKnownSymFS(id);
            // A single character gives a LetterSym, e.g. x; longer text such as ab gives one
            // WordSym, not a product of letters.
            return text.Length == 1 ? ExprFS.LetterSymFS(text[0]) : ExprFS.WordSymFS(text);
        }

        private static ExprFS Fence(string open, ExprFS inner)
        {
            // Every opener other than a bar, including [ and {, gives the same forced-parentheses
            // node.
            return open == "|" ? Composite(WellKnownSym.absolutevalue, inner) : ExprFS.ForceParensFS(inner);
        }

        private static ExprFS Scripts(ExprFS[] a, bool sub, bool sup)
        {
            // With both scripts the layout is (base, sub, sup): the subscript attaches to the base
            // and the exponent is a[2], otherwise a[1]; msubsup of x, i, 2 gives power(x_i, 2).
            ExprFS b = sub ? ExprFS.SubscriptFS(a[0], a[1]) : a[0];
            return sup ? Composite(WellKnownSym.power, b, a[sub ? 2 : 1]) : b;
        }

        private static ExprFS[] TableRow(MathMLNode tr)
        {
            // Reads MtrCells, so it expects an Mtr node; it serves both table rows and a bare mtr.
            return ArrayModule.of_list(tr.MtrCells).Select(new MathMLConverters.MmlToExprFsConverter().Invoke).ToArray();
        }

        private static ExprFS Subscripted(ExprFS sym, Sym s)
        {
            return s.Subscript == null ? sym : ExprFS.SubscriptFS(sym, fromexpr(s.Subscript));
        }

        private static ExprFS[] Args(FSharpList<MathMLNode> nodes)
        {
            return ArrayModule.of_list(nodes).Select(toexprfs).ToArray();
        }

        private static ExprFS Composite(Expr head, params ExprFS[] args)
        {
            return ExprFS.CompositeExprFS(fromexpr(head), List(args));
        }

        private static FSharpList<T> List<T>(IEnumerable<T> items)
        {
            FSharpList<T> list = FSharpList<T>.uniq_Empty;
            // Walking backwards and consing onto the front keeps the order: for a, b, c it builds
            // [c], then [b; c], then [a; b; c].
            foreach (T item in items.Reverse())
                list = new FSharpList<T>._Cons(item, list);
            return list;
        }

        /// <summary>A row: fences grouped, postfix, function application and prefix signs bound, juxtaposition made times, then parsed by precedence.</summary>
        private static ExprFS Row(FSharpList<MathMLNode> nodes)
        {
            MathMLNode[] ns = ArrayModule.of_list(nodes);
            MathMLConverters.MmlToExprFs convert = new MathMLConverters.MmlToExprFs();
            // With a single child no tokens are made, so a lone mo in an mrow becomes its symbol
            // rather than an operator token.
            if (ns.Length == 1)
                return convert.Invoke(ns[0]);
            List<Tok> toks = new List<Tok>();
            for (int i = 0; i < ns.Length; i++)
            {
                // Only operator nodes are tested; MatchingFence gives -1 when the node does not
                // open a group or has no partner.
                int close = ns[i].IsMo() ? MatchingFence(ns, i) : -1;
                if (close > i)
                {
                    // The nodes strictly between the fences are parsed as their own row and become
                    // one operand, e.g. ( a + b ) c yields that group then c; i jumps to the
                    // closing fence so it is not read again.
                    toks.Add(new Tok { E = Fence(ns[i].MoText, Row(List(ns.Skip(i + 1).Take(close - i - 1)))) });
                    i = close;
                }
                else if (ns[i].IsMo())
                {
                    (Expr oper, int prec) = OpOf(ns[i].MoText);
                    // An opener without a partner, or a stray closer, also ends up here as an
                    // operator token.
                    toks.Add(new Tok { Oper = oper, Prec = prec, Text = ns[i].MoText });
                }
                else
                    toks.Add(new Tok { E = convert.Invoke(ns[i]) });
            }
            List<Tok> bound = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                // prev is the last token kept, so binding rewrites it in place instead of adding a
                // token.
                Tok prev = bound.Count > 0 ? bound[bound.Count - 1] : null;
                // A postfix operator right after an operand wraps it, e.g. n ! becomes
                // factorial(n); with no operand before it, the operator is kept as a token.
                if (toks[i].Oper != null && prev?.E != null && Levels[toks[i].Prec] == K.Postfix)
                    prev.E = Composite(toks[i].Oper, prev.E);
                else if (toks[i].Text == ApplyFunction && prev?.E != null && i + 1 < toks.Count && toks[i + 1].E != null)
                    prev.E = ExprFS.CompositeExprFS(prev.E, FunctionArgs(toks[++i].E));
                else
                    bound.Add(toks[i]);
            }
            // Scanning from the right lets stacked signs nest: in - - x the second minus takes x
            // first, then the first takes that, giving minus(minus(x)); a sign is unary only at
            // the start or after another operator, so in a - b it stays binary.
            for (int i = bound.Count - 2; i >= 0; i--)
                if (bound[i].Prec == PlusPrec && bound[i].Oper != null && bound[i + 1].E != null && (i == 0 || bound[i - 1].Oper != null))
                {
                    bound[i] = new Tok { E = Composite(bound[i].Oper, bound[i + 1].E) };
                    bound.RemoveAt(i + 1);
                }
            // Any two operands still adjacent get a times token between them, e.g. 2 x becomes 2
            // times x; walking backwards keeps the unvisited indices valid after each insert.
            for (int i = bound.Count - 1; i > 0; i--)
                if (bound[i].E != null && bound[i - 1].E != null)
                    bound.Insert(i, new Tok { Oper = WellKnownSym.times, Prec = TimesPrec });
            return Parse(bound);
        }

        private static int MatchingFence(MathMLNode[] ns, int open)
        {
            string o = ns[open].MoText;
            // Bars do not nest; the partner is just the next bar, so | a | b | c | pairs the first
            // two bars and then the last two.
            if (o == "|")
                return Array.FindIndex(ns, open + 1, n => n.IsMo() && n.MoText == "|");
            // Only the single characters (, [ and { can open a group.
            if (!"([{".Contains(o) || o.Length != 1)
                return -1;
            int depth = 0;
            // Every single-character bracket of any kind counts, so ( may be closed by ]; for ( a
            // ( b ) ) depth goes 1, 2, 1, 0 at positions 0, 2, 4, 6 and 6 is returned.
            for (int i = open; i < ns.Length; i++)
                if (ns[i].IsMo() && ns[i].MoText.Length == 1 && (depth += "([{".Contains(ns[i].MoText) ? 1 : ")]}".Contains(ns[i].MoText) ? -1 : 0) == 0)
                    return i;
            // Reaching the end means the opener is unclosed.
            return -1;
        }

        private static ExprList FunctionArgs(ExprFS arg)
        {
            ExprFS inner = arg.IsForceParensFS() ? arg.ForceParensFS1 : arg;
            // Parentheses around the argument are looked through; a composite headed by the comma
            // word gives its arguments directly, so a comma list yields several arguments and
            // anything else yields one.
            return inner.IsCompositeExprFS() && inner.CompositeExprFSHead.Equals(ExprFS.WordSymFS("comma")) ? inner.CompositeExprFSArgs : List(new[] { inner });
        }

        /// <summary>Operands and binary operators: split at the lowest level present, and build by its syntax.</summary>
        private static ExprFS Parse(List<Tok> toks)
        {
            if (toks.Count == 1 && toks[0].E != null)
                return toks[0].E;
            // An empty list comes from an operator at either end of a segment, e.g. a trailing +
            // leaves an empty right segment, which becomes whatever CommaSeparatedExprBuilder
            // makes of an empty list.
            if (toks.Count == 0)
                return new MathMLConverters.CommaSeparatedExprBuilder(ExprList.uniq_Empty).Invoke(null);
            // Splitting at the loosest level present makes it the root, e.g. in a = b + c the = at
            // level 1 wins over + at level 3; the implicit times from Row means a list of several
            // tokens always holds an operator for Min.
            int prec = toks.Where(t => t.Oper != null).Min(t => t.Prec);
            // segs always has one more entry than opers, so opers[k] lies between segs[k] and
            // segs[k+1].
            List<List<Tok>> segs = new List<List<Tok>> { new List<Tok>() };
            List<Expr> opers = new List<Expr>();
            foreach (Tok t in toks)
                if (t.Oper != null && t.Prec == prec)
                {
                    opers.Add(t.Oper);
                    segs.Add(new List<Tok>());
                }
                else
                    segs[segs.Count - 1].Add(t);
            ExprFS[] args = segs.Select(Parse).ToArray();
            // Pair k joins opers[k] with the operand on its right, args[k+1], leaving args[0]
            // unpaired; a - b + c gives args a, b, c and pairs (minus, b), (plus, c).
            OperandPair[] pairs = opers.Select((o, k) => new OperandPair(o, args[k + 1])).ToArray();
            // Commas keep every segment, even empty ones, as a flat list.
            if (Levels[prec] == K.Comma)
                return new MathMLConverters.CommaSeparatedExprBuilder(List(args)).Invoke(null);
            // pairs is never empty here, since the level was chosen from at least one operator, so
            // RelationChain can read pairs[0].
            if (new MathMLConverters.OpSyntaxMatchFirst(List(new[] { K.Relation })).Invoke(prec))
                return RelationChain(args[0], pairs);
            if (new MathMLConverters.OpSyntaxMatchSecond(List(new[] { K.Nary })).Invoke(prec))
            {
                Expr main = MainOpOfLevel(prec);
                MathMLConverters.MainOpPrecedenceFilter filter = new MathMLConverters.MainOpPrecedenceFilter(prec);
                // args[0] is paired with the level's main operator itself, so a - b + c gives a
                // plus head over the filtered pairs (plus, a), (minus, b), (plus, c).
                return ExprFS.CompositeExprFS(fromexpr(main), List(new[] { new OperandPair(main, args[0]) }.Concat(pairs).Select(filter.Invoke)));
            }
            if (new MathMLConverters.OpSyntaxMatchThird(List(new[] { K.LeftAssoc })).Invoke(prec))
            {
                MathMLConverters.AccumulateOperandFunction step = new MathMLConverters.AccumulateOperandFunction();
                // Folds from the left: the running result starts at args[0] and meets each pair in
                // order through AccumulateOperandFunction.
                return pairs.Aggregate(args[0], step.Invoke);
            }
            MathMLConverters.CompositeAccumulatorFactory factory = new MathMLConverters.CompositeAccumulatorFactory();
            // Remaining levels fold from the right: acc starts at the last operand and each pair,
            // taken from the end, combines its left operand with the result so far, so in a ^ b ^
            // c the pair (power, b) meets c before (power, a) meets that result.
            ExprFS acc = args[args.Length - 1];
            for (int k = opers.Count - 1; k >= 0; k--)
                acc = factory.Invoke(new OperandPair(opers[k], args[k])).Invoke(acc);
            return acc;
        }

        /// <summary>a &lt; b &lt; c = d gives the relations lessthan(a, b, c) and equals(c, d), listed as a comma list when more than one.</summary>
        private static ExprFS RelationChain(ExprFS first, OperandPair[] pairs)
        {
            MathMLConverters.FlushOperatorArgs flush = new MathMLConverters.FlushOperatorArgs();
            MathMLConverters.LastArgsAccumulatorFactory step = new MathMLConverters.LastArgsAccumulatorFactory(flush);
            // The state starts with an empty list, a list holding only first, the first pair's
            // operator, and first itself.
            RelationState state = new RelationState(ExprList.uniq_Empty, List(new[] { first }), pairs[0].Item1, first);
            foreach (OperandPair pair in pairs)
                state = step.Invoke(state).Invoke(pair);
            // The relation still being gathered is flushed last, with its operator, its operands
            // and the earlier list.
            ExprList relns = flush.Invoke(state.Item3, state.Item2, state.Item1);
            // The flushed list is reversed before CommaSeparatedExprBuilder receives it.
            return new MathMLConverters.CommaSeparatedExprBuilder(ListModule.rev(relns)).Invoke(null);
        }
    }
}
