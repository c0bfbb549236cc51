/*
 * Represents the parser's nonterminal symbols as one class whose case is a plain integer tag from
 * 0 to 23. Each case has a tag constant, one cached instance built during type initialization, and
 * for several cases a static property that returns that instance through a get_uniq_ method plus
 * an Is test on the tag. The UnionCase index on each property getter is what F# reflection reads,
 * while tag tests and switches use the constants. So for every case the constant, the number given
 * to its cached instance and its attribute index must change together.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Text.Lexing;
using Microsoft.FSharp.Text.Parsing;

namespace aldeTec.MathExpr.TextInternals
{
    public static partial class Parser
    {
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay()}")]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public partial class nonTerminalId : global::System.IComparable, global::Microsoft.FSharp.Core.IStructuralComparable, global::Microsoft.FSharp.Core.IStructuralEquatable
        {
          /// <summary>
          /// Numeric case of this nonterminal identifier. The value matches the UnionCase index in
          /// the CompilationMapping attribute on the corresponding property, from 0 for startexpr
          /// to 23 for wellknownsym, and the parse tables rely on that numbering.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public int tag;

          /// <summary>
          /// Read-only view of tag, so the case can be tested with one integer comparison or a
          /// switch on the tag_ constants.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public int Tag
          {
            // Only the getter carries DebuggerNonUserCode, so a debugger set to skip non-user code
            // steps over reads of Tag.
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
              // Returns the public field, which is not readonly, so any later write to tag changes
              // what Tag, the Is tests and a switch on Tag report for this object.
              return tag;
            }
          }

          /// <summary>
          /// The constructor is public, so values can be built outside the cached instances. Such a
          /// value has the right tag but is a different object from the matching _uniq instance.
          /// Compare by Tag, or through the Is methods, rather than by reference.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public nonTerminalId(int tag)
          {
            // No range check is made: new nonTerminalId(30) is stored as given and then matches
            // none of the tag_ constants or Is tests.
            this.tag = tag;
          }

          /// <summary>
          /// Case 0, the start symbol whose reduction runs the accept action.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM__startexpr
          {
            // This index 0 must stay equal to tag_NONTERM__startexpr and to the 0 given to
            // NONTERM__startexpr_uniq.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
              // Returns the shared instance instead of allocating. Every read therefore gives the
              // same object.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM__startexpr();
            }
          }

          /// <summary>
          /// Static accessor that the NONTERM__startexpr property forwards to; it is public, so
          /// callers may use either and get the same object.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM__startexpr()
          {
            // The field is readonly and assigned during static initialization, so this returns the
            // tag 0 instance on every call.
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM__startexpr_uniq;
          }

          /// <summary>
          /// The test is on the tag alone, so it also holds for an instance built directly with tag
          /// 0.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM__startexpr()
          {
            return tag == tag_NONTERM__startexpr;
          }

          /// <summary>
          /// Constant that pairs with the UnionCase index 0 above. Changing one without the other
          /// would make reflection-based F# code and tag checks disagree.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM__startexpr = 0;

          /// <summary>
          /// Cached instance created once, during type initialization.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM__startexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(0) ;      

          /// <summary>
          /// Case 1. Its tag follows directly after the start symbol.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_expr
          {
            // Index 1 pairs with tag_NONTERM_expr and with the 1 passed when NONTERM_expr_uniq is
            // built.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
              // Forwards to get_uniq_NONTERM_expr, so reads never allocate and two reads are the
              // same reference.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_expr();
            }
          }

          /// <summary>
          /// Gives the same result as the NONTERM_expr property; both end at NONTERM_expr_uniq.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_expr()
          {
            // Hands out the shared instance itself, so a write to its tag field would be seen by
            // everyone holding NONTERM_expr.
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_expr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_expr()
          {
            // A pure integer test: new nonTerminalId(1) passes just as NONTERM_expr does, though
            // they are distinct objects.
            return tag == tag_NONTERM_expr;
          }

          /// <summary>
          /// The tag constants from 0 to 23 are dense and unique. The parser's tables index
          /// nonterminals by these numbers.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_expr = 1;

          /// <summary>
          /// Built with 1 so its Tag equals tag_NONTERM_expr; DebuggerBrowsable Never keeps the
          /// field out of debugger variable windows.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_expr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(1) ;      

          /// <summary>
          /// Case 2, the relation level. The reductions built by LessThanReduction and
          /// EqualsReduction belong here.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_relnexpr
          {
            // Index 2 here, tag_NONTERM_relnexpr and the constructor argument of
            // NONTERM_relnexpr_uniq must stay the same number.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            get
            {
              // Going through get_uniq_NONTERM_relnexpr keeps exactly one cached instance for this
              // case.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_relnexpr();
            }
          }

          /// <summary>
          /// Callable directly; the property and this method both return NONTERM_relnexpr_uniq.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_relnexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_relnexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_relnexpr()
          {
            // An object with tag 2 passes this test and fails IsNONTERM_expr and
            // IsNONTERM_plusexpr, since each test checks one number.
            return tag == tag_NONTERM_relnexpr;
          }

          /// <summary>
          /// Works as a case label: switch (id.Tag) { case tag_NONTERM_relnexpr: ... } selects
          /// every object with tag 2, cached or not.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_relnexpr = 2;

          /// <summary>
          /// The class is Serializable; a deserialized value is a new object with tag 2, so it
          /// matches this instance by Tag, not by reference.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_relnexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(2) ;      

          /// <summary>
          /// Case 3, the sum level. Its value comes from the reduction in SumReduction.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_plusexpr
          {
            // Index 3 must match tag_NONTERM_plusexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
            get
            {
              // Returns the cached tag 3 object rather than constructing one.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_plusexpr();
            }
          }

          /// <summary>
          /// Returns NONTERM_plusexpr_uniq, the only instance this class creates for tag 3.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_plusexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_plusexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_plusexpr()
          {
            // The answer follows the current value of the writable tag field, not how the object
            // was obtained.
            return tag == tag_NONTERM_plusexpr;
          }

          /// <summary>
          /// Tags run without gaps: 3 lies between relnexpr at 2 and timesexpr at 4, so a table
          /// indexed by tag finds plusexpr at position 3.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_plusexpr = 3;

          /// <summary>
          /// Created once with 3, matching the constant above.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_plusexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(3) ;      

          /// <summary>
          /// Case 4.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_timesexpr
          {
            // Index 4 ties timesexpr to tag_NONTERM_timesexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
            get
            {
              // Returns the shared tag 4 instance on every read.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_timesexpr();
            }
          }

          /// <summary>
          /// Public static counterpart of the NONTERM_timesexpr property, with the same cached
          /// result.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_timesexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_timesexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_timesexpr()
          {
            // True for any object whose tag is 4 and false for the cached instance of every other
            // case.
            return tag == tag_NONTERM_timesexpr;
          }

          /// <summary>
          /// 4, one more than plusexpr.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_timesexpr = 4;

          /// <summary>
          /// The single instance built here for tag 4.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_timesexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(4) ;      

          /// <summary>
          /// Case 5.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_powerexpr
          {
            // Index 5 must equal tag_NONTERM_powerexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
            get
            {
              // Shared tag 5 instance, not a new object.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_powerexpr();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_powerexpr property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_powerexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_powerexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_powerexpr()
          {
            // Compares the stored tag with 5.
            return tag == tag_NONTERM_powerexpr;
          }

          /// <summary>
          /// 5 follows timesexpr's 4.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_powerexpr = 5;

          /// <summary>
          /// Built once with 5, matching tag_NONTERM_powerexpr.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_powerexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(5) ;      

          /// <summary>
          /// Case 6.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_nonpfxpowerexpr
          {
            // Index 6 must match tag_NONTERM_nonpfxpowerexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
            get
            {
              // Returns the cached tag 6 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_nonpfxpowerexpr();
            }
          }

          /// <summary>
          /// Same object as the property above.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_nonpfxpowerexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_nonpfxpowerexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_nonpfxpowerexpr()
          {
            // Compares the stored tag with 6.
            return tag == tag_NONTERM_nonpfxpowerexpr;
          }

          /// <summary>
          /// 6, right after powerexpr.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_nonpfxpowerexpr = 6;

          /// <summary>
          /// Built once with 6, its tag constant.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_nonpfxpowerexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(6) ;      

          /// <summary>
          /// Case 7.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_prefixexpr
          {
            // Index 7 must match tag_NONTERM_prefixexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
            get
            {
              // Returns the cached tag 7 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_prefixexpr();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_prefixexpr property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_prefixexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_prefixexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_prefixexpr()
          {
            // Compares the stored tag with 7.
            return tag == tag_NONTERM_prefixexpr;
          }

          /// <summary>
          /// A table indexed by tag finds prefixexpr at position 7.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_prefixexpr = 7;

          /// <summary>
          /// Built once with 7.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_prefixexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(7) ;      

          /// <summary>
          /// Case 8.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_postfixexpr
          {
            // Index 8 must match tag_NONTERM_postfixexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
            get
            {
              // Returns the cached tag 8 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_postfixexpr();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_postfixexpr property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_postfixexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_postfixexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_postfixexpr()
          {
            // Compares the stored tag with 8.
            return tag == tag_NONTERM_postfixexpr;
          }

          /// <summary>
          /// 8, right after prefixexpr.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_postfixexpr = 8;

          /// <summary>
          /// Built once with 8.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_postfixexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(8) ;      

          /// <summary>
          /// Case 9.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_primaryexpr
          {
            // Index 9 must match tag_NONTERM_primaryexpr.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
            get
            {
              // Returns the cached tag 9 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_primaryexpr();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_primaryexpr property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_primaryexpr()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_primaryexpr_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_primaryexpr()
          {
            // Compares the stored tag with 9.
            return tag == tag_NONTERM_primaryexpr;
          }

          /// <summary>
          /// primaryexpr sits at position 9 in anything indexed by tag.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_primaryexpr = 9;

          /// <summary>
          /// Built once with 9.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_primaryexpr_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(9) ;      

          /// <summary>
          /// Case 10.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_primaryexprnovb
          {
            // Index 10 must match tag_NONTERM_primaryexprnovb.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
            get
            {
              // Returns the cached tag 10 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_primaryexprnovb();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_primaryexprnovb property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_primaryexprnovb()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_primaryexprnovb_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_primaryexprnovb()
          {
            // Compares the stored tag with 10.
            return tag == tag_NONTERM_primaryexprnovb;
          }

          /// <summary>
          /// 10, directly after primaryexpr.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_primaryexprnovb = 10;

          /// <summary>
          /// Built once with 10.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_primaryexprnovb_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(10) ;      

          /// <summary>
          /// Case 11.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_arrlist
          {
            // Index 11 must match tag_NONTERM_arrlist.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
            get
            {
              // Returns the cached tag 11 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_arrlist();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_arrlist property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_arrlist()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_arrlist_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_arrlist()
          {
            // Compares the stored tag with 11.
            return tag == tag_NONTERM_arrlist;
          }

          /// <summary>
          /// 11, directly after primaryexprnovb.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_arrlist = 11;

          /// <summary>
          /// Built once with 11.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_arrlist_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(11) ;      

          /// <summary>
          /// Case 12.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_arglist
          {
            // Index 12 must match tag_NONTERM_arglist.
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 12)]
            get
            {
              // Returns the cached tag 12 instance.
              return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.get_uniq_NONTERM_arglist();
            }
          }

          /// <summary>
          /// Same object as the NONTERM_arglist property.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId get_uniq_NONTERM_arglist()
          {
            return global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId.NONTERM_arglist_uniq;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool IsNONTERM_arglist()
          {
            // Compares the stored tag with 12.
            return tag == tag_NONTERM_arglist;
          }

          /// <summary>
          /// 12, directly after arrlist.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_arglist = 12;

          /// <summary>
          /// Built once with 12.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_arglist_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(12) ;      

          /// <summary>
          /// Tags 13 to 23 continue the same dense numbering. Adding a case in the middle would
          /// shift every later tag.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_sym = 13;

          /// <summary>
          /// Cached instance for tag 13. The same pattern follows for each tag up to 23.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_sym_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(13) ;      

          /// <summary>
          /// 14, directly after tag_NONTERM_sym at 13.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_number = 14;

          /// <summary>
          /// Built with 14, so its Tag equals tag_NONTERM_number.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_number_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(14) ;      

          /// <summary>
          /// 15, for realnumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_realnumber = 15;

          /// <summary>
          /// Built with 15, matching tag_NONTERM_realnumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_realnumber_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(15) ;      

          /// <summary>
          /// 16, for doublenumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_doublenumber = 16;

          /// <summary>
          /// Built with 16, matching tag_NONTERM_doublenumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_doublenumber_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(16) ;      

          /// <summary>
          /// 17, for integernumber; a table indexed by tag finds it at position 17.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_integernumber = 17;

          /// <summary>
          /// Built with 17, matching tag_NONTERM_integernumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_integernumber_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(17) ;      

          /// <summary>
          /// 18, for complexnumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_complexnumber = 18;

          /// <summary>
          /// Built with 18, matching tag_NONTERM_complexnumber.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_complexnumber_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(18) ;      

          /// <summary>
          /// 19, for lettersym.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_lettersym = 19;

          /// <summary>
          /// Built with 19, matching tag_NONTERM_lettersym.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_lettersym_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(19) ;      

          /// <summary>
          /// 20, for groupedlettersym.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_groupedlettersym = 20;

          /// <summary>
          /// Built with 20, matching tag_NONTERM_groupedlettersym.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_groupedlettersym_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(20) ;      

          /// <summary>
          /// 21, for lettersymlist.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_lettersymlist = 21;

          /// <summary>
          /// Built with 21, matching tag_NONTERM_lettersymlist.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_lettersymlist_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(21) ;      

          /// <summary>
          /// 22, for wordsym.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_wordsym = 22;

          /// <summary>
          /// Built with 22, matching tag_NONTERM_wordsym.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_wordsym_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(22) ;      

          /// <summary>
          /// The highest tag, so the valid range is 0 to 23, 24 cases in all.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          public const int tag_NONTERM_wellknownsym = 23;

          /// <summary>
          /// The last cached instance; like the others it is readonly, built with its own tag and
          /// assigned once during type initialization.
          /// </summary>
          [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
          internal static readonly global::aldeTec.MathExpr.TextInternals.Parser.nonTerminalId NONTERM_wellknownsym_uniq = new aldeTec.MathExpr.TextInternals.Parser.nonTerminalId(23) ;
        }
    }
}
