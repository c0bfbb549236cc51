/*
 * Models a tree of tagged nodes as a closed set of nested subclasses of MathMLNode. Each node is
 * created only through a static factory such as Mi or Mfenced, which stamps its tag_ constant into
 * the shared tag field. Text kinds hold one string, Mfenced holds two strings and a child list,
 * and every other kind holds an FSharpList of children, so trees nest to any depth. Callers test
 * IsX before reading the matching accessor, because each accessor casts and throws
 * InvalidCastException on another kind. Equality, ordering and hashing switch on tag, then compare
 * fields and recurse into child lists through FSharp.Core.
 */
namespace aldeTec.MathExpr
{
  using System;
  using System.Collections;
  using System.Collections.Generic;  
  using System.Text;  
  using System.Xml.Schema;    
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Text;
  using System.Runtime.CompilerServices;
  using System.Diagnostics;
 
  /// <summary>
  /// CompilationMapping with SumType lets FSharp.Core reflection treat the class as a union.
  /// DebuggerDisplay shows __DebugDisplay() as each node's one-line summary. The class is abstract
  /// with a protected constructor, so every instance is one of the nested case classes declared
  /// below.
  /// </summary>
  [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto), System.SerializableAttribute(), System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay()}"), CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonpublicRepresentation)]
  internal abstract class MathMLNode : Microsoft.FSharp.Core.IStructuralEquatable, System.IComparable, Microsoft.FSharp.Core.IStructuralComparable {
    /// <summary>
    /// Set once by the protected constructor and never changed afterwards. Every IsX test, every
    /// switch and the hash seed read this number rather than the runtime type. Each case class must
    /// therefore pass its own constant to base, or the paired casts in the switches throw
    /// InvalidCastException.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int tag;

    /// <summary>
    /// Read-only view of tag, hidden from the debugger. Code outside the class can branch on it
    /// against the tag_ constants.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode(), DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int Tag { get { 
      return this.tag; 
      }
    }
    /// <summary>
    /// These numbers fix the order between kinds. When two nodes differ in kind, CompareTo returns
    /// tag1 - tag2, so a tag_Mi node (1) sorts before a tag_Mfrac node (6) with result -5. The
    /// numbers also seed every hash, so renumbering or inserting a constant changes both sort order
    /// and all hash values.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Math = 0;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mi = 1;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mo = 2;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mn = 3;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mrow = 4;
    /// <summary>
    /// tag_Mfenced is the only kind with three fields. Its branches in CompareTo, Equals and
    /// GetHashCode are the only ones that test more than one field.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mfenced = 5;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mfrac = 6;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Msqrt = 7;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mroot = 8;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Msub = 9;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Msup = 10;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Msubsup = 11;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Munder = 12;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mover = 13;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Munderover = 14;
    /// <summary>
    /// tag_Mtable, tag_Mtr and tag_Mtd are kinds of their own, distinct from tag_Mrow. An Mtr and
    /// an Mrow holding the same list are therefore never equal, and they order by tag: Mrow (4)
    /// comes before Mtr (16).
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mtable = 15;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mtr = 16;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Mtd = 17;
    /// <summary>
    /// This is the highest tag, so tag differences stay within -18..18 and the subtraction in
    /// CompareTo cannot overflow. An Merror node sorts after every other kind.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal const int tag_Merror = 18;

    /// <summary>
    /// Only the nested case classes call this constructor, each passing its own constant, so this
    /// is the single place tag is assigned.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected MathMLNode(int tag) {
      { this.tag = tag; }
    }
    
    /// <summary>
    /// Reads tag without casting, so it can be called on a node of any kind. A true result is what
    /// makes the cast in MathChildren succeed.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMath() {
      return (this.tag == MathMLNode.tag_Math); 
    }  
    /// <summary>
    /// Casts this to _Math and throws InvalidCastException for any other kind. It returns the same
    /// list reference stored at construction, which cannot be changed because FSharpList is
    /// immutable.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MathChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Math)this).ChildNodes;
      }
    }
    /// <summary>
    /// CompilationMapping(UnionCase, 0) marks this as the factory for case 0, matching tag_Math.
    /// The list is stored as given, with no check of its length or of the kinds of its elements.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    internal static MathMLNode Math(FSharpList<MathMLNode> children) {
      return new MathMLNode._Math(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMi() {
      return (this.tag == MathMLNode.tag_Mi); 
    }  
    /// <summary>
    /// Returns the string given to Mi, which may be null because the factory does not check it.
    /// Ordering and equality treat two null texts as equal.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal string MiText {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMi() is true.
        return ((MathMLNode._Mi)this).Text;
      }
    }
    /// <summary>
    /// Two Mi nodes are equal exactly when their texts are equal under ordinal String.Equals. No
    /// case or culture folding applies, so Mi("x") and Mi("X") differ.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    internal static MathMLNode Mi(string text) {
      return new MathMLNode._Mi(text);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMo() {
      return (this.tag == MathMLNode.tag_Mo); 
    }  
    /// <summary>
    /// Same field layout as MiText but a separate case, reachable only through _Mo.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 2, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal string MoText {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMo() is true.
        return ((MathMLNode._Mo)this).Text;
      }
    }
    /// <summary>
    /// Same shape as Mi with a different tag, so Mo("x") never equals Mi("x"). It sorts after
    /// Mi("x") because CompareTo returns 2 - 1 = 1.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    internal static MathMLNode Mo(string text) {
      return new MathMLNode._Mo(text);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMn() {
      return (this.tag == MathMLNode.tag_Mn); 
    }  
    [CompilationMapping(SourceConstructFlags.Field, 3, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal string MnText {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMn() is true.
        return ((MathMLNode._Mn)this).Text;
      }
    }
    /// <summary>
    /// The text is stored as a string and never parsed, so Mn("1.0") and Mn("1") are unequal.
    /// Ordering is ordinal: Mn("10") sorts before Mn("9") because the character '1' comes before
    /// '9'.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    internal static MathMLNode Mn(string text) {
      return new MathMLNode._Mn(text);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMrow() {
      return (this.tag == MathMLNode.tag_Mrow); 
    }  
    /// <summary>
    /// Casts to _Mrow, so reading it on another kind throws InvalidCastException. Guard the read
    /// with IsMrow.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 4, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MrowChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mrow)this).ChildNodes;
      }
    }
    /// <summary>
    /// An empty list is allowed and yields a row with no children. Two such rows are equal and
    /// compare as 0, since both lists are empty.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    internal static MathMLNode Mrow(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mrow(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMfenced() {
      return (this.tag == MathMLNode.tag_Mfenced); 
    }  
    /// <summary>
    /// Opening fence of a fenced node. It is compared before MfencedClose and before the children
    /// when nodes are ordered.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 5, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal string MfencedOpen {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMfenced() is true; the same applies to
        // MfencedClose and MfencedChildren.
        return ((MathMLNode._Mfenced)this).Open;
      }
    }
    /// <summary>
    /// Closing fence of a fenced node, compared after MfencedOpen and before the children.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 5, 1), System.Diagnostics.DebuggerNonUserCode()]
    internal string MfencedClose {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mfenced)this).Close;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 5, 2), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MfencedChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mfenced)this).ChildNodes;
      }
    }
    /// <summary>
    /// Fence strings are stored as passed, with no check that they are non-empty or that they pair
    /// up. Mfenced("(", ")", xs) and Mfenced("[", "]", xs) are unequal even with the same children.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    internal static MathMLNode Mfenced(string open, string close, FSharpList<MathMLNode> children) {
      return new MathMLNode._Mfenced(open, close, children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMfrac() {
      return (this.tag == MathMLNode.tag_Mfrac); 
    }  
    /// <summary>
    /// Casts to _Mfrac and throws InvalidCastException on another kind. The list can have any
    /// length, because Mfrac accepts it unchecked.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 6, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MfracChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mfrac)this).ChildNodes;
      }
    }
    /// <summary>
    /// No child count is enforced here. The caller decides how many children the list holds and in
    /// what order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
    internal static MathMLNode Mfrac(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mfrac(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMsqrt() {
      return (this.tag == MathMLNode.tag_Msqrt); 
    }  
    [CompilationMapping(SourceConstructFlags.Field, 7, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MsqrtChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMsqrt() is true.
        return ((MathMLNode._Msqrt)this).ChildNodes;
      }
    }
    /// <summary>
    /// Stores children unchecked, like every list-holding factory. An Msqrt with [a] and an Mrow
    /// with [a] still differ, because their tags differ.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
    internal static MathMLNode Msqrt(FSharpList<MathMLNode> children) {
      return new MathMLNode._Msqrt(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMroot() {
      return (this.tag == MathMLNode.tag_Mroot); 
    }  
    /// <summary>
    /// Casts to _Mroot, so it is valid only after IsMroot returns true.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 8, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MrootChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mroot)this).ChildNodes;
      }
    }
    /// <summary>
    /// Child order is significant. Equality and comparison walk the list position by position, so
    /// Mroot([a; b]) and Mroot([b; a]) are unequal.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
    internal static MathMLNode Mroot(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mroot(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMsub() {
      return (this.tag == MathMLNode.tag_Msub); 
    }  
    /// <summary>
    /// Casts to _Msub and throws InvalidCastException on any other kind.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 9, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MsubChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Msub)this).ChildNodes;
      }
    }
    /// <summary>
    /// Holds its children as one list rather than in named slots. Which child plays which role is
    /// decided by position alone.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    internal static MathMLNode Msub(FSharpList<MathMLNode> children) {
      return new MathMLNode._Msub(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMsup() {
      return (this.tag == MathMLNode.tag_Msup); 
    }  
    /// <summary>
    /// Casts to _Msup and throws InvalidCastException unless IsMsup is true.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 10, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MsupChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Msup)this).ChildNodes;
      }
    }
    /// <summary>
    /// Msup and Msub hold the same list type but have tags 10 and 9. An Msub therefore always sorts
    /// before an Msup, whatever their children.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
    internal static MathMLNode Msup(FSharpList<MathMLNode> children) {
      return new MathMLNode._Msup(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMsubsup() {
      return (this.tag == MathMLNode.tag_Msubsup); 
    }  
    /// <summary>
    /// Casts to _Msubsup and throws InvalidCastException on any other kind.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 11, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MsubsupChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Msubsup)this).ChildNodes;
      }
    }
    /// <summary>
    /// Like Msub and Msup, this accepts a list of any length. Nothing here ties the count of
    /// children to the case.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
    internal static MathMLNode Msubsup(FSharpList<MathMLNode> children) {
      return new MathMLNode._Msubsup(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMunder() {
      return (this.tag == MathMLNode.tag_Munder); 
    }  
    /// <summary>
    /// Casts to _Munder and throws InvalidCastException when IsMunder is false.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 12, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MunderChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Munder)this).ChildNodes;
      }
    }
    /// <summary>
    /// Stores children unchecked. Its tag, 12, places it after Msub, Msup and Msubsup (9 to 11)
    /// when kinds differ.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
    internal static MathMLNode Munder(FSharpList<MathMLNode> children) {
      return new MathMLNode._Munder(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMover() {
      return (this.tag == MathMLNode.tag_Mover); 
    }  
    /// <summary>
    /// Casts to _Mover and throws InvalidCastException on any other kind.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 13, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MoverChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mover)this).ChildNodes;
      }
    }
    /// <summary>
    /// Tag 13 places Mover between Munder (12) and Munderover (14) when ordering nodes of different
    /// kinds.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
    internal static MathMLNode Mover(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mover(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMunderover() {
      return (this.tag == MathMLNode.tag_Munderover); 
    }  
    /// <summary>
    /// Casts to _Munderover, so guard the read with IsMunderover.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 14, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MunderoverChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Munderover)this).ChildNodes;
      }
    }
    /// <summary>
    /// Stores the list unchecked. A Munderover never equals an Munder or Mover with the same
    /// children, because the tags differ.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
    internal static MathMLNode Munderover(FSharpList<MathMLNode> children) {
      return new MathMLNode._Munderover(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMtable() {
      return (this.tag == MathMLNode.tag_Mtable); 
    }  
    /// <summary>
    /// Named Rows but typed as a list of any MathMLNode; nothing here requires the elements to be
    /// Mtr nodes. It casts to _Mtable, so it throws InvalidCastException on another kind.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 15, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MtableRows {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Mtable)this).ChildNodes;
      }
    }
    /// <summary>
    /// The rows are stored exactly as passed. A table whose list holds Mrow nodes is accepted as
    /// readily as one holding Mtr nodes.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
    internal static MathMLNode Mtable(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mtable(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMtr() {
      return (this.tag == MathMLNode.tag_Mtr); 
    }  
    [CompilationMapping(SourceConstructFlags.Field, 16, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MtrCells {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMtr() is true.
        return ((MathMLNode._Mtr)this).ChildNodes;
      }
    }
    /// <summary>
    /// Row cells are kept in order. Equality compares them pairwise, so two rows with the same
    /// cells in a different order are unequal.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
    internal static MathMLNode Mtr(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mtr(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMtd() {
      return (this.tag == MathMLNode.tag_Mtd); 
    }  
    [CompilationMapping(SourceConstructFlags.Field, 17, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal FSharpList<MathMLNode> MtdChildren {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        // Throws InvalidCastException unless IsMtd() is true.
        return ((MathMLNode._Mtd)this).ChildNodes;
      }
    }
    /// <summary>
    /// Cell content is a list, so a cell can hold several nodes or none.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
    internal static MathMLNode Mtd(FSharpList<MathMLNode> children) {
      return new MathMLNode._Mtd(children);
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    internal bool IsMerror() {
      return (this.tag == MathMLNode.tag_Merror); 
    }  
    /// <summary>
    /// Casts to _Merror and throws InvalidCastException unless IsMerror is true.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 18, 0), System.Diagnostics.DebuggerNonUserCode()]
    internal string MerrorText {
      [System.Diagnostics.DebuggerNonUserCode()]
        get { 
        return ((MathMLNode._Merror)this).Text;
      }
    }
    /// <summary>
    /// Holds only a string, like Mi, Mo and Mn, and its text is hashed and compared by the same
    /// ordinal rules. Tag 18 makes it sort last among kinds.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
    internal static MathMLNode Merror(string text) {
      return new MathMLNode._Merror(text);
    }

    /// <summary>
    /// Formats the node, children included, with the FSharp.Core sprintf %A structured format and
    /// wraps the string in a StringBuilder. The DebuggerDisplay attributes on the class and on
    /// every case class call this method, so its output is the summary a debugger shows.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay() {
      return new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MathMLNode, string>>(new Microsoft.FSharp.Text.PrintfFormat<FastFunc<MathMLNode, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this));
    }  
    /// <summary>
    /// Delegates to the comparer overload with the FSharp.Core default equality comparer. That
    /// comparer is passed on to hash the child lists, so hashing a node visits all its descendants.
    /// </summary>
    [DebuggerNonUserCode()]
    public override int GetHashCode() {
      return this.GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }  
    /// <summary>
    /// Typed ordering. A null obj gives 1, nodes of different kinds give the tag difference, and
    /// nodes of the same kind compare their fields. Strings use String.CompareOrdinal, and child
    /// lists use structural comparison with the FSharp.Core default comparer rather than any
    /// comparer a caller may hold. Worked: Mn("2") against Mrow([]) differs in kind and returns 3 -
    /// 4 = -1.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    internal int CompareTo(MathMLNode obj) {
        if (this != null) {
      if (obj != null) {
        int tag1 = this.tag;
        int tag2 = obj.tag;
        // Only nodes of the same kind reach the switch, which is why the two casts in each branch
        // succeed.
        if (tag1 == tag2) {
          switch (this.tag) {
              // A tag outside the listed constants falls through to this branch together with
              // tag_Math. The cast to _Math then throws InvalidCastException unless the node
              // really is a _Math.
              case MathMLNode.tag_Math : 
              default : 
                  {
                    MathMLNode._Math tupledArg = (MathMLNode._Math)this;
                    MathMLNode._Math tupledArg_ = (MathMLNode._Math)obj;
                    // List comparison goes element by element, and a list that is a prefix of the
                    // other compares lower. So Math([a]) sorts before Math([a; b]).
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mi : 
                  {
                    MathMLNode._Mi tupledArg = (MathMLNode._Mi)this;
                    MathMLNode._Mi tupledArg_ = (MathMLNode._Mi)obj;
                    // CompareOrdinal orders by UTF-16 code unit, so "B" (66) sorts before "a"
                    // (97). A null text sorts before any non-null text.
                    return String.CompareOrdinal(tupledArg.Text, tupledArg_.Text);
                  }
              case MathMLNode.tag_Mo : 
                  {
                    MathMLNode._Mo tupledArg = (MathMLNode._Mo)this;
                    MathMLNode._Mo tupledArg_ = (MathMLNode._Mo)obj;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg_.Text);
                  }
              case MathMLNode.tag_Mn : 
                  {
                    MathMLNode._Mn tupledArg = (MathMLNode._Mn)this;
                    MathMLNode._Mn tupledArg_ = (MathMLNode._Mn)obj;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg_.Text);
                  }
              case MathMLNode.tag_Mrow : 
                  {
                    MathMLNode._Mrow tupledArg = (MathMLNode._Mrow)this;
                    MathMLNode._Mrow tupledArg_ = (MathMLNode._Mrow)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mfenced : 
                  {
                    MathMLNode._Mfenced tupledArg = (MathMLNode._Mfenced)this;
                    MathMLNode._Mfenced tupledArg_ = (MathMLNode._Mfenced)obj;
                    int i;
                    // Fenced nodes compare lexicographically: Open first, then Close, and
                    // the child lists only when both strings are equal. The first non-zero result
                    // wins, and its magnitude is whatever CompareOrdinal returned, so callers
                    // should test only the sign.
                    i = String.CompareOrdinal(tupledArg.Open, tupledArg_.Open);
                    if (i < 0) {
                      return i;
                    }
                    else if (i > 0) {
                      return i;
                    }
                    else {
                      int i_;
                      // Reached only when the Open strings are equal. Worked: Mfenced("(", ")",
                      // xs) against Mfenced("(", "]", xs) ties on Open and stops here, because ")"
                      // (41) is below "]" (93). The result is negative, and the children are never
                      // examined.
                      i_ = String.CompareOrdinal(tupledArg.Close, tupledArg_.Close);
                      if (i_ < 0) {
                        return i_;
                      }
                      else if (i_ > 0) {
                        return i_;
                      }
                      else {
                        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                      }
                    }
                  }
              case MathMLNode.tag_Mfrac : 
                  {
                    MathMLNode._Mfrac tupledArg = (MathMLNode._Mfrac)this;
                    MathMLNode._Mfrac tupledArg_ = (MathMLNode._Mfrac)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msqrt : 
                  {
                    MathMLNode._Msqrt tupledArg = (MathMLNode._Msqrt)this;
                    MathMLNode._Msqrt tupledArg_ = (MathMLNode._Msqrt)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mroot : 
                  {
                    MathMLNode._Mroot tupledArg = (MathMLNode._Mroot)this;
                    MathMLNode._Mroot tupledArg_ = (MathMLNode._Mroot)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msub : 
                  {
                    MathMLNode._Msub tupledArg = (MathMLNode._Msub)this;
                    MathMLNode._Msub tupledArg_ = (MathMLNode._Msub)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msup : 
                  {
                    MathMLNode._Msup tupledArg = (MathMLNode._Msup)this;
                    MathMLNode._Msup tupledArg_ = (MathMLNode._Msup)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msubsup : 
                  {
                    MathMLNode._Msubsup tupledArg = (MathMLNode._Msubsup)this;
                    MathMLNode._Msubsup tupledArg_ = (MathMLNode._Msubsup)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Munder : 
                  {
                    MathMLNode._Munder tupledArg = (MathMLNode._Munder)this;
                    MathMLNode._Munder tupledArg_ = (MathMLNode._Munder)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mover : 
                  {
                    MathMLNode._Mover tupledArg = (MathMLNode._Mover)this;
                    MathMLNode._Mover tupledArg_ = (MathMLNode._Mover)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Munderover : 
                  {
                    MathMLNode._Munderover tupledArg = (MathMLNode._Munderover)this;
                    MathMLNode._Munderover tupledArg_ = (MathMLNode._Munderover)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mtable : 
                  {
                    MathMLNode._Mtable tupledArg = (MathMLNode._Mtable)this;
                    MathMLNode._Mtable tupledArg_ = (MathMLNode._Mtable)obj;
                    // Tables compare their row lists like any other child list. Each pair of rows
                    // then orders by kind and content through the comparer.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mtr : 
                  {
                    MathMLNode._Mtr tupledArg = (MathMLNode._Mtr)this;
                    MathMLNode._Mtr tupledArg_ = (MathMLNode._Mtr)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mtd : 
                  {
                    MathMLNode._Mtd tupledArg = (MathMLNode._Mtd)this;
                    MathMLNode._Mtd tupledArg_ = (MathMLNode._Mtd)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(LanguagePrimitives.FSharpComparer(), tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Merror : 
                  {
                    MathMLNode._Merror tupledArg = (MathMLNode._Merror)this;
                    MathMLNode._Merror tupledArg_ = (MathMLNode._Merror)obj;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg_.Text);
                  }
          }
        }
        else {
          // Different kinds: only the sign decides order, and the magnitude can reach 18. For
          // example, Merror (18) against Math (0) returns 18.
          return tag1 - tag2;
        }
      }
      else {
        // A null obj ranks below every node, so the result is 1.
        return 1;
      }
    }
    else {
      return -1;
    }
    }
    
    /// <summary>
    /// IComparable entry point. The cast throws InvalidCastException when obj is some other type. A
    /// null obj passes the cast and gets 1 from the typed overload.
    /// </summary>
    public int CompareTo(System.Object obj) {
            {
        return this.CompareTo((MathMLNode)obj);
      }
    }

    /// <summary>
    /// IStructuralComparable entry point, with the same ordering as the typed overload except that
    /// child lists are compared with the caller's comp instead of the default comparer. A custom
    /// comparer therefore reaches nested nodes. Text and fence strings still use CompareOrdinal and
    /// ignore comp.
    /// </summary>
    [DebuggerNonUserCode()]
    public int CompareTo(System.Object obj, System.Collections.IComparer comp) {
      // Throws InvalidCastException if obj is not a MathMLNode; a null obj continues and leads to
      // 1.
      MathMLNode tupledArg_= (MathMLNode)obj;
        if (this != null) {
      if (tupledArg_ != null) {
        int tag1 = this.tag;
        int tag2 = tupledArg_.tag;
        if (tag1 == tag2) {
          switch (this.tag) {
              // As in the typed overload, unknown tags also land in the Math branch.
              case MathMLNode.tag_Math : 
              default : 
                  {
                    MathMLNode._Math tupledArg = (MathMLNode._Math)this;
                    MathMLNode._Math tupledArg__ = (MathMLNode._Math)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mi : 
                  {
                    MathMLNode._Mi tupledArg = (MathMLNode._Mi)this;
                    MathMLNode._Mi tupledArg__ = (MathMLNode._Mi)tupledArg_;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg__.Text);
                  }
              case MathMLNode.tag_Mo : 
                  {
                    MathMLNode._Mo tupledArg = (MathMLNode._Mo)this;
                    MathMLNode._Mo tupledArg__ = (MathMLNode._Mo)tupledArg_;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg__.Text);
                  }
              case MathMLNode.tag_Mn : 
                  {
                    MathMLNode._Mn tupledArg = (MathMLNode._Mn)this;
                    MathMLNode._Mn tupledArg__ = (MathMLNode._Mn)tupledArg_;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg__.Text);
                  }
              case MathMLNode.tag_Mrow : 
                  {
                    MathMLNode._Mrow tupledArg = (MathMLNode._Mrow)this;
                    MathMLNode._Mrow tupledArg__ = (MathMLNode._Mrow)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mfenced : 
                  {
                    MathMLNode._Mfenced tupledArg = (MathMLNode._Mfenced)this;
                    MathMLNode._Mfenced tupledArg__ = (MathMLNode._Mfenced)tupledArg_;
                    int i;
                    // Uses the same Open, Close, children order as the typed overload. The two
                    // overloads therefore agree on a pair whenever comp orders child lists as the
                    // default comparer does.
                    i = String.CompareOrdinal(tupledArg.Open, tupledArg__.Open);
                    if (i < 0) {
                      return i;
                    }
                    else if (i > 0) {
                      return i;
                    }
                    else {
                      int i_;
                      i_ = String.CompareOrdinal(tupledArg.Close, tupledArg__.Close);
                      if (i_ < 0) {
                        return i_;
                      }
                      else if (i_ > 0) {
                        return i_;
                      }
                      else {
                        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                      }
                    }
                  }
              case MathMLNode.tag_Mfrac : 
                  {
                    MathMLNode._Mfrac tupledArg = (MathMLNode._Mfrac)this;
                    MathMLNode._Mfrac tupledArg__ = (MathMLNode._Mfrac)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msqrt : 
                  {
                    MathMLNode._Msqrt tupledArg = (MathMLNode._Msqrt)this;
                    MathMLNode._Msqrt tupledArg__ = (MathMLNode._Msqrt)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mroot : 
                  {
                    MathMLNode._Mroot tupledArg = (MathMLNode._Mroot)this;
                    MathMLNode._Mroot tupledArg__ = (MathMLNode._Mroot)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msub : 
                  {
                    MathMLNode._Msub tupledArg = (MathMLNode._Msub)this;
                    MathMLNode._Msub tupledArg__ = (MathMLNode._Msub)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msup : 
                  {
                    MathMLNode._Msup tupledArg = (MathMLNode._Msup)this;
                    MathMLNode._Msup tupledArg__ = (MathMLNode._Msup)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msubsup : 
                  {
                    MathMLNode._Msubsup tupledArg = (MathMLNode._Msubsup)this;
                    MathMLNode._Msubsup tupledArg__ = (MathMLNode._Msubsup)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Munder : 
                  {
                    MathMLNode._Munder tupledArg = (MathMLNode._Munder)this;
                    MathMLNode._Munder tupledArg__ = (MathMLNode._Munder)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mover : 
                  {
                    MathMLNode._Mover tupledArg = (MathMLNode._Mover)this;
                    MathMLNode._Mover tupledArg__ = (MathMLNode._Mover)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Munderover : 
                  {
                    MathMLNode._Munderover tupledArg = (MathMLNode._Munderover)this;
                    MathMLNode._Munderover tupledArg__ = (MathMLNode._Munderover)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mtable : 
                  {
                    MathMLNode._Mtable tupledArg = (MathMLNode._Mtable)this;
                    MathMLNode._Mtable tupledArg__ = (MathMLNode._Mtable)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mtr : 
                  {
                    MathMLNode._Mtr tupledArg = (MathMLNode._Mtr)this;
                    MathMLNode._Mtr tupledArg__ = (MathMLNode._Mtr)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mtd : 
                  {
                    MathMLNode._Mtd tupledArg = (MathMLNode._Mtd)this;
                    MathMLNode._Mtd tupledArg__ = (MathMLNode._Mtd)tupledArg_;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Merror : 
                  {
                    MathMLNode._Merror tupledArg = (MathMLNode._Merror)this;
                    MathMLNode._Merror tupledArg__ = (MathMLNode._Merror)tupledArg_;
                    return String.CompareOrdinal(tupledArg.Text, tupledArg__.Text);
                  }
          }
        }
        else {
          // Returns the tag difference, as in the typed overload; comp plays no part when the
          // kinds differ.
          return tag1 - tag2;
        }
      }
      else {
        return 1;
      }
    }
    else {
      return -1;
    }
    }

    /// <summary>
    /// Seeds h with the node's tag and folds in each field as h = -1640531527 + (fieldHash + ((h
    /// &lt;&lt; 6) + (h &gt;&gt; 2))), unchecked so that overflow wraps instead of throwing.
    /// Worked: Mi(null) starts at h = 1, (1 &lt;&lt; 6) + (1 &gt;&gt; 2) = 64, and the null text
    /// adds 0, giving 64 - 1640531527 = -1640531463. The tag seed makes equal-text nodes of
    /// different kinds start from different values.
    /// </summary>
    [DebuggerNonUserCode()]
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
      int combinedHash = 0;
switch (this.tag) {
          // An unknown tag is hashed as Math, and the cast throws InvalidCastException unless the
          // node is a _Math.
          case MathMLNode.tag_Math : 
          default : 
              {
                    combinedHash = MathMLNode.tag_Math;
                    // The child list is hashed through comp, so the result depends on the comparer
                    // passed in and covers every descendant.
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Math)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mi : 
              {
                    string text = ((MathMLNode._Mi)this).Text;
                    combinedHash = MathMLNode.tag_Mi;
                    // A null text contributes 0 instead of throwing, which matches Equals, where
                    // two null texts are equal. Equal texts give equal string hashes, so equal
                    // nodes of this kind hash alike.
                    combinedHash = unchecked(-1640531527 + ((text != null ? text.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mo : 
              {
                    string text = ((MathMLNode._Mo)this).Text;
                    combinedHash = MathMLNode.tag_Mo;
                    combinedHash = unchecked(-1640531527 + ((text != null ? text.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mn : 
              {
                    string text = ((MathMLNode._Mn)this).Text;
                    combinedHash = MathMLNode.tag_Mn;
                    combinedHash = unchecked(-1640531527 + ((text != null ? text.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mrow : 
              {
                    combinedHash = MathMLNode.tag_Mrow;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mrow)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mfenced : 
              {
                    MathMLNode._Mfenced tupledArg = (MathMLNode._Mfenced)this;
                    combinedHash = MathMLNode.tag_Mfenced;
                    // Fenced nodes fold in three fields: children first, then Close, then
                    // Open. This is the reverse of the order Equals and CompareTo use, which
                    // is harmless because a hash only has to agree for equal nodes. Changing the
                    // folding order changes every fenced hash value, though, so it must not vary
                    // between runs that share stored hashes.
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg.ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    combinedHash = unchecked(-1640531527 + ((tupledArg.Close != null ? tupledArg.Close.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2))));
                    combinedHash = unchecked(-1640531527 + ((tupledArg.Open != null ? tupledArg.Open.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mfrac : 
              {
                    combinedHash = MathMLNode.tag_Mfrac;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mfrac)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Msqrt : 
              {
                    combinedHash = MathMLNode.tag_Msqrt;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Msqrt)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mroot : 
              {
                    combinedHash = MathMLNode.tag_Mroot;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mroot)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Msub : 
              {
                    combinedHash = MathMLNode.tag_Msub;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Msub)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Msup : 
              {
                    combinedHash = MathMLNode.tag_Msup;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Msup)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Msubsup : 
              {
                    combinedHash = MathMLNode.tag_Msubsup;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Msubsup)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Munder : 
              {
                    combinedHash = MathMLNode.tag_Munder;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Munder)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mover : 
              {
                    combinedHash = MathMLNode.tag_Mover;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mover)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Munderover : 
              {
                    combinedHash = MathMLNode.tag_Munderover;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Munderover)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mtable : 
              {
                    combinedHash = MathMLNode.tag_Mtable;
                    // Uses the same single-list formula as the other child kinds. Only the tag
                    // seed, 15 here, separates a table's hash from an Mrow's over the same list.
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mtable)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mtr : 
              {
                    combinedHash = MathMLNode.tag_Mtr;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mtr)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Mtd : 
              {
                    combinedHash = MathMLNode.tag_Mtd;
                    combinedHash = unchecked(-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, ((MathMLNode._Mtd)this).ChildNodes) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
          case MathMLNode.tag_Merror : 
              {
                    string text = ((MathMLNode._Merror)this).Text;
                    combinedHash = MathMLNode.tag_Merror;
                    // Worked: Merror(null) starts at 18, (18 << 6) + (18 >> 2) = 1152 + 4 = 1156,
                    // and the null text adds 0, giving 1156 - 1640531527 = -1640530371.
                    combinedHash = unchecked(-1640531527 + ((text != null ? text.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2))));
                    return combinedHash;
                  }
      }
    }

    /// <summary>
    /// IStructuralEquatable entry point. A null obj or a different kind gives false, and strings
    /// compare by ordinal String.Equals. Child lists compare through comp, which is passed down to
    /// nested nodes.
    /// </summary>
    [DebuggerNonUserCode()]
    public bool Equals(System.Object obj, System.Collections.IEqualityComparer comp) {
      // This cast throws InvalidCastException when obj is some other type, unlike Equals(object),
      // which returns false.
      MathMLNode tupledArg= (MathMLNode)obj;
        if (this != null) {
      if (tupledArg != null) {
        int tag1 = this.tag;
        int tag2 = tupledArg.tag;
        if (tag1 == tag2) {
          switch (this.tag) {
              case MathMLNode.tag_Math : 
              default : 
                  {
                    MathMLNode._Math tupledArg_ = (MathMLNode._Math)this;
                    MathMLNode._Math tupledArg__ = (MathMLNode._Math)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mi : 
                  {
                    MathMLNode._Mi tupledArg_ = (MathMLNode._Mi)this;
                    MathMLNode._Mi tupledArg__ = (MathMLNode._Mi)tupledArg;
                    return String.Equals(tupledArg_.Text, tupledArg__.Text);
                  }
              case MathMLNode.tag_Mo : 
                  {
                    MathMLNode._Mo tupledArg_ = (MathMLNode._Mo)this;
                    MathMLNode._Mo tupledArg__ = (MathMLNode._Mo)tupledArg;
                    return String.Equals(tupledArg_.Text, tupledArg__.Text);
                  }
              case MathMLNode.tag_Mn : 
                  {
                    MathMLNode._Mn tupledArg_ = (MathMLNode._Mn)this;
                    MathMLNode._Mn tupledArg__ = (MathMLNode._Mn)tupledArg;
                    return String.Equals(tupledArg_.Text, tupledArg__.Text);
                  }
              case MathMLNode.tag_Mrow : 
                  {
                    MathMLNode._Mrow tupledArg_ = (MathMLNode._Mrow)this;
                    MathMLNode._Mrow tupledArg__ = (MathMLNode._Mrow)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mfenced : 
                  {
                    MathMLNode._Mfenced tupledArg_ = (MathMLNode._Mfenced)this;
                    MathMLNode._Mfenced tupledArg__ = (MathMLNode._Mfenced)tupledArg;
                    // Open is checked first and Close second, so a fence mismatch returns false
                    // without walking the children.
                    if (String.Equals(tupledArg_.Open, tupledArg__.Open)) {
                      if (String.Equals(tupledArg_.Close, tupledArg__.Close)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                      }
                      else {
                        return false;
                      }
                    }
                    else {
                      return false;
                    }
                  }
              case MathMLNode.tag_Mfrac : 
                  {
                    MathMLNode._Mfrac tupledArg_ = (MathMLNode._Mfrac)this;
                    MathMLNode._Mfrac tupledArg__ = (MathMLNode._Mfrac)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msqrt : 
                  {
                    MathMLNode._Msqrt tupledArg_ = (MathMLNode._Msqrt)this;
                    MathMLNode._Msqrt tupledArg__ = (MathMLNode._Msqrt)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mroot : 
                  {
                    MathMLNode._Mroot tupledArg_ = (MathMLNode._Mroot)this;
                    MathMLNode._Mroot tupledArg__ = (MathMLNode._Mroot)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msub : 
                  {
                    MathMLNode._Msub tupledArg_ = (MathMLNode._Msub)this;
                    MathMLNode._Msub tupledArg__ = (MathMLNode._Msub)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msup : 
                  {
                    MathMLNode._Msup tupledArg_ = (MathMLNode._Msup)this;
                    MathMLNode._Msup tupledArg__ = (MathMLNode._Msup)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Msubsup : 
                  {
                    MathMLNode._Msubsup tupledArg_ = (MathMLNode._Msubsup)this;
                    MathMLNode._Msubsup tupledArg__ = (MathMLNode._Msubsup)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Munder : 
                  {
                    MathMLNode._Munder tupledArg_ = (MathMLNode._Munder)this;
                    MathMLNode._Munder tupledArg__ = (MathMLNode._Munder)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mover : 
                  {
                    MathMLNode._Mover tupledArg_ = (MathMLNode._Mover)this;
                    MathMLNode._Mover tupledArg__ = (MathMLNode._Mover)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Munderover : 
                  {
                    MathMLNode._Munderover tupledArg_ = (MathMLNode._Munderover)this;
                    MathMLNode._Munderover tupledArg__ = (MathMLNode._Munderover)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mtable : 
                  {
                    MathMLNode._Mtable tupledArg_ = (MathMLNode._Mtable)this;
                    MathMLNode._Mtable tupledArg__ = (MathMLNode._Mtable)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mtr : 
                  {
                    MathMLNode._Mtr tupledArg_ = (MathMLNode._Mtr)this;
                    MathMLNode._Mtr tupledArg__ = (MathMLNode._Mtr)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Mtd : 
                  {
                    MathMLNode._Mtd tupledArg_ = (MathMLNode._Mtd)this;
                    MathMLNode._Mtd tupledArg__ = (MathMLNode._Mtd)tupledArg;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpList<MathMLNode>>(comp, tupledArg_.ChildNodes, tupledArg__.ChildNodes);
                  }
              case MathMLNode.tag_Merror : 
                  {
                    MathMLNode._Merror tupledArg_ = (MathMLNode._Merror)this;
                    MathMLNode._Merror tupledArg__ = (MathMLNode._Merror)tupledArg;
                    return String.Equals(tupledArg_.Text, tupledArg__.Text);
                  }
          }
        }
        else {
          // Nodes of different kinds are never equal, whatever their fields hold.
          return false;
        }
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
    }

    /// <summary>
    /// Typed equality behind Equals(object). It follows the same rules as the comparer overload,
    /// but child lists go through GenericEqualityIntrinsic with no caller-supplied comparer.
    /// </summary>
    [DebuggerNonUserCode()]
    internal bool Equals(MathMLNode obj) {
      if (this != null) {
      if (obj != null) {
        int tag1 = this.tag;
        int tag2 = obj.tag;
        if (tag1 == tag2) {
          switch (this.tag) {
              case MathMLNode.tag_Math : 
              default : 
                  {
                    MathMLNode._Math tupledArg = (MathMLNode._Math)this;
                    MathMLNode._Math tupledArg_ = (MathMLNode._Math)obj;
                    // List equality checks length and then each element pair in order. So Math([a;
                    // b]) and Math([b; a]) are unequal, and Math([a]) differs from Math([a; a]).
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mi : 
                  {
                    MathMLNode._Mi tupledArg = (MathMLNode._Mi)this;
                    MathMLNode._Mi tupledArg_ = (MathMLNode._Mi)obj;
                    // Static String.Equals compares ordinally and treats two nulls as equal. So
                    // Mi(null) equals Mi(null) but not Mi("").
                    return String.Equals(tupledArg.Text, tupledArg_.Text);
                  }
              case MathMLNode.tag_Mo : 
                  {
                    MathMLNode._Mo tupledArg = (MathMLNode._Mo)this;
                    MathMLNode._Mo tupledArg_ = (MathMLNode._Mo)obj;
                    return String.Equals(tupledArg.Text, tupledArg_.Text);
                  }
              case MathMLNode.tag_Mn : 
                  {
                    MathMLNode._Mn tupledArg = (MathMLNode._Mn)this;
                    MathMLNode._Mn tupledArg_ = (MathMLNode._Mn)obj;
                    return String.Equals(tupledArg.Text, tupledArg_.Text);
                  }
              case MathMLNode.tag_Mrow : 
                  {
                    MathMLNode._Mrow tupledArg = (MathMLNode._Mrow)this;
                    MathMLNode._Mrow tupledArg_ = (MathMLNode._Mrow)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mfenced : 
                  {
                    MathMLNode._Mfenced tupledArg = (MathMLNode._Mfenced)this;
                    MathMLNode._Mfenced tupledArg_ = (MathMLNode._Mfenced)obj;
                    // Fences are tested before the children, mirroring the comparer overload.
                    if (String.Equals(tupledArg.Open, tupledArg_.Open)) {
                      if (String.Equals(tupledArg.Close, tupledArg_.Close)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                      }
                      else {
                        return false;
                      }
                    }
                    else {
                      return false;
                    }
                  }
              case MathMLNode.tag_Mfrac : 
                  {
                    MathMLNode._Mfrac tupledArg = (MathMLNode._Mfrac)this;
                    MathMLNode._Mfrac tupledArg_ = (MathMLNode._Mfrac)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msqrt : 
                  {
                    MathMLNode._Msqrt tupledArg = (MathMLNode._Msqrt)this;
                    MathMLNode._Msqrt tupledArg_ = (MathMLNode._Msqrt)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mroot : 
                  {
                    MathMLNode._Mroot tupledArg = (MathMLNode._Mroot)this;
                    MathMLNode._Mroot tupledArg_ = (MathMLNode._Mroot)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msub : 
                  {
                    MathMLNode._Msub tupledArg = (MathMLNode._Msub)this;
                    MathMLNode._Msub tupledArg_ = (MathMLNode._Msub)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msup : 
                  {
                    MathMLNode._Msup tupledArg = (MathMLNode._Msup)this;
                    MathMLNode._Msup tupledArg_ = (MathMLNode._Msup)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Msubsup : 
                  {
                    MathMLNode._Msubsup tupledArg = (MathMLNode._Msubsup)this;
                    MathMLNode._Msubsup tupledArg_ = (MathMLNode._Msubsup)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Munder : 
                  {
                    MathMLNode._Munder tupledArg = (MathMLNode._Munder)this;
                    MathMLNode._Munder tupledArg_ = (MathMLNode._Munder)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mover : 
                  {
                    MathMLNode._Mover tupledArg = (MathMLNode._Mover)this;
                    MathMLNode._Mover tupledArg_ = (MathMLNode._Mover)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Munderover : 
                  {
                    MathMLNode._Munderover tupledArg = (MathMLNode._Munderover)this;
                    MathMLNode._Munderover tupledArg_ = (MathMLNode._Munderover)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mtable : 
                  {
                    MathMLNode._Mtable tupledArg = (MathMLNode._Mtable)this;
                    MathMLNode._Mtable tupledArg_ = (MathMLNode._Mtable)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mtr : 
                  {
                    MathMLNode._Mtr tupledArg = (MathMLNode._Mtr)this;
                    MathMLNode._Mtr tupledArg_ = (MathMLNode._Mtr)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Mtd : 
                  {
                    MathMLNode._Mtd tupledArg = (MathMLNode._Mtd)this;
                    MathMLNode._Mtd tupledArg_ = (MathMLNode._Mtd)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpList<MathMLNode>>(tupledArg.ChildNodes, tupledArg_.ChildNodes);
                  }
              case MathMLNode.tag_Merror : 
                  {
                    MathMLNode._Merror tupledArg = (MathMLNode._Merror)this;
                    MathMLNode._Merror tupledArg_ = (MathMLNode._Merror)obj;
                    return String.Equals(tupledArg.Text, tupledArg_.Text);
                  }
          }
        }
        else {
          return false;
        }
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
    }
    
    /// <summary>
    /// Returns false for anything that is not a MathMLNode before unboxing, so unlike the
    /// IStructuralEquatable overload it does not throw on a foreign type. It is sealed, so no case
    /// class can give itself a different equality.
    /// </summary>
    [DebuggerNonUserCode()]
    public sealed override  bool Equals(object obj) {
      if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MathMLNode>(obj)) {
          return false;
      }
      return this.Equals(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<MathMLNode>(obj));
    }

    /// <summary>
    /// Case class for tag_Math. ChildNodes is readonly and set once, so the node cannot change
    /// after construction; its debugger view is MathDebugView.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.MathDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Math : MathMLNode  {
      /// <summary>
      /// Hidden from the debugger; MathDebugView shows it as MathChildren instead.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Math(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Math) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mi. Its single readonly Text may be null, and IdentifierDebugView shows
    /// it as MiText.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.IdentifierDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mi : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string Text;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mi(string text) : base(MathMLNode.tag_Mi) {
        this.Text = text;
      }
    }

    /// <summary>
    /// Case class for tag_Mo, with the same single Text field as _Mi; OperatorDebugView exposes it
    /// as MoText.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.OperatorDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mo : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string Text;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mo(string text) : base(MathMLNode.tag_Mo) {
        this.Text = text;
      }
    }

    /// <summary>
    /// Case class for tag_Mn. Text is kept exactly as given, and NumberDebugView exposes it as
    /// MnText.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.NumberDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mn : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string Text;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mn(string text) : base(MathMLNode.tag_Mn) {
        this.Text = text;
      }
    }

    /// <summary>
    /// Case class for tag_Mrow. Its children are held in ChildNodes, read by MrowChildren and shown
    /// by RowDebugView.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.RowDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mrow : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mrow(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mrow) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mfenced. Its fields are declared in the order Open, Close, ChildNodes,
    /// matching field indices 0, 1 and 2 in the accessors' CompilationMapping.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.FencedDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mfenced : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string Open;
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string Close;
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      /// <summary>
      /// Stores all three arguments as passed, including null fence strings.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mfenced(string open, string close, FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mfenced) {
        this.Open = open;
        this.Close = close;
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mfrac. Its children are held in ChildNodes, read by MfracChildren and
    /// shown by FractionDebugView.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.FractionDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mfrac : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mfrac(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mfrac) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Msqrt. Its children are held in ChildNodes, read by MsqrtChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.SqrtDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Msqrt : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Msqrt(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Msqrt) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mroot; RootDebugView shows its ChildNodes as MrootChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.RootDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mroot : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mroot(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mroot) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Msub; SubscriptDebugView shows its ChildNodes as MsubChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.SubscriptDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Msub : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Msub(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Msub) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Msup; SuperscriptDebugView shows its ChildNodes as MsupChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.SuperscriptDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Msup : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Msup(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Msup) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Msubsup; SubSuperscriptDebugView shows its ChildNodes as MsubsupChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.SubSuperscriptDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Msubsup : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Msubsup(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Msubsup) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Munder; UnderscriptDebugView shows its ChildNodes as MunderChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.UnderscriptDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Munder : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Munder(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Munder) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mover; OverscriptDebugView shows its ChildNodes as MoverChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.OverscriptDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mover : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mover(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mover) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Munderover; UnderOverscriptDebugView shows its ChildNodes as
    /// MunderoverChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.UnderOverscriptDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Munderover : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Munderover(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Munderover) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mtable. Its rows are held in ChildNodes, read by MtableRows and shown by
    /// TableDebugView.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.TableDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mtable : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mtable(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mtable) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mtr. Its cells are held in ChildNodes, read by MtrCells.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.TableRowDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mtr : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mtr(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mtr) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Mtd. Its content is held in ChildNodes, read by MtdChildren.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.TableCellDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Mtd : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly FSharpList<MathMLNode> ChildNodes;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Mtd(FSharpList<MathMLNode> childNodes) : base(MathMLNode.tag_Mtd) {
        this.ChildNodes = childNodes;
      }
    }

    /// <summary>
    /// Case class for tag_Merror. Its readonly Text may be null, and ErrorDebugView shows it as
    /// MerrorText.
    /// </summary>
    [System.Serializable, System.Runtime.CompilerServices.SpecialName, DebuggerTypeProxy(typeof(MathMLNode.ErrorDebugView)), DebuggerDisplayAttribute("{__DebugDisplay()}")]
    internal class _Merror : MathMLNode  {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly string Text;
      [System.Diagnostics.DebuggerNonUserCode()]
      internal _Merror(string text) : base(MathMLNode.tag_Merror) {
        this.Text = text;
      }
    }

    /// <summary>
    /// Debugger proxy for _Math, named by the DebuggerTypeProxy attribute on that class. The
    /// debugger builds one around the node and lists MathChildren in place of the hidden ChildNodes
    /// field. The proxy only reads, so inspecting a node never changes it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class MathDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Math _obj;
      [DebuggerNonUserCode()]
      public MathDebugView(MathMLNode._Math obj) {
        this._obj = obj;
      }
      /// <summary>
      /// Uses the same CompilationMapping field index, case 0 and field 0, as the outer
      /// MathChildren accessor, so the proxy's property lines up with the case it shows.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MathChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mi. It keeps the node it was given and returns that node's Text unchanged, null
    /// included.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class IdentifierDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mi _obj;
      [DebuggerNonUserCode()]
      public IdentifierDebugView(MathMLNode._Mi obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 1, 0), System.Diagnostics.DebuggerNonUserCode()]
      public string MiText {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.Text;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mo, built the same way as the _Mi proxy, with MoText read straight from the node.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class OperatorDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mo _obj;
      [DebuggerNonUserCode()]
      public OperatorDebugView(MathMLNode._Mo obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 2, 0), System.Diagnostics.DebuggerNonUserCode()]
      public string MoText {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.Text;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mn. MnText shows the text exactly as stored, with no number parsing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class NumberDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mn _obj;
      [DebuggerNonUserCode()]
      public NumberDebugView(MathMLNode._Mn obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 3, 0), System.Diagnostics.DebuggerNonUserCode()]
      public string MnText {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.Text;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mrow, exposing the stored child list as MrowChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class RowDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mrow _obj;
      [DebuggerNonUserCode()]
      public RowDebugView(MathMLNode._Mrow obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 4, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MrowChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mfenced, the only proxy with three properties. They carry field indices 0, 1 and
    /// 2 in the order Open, Close, children.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class FencedDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mfenced _obj;
      [DebuggerNonUserCode()]
      public FencedDebugView(MathMLNode._Mfenced obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 5, 0), System.Diagnostics.DebuggerNonUserCode()]
      public string MfencedOpen {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.Open;
        }
      }
        [CompilationMapping(SourceConstructFlags.Field, 5, 1), System.Diagnostics.DebuggerNonUserCode()]
      public string MfencedClose {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.Close;
        }
      }
        [CompilationMapping(SourceConstructFlags.Field, 5, 2), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MfencedChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mfrac, exposing the stored list as MfracChildren, whatever its length.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class FractionDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mfrac _obj;
      [DebuggerNonUserCode()]
      public FractionDebugView(MathMLNode._Mfrac obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 6, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MfracChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Msqrt, exposing ChildNodes as MsqrtChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class SqrtDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Msqrt _obj;
      [DebuggerNonUserCode()]
      public SqrtDebugView(MathMLNode._Msqrt obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 7, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MsqrtChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mroot, exposing ChildNodes as MrootChildren in stored order.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class RootDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mroot _obj;
      [DebuggerNonUserCode()]
      public RootDebugView(MathMLNode._Mroot obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 8, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MrootChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Msub, exposing ChildNodes as MsubChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class SubscriptDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Msub _obj;
      [DebuggerNonUserCode()]
      public SubscriptDebugView(MathMLNode._Msub obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MsubChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Msup, exposing ChildNodes as MsupChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class SuperscriptDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Msup _obj;
      [DebuggerNonUserCode()]
      public SuperscriptDebugView(MathMLNode._Msup obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 10, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MsupChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Msubsup, exposing ChildNodes as MsubsupChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class SubSuperscriptDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Msubsup _obj;
      [DebuggerNonUserCode()]
      public SubSuperscriptDebugView(MathMLNode._Msubsup obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 11, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MsubsupChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Munder, exposing ChildNodes as MunderChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class UnderscriptDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Munder _obj;
      [DebuggerNonUserCode()]
      public UnderscriptDebugView(MathMLNode._Munder obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 12, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MunderChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mover, exposing ChildNodes as MoverChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class OverscriptDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mover _obj;
      [DebuggerNonUserCode()]
      public OverscriptDebugView(MathMLNode._Mover obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 13, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MoverChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Munderover, exposing ChildNodes as MunderoverChildren.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class UnderOverscriptDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Munderover _obj;
      [DebuggerNonUserCode()]
      public UnderOverscriptDebugView(MathMLNode._Munderover obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 14, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MunderoverChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mtable. MtableRows shows the stored list, whatever kinds its elements are.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class TableDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mtable _obj;
      [DebuggerNonUserCode()]
      public TableDebugView(MathMLNode._Mtable obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 15, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MtableRows {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mtr, exposing its cell list as MtrCells.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class TableRowDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mtr _obj;
      [DebuggerNonUserCode()]
      public TableRowDebugView(MathMLNode._Mtr obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 16, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MtrCells {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Mtd, exposing the cell's content list as MtdChildren, which may be empty.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class TableCellDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Mtd _obj;
      [DebuggerNonUserCode()]
      public TableCellDebugView(MathMLNode._Mtd obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 17, 0), System.Diagnostics.DebuggerNonUserCode()]
      public FSharpList<MathMLNode> MtdChildren {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.ChildNodes;
        }
      }
    }

    /// <summary>
    /// Proxy for _Merror, the last case. MerrorText returns the stored text, which may be null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private class ErrorDebugView {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      private MathMLNode._Merror _obj;
      [DebuggerNonUserCode()]
      public ErrorDebugView(MathMLNode._Merror obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 18, 0), System.Diagnostics.DebuggerNonUserCode()]
      public string MerrorText {
        [System.Diagnostics.DebuggerNonUserCode()]
        get { 
          return this._obj.Text;
        }
      }
    }
  }

}
