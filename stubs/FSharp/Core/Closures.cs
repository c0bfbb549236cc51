// Stand-in for the closure types of the old FSharp.Core (FastFunc era): FastFunc, OptimizedClosures
// and Unit, written from the calls in 002_aldeTec and 003_aldeTecMathExpr.
using System;

namespace Microsoft.FSharp.Core
{
    /// <summary>The unit type; its only value is null.</summary>
    [Serializable]
    public sealed class Unit
    {
        private Unit() { }
    }

    /// <summary>A first-class function value taking one argument.</summary>
    [Serializable]
    public abstract class FastFunc<T, U>
    {
        public abstract U Invoke(T arg);

        /// <summary>Applies a curried function to three arguments, in one call when it is a FastFunc3.</summary>
        public static W InvokeFast<V, W>(FastFunc<T, FastFunc<U, FastFunc<V, W>>> func, T arg1, U arg2, V arg3)
        {
            if (func is OptimizedClosures.FastFunc3<T, U, V, W> f3)
                return f3.Invoke(arg1, arg2, arg3);
            return func.Invoke(arg1).Invoke(arg2).Invoke(arg3);
        }
    }

    /// <summary>Closures that take several arguments at once and curry when applied one by one.</summary>
    public static class OptimizedClosures
    {
        [Serializable]
        public abstract class FastFunc2<T1, T2, U> : FastFunc<T1, FastFunc<T2, U>>
        {
            public abstract U Invoke(T1 arg1, T2 arg2);

            public override FastFunc<T2, U> Invoke(T1 arg1)
            {
                return new Partial(this, arg1);
            }

            [Serializable]
            private sealed class Partial : FastFunc<T2, U>
            {
                private readonly FastFunc2<T1, T2, U> f;
                private readonly T1 a1;

                internal Partial(FastFunc2<T1, T2, U> f, T1 a1)
                {
                    this.f = f;
                    this.a1 = a1;
                }

                public override U Invoke(T2 arg2)
                {
                    return f.Invoke(a1, arg2);
                }
            }
        }

        [Serializable]
        public abstract class FastFunc3<T1, T2, T3, U> : FastFunc<T1, FastFunc<T2, FastFunc<T3, U>>>
        {
            public abstract U Invoke(T1 arg1, T2 arg2, T3 arg3);

            public override FastFunc<T2, FastFunc<T3, U>> Invoke(T1 arg1)
            {
                return new Partial(this, arg1);
            }

            [Serializable]
            private sealed class Partial : FastFunc2<T2, T3, U>
            {
                private readonly FastFunc3<T1, T2, T3, U> f;
                private readonly T1 a1;

                internal Partial(FastFunc3<T1, T2, T3, U> f, T1 a1)
                {
                    this.f = f;
                    this.a1 = a1;
                }

                public override U Invoke(T2 arg2, T3 arg3)
                {
                    return f.Invoke(a1, arg2, arg3);
                }
            }
        }
    }
}
