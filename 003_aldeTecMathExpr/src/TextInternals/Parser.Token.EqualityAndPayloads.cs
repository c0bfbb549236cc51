/*
 * Defines structural equality, hashing and ordering for a token type whose cases are identified by
 * an integer tag, plus the five cases that carry a value: four string-valued and one
 * double-valued. Every comparison checks the tag first. Only when the tags match does it look at
 * the case's payload, using ordinal string comparison or numeric double comparison. Cases without
 * a payload are equal whenever their tags are equal. The hash uses the same tag-then-payload rule,
 * so tokens that Equals accepts hash alike. Debugger proxy classes show each payload under a
 * readable property.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Text.Lexing;

namespace aldeTec.MathExpr.TextInternals
{
    public static partial class Parser
    {
        public partial class token : IStructuralEquatable, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Orders tokens first by tag, then by payload for the five valued cases, so tokens of
            /// different kinds never compare as equal. The comparer argument is used only when two
            /// doubles cannot be ordered with the plain operators.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                // A direct cast: passing an object that is not a token throws
                // InvalidCastException, while null passes through and is handled below.
                Parser.token obj2 = (Parser.token) obj;
                if (this == null)
                {
                    return -1;
                }
                // A null argument sorts before any token, so this token reports itself as greater.
                if (obj2 == null)
                {
                    return 1;
                }
                int tag1 = this.tag;
                int tag2 = obj2.tag;
                if (tag1 != tag2)
                {
                    // Only the sign matters to callers; for example, tag 3 against tag 28 gives
                    // -25, placing the first token before the second.
                    return tag1 - tag2;
                }
                // Tags already match here, so each branch either returns 0 for a case without a
                // payload or compares the two payloads of the same case.
                switch (this.tag)
                {
                    // Cases 0 through 27, and 30 through 33 below, carry no data, so two tokens
                    // with the same tag are always equal in order.
                    case 0:
                        return 0;

                    case 1:
                        return 0;

                    case 2:
                        return 0;

                    case 3:
                        return 0;

                    case 4:
                        return 0;

                    case 5:
                        return 0;

                    case 6:
                        return 0;

                    case 7:
                        return 0;

                    case 8:
                        return 0;

                    case 9:
                        return 0;

                    case 10:
                        return 0;

                    case 11:
                        return 0;

                    case 12:
                        return 0;

                    case 13:
                        return 0;

                    case 14:
                        return 0;

                    case 15:
                        return 0;

                    case 0x10:
                        return 0;

                    case 0x11:
                        return 0;

                    case 0x12:
                        return 0;

                    case 0x13:
                        return 0;

                    case 20:
                        return 0;

                    case 0x15:
                        return 0;

                    case 0x16:
                        return 0;

                    case 0x17:
                        return 0;

                    case 0x18:
                        return 0;

                    case 0x19:
                        return 0;

                    case 0x1a:
                        return 0;

                    case 0x1b:
                        return 0;

                    case 0x1c:
                    {
                        // Both casts are sound because the tags were checked equal above, so both
                        // objects are the same case.
                        Parser.token._ID _id = (Parser.token._ID) this;
                        Parser.token._ID _id2 = (Parser.token._ID) obj2;
                        // Ordinal comparison orders by UTF-16 code unit rather than by culture, so
                        // "Z" sorts before "a" (90 < 97), and a null string sorts before any
                        // non-null one.
                        return string.CompareOrdinal(_id.iD1, _id2.iD1);
                    }
                    case 0x1d:
                    {
                        Parser.token._WKS _wks = (Parser.token._WKS) this;
                        Parser.token._WKS _wks2 = (Parser.token._WKS) obj2;
                        // Same ordinal rule as the case above, applied to this case's string
                        // payload.
                        return string.CompareOrdinal(_wks.wKS1, _wks2.wKS1);
                    }
                    case 30:
                        return 0;

                    case 0x1f:
                        return 0;

                    case 0x20:
                        return 0;

                    case 0x21:
                        return 0;

                    case 0x22:
                    {
                        Parser.token._TOKEN _token = (Parser.token._TOKEN) this;
                        Parser.token._TOKEN _token2 = (Parser.token._TOKEN) obj2;
                        // Ordinal comparison of the stored text, so the ordering does not depend
                        // on the current culture.
                        return string.CompareOrdinal(_token.tOKEN1, _token2.tOKEN1);
                    }
                    case 0x23:
                    {
                        Parser.token._INTEGER _integer = (Parser.token._INTEGER) this;
                        Parser.token._INTEGER _integer2 = (Parser.token._INTEGER) obj2;
                        // The number is held as text, so this orders lexically, not numerically:
                        // "10" sorts before "9" because '1' precedes '9'.
                        return string.CompareOrdinal(_integer.iNTEGER1, _integer2.iNTEGER1);
                    }
                    case 0x24:
                    {
                        Parser.token._DOUBLE _double = (Parser.token._DOUBLE) this;
                        Parser.token._DOUBLE _double2 = (Parser.token._DOUBLE) obj2;
                        // Copies the two values so that each operator below reads the same pair.
                        double mine = _double.dOUBLE1;
                        double other = _double2.dOUBLE1;
                        // Ordinary values resolve in one of these three tests; for example, 1.5
                        // against 2.0 returns -1.
                        if (mine < other)
                        {
                            return -1;
                        }
                        if (mine > other)
                        {
                            return 1;
                        }
                        // The == test matters because 0.0 and -0.0 pass it and compare as equal.
                        if (mine == other)
                        {
                            return 0;
                        }
                        // Reached only when no operator holds, which happens when at least one
                        // value is NaN; the supplied comparer then decides the result.
                        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, mine, other);
                    }
                }
                // A tag outside the cases above compares as equal to another token with the same
                // tag.
                return 0;
            }

            /// <summary>
            /// Produces a hash consistent with the structural Equals below: the tag alone for cases
            /// without a payload, or the tag mixed with the payload's hash for valued cases.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                int x = 0;
                switch (this.tag)
                {
                    // For tags 0 through 9 the hash is the tag number itself; for example, a tag-5
                    // token hashes to 5.
                    case 0:
                        x = 0;
                        return x;

                    case 1:
                        x = 1;
                        return x;

                    case 2:
                        x = 2;
                        return x;

                    case 3:
                        x = 3;
                        return x;

                    case 4:
                        x = 4;
                        return x;

                    case 5:
                        x = 5;
                        return x;

                    case 6:
                        x = 6;
                        return x;

                    case 7:
                        x = 7;
                        return x;

                    case 8:
                        x = 8;
                        return x;

                    case 9:
                        x = 9;
                        return x;

                    case 10:
                        // From here on, cases without a payload hash to the named tag constant for
                        // their case, so equal tags still give equal hashes.
                        x = tag_US;
                        return x;

                    case 11:
                        x = tag_LT;
                        return x;

                    case 12:
                        x = tag_GT;
                        return x;

                    case 13:
                        x = tag_COMMA;
                        return x;

                    case 14:
                        x = tag_LP;
                        return x;

                    case 15:
                        x = tag_RP;
                        return x;

                    case 0x10:
                        x = tag_LCB;
                        return x;

                    case 0x11:
                        x = tag_RCB;
                        return x;

                    case 0x12:
                        x = tag_EQ;
                        return x;

                    case 0x13:
                        x = tag_FACT;
                        return x;

                    case 20:
                        x = tag_PLUS;
                        return x;

                    case 0x15:
                        x = tag_MINUS;
                        return x;

                    case 0x16:
                        x = tag_TIMES;
                        return x;

                    case 0x17:
                        x = tag_DIVIDE;
                        return x;

                    case 0x18:
                        x = tag_POW;
                        return x;

                    case 0x19:
                        x = tag_VB;
                        return x;

                    case 0x1a:
                        x = tag_LLT;
                        return x;

                    case 0x1b:
                        x = tag_GGT;
                        return x;

                    case 0x1c:
                    {
                        Parser.token._ID _id = (Parser.token._ID) this;
                        x = tag_ID;
                        // Mixes the tag into the payload hash by shifting and adding a fixed
                        // constant, and a null string counts as 0. If x were 28 and the string
                        // null, x<<6 = 1792 and x>>2 = 7, giving -1640531527 + 1799 = -1640529728.
                        x = -1640531527 + ((!(_id.iD1 != null) ? 0 : _id.iD1.GetHashCode()) + ((x << 6) + (x >> 2)));
                        return x;
                    }
                    case 0x1d:
                    {
                        Parser.token._WKS _wks = (Parser.token._WKS) this;
                        x = tag_WKS;
                        // Same mix as the case above; it uses string.GetHashCode, which can vary
                        // between processes, so stored hashes are not stable across runs.
                        x = -1640531527 + ((!(_wks.wKS1 != null) ? 0 : _wks.wKS1.GetHashCode()) + ((x << 6) + (x >> 2)));
                        return x;
                    }
                    case 30:
                        x = tag_LETTERSYM;
                        return x;

                    case 0x1f:
                        x = tag_GROUPEDLETTERSYM;
                        return x;

                    case 0x20:
                        x = tag_WORDSYM;
                        return x;

                    case 0x21:
                        x = tag_NULL;
                        return x;

                    case 0x22:
                    {
                        Parser.token._TOKEN _token = (Parser.token._TOKEN) this;
                        x = tag_TOKEN;
                        // Same tag-and-payload mix, with a null payload contributing 0.
                        x = -1640531527 + ((!(_token.tOKEN1 != null) ? 0 : _token.tOKEN1.GetHashCode()) + ((x << 6) + (x >> 2)));
                        return x;
                    }
                    case 0x23:
                    {
                        Parser.token._INTEGER _integer = (Parser.token._INTEGER) this;
                        x = tag_INTEGER;
                        // Hashes the stored text, so "07" and "7" hash differently, matching
                        // Equals, which also treats them as distinct.
                        x = -1640531527 + ((!(_integer.iNTEGER1 != null) ? 0 : _integer.iNTEGER1.GetHashCode()) + ((x << 6) + (x >> 2)));
                        return x;
                    }
                    case 0x24:
                    {
                        Parser.token._DOUBLE _double = (Parser.token._DOUBLE) this;
                        x = tag_DOUBLE;
                        // The double is hashed through the supplied comparer rather than string
                        // hashing, then mixed with the tag the same way as the string cases.
                        x = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, _double.dOUBLE1) + ((x << 6) + (x >> 2)));
                        return x;
                    }
                }
                // Any tag not listed hashes to 0.
                x = 0;
                return x;
            }

            /// <summary>
            /// Structural equality used through the comparer interface: equal only when tags match
            /// and, for valued cases, the payloads match. The comparer argument is not consulted in
            /// any branch.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                // A non-token argument makes this cast throw InvalidCastException; only null is
                // rejected quietly below.
                Parser.token obj2 = (Parser.token) obj;
                if (this == null)
                {
                    return false;
                }
                if (obj2 == null)
                {
                    return false;
                }
                // Different tags mean different kinds of token, so no payload is examined.
                if (this.tag != obj2.tag)
                {
                    return false;
                }
                switch (this.tag)
                {
                    // Cases without a payload are equal on tag alone, the same rule the hash
                    // follows.
                    case 0:
                        return true;

                    case 1:
                        return true;

                    case 2:
                        return true;

                    case 3:
                        return true;

                    case 4:
                        return true;

                    case 5:
                        return true;

                    case 6:
                        return true;

                    case 7:
                        return true;

                    case 8:
                        return true;

                    case 9:
                        return true;

                    case 10:
                        return true;

                    case 11:
                        return true;

                    case 12:
                        return true;

                    case 13:
                        return true;

                    case 14:
                        return true;

                    case 15:
                        return true;

                    case 0x10:
                        return true;

                    case 0x11:
                        return true;

                    case 0x12:
                        return true;

                    case 0x13:
                        return true;

                    case 20:
                        return true;

                    case 0x15:
                        return true;

                    case 0x16:
                        return true;

                    case 0x17:
                        return true;

                    case 0x18:
                        return true;

                    case 0x19:
                        return true;

                    case 0x1a:
                        return true;

                    case 0x1b:
                        return true;

                    case 0x1c:
                    {
                        Parser.token._ID _id = (Parser.token._ID) this;
                        Parser.token._ID _id2 = (Parser.token._ID) obj2;
                        // The static string.Equals compares ordinally and treats two nulls as
                        // equal, which agrees with the hash treating null as 0.
                        return string.Equals(_id.iD1, _id2.iD1);
                    }
                    case 0x1d:
                    {
                        Parser.token._WKS _wks = (Parser.token._WKS) this;
                        Parser.token._WKS _wks2 = (Parser.token._WKS) obj2;
                        return string.Equals(_wks.wKS1, _wks2.wKS1);
                    }
                    case 30:
                        return true;

                    case 0x1f:
                        return true;

                    case 0x20:
                        return true;

                    case 0x21:
                        return true;

                    case 0x22:
                    {
                        Parser.token._TOKEN _token = (Parser.token._TOKEN) this;
                        Parser.token._TOKEN _token2 = (Parser.token._TOKEN) obj2;
                        return string.Equals(_token.tOKEN1, _token2.tOKEN1);
                    }
                    case 0x23:
                    {
                        Parser.token._INTEGER _integer = (Parser.token._INTEGER) this;
                        Parser.token._INTEGER _integer2 = (Parser.token._INTEGER) obj2;
                        return string.Equals(_integer.iNTEGER1, _integer2.iNTEGER1);
                    }
                    case 0x24:
                    {
                        Parser.token._DOUBLE _double = (Parser.token._DOUBLE) this;
                        Parser.token._DOUBLE _double2 = (Parser.token._DOUBLE) obj2;
                        // Uses the == operator, so NaN is never equal to itself here, while 0.0
                        // and -0.0 are equal.
                        return _double.dOUBLE1 == _double2.dOUBLE1;
                    }
                }
                // Unlisted tags are equal whenever the tags match, matching the 0 returned by
                // CompareTo and by the hash.
                return true;
            }

            /// <summary>
            /// Typed form of the same equality rules, reached from Equals(object) once the argument
            /// is known to be a token.
            /// </summary>
            internal bool Equals(Parser.token obj)
            {
                if (this == null)
                {
                    return false;
                }
                if (obj == null)
                {
                    return false;
                }
                if (this.tag != obj.tag)
                {
                    return false;
                }
                switch (this.tag)
                {
                    case 0:
                        return true;

                    case 1:
                        return true;

                    case 2:
                        return true;

                    case 3:
                        return true;

                    case 4:
                        return true;

                    case 5:
                        return true;

                    case 6:
                        return true;

                    case 7:
                        return true;

                    case 8:
                        return true;

                    case 9:
                        return true;

                    case 10:
                        return true;

                    case 11:
                        return true;

                    case 12:
                        return true;

                    case 13:
                        return true;

                    case 14:
                        return true;

                    case 15:
                        return true;

                    case 0x10:
                        return true;

                    case 0x11:
                        return true;

                    case 0x12:
                        return true;

                    case 0x13:
                        return true;

                    case 20:
                        return true;

                    case 0x15:
                        return true;

                    case 0x16:
                        return true;

                    case 0x17:
                        return true;

                    case 0x18:
                        return true;

                    case 0x19:
                        return true;

                    case 0x1a:
                        return true;

                    case 0x1b:
                        return true;

                    case 0x1c:
                    {
                        Parser.token._ID _id = (Parser.token._ID) this;
                        Parser.token._ID _id2 = (Parser.token._ID) obj;
                        // Same ordinal string check as the interface form, with a null payload
                        // equal only to another null.
                        return string.Equals(_id.iD1, _id2.iD1);
                    }
                    case 0x1d:
                    {
                        Parser.token._WKS _wks = (Parser.token._WKS) this;
                        Parser.token._WKS _wks2 = (Parser.token._WKS) obj;
                        return string.Equals(_wks.wKS1, _wks2.wKS1);
                    }
                    case 30:
                        return true;

                    case 0x1f:
                        return true;

                    case 0x20:
                        return true;

                    case 0x21:
                        return true;

                    case 0x22:
                    {
                        Parser.token._TOKEN _token = (Parser.token._TOKEN) this;
                        Parser.token._TOKEN _token2 = (Parser.token._TOKEN) obj;
                        return string.Equals(_token.tOKEN1, _token2.tOKEN1);
                    }
                    case 0x23:
                    {
                        Parser.token._INTEGER _integer = (Parser.token._INTEGER) this;
                        Parser.token._INTEGER _integer2 = (Parser.token._INTEGER) obj;
                        return string.Equals(_integer.iNTEGER1, _integer2.iNTEGER1);
                    }
                    case 0x24:
                    {
                        Parser.token._DOUBLE _double = (Parser.token._DOUBLE) this;
                        Parser.token._DOUBLE _double2 = (Parser.token._DOUBLE) obj;
                        // The same == test, so NaN payloads make two otherwise identical tokens
                        // unequal.
                        return _double.dOUBLE1 == _double2.dOUBLE1;
                    }
                }
                return true;
            }

            /// <summary>
            /// Entry point for general equality: it returns false for null or for any non-token,
            /// and never throws for those inputs.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                if (!(obj is Parser.token))
                {
                    return false;
                }
                // The type test above guarantees this conversion succeeds before the typed Equals
                // runs.
                Parser.token obj2 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Parser.token>(obj);
                return this.Equals(obj2);
            }

            /// <summary>
            /// Case carrying a string payload; its tag comes from the base constructor, which ties
            /// it to the 0x1c branches in the methods above.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(Parser.token.IDProxy))]
            [DebuggerDisplay("{__DebugDisplay()}")]
            public class _ID : Parser.token
            {
                /// <summary>
                /// Hidden from the debugger's default view because the proxy class shows it as a
                /// property instead.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public readonly string iD1;
                [DebuggerNonUserCode]
                public _ID(string iD1) : base(tag_ID)
                {
                    this.iD1 = iD1;
                }
            }

            /// <summary>
            /// String-carrying case matched by the 0x1d branches above; its tag is set only through
            /// the base constructor.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(Parser.token.WKSProxy))]
            [DebuggerDisplay("{__DebugDisplay()}")]
            public class _WKS : Parser.token
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public readonly string wKS1;
                [DebuggerNonUserCode]
                public _WKS(string wKS1) : base(tag_WKS)
                {
                    this.wKS1 = wKS1;
                }
            }

            /// <summary>
            /// String-carrying case matched by the 0x22 branches; equality and ordering use its
            /// text ordinally.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(Parser.token.TOKENProxy))]
            [DebuggerDisplay("{__DebugDisplay()}")]
            public class _TOKEN : Parser.token
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public readonly string tOKEN1;
                [DebuggerNonUserCode]
                public _TOKEN(string tOKEN1) : base(tag_TOKEN)
                {
                    this.tOKEN1 = tOKEN1;
                }
            }

            /// <summary>
            /// Keeps its number as a string, so equality, hashing and ordering all work on the text
            /// rather than the numeric value.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(Parser.token.INTEGERProxy))]
            [DebuggerDisplay("{__DebugDisplay()}")]
            public class _INTEGER : Parser.token
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public readonly string iNTEGER1;
                [DebuggerNonUserCode]
                public _INTEGER(string iNTEGER1) : base(tag_INTEGER)
                {
                    this.iNTEGER1 = iNTEGER1;
                }
            }

            /// <summary>
            /// The only case with a non-string payload; its double drives the numeric comparison,
            /// the == equality and the comparer-based hash above.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(Parser.token.DOUBLEProxy))]
            [DebuggerDisplay("{__DebugDisplay()}")]
            public class _DOUBLE : Parser.token
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public readonly double dOUBLE1;
                [DebuggerNonUserCode]
                public _DOUBLE(double dOUBLE1) : base(tag_DOUBLE)
                {
                    this.dOUBLE1 = dOUBLE1;
                }
            }

            /// <summary>
            /// Debugger view for the first string case: it wraps the instance and shows its hidden
            /// field as a plain property.
            /// </summary>
            internal class IDProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Parser.token._ID _obj;
                [DebuggerNonUserCode]
                public IDProxy(Parser.token._ID obj)
                {
                    this._obj = obj;
                }

                /// <summary>
                /// The mapping attribute links this property to union case 28, field 0, the same
                /// number as the 0x1c branches.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 28, 0), DebuggerNonUserCode]
                public string ID1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this._obj.iD1;
                    }
                }
            }

            /// <summary>
            /// Debugger view that shows the payload of the 0x1d case.
            /// </summary>
            internal class WKSProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Parser.token._WKS _obj;
                [DebuggerNonUserCode]
                public WKSProxy(Parser.token._WKS obj)
                {
                    this._obj = obj;
                }

                /// <summary>
                /// Maps to case 29, field 0, matching the 0x1d branches.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 29, 0), DebuggerNonUserCode]
                public string WKS1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this._obj.wKS1;
                    }
                }
            }

            /// <summary>
            /// Debugger view that shows the text payload of the 0x22 case.
            /// </summary>
            internal class TOKENProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Parser.token._TOKEN _obj;
                [DebuggerNonUserCode]
                public TOKENProxy(Parser.token._TOKEN obj)
                {
                    this._obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 34, 0), DebuggerNonUserCode]
                public string TOKEN1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this._obj.tOKEN1;
                    }
                }
            }

            /// <summary>
            /// Debugger view for the text-held number, shown as a string exactly as stored.
            /// </summary>
            internal class INTEGERProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Parser.token._INTEGER _obj;
                [DebuggerNonUserCode]
                public INTEGERProxy(Parser.token._INTEGER obj)
                {
                    this._obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 35, 0), DebuggerNonUserCode]
                public string INTEGER1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this._obj.iNTEGER1;
                    }
                }
            }

            /// <summary>
            /// Debugger view for the double-carrying case; it shows the value the comparisons above
            /// read.
            /// </summary>
            internal class DOUBLEProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Parser.token._DOUBLE _obj;
                [DebuggerNonUserCode]
                public DOUBLEProxy(Parser.token._DOUBLE obj)
                {
                    this._obj = obj;
                }

                /// <summary>
                /// Maps to case 36, field 0, matching the 0x24 branches.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 36, 0), DebuggerNonUserCode]
                public double DOUBLE1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this._obj.dOUBLE1;
                    }
                }
            }
        }
    }
}
