// Stand-in for LanguagePrimitives and Operators of the old FSharp.Core (FastFunc era): F# structural
// equality, comparison and hashing, unboxing and the operators that 002 and 003 call.
using System;
using System.Collections;
using Microsoft.FSharp.Collections;

namespace Microsoft.FSharp.Core
{
    public static class LanguagePrimitives
    {
        // ER semantics (NaN equals NaN) for hashing and sorting; PER (NaN unequal to itself) for "=".
        private static readonly StructuralEqualityComparer erComparer = new StructuralEqualityComparer(true);
        private static readonly StructuralEqualityComparer perComparer = new StructuralEqualityComparer(false);
        private static readonly StructuralComparer comparer = new StructuralComparer();

        public static IComparer FSharpComparer()
        {
            return comparer;
        }

        public static IEqualityComparer FSharpEqualityComparer()
        {
            return erComparer;
        }

        [Serializable]
        private sealed class StructuralEqualityComparer : IEqualityComparer
        {
            internal readonly bool er;

            internal StructuralEqualityComparer(bool er)
            {
                this.er = er;
            }

            public new bool Equals(object x, object y)
            {
                return HashCompare.GenericEqualityObj(er, this, x, y);
            }

            public int GetHashCode(object obj)
            {
                return HashCompare.GenericHashWithComparerIntrinsic(this, obj);
            }
        }

        [Serializable]
        private sealed class StructuralComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return HashCompare.GenericComparisonWithComparerIntrinsic(this, x, y);
            }
        }

        public static class HashCompare
        {
            public static bool GenericEqualityIntrinsic<T>(T x, T y)
            {
                return GenericEqualityObj(false, perComparer, x, y);
            }

            public static bool GenericEqualityWithComparerIntrinsic<T>(IEqualityComparer comp, T x, T y)
            {
                return GenericEqualityObj(!(comp is StructuralEqualityComparer c) || c.er, comp, x, y);
            }

            internal static bool GenericEqualityObj(bool er, IEqualityComparer comp, object x, object y)
            {
                if (x == null)
                    return y == null;
                if (y == null)
                    return false;
                if (x is string sx)
                    return y is string sy && string.Equals(sx, sy);
                if (x is double dx && y is double dy)
                    return dx == dy || er && double.IsNaN(dx) && double.IsNaN(dy);
                if (x is float fx && y is float fy)
                    return fx == fy || er && float.IsNaN(fx) && float.IsNaN(fy);
                if (x is Array ax)
                {
                    // Arrays of rank above one are never equal here, even when their elements
                    // match, whereas F# equality compares multidimensional arrays element by
                    // element.
                    if (!(y is Array ay) || ax.Rank != 1 || ay.Rank != 1 || ax.Length != ay.Length || ax.GetType() != ay.GetType())
                        return false;
                    for (int i = 0; i < ax.Length; i++)
                        if (!GenericEqualityObj(er, comp, ax.GetValue(i), ay.GetValue(i)))
                            return false;
                    return true;
                }
                if (x is IStructuralEquatable se)
                    return se.Equals(y, comp);
                return x.Equals(y);
            }

            public static int GenericComparisonWithComparerIntrinsic<T>(IComparer comp, T x, T y)
            {
                object ox = x, oy = y;
                if (ox == null)
                    return oy == null ? 0 : -1;
                if (oy == null)
                    return 1;
                if (ox is string sx)
                    return string.CompareOrdinal(sx, (string)oy);
                if (ox is Array ax && oy is Array ay)
                {
                    if (ax.Length != ay.Length)
                        return ax.Length < ay.Length ? -1 : 1;
                    for (int i = 0; i < ax.Length; i++)
                    {
                        int c = GenericComparisonWithComparerIntrinsic(comp, ax.GetValue(i), ay.GetValue(i));
                        if (c != 0)
                            return c;
                    }
                    return 0;
                }
                if (ox is IStructuralComparable sc)
                    return sc.CompareTo(oy, comp);
                if (ox is IComparable c1)
                    return c1.CompareTo(oy);
                throw new ArgumentException("Failed to compare: the type " + ox.GetType() + " does not support comparison");
            }

            public static int GenericHashWithComparerIntrinsic<T>(IEqualityComparer comp, T x)
            {
                object o = x;
                if (o == null)
                    return 0;
                if (o is Array a)
                {
                    int h = 0;
                    for (int i = 0; i < a.Length; i++)
                        h = HashUtil.Combine(h, GenericHashWithComparerIntrinsic(comp, a.GetValue(i)));
                    return h;
                }
                if (o is IStructuralEquatable se)
                    return se.GetHashCode(comp);
                return o.GetHashCode();
            }
        }

        public static class IntrinsicFunctions
        {
            public static T UnboxGeneric<T>(object source)
            {
                if (source == null && default(T) == null)
                    return default(T);
                return (T)source;
            }

            public static bool TypeTestGeneric<T>(object source)
            {
                return source is T;
            }
        }
    }

    public static class Operators
    {
        /// <summary>Raises the F# Failure exception, a plain System.Exception with the message.</summary>
        public static T failwith<T>(string message)
        {
            throw new Exception(message);
        }

        public static T raise<T>(Exception exn)
        {
            throw exn;
        }

        /// <summary>list1 @ list2: copies the cells of list1 in front of list2.</summary>
        public static FSharpList<T> op_Append<T>(FSharpList<T> list1, FSharpList<T> list2)
        {
            FSharpList<T> result = list2;
            foreach (T item in ListModule.rev(list1))
                result = new FSharpList<T>._Cons(item, result);
            return result;
        }
    }
}
