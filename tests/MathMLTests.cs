/*
 * Converts MathML presentation markup into aldeTec.MathExpr trees and checks both the tree and its
 * printed form. Each case is wrapped in a root math element in the MathML namespace, and its
 * element is passed to MathMLInput.FromMathML. The expected trees show the converter's
 * conventions: subtraction is a plus of a one-argument minus, a fraction is a times with a
 * one-argument divide, and msqrt is a root with index 2. Malformed input surfaces as ordinary .NET
 * exceptions.
 */
using System;
using System.Xml;
using aldeTec.MathExpr;
using MathMLConversion;
using Microsoft.FSharp.Math;
using Xunit;

public class MathMLTests
{
    static Expr Convert(string body)
    {
        var doc = new XmlDocument();
        doc.LoadXml("<math xmlns=\"http://www.w3.org/1998/Math/MathML\">" + body + "</math>");
        return MathMLInput.FromMathML(doc.DocumentElement);
    }

    /// <summary>
    /// Shorthands for the expected trees: C builds an operator node over its arguments, N builds an
    /// integer held as a BigInt, and L builds a one-letter symbol.
    /// </summary>
    static Expr C(WellKnownSym op, params Expr[] args) => new CompositeExpr(op, args);
    static Expr N(int n) => new IntegerNumber(BigInt.Parse(n.ToString()));
    static Expr L(char c) => new LetterSym(c);

    [Fact]
    public void ConvertsQuadraticFormula()
    {
        // The &#x2212; minus sign inside the root is read like an ASCII '-', and the adjacent 4, a
        // and c multiply without an operator.
        Expr e = Convert("<mi>x</mi><mo>=</mo><mfrac><mrow><mo>-</mo><mi>b</mi><mo>+</mo><msqrt><msup><mi>b</mi><mn>2</mn></msup>"
            + "<mo>&#x2212;</mo><mn>4</mn><mi>a</mi><mi>c</mi></msqrt></mrow><mrow><mn>2</mn><mi>a</mi></mrow></mfrac>");
        Expr b = L('b'), a = L('a');
        Expr disc = C(WellKnownSym.plus, C(WellKnownSym.power, b, N(2)), C(WellKnownSym.minus, C(WellKnownSym.times, N(4), a, L('c'))));
        // (-b + root) / (2a) is expected as a times whose second factor is divide(times(2, a)).
        // This is the reciprocal form used for every fraction.
        Expr expected = C(WellKnownSym.equals, L('x'), C(WellKnownSym.times,
            C(WellKnownSym.plus, C(WellKnownSym.minus, b), C(WellKnownSym.root, N(2), disc)),
            C(WellKnownSym.divide, C(WellKnownSym.times, N(2), a))));
        Assert.Equal(expected, e);
        // Also pins ToString, which prints each node as name(args) and prints letters and numbers
        // bare.
        Assert.Equal("equals(x, times(plus(minus(b), root(2, plus(power(b, 2), minus(times(4, a, c))))), divide(times(2, a))))", e.ToString());
    }

