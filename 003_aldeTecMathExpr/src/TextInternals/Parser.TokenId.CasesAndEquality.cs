/*
 * Defines the parser's token kinds as payload-free cases of a single class, one integer tag per
 * kind, with TOKEN_end_of_input and TOKEN_error as the two highest. Each kind is reached through a
 * trio of members: a get_uniq_ method that returns a cached static instance, a property that reads
 * through it, and an Is test on the tag. Ordering, equality and hashing all look at the tag and
 * nothing else, so any two tokenIds of the same kind are interchangeable. CompareTo returns the
 * signed tag difference, Equals compares tags, and GetHashCode returns the tag, which keeps the
 * three consistent for collections and sorting. The debugger shows each value through
 * __DebugDisplay.
 */
namespace aldeTec.MathExpr.TextInternals
{
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Text.Lexing;
    using Microsoft.FSharp.Text;
    
    public static partial class Parser
    {
        
        /// <summary>&lt;summary&gt;
        /// Tokens
        /// &lt;/summary&gt;
        public partial class tokenId : System.IComparable, Microsoft.FSharp.Core.IStructuralEquatable, Microsoft.FSharp.Core.IStructuralComparable
        {
            
            /// <summary>
            /// The case properties are hidden from the debugger variable view; __DebugDisplay
            /// supplies the readable form instead.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_EQ
            {
                // The number in CompilationMappingAttribute is the case index and must equal the
                // tag this case uses; here it is 18, the value hashed for TOKEN_EQ.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 18)]
                get
                {
                    // Each case property returns a single shared instance held in a *_uniq field,
                    // so every read of TOKEN_EQ yields the same object and reference comparison
                    // agrees with tag comparison.
                    return tokenId.get_uniq_TOKEN_EQ();
                }
            }
            
            /// <summary>
            /// DebuggerNonUserCode makes the debugger step over this accessor when only user code
            /// is shown, so stepping into a kind lookup lands back in the caller.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_FACT()
            {
                // Returns the cached singleton rather than allocating, so no per-call instance
                // exists for a payload-free case.
                return tokenId.TOKEN_FACT_uniq;
            }
            
            /// <summary>
            /// Callers can branch on kind with this test instead of comparing references;
            /// TOKEN_PLUS.IsTOKEN_FACT() is false because the tags of case 20 and case 19 differ.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_FACT()
            {
                // Case tests compare only the tag field, never the reference, so they stay correct
                // even for an instance that is not the cached singleton.
                return (this.tag == tokenId.tag_TOKEN_FACT);
            }
            
            /// <summary>
            /// This property takes no argument because the kind carries no data; the same object
            /// comes back on every read, which makes it usable as a dictionary key or a switch
            /// subject.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_FACT
            {
                // Case index 19 lies between EQ (18) and PLUS (20), so under CompareTo FACT sorts
                // after EQ and before PLUS; FACT against EQ gives 1.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 19)]
                get
                {
                    // Going through get_uniq_ means the cached field is the only place that
                    // decides which object this property returns.
                    return tokenId.get_uniq_TOKEN_FACT();
                }
            }
            
