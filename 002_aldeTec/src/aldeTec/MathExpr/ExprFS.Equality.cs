/*
 * Gives the ExprFS union structural equality: the case tags must match first, then the matching
 * case's payload is compared, recursing into nested ExprFS values with the same comparer.
 */
using System.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Math;

namespace aldeTec.MathExpr
{
    internal abstract partial class ExprFS
    {
        public int CompareTo(object obj, IComparer comp)
        {
            // comp is ignored and obj is cast, so an argument of another type throws
            // InvalidCastException; ordering comes from the typed CompareTo.
            return CompareTo((ExprFS)obj);
        }

        internal bool Equals(ExprFS obj)
        {
            // Supplies the F# default equality comparer for the nested payloads.
            return Equals(obj, LanguagePrimitives.FSharpEqualityComparer());
        }

        /// <summary>Structural equality, case by case as in CompareTo.</summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            // The cast runs before the null check, so a value of another type throws rather than
            // returning false; a null or a different tag returns false at once.
            ExprFS other = (ExprFS)obj;
            if (other == null || tag != other.tag)
                return false;
            switch (tag)
            {
                case tag_DoubleNumberFS:
                    // Doubles are compared with ==, so a NaN payload never equals itself here,
                    // unlike DoubleNumber.Equals in the Expr tree.
                    return ((_DoubleNumberFS)this).doubleNumberFS1 == ((_DoubleNumberFS)other).doubleNumberFS1;
                case tag_IntegerNumberFS:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<BigInt>(comp, ((_IntegerNumberFS)this).integerNumberFS1, ((_IntegerNumberFS)other).integerNumberFS1);
                case tag_RationalNumberFS:
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<BigRat>(comp, ((_RationalNumberFS)this).rationalNumberFS1, ((_RationalNumberFS)other).rationalNumberFS1);
                case tag_ArrayExprFS:
                    // F# generic equality compares arrays element by element, so two separately
                    // built matrices with equal cells are equal.
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ExprFS[][]>(comp, ((_ArrayExprFS)this).arrayExprFS1, ((_ArrayExprFS)other).arrayExprFS1);
                case tag_LetterSymFS:
                    return ((_LetterSymFS)this).letterSymFS1 == ((_LetterSymFS)other).letterSymFS1;
                case tag_WordSymFS:
                    return string.Equals(((_WordSymFS)this).wordSymFS1, ((_WordSymFS)other).wordSymFS1);
                case tag_WellKnownSymFS:
                    return ((_WellKnownSymFS)this).wellKnownSymFS1 == ((_WellKnownSymFS)other).wellKnownSymFS1;
                case tag_ForceParensFS:
                    return ((_ForceParensFS)this).forceParensFS1.Equals(((_ForceParensFS)other).forceParensFS1, comp);
                case tag_SubscriptFS:
                    return ((_SubscriptFS)this).sym.Equals(((_SubscriptFS)other).sym, comp)
                        && ((_SubscriptFS)this).subscript.Equals(((_SubscriptFS)other).subscript, comp);
                case tag_ErrorMsgExprFS:
                    return string.Equals(((_ErrorMsgExprFS)this).errorMsgExprFS1, ((_ErrorMsgExprFS)other).errorMsgExprFS1);
                default:
                    // The remaining tag is the composite case: both the head and the argument list
                    // must match.
                    return ((_CompositeExprFS)this).head.Equals(((_CompositeExprFS)other).head, comp)
                        && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<ExprFS>>(comp, ((_CompositeExprFS)this).args, ((_CompositeExprFS)other).args);
            }
        }
    }
}
