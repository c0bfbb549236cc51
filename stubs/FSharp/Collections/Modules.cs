// Stand-in for the List, Array and Seq modules of the old FSharp.Core (FastFunc era), as 002 and 003
// call them, and the sequence-expression helper of its compiled code.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Microsoft.FSharp.Collections
{
    public static class ListModule
    {
        public static int length<T>(FSharpList<T> list)
        {
            return list.Length;
        }

        public static FSharpList<T> rev<T>(FSharpList<T> list)
        {
            FSharpList<T> result = FSharpList<T>.uniq_Empty;
            foreach (T item in list)
                result = new FSharpList<T>._Cons(item, result);
            return result;
        }
    }

    public static class ArrayModule
    {
        public static int length<T>(T[] array)
        {
            return array.Length;
        }

        public static T[] of_list<T>(FSharpList<T> list)
        {
            T[] result = new T[list.Length];
            int i = 0;
            foreach (T item in list)
                result[i++] = item;
            return result;
        }
    }

    public static class SeqModule
    {
        public static FSharpList<T> to_list<T>(IEnumerable<T> source)
        {
            List<T> items = new List<T>(source);
            FSharpList<T> result = FSharpList<T>.uniq_Empty;
            for (int i = items.Count - 1; i >= 0; i--)
                result = new FSharpList<T>._Cons(items[i], result);
            return result;
        }
    }

    public static class SequenceExpressionHelpers
    {
        /// <summary>A sequence that, on each enumeration, creates a state and steps it with moveNext/current.</summary>
        public static IEnumerable<U> EnumerateFromFunctions<T, U>(FastFunc<Unit, T> create, FastFunc<T, bool> moveNext, FastFunc<T, U> current)
        {
            T state = create.Invoke(null);
            try
            {
                while (moveNext.Invoke(state))
                    yield return current.Invoke(state);
            }
            finally
            {
                (state as IDisposable)?.Dispose();
            }
        }
    }
}
