/*
 * Defines the tokens this parser works with as one tagged class. Each token carries an integer tag
 * naming its kind. Kinds that hold a value (ID, WKS, TOKEN, INTEGER, DOUBLE) are built fresh as
 * subclasses with a payload. All other kinds are single shared instances, returned both by
 * get_uniq_X and by the X property. Callers test the kind with IsX, which only compares tags, and
 * read payloads through properties that downcast to the matching subclass. Tokens sort first by
 * tag and then by payload, through CompareTo.
 */
using System;
using Microsoft.FSharp.Core;

namespace aldeTec.MathExpr.TextInternals
{
    public static partial class Parser {
        public partial class token : IComparable {

            /// <summary>
            /// Selects the case. Every IsX test and the first step of CompareTo read only this
            /// value, and the payload properties assume it matches the runtime subclass. It must
            /// therefore equal the tag_ constant of the object's case.
            /// </summary>
            public int tag;
            /// <summary>
            /// Internal, so only this assembly can create tokens. Outside code gets them through
            /// the static properties and factory methods, which keeps each payload-free kind to its
            /// one shared instance.
            /// </summary>
            internal token (int tag) { this.tag = tag; }

            /// <summary>
            /// These numbers also fix the sort order between kinds, because CompareTo returns the
            /// difference of two tags. With values from 0 to 36 that subtraction cannot overflow.
            /// Renumbering a constant changes how tokens sort.
            /// </summary>
            public const int tag_EOF = 0, tag_LE = 1, tag_GE = 2, tag_NE = 3, tag_PM = 4, tag_MP = 5,
                tag_ERRS = 6, tag_ERRE = 7, tag_LSB = 8, tag_RSB = 9, tag_US = 10, tag_LT = 11, tag_GT = 12,
                tag_COMMA = 13, tag_LP = 14, tag_RP = 15, tag_LCB = 16, tag_RCB = 17, tag_EQ = 18,
                tag_FACT = 19, tag_PLUS = 20, tag_MINUS = 21, tag_TIMES = 22, tag_DIVIDE = 23, tag_POW = 24,
                tag_VB = 25, tag_LLT = 26, tag_GGT = 27, tag_ID = 28, tag_WKS = 29, tag_LETTERSYM = 30,
                tag_GROUPEDLETTERSYM = 31, tag_WORDSYM = 32, tag_NULL = 33, tag_TOKEN = 34,
                tag_INTEGER = 35, tag_DOUBLE = 36;

            /// <summary>
            /// There is one shared instance per payload-free kind, each built with its tag_
            /// constant's number. Tags 28, 29, 34, 35 and 36 are absent because those kinds carry a
            /// value and get a new object from their factory each time. Since these instances are
            /// reused, every EOF token is the same reference.
            /// </summary>
            internal static readonly token EOF_uniq = new token(0), LE_uniq = new token(1),
                GE_uniq = new token(2), NE_uniq = new token(3), PM_uniq = new token(4),
                MP_uniq = new token(5), ERRS_uniq = new token(6), ERRE_uniq = new token(7),
                LSB_uniq = new token(8), RSB_uniq = new token(9), US_uniq = new token(10),
                LT_uniq = new token(11), GT_uniq = new token(12), COMMA_uniq = new token(13),
                LP_uniq = new token(14), RP_uniq = new token(15), LCB_uniq = new token(16),
                RCB_uniq = new token(17), EQ_uniq = new token(18), FACT_uniq = new token(19),
                PLUS_uniq = new token(20), MINUS_uniq = new token(21), TIMES_uniq = new token(22),
                DIVIDE_uniq = new token(23), POW_uniq = new token(24), VB_uniq = new token(25),
                LLT_uniq = new token(26), GGT_uniq = new token(27), LETTERSYM_uniq = new token(30),
                GROUPEDLETTERSYM_uniq = new token(31), WORDSYM_uniq = new token(32),
                NULL_uniq = new token(33);

            /// <summary>
            /// Each payload-free kind repeats this triple: get_uniq_X returns the shared instance,
            /// IsX tests the tag, and the X property forwards to get_uniq_X.
            /// </summary>
            public static token get_uniq_EOF () { return EOF_uniq; }
            public bool IsEOF () { return tag == tag_EOF; }
            public static token EOF { get { return get_uniq_EOF(); } }

            public static token get_uniq_LE () { return LE_uniq; }
            public bool IsLE () { return tag == tag_LE; }
            public static token LE { get { return get_uniq_LE(); } }

            public static token get_uniq_GE () { return GE_uniq; }
            public bool IsGE () { return tag == tag_GE; }
            public static token GE { get { return get_uniq_GE(); } }

            public static token get_uniq_NE () { return NE_uniq; }
            public bool IsNE () { return tag == tag_NE; }
            public static token NE { get { return get_uniq_NE(); } }

            public static token get_uniq_PM () { return PM_uniq; }
            public bool IsPM () { return tag == tag_PM; }
            public static token PM { get { return get_uniq_PM(); } }

