// Stand-in for the immutable list of the old FSharp.Core (FastFunc era): a union of _Empty and _Cons
// cells with F# structural equality, comparison and hashing.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Microsoft.FSharp.Collections
{
    [Serializable]
    public abstract class FSharpList<T> : IEnumerable<T>, Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable
    {
        public static readonly FSharpList<T> uniq_Empty = new _Empty();

        private FSharpList() { }

        [Serializable]
        public sealed class _Empty : FSharpList<T>
        {
            internal _Empty() { }
        }

        [Serializable]
        public sealed class _Cons : FSharpList<T>
        {
            public readonly T __Head;
            public readonly FSharpList<T> __Tail;

            public _Cons(T head, FSharpList<T> tail)
            {
                __Head = head;
                __Tail = tail;
            }
        }

        public int Length
        {
            get
            {
                int n = 0;
                for (FSharpList<T> l = this; l is _Cons c; l = c.__Tail)
                    n++;
                return n;
            }
        }

        public T this[int index]
        {
            get
            {
                if (index >= 0)
                    for (FSharpList<T> l = this; l is _Cons c; l = c.__Tail, index--)
                        if (index == 0)
                            return c.__Head;
                throw new ArgumentException("The index was outside the range of elements in the list.", nameof(index));
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (FSharpList<T> l = this; l is _Cons c; l = c.__Tail)
                yield return c.__Head;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj, LanguagePrimitives.FSharpEqualityComparer());
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!(obj is FSharpList<T> other))
                return false;
            FSharpList<T> a = this, b = other;
            while (a is _Cons ca && b is _Cons cb)
            {
                if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ca.__Head, cb.__Head))
                    return false;
                a = ca.__Tail;
                b = cb.__Tail;
            }
            return a is _Empty && b is _Empty;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int h = 0;
            for (FSharpList<T> l = this; l is _Cons c; l = c.__Tail)
                h = HashUtil.Combine(h, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, c.__Head));
            return h;
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj, LanguagePrimitives.FSharpComparer());
        }

        /// <summary>Element by element; a list that is a prefix of the other sorts first.</summary>
        public int CompareTo(object obj, IComparer comp)
        {
            if (obj == null)
                return 1;
            FSharpList<T> a = this, b = (FSharpList<T>)obj;
            while (a is _Cons ca && b is _Cons cb)
            {
                int r = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, ca.__Head, cb.__Head);
                if (r != 0)
                    return r;
                a = ca.__Tail;
                b = cb.__Tail;
            }
            return a is _Cons ? 1 : b is _Cons ? -1 : 0;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.Format(this);
        }
    }
}
