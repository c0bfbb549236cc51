/*
 * Closure objects that MathMLInput's F# conversion code passes around as function values, each
 * doing its work in Invoke and keeping any captured values in public fields. They convert between
 * MathMLNode, ExprFS and Expr, and fold lists of operator/operand pairs into nested composite
 * expressions. They also group chains of relations so that neighbouring relations share an
 * operand, and test operator syntax against a precedence level. Other classes turn the element
 * children of an XmlElement into MathMLNode values. The classes that take Unit do nothing until
 * invoked, which defers the work to the caller.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using aldeTec.MathExpr;
using ExprList = Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>;
using OperandPair = Microsoft.FSharp.Core.Tuple<aldeTec.MathExpr.Expr, aldeTec.MathExpr.ExprFS>;
using RelationState = Microsoft.FSharp.Core.Tuple<Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>, Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>, aldeTec.MathExpr.Expr, aldeTec.MathExpr.ExprFS>;
using FlushFunction = Microsoft.FSharp.Core.FastFunc<aldeTec.MathExpr.Expr, Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>, Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>, Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.ExprFS>>>>;

namespace MathMLConversion
{
    internal static class MathMLConverters
    {
        /// <summary>
        /// Maps a cell position to an Expr by converting arr[i][j], where i indexes the outer array
        /// and j the inner one; an index outside either array throws IndexOutOfRangeException.
        /// </summary>
        internal class MatrixCellToExpr : OptimizedClosures.FastFunc2<int, int, Expr>
        {
            public ExprFS[][] arr;

            internal MatrixCellToExpr(ExprFS[][] arr)
            {
                this.arr = arr;
            }

            public override Expr Invoke(int i, int j)
            {
                return MathMLInput.toexpr(arr[i][j]);
            }
        }

        internal class ExprArrayLength : FastFunc<ExprFS[], int>
        {
            internal ExprArrayLength()
            {
            }

            /// <summary>
            /// Returns the element count of one ExprFS array, wrapped as a function value so it can
            /// be passed to F# list and array functions.
            /// </summary>
            public override int Invoke(ExprFS[] array)
            {
                return ArrayModule.length<ExprFS>(array);
            }
        }

        internal class ExprFsToExpr : FastFunc<ExprFS, Expr>
        {
            internal ExprFsToExpr()
            {
            }

            public override Expr Invoke(ExprFS efs)
            {
                return MathMLInput.toexpr(efs);
            }
        }

        /// <summary>
        /// Produces one expression from a list of children. Example: [a] yields a itself, while [a;
        /// b] yields comma(a, b).
        /// </summary>
        internal class CommaSeparatedExprBuilder : FastFunc<Unit, ExprFS>
        {
            public ExprList children;

            internal CommaSeparatedExprBuilder(ExprList children)
            {
                this.children = children;
            }

            public override ExprFS Invoke(Unit unitVar0)
            {
                // The cast gives null for an empty list, so an empty list falls through and
                // becomes a "comma" composite with no children.
                ExprList._Cons cons = children as ExprList._Cons;
                if (cons != null && cons.__Tail is ExprList._Empty)
                {
                    return cons.__Head;
                }
                return new ExprFS._CompositeExprFS(new ExprFS._WordSymFS("comma"), children);
            }
        }

        internal class MmlToExprFs : FastFunc<MathMLNode, ExprFS>
        {
            internal MmlToExprFs()
            {
            }

            public override ExprFS Invoke(MathMLNode ast)
            {
                return MathMLInput.toexprfs(ast);
            }
        }

        internal class CompositeAccumulatorFactory : FastFunc<OperandPair, FastFunc<ExprFS, ExprFS>>
        {
            internal CompositeAccumulatorFactory()
            {
            }

            /// <summary>
            /// The function is curried: the pair is supplied first, and the returned
            /// OperatorAccumulator then takes the accumulated expression.
            /// </summary>
            public override FastFunc<ExprFS, ExprFS> Invoke(OperandPair pair)
            {
                Expr oper = pair.Item1;
                ExprFS operand = pair.Item2;
                return new OperatorAccumulator(oper, operand);
            }
        }

        internal class OperatorAccumulator : FastFunc<ExprFS, ExprFS>
        {
            public Expr oper;
            public ExprFS operand;

            internal OperatorAccumulator(Expr oper, ExprFS operand)
            {
                this.oper = oper;
                this.operand = operand;
            }

            /// <summary>
            /// Puts the operand before the accumulator, which suits a right fold. Example: folding
            /// (+, a), (-, b) from the right with seed s gives +(a, -(b, s)).
            /// </summary>
            public override ExprFS Invoke(ExprFS accum)
            {
                return new ExprFS._CompositeExprFS(MathMLInput.fromexpr(oper), new ExprList._Cons(operand, new ExprList._Cons(accum, ExprList.uniq_Empty)));
            }
        }

        /// <summary>
        /// Left-fold step that puts the accumulator first. Example: seed x with pairs (+, y) then
        /// (*, z) gives *(+(x, y), z).
        /// </summary>
        internal class AccumulateOperandFunction : OptimizedClosures.FastFunc2<ExprFS, OperandPair, ExprFS>
        {
            internal AccumulateOperandFunction()
            {
            }

            public override ExprFS Invoke(ExprFS accum, OperandPair pair)
            {
                Expr oper = pair.Item1;
                ExprFS operand = pair.Item2;
                return new ExprFS._CompositeExprFS(MathMLInput.fromexpr(oper), new ExprList._Cons(accum, new ExprList._Cons(operand, ExprList.uniq_Empty)));
            }
        }

        internal class MainOperatorFilter : FastFunc<OperandPair, ExprFS>
        {
            public Expr mainoper;

            internal MainOperatorFilter(Expr mainoper)
            {
                this.mainoper = mainoper;
            }

            /// <summary>
            /// Operands whose operator equals the main operator, by F# structural equality, pass
            /// through unchanged. Any other operand is wrapped as a one-child composite of its own
            /// operator. Example: with main operator "+", (+, a) gives a and (-, b) gives -(b).
            /// </summary>
            public override ExprFS Invoke(OperandPair pair)
            {
                Expr oper = pair.Item1;
                ExprFS operand = pair.Item2;
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Expr>(mainoper, oper))
                {
                    return operand;
                }
                return new ExprFS._CompositeExprFS(MathMLInput.fromexpr(oper), new ExprList._Cons(operand, ExprList.uniq_Empty));
            }
        }

        /// <summary>
        /// Curried step for grouping relation chains: it takes the state tuple, then the next
        /// operator/operand pair. It unpacks the tuple as (relns, curargs, lastoper, lastefs) and
        /// hands these to a RelationChainAccumulator along with the flush function.
        /// </summary>
        internal class LastArgsAccumulatorFactory : FastFunc<RelationState, FastFunc<OperandPair, RelationState>>
        {
            public FlushFunction accumlastargs;

            internal LastArgsAccumulatorFactory(FlushFunction accumlastargs)
            {
                this.accumlastargs = accumlastargs;
            }

            public override FastFunc<OperandPair, RelationState> Invoke(RelationState state)
            {
                ExprList relns = state.Item1;
                ExprList curargs = state.Item2;
                Expr lastoper = state.Item3;
                ExprFS lastefs = state.Item4;
                return new RelationChainAccumulator(accumlastargs, relns, lastoper, lastefs, curargs);
            }
        }

        internal class RelationChainAccumulator : FastFunc<OperandPair, RelationState>
        {
            public FlushFunction accumlastargs;
            /// <summary>
            /// Completed relation composites, newest first.
            /// </summary>
            public ExprList relns;
            public Expr lastoper;
            public ExprFS lastefs;
            /// <summary>
            /// Arguments of the run of equal operators still being collected, held in reverse
            /// order.
            /// </summary>
            public ExprList curargs;

            internal RelationChainAccumulator(FlushFunction accumlastargs, ExprList relns, Expr lastoper, ExprFS lastefs, ExprList curargs)
            {
                this.accumlastargs = accumlastargs;
                this.relns = relns;
                this.lastoper = lastoper;
                this.lastefs = lastefs;
                this.curargs = curargs;
            }

            /// <summary>
            /// Consecutive equal operators extend one run, while a change of operator closes the
            /// run and starts a new one. Example: from relns [], curargs [b; a], lastoper &lt;,
            /// lastefs b, the pair (&lt;, c) gives curargs [c; b; a]. Then (=, d) flushes &lt;(a,
            /// b, c) into relns and starts curargs [d; c] under "=".
            /// </summary>
            public override RelationState Invoke(OperandPair pair)
            {
                Expr oper = pair.Item1;
                ExprFS operand = pair.Item2;
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Expr>(oper, lastoper))
                {
                    return new RelationState(relns, new ExprList._Cons(operand, curargs), lastoper, operand);
                }
                // InvokeFast applies the curried three-argument flush function in one call,
                // returning relns with the finished run prepended.
                ExprList flushed = FastFunc<Expr, ExprList>.InvokeFast<ExprList, ExprList>(accumlastargs, lastoper, curargs, relns);
                // The new run begins with the previous operand lastefs as well as the new one, so
                // c in a<b<c=d belongs to both relations.
                return new RelationState(flushed, new ExprList._Cons(operand, new ExprList._Cons(lastefs, ExprList.uniq_Empty)), oper, operand);
            }
        }

        internal class FlushOperatorArgs : OptimizedClosures.FastFunc3<Expr, ExprList, ExprList, ExprList>
        {
            internal FlushOperatorArgs()
            {
            }

            /// <summary>
            /// Reverses curargs to restore source order before building the composite, and prepends
            /// it to relns, so relns stays newest first.
            /// </summary>
            public override ExprList Invoke(Expr lastoper, ExprList curargs, ExprList relns)
            {
                return new ExprList._Cons(new ExprFS._CompositeExprFS(MathMLInput.fromexpr(lastoper), ListModule.rev<ExprFS>(curargs)), relns);
            }
        }

        internal class MmlToExprFsConverter : FastFunc<MathMLNode, ExprFS>
        {
            internal MmlToExprFsConverter()
            {
            }

            public override ExprFS Invoke(MathMLNode ast)
            {
                return MathMLInput.toexprfs(ast);
            }
        }

        internal class OpSyntaxMatchFirst : FastFunc<int, bool>
        {
            public FSharpList<Syntax.K> synlist;

            internal OpSyntaxMatchFirst(FSharpList<Syntax.K> synlist)
            {
                this.synlist = synlist;
            }

            /// <summary>
            /// Predicate over a precedence level that asks OpSyntaxIs whether the captured syntax
            /// list matches that level.
            /// </summary>
            public override bool Invoke(int prec)
            {
                return MathMLInput.OpSyntaxIs(synlist, prec);
            }
        }

        internal class OpSyntaxMatchSecond : FastFunc<int, bool>
        {
            public FSharpList<Syntax.K> synlist;

            internal OpSyntaxMatchSecond(FSharpList<Syntax.K> synlist)
            {
                this.synlist = synlist;
            }

            /// <summary>
            /// Same test as OpSyntaxMatchFirst, with its own captured syntax list.
            /// </summary>
            public override bool Invoke(int prec)
            {
                return MathMLInput.OpSyntaxIs(synlist, prec);
            }
        }

        internal class MainOpPrecedenceFilter : FastFunc<OperandPair, ExprFS>
        {
            public int prec;

            internal MainOpPrecedenceFilter(int prec)
            {
                this.prec = prec;
            }

            /// <summary>
            /// Like MainOperatorFilter, except the main operator is looked up from
            /// MainOpOfLevel(prec) on every call instead of being captured.
            /// </summary>
            public override ExprFS Invoke(OperandPair pair)
            {
                Expr oper = pair.Item1;
                ExprFS operand = pair.Item2;
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Expr>(oper, MathMLInput.MainOpOfLevel(prec)))
                {
                    return operand;
                }
                return new ExprFS._CompositeExprFS(MathMLInput.fromexpr(oper), new ExprList._Cons(operand, ExprList.uniq_Empty));
            }
        }

        internal class OpSyntaxMatchThird : FastFunc<int, bool>
        {
            public FSharpList<Syntax.K> synlist;

            internal OpSyntaxMatchThird(FSharpList<Syntax.K> synlist)
            {
                this.synlist = synlist;
            }

            /// <summary>
            /// Same syntax-list test against a precedence level as the other two OpSyntaxMatch
            /// classes.
            /// </summary>
            public override bool Invoke(int prec)
            {
                return MathMLInput.OpSyntaxIs(synlist, prec);
            }
        }

        internal class ExprToExprFs : FastFunc<Expr, ExprFS>
        {
            internal ExprToExprFs()
            {
            }

            public override ExprFS Invoke(Expr e)
            {
                return MathMLInput.fromexpr(e);
            }
        }

        internal class XmlElementToMmlList : FastFunc<Unit, FSharpList<MathMLNode>>
        {
            public XmlElement Element;

            internal XmlElementToMmlList(XmlElement element)
            {
                this.Element = element;
            }

            /// <summary>
            /// Builds the whole F# list at once, so every child is converted here. Any
            /// InvalidCastException from a child that is not an element surfaces from this call.
            /// </summary>
            public override FSharpList<MathMLNode> Invoke(Unit unitVar0)
            {
                return SeqModule.to_list<MathMLNode>(new XmlChildMmlSequence(Element));
            }
        }

        /// <summary>
        /// Lazy sequence over an element's children. Each GetEnumerator reads ChildNodes afresh and
        /// converts children only as they are requested.
        /// </summary>
        internal sealed class XmlChildMmlSequence : IEnumerable<MathMLNode>
        {
            public XmlElement Element;

            public XmlChildMmlSequence(XmlElement element)
            {
                this.Element = element;
            }

            public IEnumerator<MathMLNode> GetEnumerator()
            {
                XmlNodeList childNodes = Element.ChildNodes;
                // Assembles the node sequence from three functions: one creates an enumerator over
                // childNodes, one advances it, and one reads the current node as an XmlNode.
                IEnumerable<XmlNode> nodes = SequenceExpressionHelpers.EnumerateFromFunctions<IEnumerator, XmlNode>(new XmlNodeListEnumeratorFactory(childNodes), new EnumeratorMoveNext(), new EnumeratorCurrentToXmlNode());
                foreach (XmlNode node in nodes)
                {
                    // Comments and whitespace are skipped. Any other child node is cast to
                    // XmlElement, so one that is not an element, such as text, throws
                    // InvalidCastException when the sequence is enumerated.
                    if (node is XmlComment || node is XmlWhitespace || node is XmlSignificantWhitespace)
                        continue;
                    yield return MathMLInput.ToAST((XmlElement)node);
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        internal class EnumeratorCurrentToXmlNode : FastFunc<IEnumerator, XmlNode>
        {
            internal EnumeratorCurrentToXmlNode()
            {
            }

            public override XmlNode Invoke(IEnumerator enumerator)
            {
                // XmlNodeList enumerators return XmlNode objects, so this cast holds for the
                // enumerators made by XmlNodeListEnumeratorFactory.
                return (XmlNode)enumerator.Current;
            }
        }

        internal class EnumeratorMoveNext : FastFunc<IEnumerator, bool>
        {
            internal EnumeratorMoveNext()
            {
            }

            public override bool Invoke(IEnumerator enumerator)
            {
                return enumerator.MoveNext();
            }
        }

        internal class XmlNodeListEnumeratorFactory : FastFunc<Unit, IEnumerator>
        {
            public XmlNodeList inputSequence;

            internal XmlNodeListEnumeratorFactory(XmlNodeList inputSequence)
            {
                this.inputSequence = inputSequence;
            }

            /// <summary>
            /// Creates a new enumerator on each call, so every enumeration of the sequence starts
            /// again at the first child.
            /// </summary>
            public override IEnumerator Invoke(Unit unitVar)
            {
                return inputSequence.GetEnumerator();
            }
        }
    }
}