            /// <summary>
            /// The PLUS instance is created once in a static field, so every caller in the process
            /// shares it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_PLUS()
            {
                // No allocation happens here, so reading TOKEN_PLUS in a tight parsing loop costs
                // only a field load.
                return tokenId.TOKEN_PLUS_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_PLUS()
            {
                // True only when the tag is the PLUS tag; TOKEN_MINUS.IsTOKEN_PLUS() returns
                // false.
                return (this.tag == tokenId.tag_TOKEN_PLUS);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_PLUS
            {
                // PLUS (20) and MINUS (21) are adjacent cases, so CompareTo(TOKEN_MINUS,
                // TOKEN_PLUS) returns 1 and the reverse returns -1.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 20)]
                get
                {
                    return tokenId.get_uniq_TOKEN_PLUS();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_MINUS()
            {
                // The returned object lives in a static field on tokenId, so it is shared by every
                // caller rather than owned by any one parser run.
                return tokenId.TOKEN_MINUS_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_MINUS()
            {
                // A tag-only test works even on a tokenId obtained through CompareTo or Equals
                // paths that never touched the cached field.
                return (this.tag == tokenId.tag_TOKEN_MINUS);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_MINUS
            {
                // Case 21; since hashing returns the tag, the hash of TOKEN_MINUS is 21.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 21)]
                get
                {
                    return tokenId.get_uniq_TOKEN_MINUS();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_TIMES()
            {
                // Like the other get_uniq_ methods, this one returns whatever TOKEN_TIMES_uniq
                // holds; if that field were read before type initialization finished, the result
                // would be null.
                return tokenId.TOKEN_TIMES_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_TIMES()
            {
                // Compares only the tag, so the test costs one integer comparison.
                return (this.tag == tokenId.tag_TOKEN_TIMES);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_TIMES
            {
                // Case 22; CompareTo(TOKEN_TIMES, TOKEN_DIVIDE) is 22 - 23 = -1.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 22)]
                get
                {
                    return tokenId.get_uniq_TOKEN_TIMES();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_DIVIDE()
            {
                // Returns the shared DIVIDE instance, the same object every time.
                return tokenId.TOKEN_DIVIDE_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_DIVIDE()
            {
                // True only for the DIVIDE tag.
                return (this.tag == tokenId.tag_TOKEN_DIVIDE);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_DIVIDE
            {
                // Case 23, one above TIMES; the order of the arithmetic operator cases is PLUS,
                // MINUS, TIMES, DIVIDE, POW.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 23)]
                get
                {
                    return tokenId.get_uniq_TOKEN_DIVIDE();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_POW()
            {
                // Returns the shared POW instance.
                return tokenId.TOKEN_POW_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_POW()
            {
                // True only for the POW tag.
                return (this.tag == tokenId.tag_TOKEN_POW);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_POW
            {
                // Case 24; CompareTo(TOKEN_POW, TOKEN_PLUS) returns 4, not 1, because the raw
                // difference is returned, so only its sign carries meaning.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 24)]
                get
                {
                    return tokenId.get_uniq_TOKEN_POW();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_VB()
            {
                // Returns the shared VB instance.
                return tokenId.TOKEN_VB_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_VB()
            {
                // True only for the VB tag.
                return (this.tag == tokenId.tag_TOKEN_VB);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_VB
            {
                // Case 25, the same number its hash returns.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 25)]
                get
                {
                    return tokenId.get_uniq_TOKEN_VB();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_LLT()
            {
                // Returns the shared LLT instance.
                return tokenId.TOKEN_LLT_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_LLT()
            {
                // True only for the LLT tag.
                return (this.tag == tokenId.tag_TOKEN_LLT);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_LLT
            {
                // Case 26; LLT and GGT (27) are consecutive, so CompareTo(TOKEN_LLT, TOKEN_GGT) is
                // -1.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 26)]
                get
                {
                    return tokenId.get_uniq_TOKEN_LLT();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_GGT()
            {
                // Returns the shared GGT instance.
                return tokenId.TOKEN_GGT_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_GGT()
            {
                // True only for the GGT tag.
                return (this.tag == tokenId.tag_TOKEN_GGT);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_GGT
            {
                // Case 27, the last of the operator and bracket cases before the identifier and
                // symbol kinds begin at 28.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 27)]
                get
                {
                    return tokenId.get_uniq_TOKEN_GGT();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_ID()
            {
                // Every identifier, whatever its text, maps to this one object.
                return tokenId.TOKEN_ID_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_ID()
            {
                // Use this to ask whether a token is an identifier; the identifier text itself is
                // not stored in tokenId.
                return (this.tag == tokenId.tag_TOKEN_ID);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_ID
            {
                // TOKEN_ID is case 28; like every case here it compares equal to any other
                // TOKEN_ID regardless of the identifier text seen by the lexer.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 28)]
                get
                {
                    return tokenId.get_uniq_TOKEN_ID();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_WKS()
            {
                // Returns the shared WKS instance.
                return tokenId.TOKEN_WKS_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_WKS()
            {
                // True only for the WKS tag.
                return (this.tag == tokenId.tag_TOKEN_WKS);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_WKS
            {
                // Case 29, directly after TOKEN_ID (28), so CompareTo(TOKEN_WKS, TOKEN_ID) returns
                // 1.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 29)]
                get
                {
                    return tokenId.get_uniq_TOKEN_WKS();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_LETTERSYM()
            {
                // Returns the shared LETTERSYM instance.
                return tokenId.TOKEN_LETTERSYM_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_LETTERSYM()
            {
                // True only for the LETTERSYM tag.
                return (this.tag == tokenId.tag_TOKEN_LETTERSYM);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_LETTERSYM
            {
                // LETTERSYM, GROUPEDLETTERSYM and WORDSYM take consecutive tags 30..32, so sorting
                // by CompareTo keeps these symbol kinds adjacent.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 30)]
                get
                {
                    return tokenId.get_uniq_TOKEN_LETTERSYM();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_GROUPEDLETTERSYM()
            {
                // Returns the shared GROUPEDLETTERSYM instance.
                return tokenId.TOKEN_GROUPEDLETTERSYM_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_GROUPEDLETTERSYM()
            {
                // True only for the GROUPEDLETTERSYM tag; a LETTERSYM token fails this test even
                // though both kinds concern letter symbols.
                return (this.tag == tokenId.tag_TOKEN_GROUPEDLETTERSYM);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_GROUPEDLETTERSYM
            {
                // Case 31, between LETTERSYM (30) and WORDSYM (32).
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 31)]
                get
                {
                    return tokenId.get_uniq_TOKEN_GROUPEDLETTERSYM();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_WORDSYM()
            {
                // Returns the shared WORDSYM instance.
                return tokenId.TOKEN_WORDSYM_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_WORDSYM()
            {
                // True only for the WORDSYM tag.
                return (this.tag == tokenId.tag_TOKEN_WORDSYM);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_WORDSYM
            {
                // Case 32, the last of the three symbol kinds.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 32)]
                get
                {
                    return tokenId.get_uniq_TOKEN_WORDSYM();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_NULL()
            {
                // Returns a real, non-null tokenId object for the NULL kind.
                return tokenId.TOKEN_NULL_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_NULL()
            {
                // A null tokenId reference cannot be tested with this method, because calling an
                // instance method on null throws NullReferenceException.
                return (this.tag == tokenId.tag_TOKEN_NULL);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_NULL
            {
                // TOKEN_NULL is an ordinary case with tag 33, not a null reference. IsTOKEN_NULL
                // tests the tag, and a null tokenId is handled separately by the null checks in
                // CompareTo and Equals.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 33)]
                get
                {
                    return tokenId.get_uniq_TOKEN_NULL();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_TOKEN()
            {
                // Returns the shared TOKEN_TOKEN instance.
                return tokenId.TOKEN_TOKEN_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_TOKEN()
            {
                // True only for the TOKEN_TOKEN tag.
                return (this.tag == tokenId.tag_TOKEN_TOKEN);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_TOKEN
            {
                // Case 34, placed after NULL (33) and before the numeric kinds.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 34)]
                get
                {
                    return tokenId.get_uniq_TOKEN_TOKEN();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_INTEGER()
            {
                // Returns the shared INTEGER instance.
                return tokenId.TOKEN_INTEGER_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_INTEGER()
            {
                // True only for the INTEGER tag.
                return (this.tag == tokenId.tag_TOKEN_INTEGER);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_INTEGER
            {
                // Case 35; CompareTo(TOKEN_INTEGER, TOKEN_DOUBLE) returns -1.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 35)]
                get
                {
                    return tokenId.get_uniq_TOKEN_INTEGER();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_DOUBLE()
            {
                // Returns the shared DOUBLE instance.
                return tokenId.TOKEN_DOUBLE_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_DOUBLE()
            {
                // True only for the DOUBLE tag.
                return (this.tag == tokenId.tag_TOKEN_DOUBLE);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_DOUBLE
            {
                // Numeric literal kinds INTEGER (35) and DOUBLE (36) carry no value in this type;
                // only their kind is compared, so 1 and 2 would be equal tokenIds.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 36)]
                get
                {
                    return tokenId.get_uniq_TOKEN_DOUBLE();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_end_of_input()
            {
                // Returns the shared end-of-input instance.
                return tokenId.TOKEN_end_of_input_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_end_of_input()
            {
                // True only for the end-of-input tag.
                return (this.tag == tokenId.tag_TOKEN_end_of_input);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_end_of_input
            {
                // end of input is case 37 and error is case 38, the two highest tags, so both sort
                // after every operator, bracket, symbol and number token under CompareTo.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 37)]
                get
                {
                    return tokenId.get_uniq_TOKEN_end_of_input();
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId get_uniq_TOKEN_error()
            {
                // Returns the shared error instance.
                return tokenId.TOKEN_error_uniq;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOKEN_error()
            {
                // True only for the error tag.
                return (this.tag == tokenId.tag_TOKEN_error);
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static tokenId TOKEN_error
            {
                // TOKEN_error has the last tag, 38, which is the upper bound that keeps tag
                // differences within -38..38.
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 38)]
                get
                {
                    return tokenId.get_uniq_TOKEN_error();
                }
            }
            
            /// <summary>
            /// SpecialName marks this as a method meant for tools, here the debugger, rather than a
            /// member that ordinary code calls.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal object __DebugDisplay()
            {
                // Builds the debugger display text by formatting this value with the "%+0.8A"
                // structured-format specifier; it is called only for display and has no effect on
                // equality, ordering or hashing.
                return new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<tokenId, string>>(new PrintfFormat<FastFunc<tokenId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this));
            }
            
            /// <summary>
            /// Because the hash is the tag, each kind gets its own bucket in a hash table as long
            /// as the tag constants match their case labels.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override int GetHashCode()
            {
                // Delegates to the structural overload with the F# equality comparer. The comparer
                // is ignored there, so the result is always the tag.
                return this.GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
            }
            
            public int CompareTo(tokenId obj)
            {
                // Checks for a null receiver as well as a null argument. With a non-null receiver,
                // null sorts before every token: the result is 1 when obj is null.
                if ((this == null))
                {
                    // Two null references compare as equal.
                    if ((obj == null))
                    {
                        return 0;
                    }
                    else
                    {
                        // A null receiver sorts before any non-null token.
                        return -1;
                    }
                }
                else
                {
                    // Reached only when the receiver is non-null; the argument is checked before
                    // its tag is read so that a null argument never dereferences.
                    if ((obj == null))
                    {
                        return 1;
                    }
                    else
                    {
                        // Tokens are ordered and compared only by tag; two instances with the same
                        // tag are equal. For example, PLUS (20) against TIMES (22) gives -2.
                        int tag1 = this.tag;
                        // Both tags are read into locals once, and the comparison uses only these
                        // two integers.
                        int tag2 = obj.tag;
                        // Equal tags return 0 directly instead of through the subtraction, which
                        // would also give 0; both paths agree.
                        if ((tag1 == tag2))
                        {
                            return 0;
                        }
                        else
                        {
                            // Returns the raw tag difference rather than a clamped -1/0/1, so
                            // callers must test only the sign. The result is always within -38..38
                            // because tags run from 0 to 38, so the subtraction cannot overflow.
                            return (tag1 - tag2);
                        }
                    }
                }
            }
            
            /// <summary>
            /// This overload is the one that sorting and collection APIs using the non-generic
            /// IComparable will call.
            /// </summary>
            public int CompareTo(object obj)
            {
                // Forwards to the typed overload after a cast, so a non-tokenId argument throws
                // InvalidCastException instead of returning a comparison result; null passes
                // through and compares as smaller.
                return this.CompareTo(((tokenId)(obj)));
            }
            
            /// <summary>
            /// This is the structural comparison entry point used by F# generic comparison; it
            /// gives the same results as the typed overload for tokenId and null arguments.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                tokenId objTyped = ((tokenId)(obj));
                // The cast on the line above throws InvalidCastException when obj is a non-null
                // value of another type; only null or a tokenId reaches this point.
                if ((this == null))
                {
                    // The null handling mirrors the typed overload: two nulls give 0 and a null
                    // receiver gives -1.
                    if ((objTyped == null))
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if ((objTyped == null))
                    {
                        // A non-null receiver against null gives 1.
                        return 1;
                    }
                    else
                    {
                        // Only the tags are read; no other state of either object takes part.
                        int tag1 = this.tag;
                        int tag2 = objTyped.tag;
                        if ((tag1 == tag2))
                        {
                            // Same kind gives 0, so identical cached instances and any other
                            // instances with the same tag compare equal.
                            return 0;
                        }
                        else
                        {
                            // Like the typed overload, this yields the signed tag difference; comp
                            // is never consulted, because a case carries no fields that would need
                            // a nested comparer.
                            return (tag1 - tag2);
                        }
                    }
                }
            }
            
            /// <summary>
            /// comp is unused: a token kind has no payload, so the hash depends only on the tag.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                // Starting at 0 means an unmatched tag shares its hash with case 0, which is
                // harmless because such a tag would also be unequal to tag 0 under Equals.
                int hash = 0;
                // Each case hashes to its own tag number (0..38), and the named tag constants used
                // from case 10 onward must keep the same numbers as their case labels. That keeps
                // the hash consistent with Equals, which compares only tags. A tag outside 0..38
                // matches no case and hashes to 0.
                switch (tag)
                {
                    // Cases 0 to 9 assign literal numbers, so their hash equals the label by
                    // construction.
                    case 0:
                    {
                        hash = 0;
                        break;
                    }
                    case 1:
                    {
                        hash = 1;
                        break;
                    }
                    case 2:
                    {
                        hash = 2;
                        break;
                    }
                    case 3:
                    {
                        hash = 3;
                        break;
                    }
                    case 4:
                    {
                        hash = 4;
                        break;
                    }
                    case 5:
                    {
                        hash = 5;
                        break;
                    }
                    case 6:
                    {
                        hash = 6;
                        break;
                    }
                    case 7:
                    {
                        hash = 7;
                        break;
                    }
                    case 8:
                    {
                        hash = 8;
                        break;
                    }
                    case 9:
                    {
                        hash = 9;
                        break;
                    }
                    case 10:
                    {
                        // From here on the hash comes from the named tag constant rather than a
                        // literal. Renumbering a case therefore has to keep the constant and this
                        // case label in step.
                        hash = tokenId.tag_TOKEN_US;
                        break;
                    }
                    case 11:
                    {
                        hash = tokenId.tag_TOKEN_LT;
                        break;
                    }
                    case 12:
                    {
                        hash = tokenId.tag_TOKEN_GT;
                        break;
                    }
                    case 13:
                    {
                        hash = tokenId.tag_TOKEN_COMMA;
                        break;
                    }
                    case 14:
                    {
                        hash = tokenId.tag_TOKEN_LP;
                        break;
                    }
                    case 15:
                    {
                        hash = tokenId.tag_TOKEN_RP;
                        break;
                    }
                    case 16:
                    {
                        hash = tokenId.tag_TOKEN_LCB;
                        break;
                    }
                    case 17:
                    {
                        hash = tokenId.tag_TOKEN_RCB;
                        break;
                    }
                    case 18:
                    {
                        hash = tokenId.tag_TOKEN_EQ;
                        break;
                    }
                    case 19:
                    {
                        hash = tokenId.tag_TOKEN_FACT;
                        break;
                    }
                    case 20:
                    {
                        hash = tokenId.tag_TOKEN_PLUS;
                        break;
                    }
                    case 21:
                    {
                        hash = tokenId.tag_TOKEN_MINUS;
                        break;
                    }
                    case 22:
                    {
                        hash = tokenId.tag_TOKEN_TIMES;
                        break;
                    }
                    case 23:
                    {
                        hash = tokenId.tag_TOKEN_DIVIDE;
                        break;
                    }
                    case 24:
                    {
                        hash = tokenId.tag_TOKEN_POW;
                        break;
                    }
                    case 25:
                    {
                        hash = tokenId.tag_TOKEN_VB;
                        break;
                    }
                    case 26:
                    {
                        hash = tokenId.tag_TOKEN_LLT;
                        break;
                    }
                    case 27:
                    {
                        hash = tokenId.tag_TOKEN_GGT;
                        break;
                    }
                    case 28:
                    {
                        hash = tokenId.tag_TOKEN_ID;
                        break;
                    }
                    case 29:
                    {
                        hash = tokenId.tag_TOKEN_WKS;
                        break;
                    }
                    case 30:
                    {
                        hash = tokenId.tag_TOKEN_LETTERSYM;
                        break;
                    }
                    case 31:
                    {
                        hash = tokenId.tag_TOKEN_GROUPEDLETTERSYM;
                        break;
                    }
                    case 32:
                    {
                        hash = tokenId.tag_TOKEN_WORDSYM;
                        break;
                    }
                    case 33:
                    {
                        hash = tokenId.tag_TOKEN_NULL;
                        break;
                    }
                    case 34:
                    {
                        hash = tokenId.tag_TOKEN_TOKEN;
                        break;
                    }
                    case 35:
                    {
                        hash = tokenId.tag_TOKEN_INTEGER;
                        break;
                    }
                    case 36:
                    {
                        hash = tokenId.tag_TOKEN_DOUBLE;
                        break;
                    }
                    case 37:
                    {
                        hash = tokenId.tag_TOKEN_end_of_input;
                        break;
                    }
                    case 38:
                    {
                        // Case 38 is the highest label in this switch; any larger tag falls
                        // through with the initial 0.
                        hash = tokenId.tag_TOKEN_error;
                        break;
                    }
                }
                // For example, TOKEN_DOUBLE (case 36) returns 36 and TOKEN_PLUS (case 20) returns
                // 20.
                return hash;
            }
            
            /// <summary>
            /// comp is never read: since a kind has no fields, there is nothing to pass a nested
            /// comparer to.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                // The cast throws for a non-null object of another type. Equals therefore never
                // returns false for a foreign type; it throws instead.
                tokenId objTyped = ((tokenId)(obj));
                if ((this == null))
                {
                    if ((objTyped == null))
                    {
                        // Two nulls count as equal, matching CompareTo returning 0 for the same
                        // pair.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if ((objTyped == null))
                    {
                        // A non-null token never equals null, consistent with CompareTo returning
                        // 1 in that case.
                        return false;
                    }
                    else
                    {
                        // Equality is by tag alone, matching CompareTo returning 0 and GetHashCode
                        // returning the tag.
                        int tag1 = this.tag;
                        int tag2 = objTyped.tag;
                        // For example, TOKEN_ID against TOKEN_WKS is false because 28 differs from
                        // 29, while any two TOKEN_ID values are true.
                        return (tag1 == tag2);
                    }
                }
            }
            
            /// <summary>
            /// Typed equality with the same null rules as the structural overload: two nulls are
            /// equal, and null never equals a non-null token.
            /// </summary>
            internal bool Equals(tokenId obj)
            {
                // Mirrors the structural overload without the cast, so a typed call cannot throw
                // InvalidCastException.
                if ((this == null))
                {
                    if ((obj == null))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if ((obj == null))
                    {
                        // A null argument is never equal to a non-null receiver.
                        return false;
                    }
                    else
                    {
                        int tag1 = this.tag;
                        int tag2 = obj.tag;
                        // Tag equality here agrees with GetHashCode, so equal tokens always
                        // produce equal hashes.
                        return (tag1 == tag2);
                    }
                }
            }
        }
    }
}
