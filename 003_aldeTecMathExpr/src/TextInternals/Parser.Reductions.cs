/*
 * Builds the expression tree while the parser reduces grammar productions. Each nested class is a
 * FastFunc from IParseState to object: its Invoke reads the semantic values of the production's
 * right-hand side with GetInput, casts them and returns the new value. Sums, products, array rows
 * and argument lists travel as boxed F# lists of Expr (Exprs) and are unboxed with UnboxGeneric.
 * SumReduction and maketimes later turn those lists into single nodes, and every other rule yields
 * an Expr or Sym. StartExprReduction finishes the parse by raising AcceptException with the whole
 * tree. Any exception thrown here other than TextParseException, such as a failed cast, reaches
 * the caller of Text.Parse as an "unexpected" TextParseException at the last token scanned.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Math;
using Microsoft.FSharp.Text.Parsing;
using Exprs = Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.Expr>;

namespace aldeTec.MathExpr.TextInternals
{
    // Reductions of productions 0 to 55 (see _fsyacc_reductions); GetInput takes 1-based positions.
    public static partial class Parser
    {
        /// <summary>
        /// Builds a binary lessthan node from the two operands. Position 2 is the operator token
        /// and carries no value, so only inputs 1 and 3 are read, and "a &lt; b" gives lessthan(a,
        /// b).
        /// </summary>
        [global::System.Serializable]
        internal class LessThanReduction : Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
        {
          internal LessThanReduction() { }
          public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.lessthan, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>
        /// Reduction action for a rule of the form "left = right". It has the same shape as
        /// LessThanReduction and differs only in the head symbol.
        /// </summary>
        [global::System.Serializable]
        internal class EqualsReduction : Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
        {
          internal EqualsReduction() { }
          public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.equals, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>
        /// Closes off a whole term list and hands it to makeplus as one sum. For example, "a - b +
        /// c" arrives here as [a, minus(b), c], already in source order.
        /// </summary>
        [global::System.Serializable]
        internal class SumReduction : Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
        {
          internal SumReduction() { }
          public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            return makeplus(terms);
          }
        }

        /// <summary>
        /// Pass-through rule: the single child's Expr becomes the result unchanged, and no node is
        /// added.
        /// </summary>
        [global::System.Serializable]
        internal class ExprReduction : Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
        {
          internal ExprReduction() { }
          public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>
        /// Start rule: the finished tree does not come back as a return value but leaves inside
        /// AcceptException, which the F# parsing engine uses to end parsing successfully. The
        /// raise&lt;object&gt; call only satisfies the object return type.
        /// </summary>
        [global::System.Serializable]
        internal class StartExprReduction : Microsoft.FSharp.Core.FastFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
        {
          internal StartExprReduction() { }
          public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
          {
            Expr result = (Expr)parseState.GetInput(1);
            return Operators.raise<object>(new AcceptException(result));
          }
        }

        /// <summary>relnexpr -> relnexpr GT relnexpr</summary>
        [Serializable]
        internal class GreaterThanReduction : FastFunc<IParseState, object>
        {
          internal GreaterThanReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // Operands keep their written order: "a > b" becomes greaterthan(a, b) and is not
            // rewritten as lessthan(b, a).
            return new CompositeExpr(WellKnownSym.greaterthan, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>relnexpr -> relnexpr LE relnexpr</summary>
        [Serializable]
        internal class LessEqualReduction : FastFunc<IParseState, object>
        {
          internal LessEqualReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.lessequal, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>relnexpr -> relnexpr GE relnexpr</summary>
        [Serializable]
        internal class GreaterEqualReduction : FastFunc<IParseState, object>
        {
          internal GreaterEqualReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.greaterequal, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>relnexpr -> relnexpr NE relnexpr</summary>
        [Serializable]
        internal class NotEqualReduction : FastFunc<IParseState, object>
        {
          internal NotEqualReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.notequal, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>plusexpr -> timesexpr: a one-term list holding the product.</summary>
        [Serializable]
        internal class SingleTermReduction : FastFunc<IParseState, object>
        {
          internal SingleTermReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            // The factor list is collapsed by maketimes before it becomes a term, so each element
            // of a term list is one Expr per term: "2x + 1" starts as [maketimes([2, x])].
            return new Exprs._Cons(maketimes(factors), Exprs.uniq_Empty);
          }
        }

        /// <summary>plusexpr -> plusexpr PLUS timesexpr</summary>
        [Serializable]
        internal class PlusTermReduction : FastFunc<IParseState, object>
        {
          internal PlusTermReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            // Appending a one-element list keeps the terms in source order, so "a + b + c" grows
            // [a], then [a, b], then [a, b, c].
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(maketimes(factors), Exprs.uniq_Empty));
          }
        }

        /// <summary>plusexpr -> plusexpr MINUS timesexpr: a - b is plus(a, minus(b)).</summary>
        [Serializable]
        internal class MinusTermReduction : FastFunc<IParseState, object>
        {
          internal MinusTermReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            // The minus wraps the whole right-hand product, not just its first factor. For
            // example, "a - 2x" appends minus(maketimes([2, x])) to [a].
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(new CompositeExpr(WellKnownSym.minus, new Expr[]{maketimes(factors)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>plusexpr -> plusexpr PM timesexpr</summary>
        [Serializable]
        internal class PlusMinusTermReduction : FastFunc<IParseState, object>
        {
          internal PlusMinusTermReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            // Like subtraction, but the appended term is wrapped in the unary plusminus node.
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(new CompositeExpr(WellKnownSym.plusminus, new Expr[]{maketimes(factors)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>plusexpr -> plusexpr MP timesexpr</summary>
        [Serializable]
        internal class MinusPlusTermReduction : FastFunc<IParseState, object>
        {
          internal MinusPlusTermReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            // Like subtraction, but the appended term is wrapped in the unary minusplus node.
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(new CompositeExpr(WellKnownSym.minusplus, new Expr[]{maketimes(factors)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>timesexpr -> powerexpr: a one-factor list.</summary>
        [Serializable]
        internal class SingleFactorReduction : FastFunc<IParseState, object>
        {
          internal SingleFactorReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // Starts a factor list that TimesFactorReduction, DivideFactorReduction and
            // JuxtaposedFactorReduction extend on the right.
            return new Exprs._Cons((Expr)parseState.GetInput(1), Exprs.uniq_Empty);
          }
        }

        /// <summary>timesexpr -> timesexpr TIMES powerexpr</summary>
        [Serializable]
        internal class TimesFactorReduction : FastFunc<IParseState, object>
        {
          internal TimesFactorReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            // Position 2 is the TIMES token, so the new factor is input 3, added at the end of the
            // list.
            return Operators.op_Append<Expr>(factors, new Exprs._Cons((Expr)parseState.GetInput(3), Exprs.uniq_Empty));
          }
        }

        /// <summary>timesexpr -> timesexpr DIVIDE powerexpr: a/b is times(a, divide(b)).</summary>
        [Serializable]
        internal class DivideFactorReduction : FastFunc<IParseState, object>
        {
          internal DivideFactorReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            // Each divisor becomes a unary divide node inside the same product, so "a/b/c" gives
            // the factor list [a, divide(b), divide(c)] rather than nested quotients.
            return Operators.op_Append<Expr>(factors, new Exprs._Cons(new CompositeExpr(WellKnownSym.divide, new Expr[]{(Expr)parseState.GetInput(3)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>timesexpr -> timesexpr nonpfxpowerexpr: juxtaposition multiplies.</summary>
        [Serializable]
        internal class JuxtaposedFactorReduction : FastFunc<IParseState, object>
        {
          internal JuxtaposedFactorReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            // No operator token lies between the factors, so the new factor is input 2. The right
            // factor is a nonpfxpowerexpr, which cannot begin with a prefix sign, so in "a -b" the
            // minus goes to the subtraction rule rather than forming a negative juxtaposed factor.
            return Operators.op_Append<Expr>(factors, new Exprs._Cons((Expr)parseState.GetInput(2), Exprs.uniq_Empty));
          }
        }

        /// <summary>powerexpr -> prefixexpr</summary>
        [Serializable]
        internal class PrefixAsPowerReduction : FastFunc<IParseState, object>
        {
          internal PrefixAsPowerReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>powerexpr -> nonpfxpowerexpr</summary>
        [Serializable]
        internal class NonPrefixPowerAsPowerReduction : FastFunc<IParseState, object>
        {
          internal NonPrefixPowerAsPowerReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>nonpfxpowerexpr -> postfixexpr</summary>
        [Serializable]
        internal class PostfixAsNonPrefixPowerReduction : FastFunc<IParseState, object>
        {
          internal PostfixAsNonPrefixPowerReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>nonpfxpowerexpr -> postfixexpr POW powerexpr (right associative)</summary>
        [Serializable]
        internal class PowerReduction : FastFunc<IParseState, object>
        {
          internal PowerReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The right operand is a powerexpr and the left only a postfixexpr, so "2^3^2" nests
            // to the right as power(2, power(3, 2)).
            return new CompositeExpr(WellKnownSym.power, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>prefixexpr -> MINUS powerexpr</summary>
        [Serializable]
        internal class PrefixMinusReduction : FastFunc<IParseState, object>
        {
          internal PrefixMinusReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The operand is a whole powerexpr, so "-x^2" becomes minus(power(x, 2)), not
            // power(minus(x), 2).
            return new CompositeExpr(WellKnownSym.minus, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>prefixexpr -> PM powerexpr</summary>
        [Serializable]
        internal class PrefixPlusMinusReduction : FastFunc<IParseState, object>
        {
          internal PrefixPlusMinusReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.plusminus, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>prefixexpr -> MP powerexpr</summary>
        [Serializable]
        internal class PrefixMinusPlusReduction : FastFunc<IParseState, object>
        {
          internal PrefixMinusPlusReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.minusplus, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>postfixexpr -> primaryexpr</summary>
        [Serializable]
        internal class PrimaryAsPostfixReduction : FastFunc<IParseState, object>
        {
          internal PrimaryAsPostfixReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>postfixexpr -> postfixexpr FACT</summary>
        [Serializable]
        internal class FactorialReduction : FastFunc<IParseState, object>
        {
          internal FactorialReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The rule is left-recursive, so each further "!" wraps the previous result: "n!!"
            // becomes factorial(factorial(n)).
            return new CompositeExpr(WellKnownSym.factorial, new Expr[]{(Expr)parseState.GetInput(1)});
          }
        }

        /// <summary>postfixexpr -> postfixexpr LSB arglist RSB: the head applied to the arguments, sin[x].</summary>
        [Serializable]
        internal class ApplicationReduction : FastFunc<IParseState, object>
        {
          internal ApplicationReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs args = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            // The head is any postfix expression, not only a symbol, so "f[x][y]" applies the
            // result of f[x] to y. An empty argument list gives a node with zero arguments.
            return new CompositeExpr((Expr)parseState.GetInput(1), ArrayModule.of_list<Expr>(args));
          }
        }

        /// <summary>primaryexpr -> primaryexprnovb</summary>
        [Serializable]
        internal class PrimaryNoVbAsPrimaryReduction : FastFunc<IParseState, object>
        {
          internal PrimaryNoVbAsPrimaryReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>primaryexpr -> VB relnexpr VB</summary>
        [Serializable]
        internal class AbsoluteValueReduction : FastFunc<IParseState, object>
        {
          internal AbsoluteValueReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // Input 2 is the enclosed relation; the bars at positions 1 and 3 carry no value.
            return new CompositeExpr(WellKnownSym.absolutevalue, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>primaryexprnovb -> LP relnexpr RP</summary>
        [Serializable]
        internal class ParenthesizedReduction : FastFunc<IParseState, object>
        {
          internal ParenthesizedReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The parentheses add no node, so grouping appears only in the shape of the tree.
            return (Expr)parseState.GetInput(2);
          }
        }

        /// <summary>primaryexprnovb -> number</summary>
        [Serializable]
        internal class NumberAsPrimaryNoVbReduction : FastFunc<IParseState, object>
        {
          internal NumberAsPrimaryNoVbReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>primaryexprnovb -> sym</summary>
        [Serializable]
        internal class SymAsPrimaryNoVbReduction : FastFunc<IParseState, object>
        {
          internal SymAsPrimaryNoVbReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>
        /// primaryexprnovb -> LCB arrlist RCB: one row, or a matrix when every element is a one-row
        /// array and all have the same length.
        /// </summary>
        [Serializable]
        internal class ArrayReduction : FastFunc<IParseState, object>
        {
          internal ArrayReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Expr[] elts = ArrayModule.of_list<Expr>(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(2)));
            // n is the column count of the first element when it is a one-row array and -1
            // otherwise. No row has length -1, so any other first element makes matrix false.
            // elts[0] always exists because empty braces take EmptyArrayReduction.
            int n = elts[0] is ArrayExpr first && first.Elts.GetLength(0) == 1 ? first.Elts.GetLength(1) : -1;
            // For "{{1,2},{3,4}}" each inner array is already 1x2, so n = 2 and every row matches,
            // giving a 2x2 matrix. For "{{1,2},{3}}" the second row has length 1, so the result is
            // a 1x2 row holding the two arrays.
            bool matrix = Array.TrueForAll(elts, e => e is ArrayExpr row && row.Elts.GetLength(0) == 1 && row.Elts.GetLength(1) == n);
            // "{{1,2}}" passes the matrix test with one row and comes out 1x2, the same shape as
            // "{1,2}". "{{}}" fails the test because its element is 0x0, so it becomes a 1x1 row
            // holding the empty array.
            Expr[,] result = matrix ? new Expr[elts.Length, n] : new Expr[1, elts.Length];
            for (int i = 0; i < elts.Length; i++)
              if (!matrix) result[0, i] = elts[i];
              else for (int j = 0; j < n; j++) result[i, j] = ((ArrayExpr)elts[i]).Elts[0, j];
            return new ArrayExpr(result);
          }
        }

        /// <summary>primaryexprnovb -> LCB RCB</summary>
        [Serializable]
        internal class EmptyArrayReduction : FastFunc<IParseState, object>
        {
          internal EmptyArrayReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // A 0x0 array, distinct from the 1x1 row that "{{}}" produces.
            return new ArrayExpr(new Expr[0, 0]);
          }
        }

        /// <summary>primaryexprnovb -> ERRS ID ERRE</summary>
        [Serializable]
        internal class ErrorMsgReduction : FastFunc<IParseState, object>
        {
          internal ErrorMsgReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // Input 2 is the ID token's string; the error markers at positions 1 and 3 carry no
            // value.
            return new ErrorMsgExpr((string)parseState.GetInput(2));
          }
        }

        /// <summary>primaryexprnovb -> NULL</summary>
        [Serializable]
        internal class NullReduction : FastFunc<IParseState, object>
        {
          internal NullReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new NullExpr();
          }
        }

        /// <summary>arrlist -> relnexpr</summary>
        [Serializable]
        internal class SingleArrListReduction : FastFunc<IParseState, object>
        {
          internal SingleArrListReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // arrlist is left-recursive and built by appending, while arglist is right-recursive
            // and built by consing onto the front; both end in source order.
            return new Exprs._Cons((Expr)parseState.GetInput(1), Exprs.uniq_Empty);
          }
        }

        /// <summary>arrlist -> arrlist COMMA relnexpr</summary>
        [Serializable]
        internal class AppendArrListReduction : FastFunc<IParseState, object>
        {
          internal AppendArrListReduction() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs elts = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            // Input 3 is the element after the comma, added at the end: "{a, b, c}" grows [a],
            // then [a, b], then [a, b, c].
            return Operators.op_Append<Expr>(elts, new Exprs._Cons((Expr)parseState.GetInput(3), Exprs.uniq_Empty));
          }
        }

        /// <summary>arglist -> (empty)</summary>
        [Serializable]
        internal class EmptyArgListReduction : FastFunc<IParseState, object>
        {
          internal EmptyArgListReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // An empty argument list, which lets "f[]" parse and, through ConsArgListReduction,
            // lets a trailing comma as in "f[a,]" give just [a].
            return Exprs.uniq_Empty;
          }
        }

        /// <summary>arglist -> relnexpr</summary>
        [Serializable]
        internal class SingleArgListReduction : FastFunc<IParseState, object>
        {
          internal SingleArgListReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new Exprs._Cons((Expr)parseState.GetInput(1), Exprs.uniq_Empty);
          }
        }

        /// <summary>arglist -> relnexpr COMMA arglist</summary>
        [Serializable]
        internal class ConsArgListReduction : FastFunc<IParseState, object>
        {
          internal ConsArgListReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The first argument is consed onto the list already built for the rest, so "f[a, b,
            // c]" puts a in front of [b, c].
            return new Exprs._Cons((Expr)parseState.GetInput(1), LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3)));
          }
        }

        /// <summary>sym -> lettersym</summary>
        [Serializable]
        internal class LetterSymAsSymReduction : FastFunc<IParseState, object>
        {
          internal LetterSymAsSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // Each sym alternative is a cast to Sym, so the value stays an object that
            // SubscriptedSymReduction can take a subscript on.
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> groupedlettersym</summary>
        [Serializable]
        internal class GroupedLetterSymAsSymReduction : FastFunc<IParseState, object>
        {
          internal GroupedLetterSymAsSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> wordsym</summary>
        [Serializable]
        internal class WordSymAsSymReduction : FastFunc<IParseState, object>
        {
          internal WordSymAsSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> wellknownsym</summary>
        [Serializable]
        internal class WellKnownSymAsSymReduction : FastFunc<IParseState, object>
        {
          internal WellKnownSymAsSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> sym US primaryexprnovb: sets the subscript on the new symbol, as WordSym's rule does.</summary>
        [Serializable]
        internal class SubscriptedSymReduction : FastFunc<IParseState, object>
        {
          internal SubscriptedSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The Sym from input 1 is changed in place and returned, not copied.
            Sym sym = (Sym)parseState.GetInput(1);
            // The subscript is a primaryexprnovb, such as a number, symbol, parenthesized or
            // braced expression, so "x_2" and "x_(a+b)" are accepted but a bare "|a|" is not.
            sym.Subscript = (Expr)parseState.GetInput(3);
            return sym;
          }
        }

        /// <summary>number -> realnumber</summary>
        [Serializable]
        internal class RealNumberAsNumberReduction : FastFunc<IParseState, object>
        {
          internal RealNumberAsNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>number -> complexnumber</summary>
        [Serializable]
        internal class ComplexNumberAsNumberReduction : FastFunc<IParseState, object>
        {
          internal ComplexNumberAsNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>realnumber -> doublenumber</summary>
        [Serializable]
        internal class DoubleNumberAsRealNumberReduction : FastFunc<IParseState, object>
        {
          internal DoubleNumberAsRealNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>realnumber -> integernumber</summary>
        [Serializable]
        internal class IntegerNumberAsRealNumberReduction : FastFunc<IParseState, object>
        {
          internal IntegerNumberAsRealNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>doublenumber -> DOUBLE</summary>
        [Serializable]
        internal class DoubleNumberReduction : FastFunc<IParseState, object>
        {
          internal DoubleNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The DOUBLE token carries a boxed double, and the unboxing cast requires exactly that
            // type.
            return new DoubleNumber((double)parseState.GetInput(1));
          }
        }

        /// <summary>integernumber -> INTEGER: the token keeps its digits, parsed here.</summary>
        [Serializable]
        internal class IntegerNumberReduction : FastFunc<IParseState, object>
        {
          internal IntegerNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // The INTEGER token keeps its digit string, and BigInt parses it without overflow, so
            // a thirty-digit literal stays exact.
            return new IntegerNumber(BigInt.Parse((string)parseState.GetInput(1)));
          }
        }

        /// <summary>complexnumber -> LLT realnumber COMMA realnumber GGT: re + im * i.</summary>
        [Serializable]
        internal class ComplexNumberReduction : FastFunc<IParseState, object>
        {
          internal ComplexNumberReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // In "<<3, 4>>" positions 1, 3 and 5 are the LLT, COMMA and GGT tokens. The parts are
            // inputs 2 and 4, giving plus(3, times(4, i)).
            Expr im = new CompositeExpr(WellKnownSym.times, (Expr)parseState.GetInput(4), WellKnownSym.i);
            return new CompositeExpr(WellKnownSym.plus, (Expr)parseState.GetInput(2), im);
          }
        }

        /// <summary>lettersym -> ID: the letter is the name's first character, as in LETTERSYM&lt;&lt;ID&gt;&gt;.</summary>
        [Serializable]
        internal class IdLetterSymReduction : FastFunc<IParseState, object>
        {
          internal IdLetterSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            return new LetterSym(((string)parseState.GetInput(1))[0]);
          }
        }

        /// <summary>lettersym -> LETTERSYM LLT ID GGT</summary>
        [Serializable]
        internal class LetterSymReduction : FastFunc<IParseState, object>
        {
          internal LetterSymReduction() { }
          public override object Invoke(IParseState parseState)
          {
            // LETTERSYM and LLT take positions 1 and 2, so the name is input 3, and as in
            // IdLetterSymReduction only its first character is kept.
            return new LetterSym(((string)parseState.GetInput(3))[0]);
          }
        }
    }
}
