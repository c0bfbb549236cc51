using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Math;
using Microsoft.FSharp.Text.Parsing;
using Exprs = Microsoft.FSharp.Collections.FSharpList<aldeTec.MathExpr.Expr>;

namespace aldeTec.MathExpr.TextInternals
{
    // Reductions of productions 5 to 55 (see _fsyacc_reductions); GetInput takes 1-based positions.
    public static partial class Parser
    {
        /// <summary>relnexpr -> relnexpr GT relnexpr</summary>
        [Serializable]
        internal class dm : FastFunc<IParseState, object>
        {
          internal dm() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.greaterthan, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>relnexpr -> relnexpr LE relnexpr</summary>
        [Serializable]
        internal class dl : FastFunc<IParseState, object>
        {
          internal dl() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.lessequal, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>relnexpr -> relnexpr GE relnexpr</summary>
        [Serializable]
        internal class dk : FastFunc<IParseState, object>
        {
          internal dk() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.greaterequal, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>relnexpr -> relnexpr NE relnexpr</summary>
        [Serializable]
        internal class dj : FastFunc<IParseState, object>
        {
          internal dj() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.notequal, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>plusexpr -> timesexpr: a one-term list holding the product.</summary>
        [Serializable]
        internal class di : FastFunc<IParseState, object>
        {
          internal di() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            return new Exprs._Cons(maketimes(factors), Exprs.uniq_Empty);
          }
        }

        /// <summary>plusexpr -> plusexpr PLUS timesexpr</summary>
        [Serializable]
        internal class dh : FastFunc<IParseState, object>
        {
          internal dh() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(maketimes(factors), Exprs.uniq_Empty));
          }
        }

