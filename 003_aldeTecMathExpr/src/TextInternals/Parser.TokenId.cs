/*
 * Represents a token kind as an object holding one integer tag, laid out the way FSharp.Core maps
 * a union type. Named constants assign the tags 0 to 38 with no gaps, and a static readonly
 * instance is built for each tag. For the kinds that have accessors, a get_uniq_ method returns
 * that shared instance, a static property wraps the method, and an Is method tests the tag of any
 * instance. Callers either take a shared instance or build one from an int, then inspect it
 * through Tag or the Is methods. Because every check compares the tag and not object identity, an
 * instance built with `new tokenId(3)` passes IsTOKEN_NE just as the shared one does.
 */
#pragma warning disable 109
namespace aldeTec.MathExpr.TextInternals {
  using System;
  using Microsoft.FSharp.Core;
  using System.Diagnostics;
  using System.Runtime.InteropServices;

  public static partial class Parser {
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay()}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public partial class tokenId : IStructuralEquatable, IStructuralComparable, IComparable {
      /// <summary>
      /// The one piece of state in each instance, set once by the constructor. Tag and every Is
      /// method read it. It is a public field without readonly, so writing to a shared instance
      /// would change it for every holder of that object.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int tag;

      /// <summary>
      /// Tag numbers start at 0 here and rise by one per kind, up to 38 for tag_TOKEN_error. Each
      /// constant is a compile-time const, so code that uses it copies the value in; renumbering
      /// one means rebuilding its users as well.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_EOF = 0;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LE = 1;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_GE = 2;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_NE = 3;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_PM = 4;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_MP = 5;

      /// <summary>
      /// The names tag_TOKEN_ERRS and tag_TOKEN_ERRE are used as they stand. Only their numbers, 6
      /// and 7, take part in any logic shown here.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_ERRS = 6;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_ERRE = 7;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LSB = 8;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_RSB = 9;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_US = 10;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LT = 11;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_GT = 12;

      /// <summary>
      /// tag_TOKEN_COMMA is 13. An instance built with `new tokenId(13)` reports Tag 13 and passes
      /// IsTOKEN_COMMA, the same as TOKEN_COMMA_uniq.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_COMMA = 13;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LP = 14;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_RP = 15;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LCB = 16;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_RCB = 17;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_EQ = 18;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_FACT = 19;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_PLUS = 20;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_MINUS = 21;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_TIMES = 22;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_DIVIDE = 23;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_POW = 24;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_VB = 25;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LLT = 26;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_GGT = 27;

      /// <summary>
      /// Tags 19 to 38 have a constant and a shared instance, but no get_uniq_ method, property or
      /// Is method here. Code that wants to test one of these kinds compares Tag with the constant,
      /// for example `t.Tag == tokenId.tag_TOKEN_ID`, which is true when Tag is 28.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_ID = 28;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_WKS = 29;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_LETTERSYM = 30;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_GROUPEDLETTERSYM = 31;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_WORDSYM = 32;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_NULL = 33;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_TOKEN = 34;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_INTEGER = 35;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_DOUBLE = 36;

      /// <summary>
      /// tag_TOKEN_end_of_input (37) and tag_TOKEN_error (38) are separate numbers from
      /// tag_TOKEN_EOF (0). An instance with tag 37 therefore fails IsTOKEN_EOF, and a check for
      /// one of these kinds never matches another.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_end_of_input = 37;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public const int tag_TOKEN_error = 38;

      /// <summary>
      /// Shared instances, one per tag, built once when the type is first initialized. The number
      /// passed to each constructor is a literal that equals its tag_ constant, for example 0 for
      /// EOF and 38 for error. If a constant and its literal ever differ, the shared instance fails
      /// its own Is check.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_EOF_uniq = new Parser.tokenId(0);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LE_uniq = new Parser.tokenId(1);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_GE_uniq = new Parser.tokenId(2);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_NE_uniq = new Parser.tokenId(3);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_PM_uniq = new Parser.tokenId(4);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_MP_uniq = new Parser.tokenId(5);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_ERRS_uniq = new Parser.tokenId(6);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_ERRE_uniq = new Parser.tokenId(7);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LSB_uniq = new Parser.tokenId(8);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_RSB_uniq = new Parser.tokenId(9);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_US_uniq = new Parser.tokenId(10);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LT_uniq = new Parser.tokenId(11);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_GT_uniq = new Parser.tokenId(12);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_COMMA_uniq = new Parser.tokenId(13);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LP_uniq = new Parser.tokenId(14);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_RP_uniq = new Parser.tokenId(15);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LCB_uniq = new Parser.tokenId(16);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_RCB_uniq = new Parser.tokenId(17);
      /// <summary>
      /// TOKEN_EQ_uniq gets 18, which matches tag_TOKEN_EQ, so IsTOKEN_EQ returns true for it.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_EQ_uniq = new Parser.tokenId(18);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_FACT_uniq = new Parser.tokenId(19);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_PLUS_uniq = new Parser.tokenId(20);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_MINUS_uniq = new Parser.tokenId(21);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_TIMES_uniq = new Parser.tokenId(22);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_DIVIDE_uniq = new Parser.tokenId(23);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_POW_uniq = new Parser.tokenId(24);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_VB_uniq = new Parser.tokenId(25);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LLT_uniq = new Parser.tokenId(26);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_GGT_uniq = new Parser.tokenId(27);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_ID_uniq = new Parser.tokenId(28);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_WKS_uniq = new Parser.tokenId(29);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_LETTERSYM_uniq = new Parser.tokenId(30);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_GROUPEDLETTERSYM_uniq = new Parser.tokenId(31);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_WORDSYM_uniq = new Parser.tokenId(32);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_NULL_uniq = new Parser.tokenId(33);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_TOKEN_uniq = new Parser.tokenId(34);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_INTEGER_uniq = new Parser.tokenId(35);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_DOUBLE_uniq = new Parser.tokenId(36);
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_end_of_input_uniq = new Parser.tokenId(37);
      /// <summary>
      /// This is the last shared instance. Tag 38 is the highest number handed out here, so tags
      /// from 39 up, or negative ones, only appear on instances made through the public
      /// constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Parser.tokenId TOKEN_error_uniq = new Parser.tokenId(38);
      /// <summary>
      /// Read-only view of the tag field for callers that switch on the kind. For TOKEN_RP_uniq
      /// this returns 15, the value tag_TOKEN_RP names. DebuggerBrowsable Never keeps it out of the
      /// debugger's member list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get {
          return this.tag;
        }
      }
      /// <summary>
      /// Returns the shared tag-0 instance without allocating. Successive calls hand back the same
      /// reference, so callers can share the result but should not change its tag.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_EOF() {
        return Parser.tokenId.TOKEN_EOF_uniq;
      }
      /// <summary>
      /// Worked case: TOKEN_EOF_uniq has tag 0, so the check is 0 == 0 and returns true. For
      /// TOKEN_LE_uniq, with tag 1, it returns false. Any instance built with `new tokenId(0)` also
      /// returns true.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_EOF() {
        return this.tag == Parser.tokenId.tag_TOKEN_EOF;
      }
      /// <summary>
      /// Public entry for the tag-0 kind. It goes through get_uniq_TOKEN_EOF instead of reading the
      /// field directly, so both routes return the same object.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_EOF {
        // The FSharp.Core mapping attribute marks this getter as union case 0. F# tooling and
        // reflection that read these attributes rely on this number matching the tag the getter
        // returns, here tag_TOKEN_EOF.
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_EOF();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_LE() {
        return Parser.tokenId.TOKEN_LE_uniq;
      }
      /// <summary>
      /// True only when the tag is exactly 1. Tags are plain ints, so no other kind ever shares
      /// this answer.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_LE() {
        return this.tag == Parser.tokenId.tag_TOKEN_LE;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_LE {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_LE();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_GE() {
        return Parser.tokenId.TOKEN_GE_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_GE() {
        return this.tag == Parser.tokenId.tag_TOKEN_GE;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_GE {
        // Case number 2 on this getter lines up with tag_TOKEN_GE and with the 2 passed to
        // TOKEN_GE_uniq. Keeping all three equal is what lets IsTOKEN_GE accept the instance this
        // property returns.
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_GE();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_NE() {
        return Parser.tokenId.TOKEN_NE_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_NE() {
        return this.tag == Parser.tokenId.tag_TOKEN_NE;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_NE {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_NE();
        }
      }
      /// <summary>
      /// tag_TOKEN_PM is 4 and tag_TOKEN_MP is 5. The two are distinct kinds, and IsTOKEN_PM on the
      /// MP instance returns false.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_PM() {
        return Parser.tokenId.TOKEN_PM_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_PM() {
        return this.tag == Parser.tokenId.tag_TOKEN_PM;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_PM {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_PM();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_MP() {
        return Parser.tokenId.TOKEN_MP_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_MP() {
        return this.tag == Parser.tokenId.tag_TOKEN_MP;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_MP {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_MP();
        }
      }
      /// <summary>
      /// Returns the tag-6 shared instance. As with the other get_uniq_ methods, the result is
      /// never null once the type has been initialized.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_ERRS() {
        return Parser.tokenId.TOKEN_ERRS_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_ERRS() {
        return this.tag == Parser.tokenId.tag_TOKEN_ERRS;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_ERRS {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_ERRS();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_ERRE() {
        return Parser.tokenId.TOKEN_ERRE_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_ERRE() {
        return this.tag == Parser.tokenId.tag_TOKEN_ERRE;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_ERRE {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_ERRE();
        }
      }
      /// <summary>
      /// The LSB and RSB pair uses 8 and 9, LP and RP use 14 and 15, and LCB and RCB use 16 and 17.
      /// Each opening kind is one less than its closing kind, but no code here depends on that gap.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_LSB() {
        return Parser.tokenId.TOKEN_LSB_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_LSB() {
        return this.tag == Parser.tokenId.tag_TOKEN_LSB;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_LSB {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_LSB();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_RSB() {
        return Parser.tokenId.TOKEN_RSB_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_RSB() {
        return this.tag == Parser.tokenId.tag_TOKEN_RSB;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_RSB {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_RSB();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_US() {
        return Parser.tokenId.TOKEN_US_uniq;
      }
      /// <summary>
      /// The check compares with the named constant tag_TOKEN_US. That constant must equal 10, the
      /// number given to TOKEN_US_uniq and to the mapping attribute, or the check and the shared
      /// instance disagree.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_US() {
        return this.tag == Parser.tokenId.tag_TOKEN_US;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_US {
        // The case number on this getter is 10, the same value the summary above IsTOKEN_US
        // requires of tag_TOKEN_US.
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_US();
        }
      }
      /// <summary>
      /// Returns the instance built with 11, which passes IsTOKEN_LT and fails IsTOKEN_GT (12).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_LT() {
        return Parser.tokenId.TOKEN_LT_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_LT() {
        // This compares with tag_TOKEN_LT, which must equal 11. The same rule about named
        // constants applies to every check.
        return this.tag == Parser.tokenId.tag_TOKEN_LT;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_LT {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_LT();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_GT() {
        return Parser.tokenId.TOKEN_GT_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_GT() {
        return this.tag == Parser.tokenId.tag_TOKEN_GT;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_GT {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 12)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_GT();
        }
      }
      /// <summary>
      /// Returns the shared tag-13 instance. Reading TOKEN_COMMA gives the same reference.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_COMMA() {
        return Parser.tokenId.TOKEN_COMMA_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_COMMA() {
        return this.tag == Parser.tokenId.tag_TOKEN_COMMA;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_COMMA {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 13)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_COMMA();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_LP() {
        return Parser.tokenId.TOKEN_LP_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_LP() {
        return this.tag == Parser.tokenId.tag_TOKEN_LP;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_LP {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 14)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_LP();
        }
      }
      /// <summary>
      /// Returns the shared tag-15 instance, so TOKEN_RP and this method agree by reference.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_RP() {
        return Parser.tokenId.TOKEN_RP_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_RP() {
        return this.tag == Parser.tokenId.tag_TOKEN_RP;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_RP {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 15)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_RP();
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_LCB() {
        return Parser.tokenId.TOKEN_LCB_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_LCB() {
        return this.tag == Parser.tokenId.tag_TOKEN_LCB;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_LCB {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 16)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_LCB();
        }
      }
      /// <summary>
      /// Returns the shared tag-17 instance. Its getter below carries case 17 to match.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_RCB() {
        return Parser.tokenId.TOKEN_RCB_uniq;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_RCB() {
        return this.tag == Parser.tokenId.tag_TOKEN_RCB;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Parser.tokenId TOKEN_RCB {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 17)]
        get {
          return Parser.tokenId.get_uniq_TOKEN_RCB();
        }
      }
      /// <summary>
      /// Only this method hands out the tag-18 instance, because tag 18 has no static property
      /// here. It returns the same object TOKEN_EQ_uniq holds.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public static Parser.tokenId get_uniq_TOKEN_EQ() {
        return Parser.tokenId.TOKEN_EQ_uniq;
      }
      /// <summary>
      /// Compares with tag_TOKEN_EQ, which is 18. This is the highest tag with its own Is method;
      /// tags 19 to 38 are tested through Tag.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsTOKEN_EQ() {
        return this.tag == Parser.tokenId.tag_TOKEN_EQ;
      }
      /// <summary>
      /// Public constructor, used by every shared instance above and open to any caller. It stores
      /// the tag as given, with no range check: `new tokenId(39)` or `new tokenId(-1)` builds an
      /// object whose Tag is that value and for which every Is method returns false. Instances
      /// built this way are never the shared ones, so compare kinds by tag and not by reference.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public tokenId(int tag) {
        this.tag = tag;
      }
    }
  }
}
#pragma warning restore 109