    [Theory]
    // relation chains: a run of one relation is one n-ary relation; a change of relation shares the operand
    [InlineData("<mi>a</mi><mo>&lt;</mo><mi>b</mi>", "lessthan(a, b)")]
    [InlineData("<mi>a</mi><mo>&lt;</mo><mi>b</mi><mo>&lt;</mo><mi>c</mi><mo>=</mo><mi>d</mi>", "comma(lessthan(a, b, c), equals(c, d))")]
    [InlineData("<mi>a</mi><mo>&#x2264;</mo><mi>b</mi><mo>&#x2265;</mo><mn>0</mn><mo>&#x2260;</mo><mi>c</mi>", "comma(lessequal(a, b), greaterequal(b, 0), notequal(0, c))")]
    // flattening: minus and plus-minus stay around their operand, prefix signs bind one factor
    [InlineData("<mi>a</mi><mo>-</mo><mi>b</mi><mo>+</mo><mi>c</mi><mo>&#xB1;</mo><mi>d</mi>", "plus(a, minus(b), c, plusminus(d))")]
    [InlineData("<mo>-</mo><mn>2</mn><mi>x</mi><mo>-</mo><mo>-</mo><mi>y</mi>", "plus(times(minus(2), x), minus(minus(y)))")]
    [InlineData("<mi>a</mi><mo>/</mo><mi>b</mi><mo>*</mo><mi>c</mi><mo>+</mo><mn>2</mn><mi>x</mi><mi>y</mi>", "plus(times(a, divide(b), c), times(2, x, y))")]
    [InlineData("<mi>a</mi><mo>^</mo><mi>b</mi><mo>^</mo><mi>c</mi>", "power(a, power(b, c))")]
    [InlineData("<mi>a</mi><mo>&#x2192;</mo><mi>b</mi><mo>&#x2192;</mo><mi>c</mi>", "\u2192(\u2192(a, b), c)")]
    [InlineData("<mi>n</mi><mo>!</mo><mo>+</mo><mn>2.5</mn><mi>&#x3C0;</mi>", "plus(factorial(n), times(2.5, pi))")]
    // fractions and roots
    [InlineData("<mfrac><mn>1</mn><mi>x</mi></mfrac>", "times(1, divide(x))")]
    [InlineData("<msqrt><mi>x</mi><mo>+</mo><mn>1</mn></msqrt><mo>+</mo><mroot><mi>y</mi><mn>3</mn></mroot>", "plus(root(2, plus(x, 1)), root(3, y))")]
    // scripts
    [InlineData("<msub><mi>x</mi><mn>1</mn></msub><mo>+</mo><msubsup><mi>v</mi><mi>max</mi><mn>2</mn></msubsup>", "plus(x_1, power(v_max, 2))")]
    [InlineData("<munder><mi>y</mi><mi>k</mi></munder><mover><mi>z</mi><mn>3</mn></mover>", "times(y_k, power(z, 3))")]
    // fences, commas and function application
    [InlineData("<mn>2</mn><mo>(</mo><mi>a</mi><mo>+</mo><mi>b</mi><mo>)</mo><mfenced><mi>c</mi></mfenced>", "times(2, plus(a, b), c)")]
    [InlineData("<mfenced><mi>a</mi><mi>b</mi></mfenced><mo>,</mo><mi>c</mi>", "comma(comma(a, b), c)")]
    [InlineData("<mfenced open=\"|\" close=\"|\"><mi>x</mi></mfenced><mo>+</mo><mo>|</mo><mi>y</mi><mo>-</mo><mn>1</mn><mo>|</mo>", "plus(absolutevalue(x), absolutevalue(plus(y, minus(1))))")]
    [InlineData("<mi>f</mi><mo>&#x2061;</mo><mo>(</mo><mi>x</mi><mo>,</mo><mi>y</mi><mo>)</mo><mi>sin</mi><mo>&#x2061;</mo><mi>x</mi>", "times(f(x, y), sin(x))")]
    [InlineData("<mrow/>", "comma()")]
    // tables and merror
    [InlineData("<mtable><mtr><mtd><mn>1</mn></mtd><mtd><mi>a</mi><mo>+</mo><mn>1</mn></mtd></mtr><mtr><mtd><mn>3</mn></mtd><mtd><mn>4</mn></mtd></mtr></mtable>", "{{1, plus(a, 1)}, {3, 4}}")]
    [InlineData("<mi>x</mi><mo>=</mo><merror><mtext>no match</mtext></merror>", "equals(x, {?no match?})")]
    public void ConvertsRule(string body, string tree)
    {
        // Compares the printed form, so each row checks nesting, operator names and argument order
        // at once. For example, ^ nests to the right as power(a, power(b, c)), while the arrow
        // nests to the left as →(→(a, b), c).
        Assert.Equal(tree, Convert(body).ToString());
    }

    [Theory]
    [InlineData("<mtext>hi</mtext>", typeof(ArgumentException))]
    [InlineData("<mrow>x</mrow>", typeof(InvalidCastException))]
    [InlineData("<mtable><mtr><mtd><mn>1</mn></mtd><mtd><mn>2</mn></mtd></mtr><mtr><mtd><mn>3</mn></mtd></mtr></mtable>", typeof(IndexOutOfRangeException))]
    public void RejectsBadMathML(string body, Type error)
    {
        // Each of these throws rather than returning a tree: bare mtext, loose text directly
        // inside mrow, and a table whose second row has fewer cells than its first.
        Assert.Throws(error, () => Convert(body));
    }
}