        /// <summary>plusexpr -> plusexpr MINUS timesexpr: a - b is plus(a, minus(b)).</summary>
        [Serializable]
        internal class dg : FastFunc<IParseState, object>
        {
          internal dg() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(new CompositeExpr(WellKnownSym.minus, new Expr[]{maketimes(factors)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>plusexpr -> plusexpr PM timesexpr</summary>
        [Serializable]
        internal class df : FastFunc<IParseState, object>
        {
          internal df() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(new CompositeExpr(WellKnownSym.plusminus, new Expr[]{maketimes(factors)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>plusexpr -> plusexpr MP timesexpr</summary>
        [Serializable]
        internal class de : FastFunc<IParseState, object>
        {
          internal de() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs terms = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            return Operators.op_Append<Expr>(terms, new Exprs._Cons(new CompositeExpr(WellKnownSym.minusplus, new Expr[]{maketimes(factors)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>timesexpr -> powerexpr: a one-factor list.</summary>
        [Serializable]
        internal class dd : FastFunc<IParseState, object>
        {
          internal dd() { }
          public override object Invoke(IParseState parseState)
          {
            return new Exprs._Cons((Expr)parseState.GetInput(1), Exprs.uniq_Empty);
          }
        }

        /// <summary>timesexpr -> timesexpr TIMES powerexpr</summary>
        [Serializable]
        internal class dc : FastFunc<IParseState, object>
        {
          internal dc() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            return Operators.op_Append<Expr>(factors, new Exprs._Cons((Expr)parseState.GetInput(3), Exprs.uniq_Empty));
          }
        }

        /// <summary>timesexpr -> timesexpr DIVIDE powerexpr: a/b is times(a, divide(b)).</summary>
        [Serializable]
        internal class db : FastFunc<IParseState, object>
        {
          internal db() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            return Operators.op_Append<Expr>(factors, new Exprs._Cons(new CompositeExpr(WellKnownSym.divide, new Expr[]{(Expr)parseState.GetInput(3)}), Exprs.uniq_Empty));
          }
        }

        /// <summary>timesexpr -> timesexpr nonpfxpowerexpr: juxtaposition multiplies.</summary>
        [Serializable]
        internal class da : FastFunc<IParseState, object>
        {
          internal da() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs factors = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            return Operators.op_Append<Expr>(factors, new Exprs._Cons((Expr)parseState.GetInput(2), Exprs.uniq_Empty));
          }
        }

        /// <summary>powerexpr -> prefixexpr</summary>
        [Serializable]
        internal class cz : FastFunc<IParseState, object>
        {
          internal cz() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>powerexpr -> nonpfxpowerexpr</summary>
        [Serializable]
        internal class cy : FastFunc<IParseState, object>
        {
          internal cy() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>nonpfxpowerexpr -> postfixexpr</summary>
        [Serializable]
        internal class cx : FastFunc<IParseState, object>
        {
          internal cx() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>nonpfxpowerexpr -> postfixexpr POW powerexpr (right associative)</summary>
        [Serializable]
        internal class cw : FastFunc<IParseState, object>
        {
          internal cw() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.power, (Expr)parseState.GetInput(1), (Expr)parseState.GetInput(3));
          }
        }

        /// <summary>prefixexpr -> MINUS powerexpr</summary>
        [Serializable]
        internal class cv : FastFunc<IParseState, object>
        {
          internal cv() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.minus, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>prefixexpr -> PM powerexpr</summary>
        [Serializable]
        internal class cu : FastFunc<IParseState, object>
        {
          internal cu() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.plusminus, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>prefixexpr -> MP powerexpr</summary>
        [Serializable]
        internal class ct : FastFunc<IParseState, object>
        {
          internal ct() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.minusplus, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>postfixexpr -> primaryexpr</summary>
        [Serializable]
        internal class cs : FastFunc<IParseState, object>
        {
          internal cs() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>postfixexpr -> postfixexpr FACT</summary>
        [Serializable]
        internal class cr : FastFunc<IParseState, object>
        {
          internal cr() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.factorial, new Expr[]{(Expr)parseState.GetInput(1)});
          }
        }

        /// <summary>postfixexpr -> postfixexpr LSB arglist RSB: the head applied to the arguments, sin[x].</summary>
        [Serializable]
        internal class cq : FastFunc<IParseState, object>
        {
          internal cq() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs args = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3));
            return new CompositeExpr((Expr)parseState.GetInput(1), ArrayModule.of_list<Expr>(args));
          }
        }

        /// <summary>primaryexpr -> primaryexprnovb</summary>
        [Serializable]
        internal class cp : FastFunc<IParseState, object>
        {
          internal cp() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>primaryexpr -> VB relnexpr VB</summary>
        [Serializable]
        internal class co : FastFunc<IParseState, object>
        {
          internal co() { }
          public override object Invoke(IParseState parseState)
          {
            return new CompositeExpr(WellKnownSym.absolutevalue, new Expr[]{(Expr)parseState.GetInput(2)});
          }
        }

        /// <summary>primaryexprnovb -> LP relnexpr RP</summary>
        [Serializable]
        internal class cn : FastFunc<IParseState, object>
        {
          internal cn() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(2);
          }
        }

        /// <summary>primaryexprnovb -> number</summary>
        [Serializable]
        internal class cm : FastFunc<IParseState, object>
        {
          internal cm() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>primaryexprnovb -> sym</summary>
        [Serializable]
        internal class cl : FastFunc<IParseState, object>
        {
          internal cl() { }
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
        internal class ck : FastFunc<IParseState, object>
        {
          internal ck() { }
          public override object Invoke(IParseState parseState)
          {
            Expr[] elts = ArrayModule.of_list<Expr>(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(2)));
            int n = elts[0] is ArrayExpr first && first.Elts.GetLength(0) == 1 ? first.Elts.GetLength(1) : -1;
            bool matrix = Array.TrueForAll(elts, e => e is ArrayExpr row && row.Elts.GetLength(0) == 1 && row.Elts.GetLength(1) == n);
            Expr[,] result = matrix ? new Expr[elts.Length, n] : new Expr[1, elts.Length];
            for (int i = 0; i < elts.Length; i++)
              if (!matrix) result[0, i] = elts[i];
              else for (int j = 0; j < n; j++) result[i, j] = ((ArrayExpr)elts[i]).Elts[0, j];
            return new ArrayExpr(result);
          }
        }

        /// <summary>primaryexprnovb -> LCB RCB</summary>
        [Serializable]
        internal class cj : FastFunc<IParseState, object>
        {
          internal cj() { }
          public override object Invoke(IParseState parseState)
          {
            return new ArrayExpr(new Expr[0, 0]);
          }
        }

        /// <summary>primaryexprnovb -> ERRS ID ERRE</summary>
        [Serializable]
        internal class ci : FastFunc<IParseState, object>
        {
          internal ci() { }
          public override object Invoke(IParseState parseState)
          {
            return new ErrorMsgExpr((string)parseState.GetInput(2));
          }
        }

        /// <summary>primaryexprnovb -> NULL</summary>
        [Serializable]
        internal class ch : FastFunc<IParseState, object>
        {
          internal ch() { }
          public override object Invoke(IParseState parseState)
          {
            return new NullExpr();
          }
        }

        /// <summary>arrlist -> relnexpr</summary>
        [Serializable]
        internal class cf : FastFunc<IParseState, object>
        {
          internal cf() { }
          public override object Invoke(IParseState parseState)
          {
            return new Exprs._Cons((Expr)parseState.GetInput(1), Exprs.uniq_Empty);
          }
        }

        /// <summary>arrlist -> arrlist COMMA relnexpr</summary>
        [Serializable]
        internal class cd : FastFunc<IParseState, object>
        {
          internal cd() { }
          public override object Invoke(IParseState parseState)
          {
            Exprs elts = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(1));
            return Operators.op_Append<Expr>(elts, new Exprs._Cons((Expr)parseState.GetInput(3), Exprs.uniq_Empty));
          }
        }

        /// <summary>arglist -> (empty)</summary>
        [Serializable]
        internal class cc : FastFunc<IParseState, object>
        {
          internal cc() { }
          public override object Invoke(IParseState parseState)
          {
            return Exprs.uniq_Empty;
          }
        }

        /// <summary>arglist -> relnexpr</summary>
        [Serializable]
        internal class cb : FastFunc<IParseState, object>
        {
          internal cb() { }
          public override object Invoke(IParseState parseState)
          {
            return new Exprs._Cons((Expr)parseState.GetInput(1), Exprs.uniq_Empty);
          }
        }

        /// <summary>arglist -> relnexpr COMMA arglist</summary>
        [Serializable]
        internal class ca : FastFunc<IParseState, object>
        {
          internal ca() { }
          public override object Invoke(IParseState parseState)
          {
            return new Exprs._Cons((Expr)parseState.GetInput(1), LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Exprs>(parseState.GetInput(3)));
          }
        }

        /// <summary>sym -> lettersym</summary>
        [Serializable]
        internal class bz : FastFunc<IParseState, object>
        {
          internal bz() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> groupedlettersym</summary>
        [Serializable]
        internal class bx : FastFunc<IParseState, object>
        {
          internal bx() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> wordsym</summary>
        [Serializable]
        internal class bw : FastFunc<IParseState, object>
        {
          internal bw() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> wellknownsym</summary>
        [Serializable]
        internal class bv : FastFunc<IParseState, object>
        {
          internal bv() { }
          public override object Invoke(IParseState parseState)
          {
            return (Sym)parseState.GetInput(1);
          }
        }

        /// <summary>sym -> sym US primaryexprnovb: sets the subscript on the new symbol, as WordSym's rule does.</summary>
        [Serializable]
        internal class bu : FastFunc<IParseState, object>
        {
          internal bu() { }
          public override object Invoke(IParseState parseState)
          {
            Sym sym = (Sym)parseState.GetInput(1);
            sym.Subscript = (Expr)parseState.GetInput(3);
            return sym;
          }
        }

        /// <summary>number -> realnumber</summary>
        [Serializable]
        internal class bt : FastFunc<IParseState, object>
        {
          internal bt() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>number -> complexnumber</summary>
        [Serializable]
        internal class bs : FastFunc<IParseState, object>
        {
          internal bs() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>realnumber -> doublenumber</summary>
        [Serializable]
        internal class br : FastFunc<IParseState, object>
        {
          internal br() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>realnumber -> integernumber</summary>
        [Serializable]
        internal class bq : FastFunc<IParseState, object>
        {
          internal bq() { }
          public override object Invoke(IParseState parseState)
          {
            return (Expr)parseState.GetInput(1);
          }
        }

        /// <summary>doublenumber -> DOUBLE</summary>
        [Serializable]
        internal class bp : FastFunc<IParseState, object>
        {
          internal bp() { }
          public override object Invoke(IParseState parseState)
          {
            return new DoubleNumber((double)parseState.GetInput(1));
          }
        }

        /// <summary>integernumber -> INTEGER: the token keeps its digits, parsed here.</summary>
        [Serializable]
        internal class bo : FastFunc<IParseState, object>
        {
          internal bo() { }
          public override object Invoke(IParseState parseState)
          {
            return new IntegerNumber(BigInt.Parse((string)parseState.GetInput(1)));
          }
        }

        /// <summary>complexnumber -> LLT realnumber COMMA realnumber GGT: re + im * i.</summary>
        [Serializable]
        internal class bn : FastFunc<IParseState, object>
        {
          internal bn() { }
          public override object Invoke(IParseState parseState)
          {
            Expr im = new CompositeExpr(WellKnownSym.times, (Expr)parseState.GetInput(4), WellKnownSym.i);
            return new CompositeExpr(WellKnownSym.plus, (Expr)parseState.GetInput(2), im);
          }
        }

        /// <summary>lettersym -> ID: the letter is the name's first character, as in LETTERSYM&lt;&lt;ID&gt;&gt;.</summary>
        [Serializable]
        internal class bm : FastFunc<IParseState, object>
        {
          internal bm() { }
          public override object Invoke(IParseState parseState)
          {
            return new LetterSym(((string)parseState.GetInput(1))[0]);
          }
        }

        /// <summary>lettersym -> LETTERSYM LLT ID GGT</summary>
        [Serializable]
        internal class bl : FastFunc<IParseState, object>
        {
          internal bl() { }
          public override object Invoke(IParseState parseState)
          {
            return new LetterSym(((string)parseState.GetInput(3))[0]);
          }
        }
    }
}