            public static token get_uniq_MP () { return MP_uniq; }
            public bool IsMP () { return tag == tag_MP; }
            public static token MP { get { return get_uniq_MP(); } }

            public static token get_uniq_ERRS () { return ERRS_uniq; }
            public bool IsERRS () { return tag == tag_ERRS; }
            public static token ERRS { get { return get_uniq_ERRS(); } }

            public static token get_uniq_ERRE () { return ERRE_uniq; }
            public bool IsERRE () { return tag == tag_ERRE; }
            public static token ERRE { get { return get_uniq_ERRE(); } }

            public static token get_uniq_LSB () { return LSB_uniq; }
            public bool IsLSB () { return tag == tag_LSB; }
            public static token LSB { get { return get_uniq_LSB(); } }

            public static token get_uniq_RSB () { return RSB_uniq; }
            public bool IsRSB () { return tag == tag_RSB; }
            public static token RSB { get { return get_uniq_RSB(); } }

            public static token get_uniq_US () { return US_uniq; }
            public bool IsUS () { return tag == tag_US; }
            public static token US { get { return get_uniq_US(); } }

            public static token get_uniq_LT () { return LT_uniq; }
            public bool IsLT () { return tag == tag_LT; }
            public static token LT { get { return get_uniq_LT(); } }

            public static token get_uniq_GT () { return GT_uniq; }
            public bool IsGT () { return tag == tag_GT; }
            public static token GT { get { return get_uniq_GT(); } }

            public static token get_uniq_COMMA () { return COMMA_uniq; }
            public bool IsCOMMA () { return tag == tag_COMMA; }
            public static token COMMA { get { return get_uniq_COMMA(); } }

            public static token get_uniq_LP () { return LP_uniq; }
            public bool IsLP () { return tag == tag_LP; }
            public static token LP { get { return get_uniq_LP(); } }

            public static token get_uniq_RP () { return RP_uniq; }
            public bool IsRP () { return tag == tag_RP; }
            public static token RP { get { return get_uniq_RP(); } }

            public static token get_uniq_LCB () { return LCB_uniq; }
            public bool IsLCB () { return tag == tag_LCB; }
            public static token LCB { get { return get_uniq_LCB(); } }

            public static token get_uniq_RCB () { return RCB_uniq; }
            public bool IsRCB () { return tag == tag_RCB; }
            public static token RCB { get { return get_uniq_RCB(); } }

            public static token get_uniq_EQ () { return EQ_uniq; }
            public bool IsEQ () { return tag == tag_EQ; }
            public static token EQ { get { return get_uniq_EQ(); } }

            public static token get_uniq_FACT () { return FACT_uniq; }
            public bool IsFACT () { return tag == tag_FACT; }
            public static token FACT { get { return get_uniq_FACT(); } }

            public static token get_uniq_PLUS () { return PLUS_uniq; }
            public bool IsPLUS () { return tag == tag_PLUS; }
            public static token PLUS { get { return get_uniq_PLUS(); } }

            public static token get_uniq_MINUS () { return MINUS_uniq; }
            public bool IsMINUS () { return tag == tag_MINUS; }
            public static token MINUS { get { return get_uniq_MINUS(); } }

            public static token get_uniq_TIMES () { return TIMES_uniq; }
            public bool IsTIMES () { return tag == tag_TIMES; }
            public static token TIMES { get { return get_uniq_TIMES(); } }

            public static token get_uniq_DIVIDE () { return DIVIDE_uniq; }
            public bool IsDIVIDE () { return tag == tag_DIVIDE; }
            public static token DIVIDE { get { return get_uniq_DIVIDE(); } }

            public static token get_uniq_POW () { return POW_uniq; }
            public bool IsPOW () { return tag == tag_POW; }
            public static token POW { get { return get_uniq_POW(); } }

            public static token get_uniq_VB () { return VB_uniq; }
            public bool IsVB () { return tag == tag_VB; }
            public static token VB { get { return get_uniq_VB(); } }

            public static token get_uniq_LLT () { return LLT_uniq; }
            public bool IsLLT () { return tag == tag_LLT; }
            public static token LLT { get { return get_uniq_LLT(); } }

            public static token get_uniq_GGT () { return GGT_uniq; }
            public bool IsGGT () { return tag == tag_GGT; }
            public static token GGT { get { return get_uniq_GGT(); } }

            public bool IsID () { return tag == tag_ID; }
            /// <summary>
            /// Reads the string given to the ID factory. The cast throws InvalidCastException when
            /// this token is another kind, so test IsID first. The same holds for WKS1, TOKEN1,
            /// INTEGER1 and DOUBLE1 with their own kinds.
            /// </summary>
            public string ID1 { get { return ((_ID)this).iD1; } }
            /// <summary>
            /// Allocates a new token on each call, so equal payloads give distinct objects. Compare
            /// them with CompareTo rather than by reference.
            /// </summary>
            public static token ID (string ID1) { return new _ID(ID1); }

