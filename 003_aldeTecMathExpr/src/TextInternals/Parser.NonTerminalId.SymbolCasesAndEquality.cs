/*
 * Defines, for one class of parser nonterminal identifiers, the accessors for union cases 13
 * through 23 and the equality, hashing and ordering rules that every case shares. Each case is one
 * shared instance held in a static field. A static property returns it through a get_uniq_ method,
 * and an Is method compares an instance's integer tag with that case's tag constant. Equality,
 * comparison and hash codes read only the tag, so two instances with the same tag act the same in
 * dictionaries, sets and sorts. Ordering follows the difference between tags, and null sorts
 * before any instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.FSharp.Core;


namespace aldeTec.MathExpr.TextInternals
{
    public static partial class Parser
    {
        public partial class nonTerminalId : Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable
        {
            /// <summary>
            /// Returns the shared instance for this case instead of allocating one, so every caller
            /// of the NONTERM_sym property gets the same object.
            /// </summary>
            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_sym()
            {
                return nonTerminalId.NONTERM_sym_uniq;
            }

            /// <summary>
            /// True only when this instance's tag equals the sym case constant. The test holds for
            /// any instance with that tag, not only the shared one.
            /// </summary>
            [DebuggerNonUserCode]
            public bool IsNONTERM_sym()
            {
                return this.tag == tag_NONTERM_sym;
            }

            /// <summary>
            /// Hidden from the debugger's variable windows. The mapping attribute on the getter
            /// marks this property as union case 13.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_sym
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
                get
                {
                    return get_uniq_NONTERM_sym();
                }
            }

            /// <summary>
            /// Shared-instance accessor for the number case, following the same pattern as the sym
            /// case above.
            /// </summary>
            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_number()
            {
                return nonTerminalId.NONTERM_number_uniq;
            }

            /// <summary>
            /// Tag test for the number case. Use it with the NONTERM_number property when matching
            /// a value.
            /// </summary>
            [DebuggerNonUserCode]
            public bool IsNONTERM_number()
            {
                return this.tag == tag_NONTERM_number;
            }

            /// <summary>
            /// Property for union case 14, returning the shared number instance.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_number
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
                get
                {
                    return get_uniq_NONTERM_number();
                }
            }

            /// <summary>
            /// Returns the static realnumber instance, so repeated reads give one object.
            /// </summary>
            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_realnumber()
            {
                return nonTerminalId.NONTERM_realnumber_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_realnumber()
            {
                return this.tag == tag_NONTERM_realnumber;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_realnumber
            {
                // Case index 15 in the mapping; the getter returns the shared realnumber instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
                get
                {
                    return get_uniq_NONTERM_realnumber();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_doublenumber()
            {
                return nonTerminalId.NONTERM_doublenumber_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_doublenumber()
            {
                return this.tag == tag_NONTERM_doublenumber;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_doublenumber
            {
                // Case index 16; returns the shared doublenumber instance through its get_uniq_
                // method.
                [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
                get
                {
                    return get_uniq_NONTERM_doublenumber();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_integernumber()
            {
                return nonTerminalId.NONTERM_integernumber_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_integernumber()
            {
                return this.tag == tag_NONTERM_integernumber;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_integernumber
            {
                // Case index 17; returns the shared integernumber instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
                get
                {
                    return get_uniq_NONTERM_integernumber();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_complexnumber()
            {
                return nonTerminalId.NONTERM_complexnumber_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_complexnumber()
            {
                return this.tag == tag_NONTERM_complexnumber;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_complexnumber
            {
                // Case index 18; returns the shared complexnumber instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
                get
                {
                    return get_uniq_NONTERM_complexnumber();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_lettersym()
            {
                return nonTerminalId.NONTERM_lettersym_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_lettersym()
            {
                return this.tag == tag_NONTERM_lettersym;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_lettersym
            {
                // Case index 19; returns the shared lettersym instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 19)]
                get
                {
                    return get_uniq_NONTERM_lettersym();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_groupedlettersym()
            {
                return nonTerminalId.NONTERM_groupedlettersym_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_groupedlettersym()
            {
                return this.tag == tag_NONTERM_groupedlettersym;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_groupedlettersym
            {
                // Case index 20; returns the shared groupedlettersym instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 20)]
                get
                {
                    return get_uniq_NONTERM_groupedlettersym();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_lettersymlist()
            {
                return nonTerminalId.NONTERM_lettersymlist_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_lettersymlist()
            {
                return this.tag == tag_NONTERM_lettersymlist;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_lettersymlist
            {
                // Case index 21; returns the shared lettersymlist instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 21)]
                get
                {
                    return get_uniq_NONTERM_lettersymlist();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_wordsym()
            {
                return nonTerminalId.NONTERM_wordsym_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_wordsym()
            {
                return this.tag == tag_NONTERM_wordsym;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_wordsym
            {
                // Case index 22; returns the shared wordsym instance.
                [CompilationMapping(SourceConstructFlags.UnionCase, 22)]
                get
                {
                    return get_uniq_NONTERM_wordsym();
                }
            }

            [DebuggerNonUserCode]
            public static nonTerminalId get_uniq_NONTERM_wellknownsym()
            {
                return nonTerminalId.NONTERM_wellknownsym_uniq;
            }

            [DebuggerNonUserCode]
            public bool IsNONTERM_wellknownsym()
            {
                return this.tag == tag_NONTERM_wellknownsym;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static nonTerminalId NONTERM_wellknownsym
            {
                // Case index 23, the highest index here, which is also the last tag the hash
                // switch below handles.
                [CompilationMapping(SourceConstructFlags.UnionCase, 23)]
                get
                {
                    return get_uniq_NONTERM_wellknownsym();
                }
            }

            /// <summary>
            /// Builds the debugger display text with F#'s sprintf and the structured %A specifier.
            /// The resulting string is wrapped in a StringBuilder, and that StringBuilder is
            /// returned as the object.
            /// </summary>
            [SpecialName]
            internal object __DebugDisplay()
            {
                return new StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<nonTerminalId, string>>(new Microsoft.FSharp.Text.PrintfFormat<FastFunc<nonTerminalId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this));
            }

            /// <summary>
            /// Delegates to the comparer overload with the F# equality comparer, so the hash is the
            /// tag value. Instances that are equal share a tag and therefore share a hash.
            /// </summary>
            [DebuggerNonUserCode]
            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
            }

            /// <summary>
            /// Orders two instances by tag alone. A null argument makes this instance the greater
            /// one and returns 1. For example, tags 20 and 13 give 20 - 13 = 7, a positive result,
            /// so this instance sorts after the other; equal tags give 0.
            /// </summary>
            public int CompareTo(nonTerminalId obj)
            {
                if (this == null)
                {
                    return -1;
                }
                if (obj == null)
                {
                    return 1;
                }
                int tag = this.tag;
                int tag2 = obj.tag;
                // Equal tags return 0 at once. Otherwise the raw difference is the result, so
                // callers should rely only on its sign.
                if (tag == tag2)
                {
                    return 0;
                }
                return tag - tag2;
            }

            /// <summary>
            /// Casts and forwards to the typed overload. A null argument casts to null and yields
            /// 1, while an object of another type makes the cast throw InvalidCastException.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((nonTerminalId)obj);
            }

            /// <summary>
            /// Same tag-based ordering as the typed overload, with the same cast behavior for null
            /// and for objects of other types.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                nonTerminalId nonTerminalId = (nonTerminalId)obj;
                if (this == null)
                {
                    return -1;
                }
                if (nonTerminalId == null)
                {
                    return 1;
                }
                int tag = this.tag;
                int tag2 = nonTerminalId.tag;
                if (tag == tag2)
                {
                    return 0;
                }
                return tag - tag2;
            }

            /// <summary>
            /// Maps each tag from 0 to 23 to itself, so different cases get different hashes. For
            /// example, an instance with tag 17 hashes to 17.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                switch (this.tag)
                {
                    case 0:
                        return 0;
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                    case 3:
                        return 3;
                    case 4:
                        return 4;
                    case 5:
                        return 5;
                    case 6:
                        return 6;
                    case 7:
                        return 7;
                    case 8:
                        return 8;
                    case 9:
                        return 9;
                    case 10:
                        return 10;
                    case 11:
                        return 11;
                    case 12:
                        return 12;
                    case 13:
                        return 13;
                    case 14:
                        return 14;
                    case 15:
                        return 15;
                    case 16:
                        return 16;
                    case 17:
                        return 17;
                    case 18:
                        return 18;
                    case 19:
                        return 19;
                    case 20:
                        return 20;
                    case 21:
                        return 21;
                    case 22:
                        return 22;
                    case 23:
                        return 23;
                    // A tag outside 0 to 23 hashes to 0, the same as tag 0. This still agrees with
                    // equality, since equal tags always hash alike.
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Tag equality after a cast. Null on either side gives false, and an argument that is
            /// not a nonTerminalId makes the cast throw instead of returning false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                nonTerminalId nonTerminalId = (nonTerminalId)obj;
                if (this == null)
                {
                    return false;
                }
                if (nonTerminalId == null)
                {
                    return false;
                }
                int tag = this.tag;
                int tag2 = nonTerminalId.tag;
                return tag == tag2;
            }

            /// <summary>
            /// Typed equality used by the sealed Equals(object) override. Two instances are equal
            /// exactly when their tags match, whether or not they are the same shared object.
            /// </summary>
            internal bool Equals(nonTerminalId obj)
            {
                if (this == null)
                {
                    return false;
                }
                if (obj == null)
                {
                    return false;
                }
                int tag = this.tag;
                int tag2 = obj.tag;
                return tag == tag2;
            }

            /// <summary>
            /// Checks the runtime type first, so null and objects of other types return false
            /// without throwing, unlike the comparer overload. Only then does it forward to the
            /// typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                if (!(obj is nonTerminalId))
                {
                    return false;
                }
                nonTerminalId obj2 = (nonTerminalId)obj;
                return this.Equals(obj2);
            }
        }
    }
}
