// Stand-in for BigInt and BigRat of the old F# math library (FastFunc era), over
// System.Numerics.BigInteger; BigRat is kept normalized (lowest terms, positive denominator).
using System;
using System.Globalization;
using System.Numerics;

namespace Microsoft.FSharp.Math
{
    [Serializable]
    public sealed class BigInt : IComparable, IComparable<BigInt>, IEquatable<BigInt>
    {
        private readonly BigInteger value;

        public BigInt(BigInteger value)
        {
            this.value = value;
        }

        public BigInteger Value
        {
            get { return value; }
        }

        public static BigInt Parse(string text)
        {
            return new BigInt(BigInteger.Parse(text.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
        }

        public int CompareTo(BigInt other)
        {
            return other is null ? 1 : value.CompareTo(other.value);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((BigInt)obj);
        }

        public bool Equals(BigInt other)
        {
            return other is not null && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BigInt);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }

    [Serializable]
    public sealed class BigRat : IComparable, IComparable<BigRat>, IEquatable<BigRat>
    {
        private readonly BigInteger num;
        private readonly BigInteger den;

        private BigRat(BigInteger n, BigInteger d)
        {
            if (d.IsZero)
                throw new DivideByZeroException();
            BigInteger g = BigInteger.GreatestCommonDivisor(n, d);
            if (d.Sign < 0)
                g = -g;
            num = n / g;
            den = d / g;
        }

        public static BigRat Create(BigInt numerator, BigInt denominator)
        {
            return new BigRat(numerator.Value, denominator.Value);
        }

        public int CompareTo(BigRat other)
        {
            return other is null ? 1 : (num * other.den).CompareTo(other.num * den);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((BigRat)obj);
        }

        public bool Equals(BigRat other)
        {
            return other is not null && num.Equals(other.num) && den.Equals(other.den);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BigRat);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(num, den);
        }

        public override string ToString()
        {
            return den.IsOne ? num.ToString(CultureInfo.InvariantCulture) : num.ToString(CultureInfo.InvariantCulture) + "/" + den.ToString(CultureInfo.InvariantCulture);
        }
    }
}
