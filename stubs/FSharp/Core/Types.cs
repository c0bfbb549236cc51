// Stand-in for the core types of the old FSharp.Core (FastFunc era): tuples, options, the structural
// equality/comparison interfaces and the compilation-mapping attribute, as 002 and 003 use them.
using System;
using System.Collections;

namespace Microsoft.FSharp.Core
{
    public interface IStructuralEquatable
    {
        bool Equals(object obj, IEqualityComparer comp);
        int GetHashCode(IEqualityComparer comp);
    }

    public interface IStructuralComparable
    {
        int CompareTo(object obj, IComparer comp);
    }

    [Flags]
    public enum SourceConstructFlags
    {
        None = 0,
        SumType = 1,
        RecordType = 2,
        ObjectType = 3,
        Field = 4,
        Exception = 5,
        Closure = 6,
        Module = 7,
        UnionCase = 8,
        Value = 9,
        KindMask = 31,
        NonpublicRepresentation = 32
    }

    /// <summary>Marks how a compiled construct maps to its F# source (unions, cases, fields, modules).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class CompilationMappingAttribute : Attribute
    {
        public CompilationMappingAttribute(SourceConstructFlags sourceConstructFlags) : this(sourceConstructFlags, 0, 0) { }

        public CompilationMappingAttribute(SourceConstructFlags sourceConstructFlags, int variantNumber) : this(sourceConstructFlags, variantNumber, 0) { }

        public CompilationMappingAttribute(SourceConstructFlags sourceConstructFlags, int variantNumber, int sequenceNumber)
        {
            SourceConstructFlags = sourceConstructFlags;
            VariantNumber = variantNumber;
            SequenceNumber = sequenceNumber;
        }

        public SourceConstructFlags SourceConstructFlags { get; }
        public int VariantNumber { get; }
        public int SequenceNumber { get; }
    }

    /// <summary>An optional value: None is null, Some holds _value.</summary>
    [Serializable]
    public sealed class Option<T>
    {
        /// <summary>
        /// Option overrides neither Equals nor GetHashCode in this stub, so two Some values holding
        /// equal contents are unequal by reference, unlike F#'s option, which compares them
        /// structurally.
        /// </summary>
        public readonly T _value;

        public Option(T value)
        {
            _value = value;
        }

        public static Option<T> Some(T value)
        {
            return new Option<T>(value);
        }
    }

    [Serializable]
    public sealed class Tuple<T1, T2> : IStructuralEquatable
    {
        public Tuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; }
        public T2 Item2 { get; }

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
            return obj is Tuple<T1, T2> t && comp.Equals(Item1, t.Item1) && comp.Equals(Item2, t.Item2);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return HashUtil.Combine(comp.GetHashCode(Item1), comp.GetHashCode(Item2));
        }
    }

    [Serializable]
    public sealed class Tuple<T1, T2, T3, T4> : IStructuralEquatable
    {
        public Tuple(T1 item1, T2 item2, T3 item3, T4 item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }

        public T1 Item1 { get; }
        public T2 Item2 { get; }
        public T3 Item3 { get; }
        public T4 Item4 { get; }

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
            return obj is Tuple<T1, T2, T3, T4> t && comp.Equals(Item1, t.Item1) && comp.Equals(Item2, t.Item2)
                && comp.Equals(Item3, t.Item3) && comp.Equals(Item4, t.Item4);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int h = HashUtil.Combine(comp.GetHashCode(Item1), comp.GetHashCode(Item2));
            return HashUtil.Combine(HashUtil.Combine(h, comp.GetHashCode(Item3)), comp.GetHashCode(Item4));
        }
    }

    internal static class HashUtil
    {
        internal static int Combine(int hash, int value)
        {
            return unchecked(-1640531527 + value + (hash << 6) + (hash >> 2));
        }
    }
}
