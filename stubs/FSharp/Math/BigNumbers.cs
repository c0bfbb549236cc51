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

        public BigInt(int value) : this(new BigInteger(value)) { }

        public BigInteger Value
        {
            get { return value; }
        }

        public static BigInt Zero { get; } = new BigInt(0);
        public static BigInt One { get; } = new BigInt(1);

        public int Sign
        {
            get { return value.Sign; }
        }

        public static BigInt Parse(string text)
        {
            return new BigInt(BigInteger.Parse(text.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
        }

        public static BigInt operator +(BigInt a, BigInt b) { return new BigInt(a.value + b.value); }
        public static BigInt operator -(BigInt a, BigInt b) { return new BigInt(a.value - b.value); }
        public static BigInt operator *(BigInt a, BigInt b) { return new BigInt(a.value * b.value); }
        public static BigInt operator /(BigInt a, BigInt b) { return new BigInt(a.value / b.value); }
        public static BigInt operator %(BigInt a, BigInt b) { return new BigInt(a.value % b.value); }
        public static BigInt operator -(BigInt a) { return new BigInt(-a.value); }
        public static bool operator <(BigInt a, BigInt b) { return a.value < b.value; }
        public static bool operator >(BigInt a, BigInt b) { return a.value > b.value; }
        public static bool operator <=(BigInt a, BigInt b) { return a.value <= b.value; }
        public static bool operator >=(BigInt a, BigInt b) { return a.value >= b.value; }

        public static BigInt Pow(BigInt x, int n)
        {
            return new BigInt(BigInteger.Pow(x.value, n));
        }

        public static explicit operator double(BigInt x)
        {
            return (double)x.value;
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

        public static BigRat FromBigInt(BigInt x)
        {
            return new BigRat(x.Value, BigInteger.One);
        }

        public static BigRat FromInt(int x)
        {
            return new BigRat(x, BigInteger.One);
        }

        /// <summary>Reads "n" or "n/d".</summary>
        public static BigRat Parse(string text)
        {
            int slash = text.IndexOf('/');
            return slash < 0 ? FromBigInt(BigInt.Parse(text)) : Create(BigInt.Parse(text.Substring(0, slash)), BigInt.Parse(text.Substring(slash + 1)));
        }

        public BigInt Numerator
        {
            get { return new BigInt(num); }
        }

        public BigInt Denominator
        {
            get { return new BigInt(den); }
        }

        public bool IsInteger
        {
            get { return den.IsOne; }
        }

        public static BigRat operator +(BigRat a, BigRat b) { return new BigRat(a.num * b.den + b.num * a.den, a.den * b.den); }
        public static BigRat operator -(BigRat a, BigRat b) { return new BigRat(a.num * b.den - b.num * a.den, a.den * b.den); }
        public static BigRat operator *(BigRat a, BigRat b) { return new BigRat(a.num * b.num, a.den * b.den); }
        public static BigRat operator /(BigRat a, BigRat b) { return new BigRat(a.num * b.den, a.den * b.num); }
        public static BigRat operator -(BigRat a) { return new BigRat(-a.num, a.den); }
        public static bool operator <(BigRat a, BigRat b) { return a.CompareTo(b) < 0; }
        public static bool operator >(BigRat a, BigRat b) { return a.CompareTo(b) > 0; }

        public static explicit operator double(BigRat x)
        {
            return (double)x.num / (double)x.den;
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