            public bool IsWKS () { return tag == tag_WKS; }
            public string WKS1 { get { return ((_WKS)this).wKS1; } }
            public static token WKS (string WKS1) { return new _WKS(WKS1); }

            public static token get_uniq_LETTERSYM () { return LETTERSYM_uniq; }
            public bool IsLETTERSYM () { return tag == tag_LETTERSYM; }
            public static token LETTERSYM { get { return get_uniq_LETTERSYM(); } }

            public static token get_uniq_GROUPEDLETTERSYM () { return GROUPEDLETTERSYM_uniq; }
            public bool IsGROUPEDLETTERSYM () { return tag == tag_GROUPEDLETTERSYM; }
            public static token GROUPEDLETTERSYM { get { return get_uniq_GROUPEDLETTERSYM(); } }

            public static token get_uniq_WORDSYM () { return WORDSYM_uniq; }
            public bool IsWORDSYM () { return tag == tag_WORDSYM; }
            public static token WORDSYM { get { return get_uniq_WORDSYM(); } }

            public static token get_uniq_NULL () { return NULL_uniq; }
            public bool IsNULL () { return tag == tag_NULL; }
            public static token NULL { get { return get_uniq_NULL(); } }

            public bool IsTOKEN () { return tag == tag_TOKEN; }
            public string TOKEN1 { get { return ((_TOKEN)this).tOKEN1; } }
            public static token TOKEN (string TOKEN1) { return new _TOKEN(TOKEN1); }

            public bool IsINTEGER () { return tag == tag_INTEGER; }
            /// <summary>
            /// The payload is kept as text rather than a parsed number, so nothing here limits it
            /// to an int or long range. CompareTo also orders it as text.
            /// </summary>
            public string INTEGER1 { get { return ((_INTEGER)this).iNTEGER1; } }
            public static token INTEGER (string INTEGER1) { return new _INTEGER(INTEGER1); }

            public bool IsDOUBLE () { return tag == tag_DOUBLE; }
            /// <summary>
            /// Unlike the other payload kinds, this one stores a double rather than a string.
            /// </summary>
            public double DOUBLE1 { get { return ((_DOUBLE)this).dOUBLE1; } }
            public static token DOUBLE (double DOUBLE1) { return new _DOUBLE(DOUBLE1); }

            public override int GetHashCode ()
            {
                // The hash comes from the overload that takes a comparer, given the F# structural
                // equality comparer from FSharp.Core.
                return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
            }

            public int CompareTo (token obj)
            {
                // A null argument ranks below any token, so this returns 1 instead of throwing.
                if (obj == null) return 1;
                // Different kinds sort by tag alone, whatever their payloads: PLUS (20) against
                // MINUS (21) gives 20 - 21 = -1. Callers should rely only on the sign, since the
                // magnitude can reach 36.
                if (tag != obj.tag) return tag - obj.tag;
                // Reached only when both tags are equal, so each cast below targets the same
                // subclass on both sides.
                switch (tag) {
                case tag_ID:
                    // Ordinal comparison orders by UTF-16 code units, so uppercase letters sort
                    // before lowercase ones: "Z" comes before "a".
                    return string.CompareOrdinal(((_ID)this).iD1, ((_ID)obj).iD1);
                case tag_WKS:
                    return string.CompareOrdinal(((_WKS)this).wKS1, ((_WKS)obj).wKS1);
                case tag_TOKEN:
                    return string.CompareOrdinal(((_TOKEN)this).tOKEN1, ((_TOKEN)obj).tOKEN1);
                // Ordinal order of digit text is not numeric order. "10" sorts before "9" because
                // '1' is below '9', and "007" and "7" compare as unequal.
                case tag_INTEGER:
                    return string.CompareOrdinal(((_INTEGER)this).iNTEGER1, ((_INTEGER)obj).iNTEGER1);
                // The three explicit tests cover every ordinary pair of values: 2.5 against 3.0
                // returns -1 at the first test, and 3.0 against 3.0 returns 0 at the third.
                case tag_DOUBLE: {
                    double mine = ((_DOUBLE)this).dOUBLE1;
                    double other = ((_DOUBLE)obj).dOUBLE1;
                    if (mine < other) return -1;
                    if (mine > other) return 1;
                    if (mine == other) return 0;
                    // Reached only when none of <, > or == holds, which for doubles means at least
                    // one side is NaN. The result is then left to F#'s generic comparison with its
                    // default comparer.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(LanguagePrimitives.FSharpComparer(), mine, other);
                }
                // The remaining kinds carry no payload, so equal tags mean equal tokens.
                default:
                    return 0;
                }
            }

            public int CompareTo (object obj)
            {
                // This is the IComparable entry point used by non-generic sorting. A null argument
                // passes through to the typed overload and yields 1, while an object of another
                // type throws InvalidCastException at the cast.
                return CompareTo((token)obj);
            }
        }
    }
}
