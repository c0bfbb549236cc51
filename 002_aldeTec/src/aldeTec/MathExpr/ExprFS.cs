/*
 * Models a mathematical expression tree as a tagged union with eleven cases. The abstract base
 * stores an integer tag, and each case is a nested subclass that holds its payload in readonly
 * fields. Static factory methods build the cases. Is* methods test the tag, and accessor
 * properties cast `this` to the case class to read its payload. Ordering and hashing switch on the
 * tag and recurse into child expressions. Numbers, arrays and lists are handed to the F# generic
 * comparer or hasher. Callers must check the tag before using an accessor.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Math;

namespace aldeTec.MathExpr
{
    /// <summary>The mathematical expression data type.</summary>
    [Serializable]
    internal abstract partial class ExprFS : Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable
    {
        /// <summary>
        /// These values must match the tag that each nested class passes to the base constructor.
        /// `CompareTo` orders expressions of different cases by subtracting tags, and `GetHashCode`
        /// starts its hash from the tag, so renumbering them changes both the sort order and the
        /// hash values.
        /// </summary>
        internal const int tag_CompositeExprFS = 0;
        internal const int tag_DoubleNumberFS = 1;
        internal const int tag_IntegerNumberFS = 2;
        internal const int tag_RationalNumberFS = 3;
        internal const int tag_ArrayExprFS = 4;
        internal const int tag_LetterSymFS = 5;
        internal const int tag_WordSymFS = 6;
        internal const int tag_WellKnownSymFS = 7;
        internal const int tag_ForceParensFS = 8;
        internal const int tag_SubscriptFS = 9;
        internal const int tag_ErrorMsgExprFS = 10;

        /// <summary>
        /// Added on every `CombineHash` step, so even a zero value with a zero running hash
        /// produces a non-zero result.
        /// </summary>
        private const int HashSeed = unchecked((int)0x9E3779B9);

        /// <summary>
        /// Written only by the constructor, which every case class calls with its own tag constant,
        /// so the tag identifies which nested class the instance really is.
        /// </summary>
        internal int tag;

        internal int Tag
        {
            get { return tag; }
        }

        /// <summary>
        /// `private protected` limits subclassing to this assembly, and in practice to the nested
        /// case classes, so no outside type can add a tag the switches don't know.
        /// </summary>
        private protected ExprFS(int tag)
        {
            this.tag = tag;
        }

        internal bool IsCompositeExprFS()
        {
            return tag == tag_CompositeExprFS;
        }

        /// <summary>
        /// Casts `this` to `_CompositeExprFS` without checking, so reading it on any other case
        /// throws `InvalidCastException`. Check `IsCompositeExprFS` or `Tag` first. The same
        /// pattern applies to every payload accessor below.
        /// </summary>
        internal ExprFS CompositeExprFSHead
        {
            get { return ((_CompositeExprFS)this).head; }
        }

        internal FSharpList<ExprFS> CompositeExprFSArgs
        {
            get { return ((_CompositeExprFS)this).args; }
        }

        internal static ExprFS CompositeExprFS(ExprFS head, FSharpList<ExprFS> args)
        {
            return new _CompositeExprFS(head, args);
        }

        internal bool IsDoubleNumberFS()
        {
            return tag == tag_DoubleNumberFS;
        }

        internal double DoubleNumberFS1
        {
            get { return ((_DoubleNumberFS)this).doubleNumberFS1; }
        }

        internal static ExprFS DoubleNumberFS(double DoubleNumberFS1)
        {
            return new _DoubleNumberFS(DoubleNumberFS1);
        }

        internal bool IsIntegerNumberFS()
        {
            return tag == tag_IntegerNumberFS;
        }

        internal BigInt IntegerNumberFS1
        {
            get { return ((_IntegerNumberFS)this).integerNumberFS1; }
        }

        internal static ExprFS IntegerNumberFS(BigInt IntegerNumberFS1)
        {
            return new _IntegerNumberFS(IntegerNumberFS1);
        }

        internal bool IsRationalNumberFS()
        {
            return tag == tag_RationalNumberFS;
        }

        internal BigRat RationalNumberFS1
        {
            get { return ((_RationalNumberFS)this).rationalNumberFS1; }
        }

        internal static ExprFS RationalNumberFS(BigRat RationalNumberFS1)
        {
            return new _RationalNumberFS(RationalNumberFS1);
        }

        internal bool IsArrayExprFS()
        {
            return tag == tag_ArrayExprFS;
        }

        /// <summary>
        /// Returns the stored jagged array itself, so a caller can change its elements. Doing so
        /// changes the results of `CompareTo` and `GetHashCode` for this expression.
        /// </summary>
        internal ExprFS[][] ArrayExprFS1
        {
            get { return ((_ArrayExprFS)this).arrayExprFS1; }
        }

        internal static ExprFS ArrayExprFS(ExprFS[][] ArrayExprFS1)
        {
            return new _ArrayExprFS(ArrayExprFS1);
        }

        internal bool IsLetterSymFS()
        {
            return tag == tag_LetterSymFS;
        }

        internal char LetterSymFS1
        {
            get { return ((_LetterSymFS)this).letterSymFS1; }
        }

        internal static ExprFS LetterSymFS(char LetterSymFS1)
        {
            return new _LetterSymFS(LetterSymFS1);
        }

        internal bool IsWordSymFS()
        {
            return tag == tag_WordSymFS;
        }

        internal string WordSymFS1
        {
            get { return ((_WordSymFS)this).wordSymFS1; }
        }

        internal static ExprFS WordSymFS(string WordSymFS1)
        {
            return new _WordSymFS(WordSymFS1);
        }

        internal bool IsWellKnownSymFS()
        {
            return tag == tag_WellKnownSymFS;
        }

        internal WKSID WellKnownSymFS1
        {
            get { return ((_WellKnownSymFS)this).wellKnownSymFS1; }
        }

        internal static ExprFS WellKnownSymFS(WKSID WellKnownSymFS1)
        {
            return new _WellKnownSymFS(WellKnownSymFS1);
        }

        internal bool IsForceParensFS()
        {
            return tag == tag_ForceParensFS;
        }

        internal ExprFS ForceParensFS1
        {
            get { return ((_ForceParensFS)this).forceParensFS1; }
        }

        internal static ExprFS ForceParensFS(ExprFS ForceParensFS1)
        {
            return new _ForceParensFS(ForceParensFS1);
        }

        internal bool IsSubscriptFS()
        {
            return tag == tag_SubscriptFS;
        }

        /// <summary>
        /// The base symbol and its subscript are both full expressions, so subscripts can nest, for
        /// example a subscripted expression used as the `sym` of another subscript.
        /// </summary>
        internal ExprFS SubscriptFSSym
        {
            get { return ((_SubscriptFS)this).sym; }
        }

        internal ExprFS SubscriptFSSubscript
        {
            get { return ((_SubscriptFS)this).subscript; }
        }

        internal static ExprFS SubscriptFS(ExprFS sym, ExprFS subscript)
        {
            return new _SubscriptFS(sym, subscript);
        }

        internal bool IsErrorMsgExprFS()
        {
            return tag == tag_ErrorMsgExprFS;
        }

        internal string ErrorMsgExprFS1
        {
            get { return ((_ErrorMsgExprFS)this).errorMsgExprFS1; }
        }

        internal static ExprFS ErrorMsgExprFS(string ErrorMsgExprFS1)
        {
            return new _ErrorMsgExprFS(ErrorMsgExprFS1);
        }

        /// <summary>
        /// Hashes with F#'s equality comparer, so this matches the structural hash that the F#
        /// collections compute.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
        }

        /// <summary>
        /// Gives a total ordering: first by case, then by payload within a case. Child expressions
        /// are compared through the overload that takes a comparer.
        /// </summary>
        internal int CompareTo(ExprFS obj)
        {
            // A null argument sorts before any expression, so `this` compares as greater.
            if (obj == null)
                return 1;

            // Orders expressions of different cases by their tags alone. For example, a
            // DoubleNumber (tag 1) compared with a LetterSym (tag 5) returns -4. Only the sign is
            // meaningful.
            if (tag != obj.tag)
                return tag - obj.tag;

            switch (tag)
            {
                // Uses the three direct tests first for the common case. If none of them holds, at
                // least one value is NaN.
                case tag_DoubleNumberFS:
                {
                    double left = ((_DoubleNumberFS)this).doubleNumberFS1;
                    double right = ((_DoubleNumberFS)obj).doubleNumberFS1;
                    if (left < right)
                        return -1;
                    if (left > right)
                        return 1;
                    if (left == right)
                        return 0;
                    // Reached only when NaN is involved. The F# comparer then decides the order,
                    // so comparing NaN does not fall through to an arbitrary 0.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(LanguagePrimitives.FSharpComparer(), left, right);
                }
                case tag_IntegerNumberFS:
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<BigInt>(LanguagePrimitives.FSharpComparer(), ((_IntegerNumberFS)this).integerNumberFS1, ((_IntegerNumberFS)obj).integerNumberFS1);
                case tag_RationalNumberFS:
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<BigRat>(LanguagePrimitives.FSharpComparer(), ((_RationalNumberFS)this).rationalNumberFS1, ((_RationalNumberFS)obj).rationalNumberFS1);
                // The F# generic comparer compares the rows structurally, reaching each inner
                // `ExprFS` through its `IComparable` implementation, instead of comparing array
                // references.
                case tag_ArrayExprFS:
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<ExprFS[][]>(LanguagePrimitives.FSharpComparer(), ((_ArrayExprFS)this).arrayExprFS1, ((_ArrayExprFS)obj).arrayExprFS1);
                case tag_LetterSymFS:
                {
                    char left = ((_LetterSymFS)this).letterSymFS1;
                    char right = ((_LetterSymFS)obj).letterSymFS1;
                    if (left < right)
                        return -1;
                    return left > right ? 1 : 0;
                }
                // Compares by UTF-16 code units with no culture rules. A null word sorts before
                // any non-null word.
                case tag_WordSymFS:
                    return string.CompareOrdinal(((_WordSymFS)this).wordSymFS1, ((_WordSymFS)obj).wordSymFS1);
                case tag_WellKnownSymFS:
                {
                    WKSID left = ((_WellKnownSymFS)this).wellKnownSymFS1;
                    WKSID right = ((_WellKnownSymFS)obj).wellKnownSymFS1;
                    if (left < right)
                        return -1;
                    return left > right ? 1 : 0;
                }
                // Compares only the wrapped expression. Two parenthesized forms are ordered
                // exactly as their contents.
                case tag_ForceParensFS:
                    return ((_ForceParensFS)this).forceParensFS1.CompareTo(((_ForceParensFS)obj).forceParensFS1, LanguagePrimitives.FSharpComparer());
                // Compares the base symbols first and consults the subscripts only when the
                // symbols are equal. For example, x₂ sorts before y₁ whenever x sorts before y.
                case tag_SubscriptFS:
                {
                    _SubscriptFS self = (_SubscriptFS)this;
                    _SubscriptFS other = (_SubscriptFS)obj;
                    int result = self.sym.CompareTo(other.sym, LanguagePrimitives.FSharpComparer());
                    if (result != 0)
                        return result;
                    return self.subscript.CompareTo(other.subscript, LanguagePrimitives.FSharpComparer());
                }
                case tag_ErrorMsgExprFS:
                    return string.CompareOrdinal(((_ErrorMsgExprFS)this).errorMsgExprFS1, ((_ErrorMsgExprFS)obj).errorMsgExprFS1);
                // The composite case also serves as the default branch, so the cast below would
                // throw for an unknown tag. Heads are compared first, then the argument lists
                // element by element using F# list comparison.
                case tag_CompositeExprFS:
                default:
                {
                    _CompositeExprFS self = (_CompositeExprFS)this;
                    _CompositeExprFS other = (_CompositeExprFS)obj;
                    int result = self.head.CompareTo(other.head, LanguagePrimitives.FSharpComparer());
                    if (result != 0)
                        return result;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<ExprFS>>(LanguagePrimitives.FSharpComparer(), self.args, other.args);
                }
            }
        }

        /// <summary>
        /// A non-null argument that is not an `ExprFS` fails the cast and throws
        /// `InvalidCastException`. A null argument passes the cast and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ExprFS)obj);
        }

        /// <summary>
        /// Mixes one value into the running hash as seed + value + hash·64 + hash/4 (the right
        /// shift is arithmetic). For example, with hash 7 and value 3 the result is seed + 3 + 448
        /// + 1. The addition is plain int arithmetic, so large results wrap in C#'s default
        /// unchecked context.
        /// </summary>
        private static int CombineHash(int hash, int value)
        {
            return HashSeed + (value + ((hash << 6) + (hash >> 2)));
        }

        /// <summary>
        /// Each case starts from its tag and folds in its payload hashes, so equal payloads in
        /// different cases usually hash differently. Child expressions are hashed recursively with
        /// the same comparer.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            switch (tag)
            {
                case tag_DoubleNumberFS:
                    hash = tag_DoubleNumberFS;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, ((_DoubleNumberFS)this).doubleNumberFS1));
                    return hash;
                case tag_IntegerNumberFS:
                    hash = tag_IntegerNumberFS;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<BigInt>(comp, ((_IntegerNumberFS)this).integerNumberFS1));
                    return hash;
                case tag_RationalNumberFS:
                    hash = tag_RationalNumberFS;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<BigRat>(comp, ((_RationalNumberFS)this).rationalNumberFS1));
                    return hash;
                case tag_ArrayExprFS:
                    hash = tag_ArrayExprFS;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ExprFS[][]>(comp, ((_ArrayExprFS)this).arrayExprFS1));
                    return hash;
                case tag_LetterSymFS:
                    hash = tag_LetterSymFS;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<char>(comp, ((_LetterSymFS)this).letterSymFS1));
                    return hash;
                case tag_WordSymFS:
                {
                    string word = ((_WordSymFS)this).wordSymFS1;
                    hash = tag_WordSymFS;
                    // Uses .NET string hashing, with 0 standing in for a null word so that null
                    // does not throw.
                    hash = CombineHash(hash, word != null ? word.GetHashCode() : 0);
                    return hash;
                }
                case tag_WellKnownSymFS:
                    hash = tag_WellKnownSymFS;
                    // Uses the integer value of the identifier directly. Two well-known symbols
                    // with the same value always hash the same.
                    hash = CombineHash(hash, (int)((_WellKnownSymFS)this).wellKnownSymFS1);
                    return hash;
                case tag_ForceParensFS:
                    hash = tag_ForceParensFS;
                    hash = CombineHash(hash, ((_ForceParensFS)this).forceParensFS1.GetHashCode(comp));
                    return hash;
                // Folds in the subscript before the symbol. Swapping the order changes every
                // subscript hash, although equality is unaffected.
                case tag_SubscriptFS:
                {
                    _SubscriptFS self = (_SubscriptFS)this;
                    hash = tag_SubscriptFS;
                    hash = CombineHash(hash, self.subscript.GetHashCode(comp));
                    hash = CombineHash(hash, self.sym.GetHashCode(comp));
                    return hash;
                }
                case tag_ErrorMsgExprFS:
                {
                    string message = ((_ErrorMsgExprFS)this).errorMsgExprFS1;
                    hash = tag_ErrorMsgExprFS;
                    hash = CombineHash(hash, message != null ? message.GetHashCode() : 0);
                    return hash;
                }
                case tag_CompositeExprFS:
                default:
                {
                    _CompositeExprFS self = (_CompositeExprFS)this;
                    // The starting value 0 is the same as the composite tag. The arguments are
                    // folded in before the head, which is the reverse of the order `CompareTo`
                    // inspects them.
                    hash = 0;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<ExprFS>>(comp, self.args));
                    hash = CombineHash(hash, self.head.GetHashCode(comp));
                    return hash;
                }
            }
        }

        /// <summary>
        /// Returns false for null or for any object that is not an `ExprFS`. Otherwise the cast
        /// value is passed to `Equals` with an `ExprFS` argument. The method is sealed so no case
        /// class can replace this dispatch.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (!(obj is ExprFS))
                return false;
            return Equals((ExprFS)obj);
        }

        /// <summary>
        /// An application node: `head` is the operator or function expression and `args` the F#
        /// list of operand expressions. Both are fixed at construction.
        /// </summary>
        [Serializable]
        internal class _CompositeExprFS : ExprFS
        {
            internal readonly ExprFS head;
            internal readonly FSharpList<ExprFS> args;

            internal _CompositeExprFS(ExprFS head, FSharpList<ExprFS> args) : base(tag_CompositeExprFS)
            {
                this.head = head;
                this.args = args;
            }
        }

        [Serializable]
        internal class _DoubleNumberFS : ExprFS
        {
            internal readonly double doubleNumberFS1;

            internal _DoubleNumberFS(double doubleNumberFS1) : base(tag_DoubleNumberFS)
            {
                this.doubleNumberFS1 = doubleNumberFS1;
            }
        }

        [Serializable]
        internal class _IntegerNumberFS : ExprFS
        {
            internal readonly BigInt integerNumberFS1;

            internal _IntegerNumberFS(BigInt integerNumberFS1) : base(tag_IntegerNumberFS)
            {
                this.integerNumberFS1 = integerNumberFS1;
            }
        }

        [Serializable]
        internal class _RationalNumberFS : ExprFS
        {
            internal readonly BigRat rationalNumberFS1;

            internal _RationalNumberFS(BigRat rationalNumberFS1) : base(tag_RationalNumberFS)
            {
                this.rationalNumberFS1 = rationalNumberFS1;
            }
        }

        /// <summary>
        /// The field reference is readonly, but the array and its rows remain mutable through any
        /// shared reference.
        /// </summary>
        [Serializable]
        internal class _ArrayExprFS : ExprFS
        {
            internal readonly ExprFS[][] arrayExprFS1;

            internal _ArrayExprFS(ExprFS[][] arrayExprFS1) : base(tag_ArrayExprFS)
            {
                this.arrayExprFS1 = arrayExprFS1;
            }
        }

        [Serializable]
        internal class _LetterSymFS : ExprFS
        {
            internal readonly char letterSymFS1;

            internal _LetterSymFS(char letterSymFS1) : base(tag_LetterSymFS)
            {
                this.letterSymFS1 = letterSymFS1;
            }
        }

        /// <summary>
        /// Holds a multi-character symbol name. A null name is tolerated by both `CompareTo` and
        /// `GetHashCode`.
        /// </summary>
        [Serializable]
        internal class _WordSymFS : ExprFS
        {
            internal readonly string wordSymFS1;

            internal _WordSymFS(string wordSymFS1) : base(tag_WordSymFS)
            {
                this.wordSymFS1 = wordSymFS1;
            }
        }

        [Serializable]
        internal class _WellKnownSymFS : ExprFS
        {
            internal readonly WKSID wellKnownSymFS1;

            internal _WellKnownSymFS(WKSID wellKnownSymFS1) : base(tag_WellKnownSymFS)
            {
                this.wellKnownSymFS1 = wellKnownSymFS1;
            }
        }

        [Serializable]
        internal class _ForceParensFS : ExprFS
        {
            internal readonly ExprFS forceParensFS1;

            internal _ForceParensFS(ExprFS forceParensFS1) : base(tag_ForceParensFS)
            {
                this.forceParensFS1 = forceParensFS1;
            }
        }

        /// <summary>
        /// Pairs a base expression with its subscript expression. Ordering and hashing treat both
        /// parts as significant.
        /// </summary>
        [Serializable]
        internal class _SubscriptFS : ExprFS
        {
            internal readonly ExprFS sym;
            internal readonly ExprFS subscript;

            internal _SubscriptFS(ExprFS sym, ExprFS subscript) : base(tag_SubscriptFS)
            {
                this.sym = sym;
                this.subscript = subscript;
            }
        }

        /// <summary>
        /// Carries a message string in place of an expression. It compares ordinally and hashes
        /// like `_WordSymFS`, but its tag keeps it distinct from a word with the same text.
        /// </summary>
        [Serializable]
        internal class _ErrorMsgExprFS : ExprFS
        {
            internal readonly string errorMsgExprFS1;

            internal _ErrorMsgExprFS(string errorMsgExprFS1) : base(tag_ErrorMsgExprFS)
            {
                this.errorMsgExprFS1 = errorMsgExprFS1;
            }
        }
    }
}
