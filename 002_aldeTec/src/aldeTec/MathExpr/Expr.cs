/*
 * Defines the Expr tree that the conversion returns: numbers, composites of a head and arguments,
 * matrices, error messages, a null marker and symbols with an optional subscript. Every class
 * compares and hashes by content, so separately built trees are equal when their parts are, and
 * each subclass supplies Equals and GetHashCode together to keep the two consistent. WellKnownSym
 * also exposes shared instances that the converters use as operator heads.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.FSharp.Math;

namespace aldeTec.MathExpr
{
    /// <summary>Expression tree; equality and hashing are structural.</summary>
    public abstract class Expr
    {
        /// <summary>
        /// Paired with the abstract GetHashCode so that equal trees always hash alike, which
        /// dictionaries and sets of Expr depend on.
        /// </summary>
        public abstract override bool Equals(object obj);
        public abstract override int GetHashCode();
        public abstract override string ToString();
    }

    public class CompositeExpr : Expr
    {
        public Expr Head { get; }
        public Expr[] Args { get; }

        public CompositeExpr(Expr head, params Expr[] args)
        {
            Head = head;
            // The array is stored as passed, so the node shares it with the caller.
            Args = args;
        }

        public override bool Equals(object obj)
        {
            // Order matters: plus(a, b) and plus(b, a) differ, because SequenceEqual compares
            // argument by argument.
            return obj is CompositeExpr c && Head.Equals(c.Head) && Args.SequenceEqual(c.Args);
        }

        public override int GetHashCode()
        {
            // Folds argument hashes into the head hash with factor 31; head hash 7 with argument
            // hashes 1 and 2 gives (7*31+1)*31+2 = 6760.
            return Args.Aggregate(Head.GetHashCode(), (h, a) => h * 31 + a.GetHashCode());
        }

        public override string ToString()
        {
            // WellKnownSym prints its ID name, so a plus composite over x and 2 prints as plus(x,
            // 2).
            return Head + "(" + string.Join(", ", Args.Select(a => a.ToString())) + ")";
        }
    }

    public class DoubleNumber : Expr
    {
        public double Num { get; }

        public DoubleNumber(double num)
        {
            Num = num;
        }

        public override bool Equals(object obj)
        {
            // double.Equals, unlike ==, counts NaN equal to NaN, so a NaN DoubleNumber equals
            // itself and works as a key.
            return obj is DoubleNumber d && Num.Equals(d.Num);
        }

        public override int GetHashCode()
        {
            return Num.GetHashCode();
        }

        public override string ToString()
        {
            // The R format gives text that parses back to the same double, and the invariant
            // culture keeps the dot separator on every machine.
            return Num.ToString("R", CultureInfo.InvariantCulture);
        }
    }

    public class IntegerNumber : Expr
    {
        public BigInt Num { get; }

        public IntegerNumber(BigInt num)
        {
            Num = num;
        }

        public override bool Equals(object obj)
        {
            return obj is IntegerNumber n && Num.Equals(n.Num);
        }

        public override int GetHashCode()
        {
            return Num.GetHashCode();
        }

        public override string ToString()
        {
            return Num.ToString();
        }
    }

    public class RationalNumber : Expr
    {
        public BigRat Num { get; }

        public RationalNumber(BigRat num)
        {
            Num = num;
        }

        public override bool Equals(object obj)
        {
            return obj is RationalNumber n && Num.Equals(n.Num);
        }

        public override int GetHashCode()
        {
            return Num.GetHashCode();
        }

        public override string ToString()
        {
            return Num.ToString();
        }
    }

    /// <summary>A matrix of expressions; a one-row array is [1, n].</summary>
    public class ArrayExpr : Expr
    {
        public Expr[,] Elts { get; }

        public ArrayExpr(Expr[,] elts)
        {
            Elts = elts;
        }

        public override bool Equals(object obj)
        {
            // Sizes are compared first because Cast<Expr> flattens row by row; without them a 2 by
            // 3 and a 3 by 2 array with the same six cells in order would match.
            return obj is ArrayExpr a && a.Elts.GetLength(0) == Elts.GetLength(0) && a.Elts.GetLength(1) == Elts.GetLength(1)
                && Elts.Cast<Expr>().SequenceEqual(a.Elts.Cast<Expr>());
        }

        public override int GetHashCode()
        {
            // Seeded with the column count; the row count enters only through the number of cells
            // folded in.
            return Elts.Cast<Expr>().Aggregate(Elts.GetLength(1), (h, e) => h * 31 + e.GetHashCode());
        }

        public override string ToString()
        {
            string[] rows = new string[Elts.GetLength(0)];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = "{" + string.Join(", ", Enumerable.Range(0, Elts.GetLength(1)).Select(j => Elts[i, j].ToString())) + "}";
            // One row prints without an outer brace, several rows nest as {{1, 2}, {3, 4}}, and
            // zero rows give {}.
            return rows.Length == 1 ? rows[0] : "{" + string.Join(", ", rows) + "}";
        }
    }

    public class ErrorMsgExpr : Expr
    {
        public string Msg { get; }

        public ErrorMsgExpr(string msg)
        {
            Msg = msg;
        }

        public override bool Equals(object obj)
        {
            // String == accepts null on either side, in step with GetHashCode giving 0 for a null
            // Msg.
            return obj is ErrorMsgExpr m && m.Msg == Msg;
        }

        public override int GetHashCode()
        {
            return Msg == null ? 0 : Msg.GetHashCode();
        }

        public override string ToString()
        {
            return "{?" + Msg + "?}";
        }
    }

    public class NullExpr : Expr
    {
        public override bool Equals(object obj)
        {
            // Every NullExpr equals every other, hence the constant hash 0.
            return obj is NullExpr;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return "null";
        }
    }

    /// <summary>A symbol, with an optional subscript (null for none).</summary>
    public abstract class Sym : Expr
    {
        /// <summary>
        /// Settable after construction; toexpr in the converter assigns it on a symbol it has just
        /// built.
        /// </summary>
        public Expr Subscript { get; set; }

        protected abstract string Name { get; }

        public override bool Equals(object obj)
        {
            // The exact-type check keeps LetterSym x and WordSym "x" apart though both names are
            // x; object.Equals on the subscripts treats two nulls as equal.
            return obj is Sym s && s.GetType() == GetType() && s.Name == Name && Equals(s.Subscript, Subscript);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() * 31 + (Subscript == null ? 0 : Subscript.GetHashCode());
        }

        public override string ToString()
        {
            // x with subscript 2 prints as x_2.
            return Subscript == null ? Name : Name + "_" + Subscript;
        }
    }

    public class LetterSym : Sym
    {
        public char Letter { get; }

        public LetterSym(char c)
        {
            Letter = c;
        }

        protected override string Name => Letter.ToString();
    }

    public class WordSym : Sym
    {
        public string Word { get; }

        public WordSym(string word)
        {
            Word = word;
        }

        protected override string Name => Word;
    }

    public class GroupedLetterSym : Sym
    {
        public LetterSym[] Letters { get; }

        public GroupedLetterSym(LetterSym[] letters)
        {
            Letters = letters;
        }

        /// <summary>
        /// Each letter prints with its own subscript, so letters a_1 and b give the name a_1b.
        /// </summary>
        protected override string Name => string.Concat(Letters.Select(l => l.ToString()));

        public override bool Equals(object obj)
        {
            // The inherited hash uses Name, built from the same letters, so groups equal here
            // still hash alike.
            return obj is GroupedLetterSym g && Letters.SequenceEqual(g.Letters) && Equals(g.Subscript, Subscript);
        }
    }

    public class WellKnownSym : Sym
    {
        public WKSID ID { get; }

        public WellKnownSym(WKSID id)
        {
            ID = id;
        }

        /// <summary>
        /// Equality and printing use the enum name, so two separately built
        /// WellKnownSym(WKSID.plus) are equal and print plus.
        /// </summary>
        protected override string Name => ID.ToString();

        /// <summary>
        /// These are shared objects: every user holds the same instance, so setting Subscript on
        /// one is seen everywhere it is used.
        /// </summary>
        public static readonly WellKnownSym plus = new WellKnownSym(WKSID.plus), minus = new WellKnownSym(WKSID.minus),
            times = new WellKnownSym(WKSID.times), divide = new WellKnownSym(WKSID.divide), power = new WellKnownSym(WKSID.power),
            root = new WellKnownSym(WKSID.root), equals = new WellKnownSym(WKSID.equals), lessthan = new WellKnownSym(WKSID.lessthan),
            greaterthan = new WellKnownSym(WKSID.greaterthan), lessequal = new WellKnownSym(WKSID.lessequal),
            greaterequal = new WellKnownSym(WKSID.greaterequal), notequal = new WellKnownSym(WKSID.notequal),
            plusminus = new WellKnownSym(WKSID.plusminus), minusplus = new WellKnownSym(WKSID.minusplus),
            factorial = new WellKnownSym(WKSID.factorial), absolutevalue = new WellKnownSym(WKSID.absolutevalue),
            sin = new WellKnownSym(WKSID.sin), cos = new WellKnownSym(WKSID.cos), tan = new WellKnownSym(WKSID.tan),
            sec = new WellKnownSym(WKSID.sec), csc = new WellKnownSym(WKSID.csc), cot = new WellKnownSym(WKSID.cot),
            arcsin = new WellKnownSym(WKSID.arcsin), arccos = new WellKnownSym(WKSID.arccos), arctan = new WellKnownSym(WKSID.arctan),
            sinh = new WellKnownSym(WKSID.sinh), cosh = new WellKnownSym(WKSID.cosh), tanh = new WellKnownSym(WKSID.tanh),
            ln = new WellKnownSym(WKSID.ln), log = new WellKnownSym(WKSID.log), exp = new WellKnownSym(WKSID.exp),
            e = new WellKnownSym(WKSID.e), i = new WellKnownSym(WKSID.i), pi = new WellKnownSym(WKSID.pi),
            infinity = new WellKnownSym(WKSID.infinity);
    }
}
