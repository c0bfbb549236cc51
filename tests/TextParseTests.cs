/*
 * Xunit tests check that Text.Parse turns text into aldeTec.MathExpr expression trees, and that
 * bad text fails with a located TextParseException. Most cases compare the tree's ToString
 * rendering through P. Others compare built Expr values directly, so they rely on those types'
 * equality. Error cases check the line, column, character and lexeme reported for the first
 * offending token.
 */
using aldeTec.MathExpr;
using Microsoft.FSharp.Math;
using Xunit;

public class TextParseTests
{
    /// <summary>
    /// Comparing rendered strings keeps cases short, but every expected tree depends on the exact
    /// ToString format, including ", " separators.
    /// </summary>
    static string P(string text) => Text.Parse(text).ToString();

    /// <summary>
    /// Going through BigInt.Parse lets a test expect integers too large for long exactly, such as
    /// the 30-digit value in Numbers.
    /// </summary>
    static IntegerNumber I(string digits) => new IntegerNumber(BigInt.Parse(digits));

    /// <summary>
    /// Subtraction is expected as plus with a minus argument, so "x-1" gives plus(x, minus(1)), and
    /// 2.5e3 renders as 2500.
    /// </summary>
    [Theory]
    [InlineData("x^2 + 2x + 1 = 0", "equals(plus(power(x, 2), times(2, x), 1), 0)")]
    [InlineData("sin[x]^2 + cos[z]^2", "plus(power(sin(x), 2), power(cos(z), 2))")]
    [InlineData("|x-1| <= 3!", "lessequal(absolutevalue(plus(x, minus(1))), factorial(3))")]
    [InlineData("{{1,2},{3,4}}", "{{1, 2}, {3, 4}}")]
    [InlineData("a <> b", "notequal(a, b)")]
    [InlineData("2.5e3 - -x", "plus(2500, minus(minus(x)))")]
    [InlineData("x_1", "x_1")]
    [InlineData("WordSym<<\"speed\"_0>>", "speed_0")]
    public void JobInputsGiveTheirTrees(string text, string tree)
    {
        Assert.Equal(tree, P(text));
    }

    [Fact]
    public void JobIncompleteInputSaysWhere()
    {
        TextParseException e = Assert.Throws<TextParseException>(() => Text.Parse("x +"));
        // Column 3 is the length of "x +", the position just past its last character.
        Assert.Equal("unexpected end of input at line 1, column 3", e.Message);
    }

    /// <summary>
    /// Comparisons chain to the left while ^ groups to the right. Unary minus binds looser than ^.
    /// Division becomes times with divide factors, and a/b/c stays one flat times.
    /// </summary>
    [Theory]
    [InlineData("a < b < c", "lessthan(lessthan(a, b), c)")]
    [InlineData("a = b > c >= d", "greaterequal(greaterthan(equals(a, b), c), d)")]
    [InlineData("a != b", "notequal(a, b)")]
    [InlineData("x^y^z", "power(x, power(y, z))")]
    [InlineData("-x^2", "minus(power(x, 2))")]
    [InlineData("a - b/c", "plus(a, minus(times(b, divide(c))))")]
    [InlineData("a/b/c", "times(a, divide(b), divide(c))")]
    [InlineData("a +- b -+ c", "plus(a, plusminus(b), minusplus(c))")]
    [InlineData("+-x + -+y", "plus(plusminus(x), minusplus(y))")]
    [InlineData("a + b*c = 1", "equals(plus(a, times(b, c)), 1)")]
    public void PrecedenceAndAssociativity(string text, string tree)
    {
        Assert.Equal(tree, P(text));
    }

    /// <summary>
    /// Adjacent factors multiply without an operator. "2 -x" still reads as subtraction, and "2|x|"
    /// appears among the errors.
    /// </summary>
    [Theory]
    [InlineData("2x y", "times(2, x, y)")]
    [InlineData("xy", "times(x, y)")]
    [InlineData("2(x+1)", "times(2, plus(x, 1))")]
    [InlineData("2 -x", "plus(2, minus(x))")]
    [InlineData("2*|x|", "times(2, absolutevalue(x))")]
    [InlineData("f[x, y] g[]", "times(f(x, y), g())")]
    [InlineData("n!^2", "power(factorial(n), 2)")]
    [InlineData("2pi", "times(2, pi)")]
    public void JuxtapositionAndApplication(string text, string tree)
    {
        Assert.Equal(tree, P(text));
    }

    /// <summary>
    /// Each case gives the expected Elts dimensions: a flat list is one row, and {} is 0 by 0.
    /// </summary>
    [Theory]
    [InlineData("{}", 0, 0)]
    [InlineData("{1, x, 3}", 1, 3)]
    [InlineData("{{1,2},{3,4},{5,6}}", 3, 2)]
    [InlineData("{{1,2}}", 1, 2)]
    [InlineData("{{1,2},{3}}", 1, 2)]
    [InlineData("{{1},x}", 1, 2)]
    public void ArraysAndMatrices(string text, int rows, int cols)
    {
        // IsType fails the test unless the result is exactly an ArrayExpr.
        Expr[,] elts = Assert.IsType<ArrayExpr>(Text.Parse(text)).Elts;
        Assert.Equal((rows, cols), (elts.GetLength(0), elts.GetLength(1)));
    }

    [Fact]
    public void SubscriptsAndKeywordForms()
    {
        Assert.Equal(new LetterSym('x') { Subscript = I("1") }, Text.Parse("x_1"));
        Assert.Equal(new WellKnownSym(WKSID.pi) { Subscript = new CompositeExpr(WellKnownSym.plus, new LetterSym('a'), I("2")) }, Text.Parse("pi_(a+2)"));
        Assert.Equal(new LetterSym('q'), Text.Parse("LetterSym<<\"q\">>"));
        Assert.Equal(new GroupedLetterSym(new[] { new LetterSym('a'), new LetterSym('b') }), Text.Parse("GroupedLetterSym<<a, b>>"));
        Assert.Equal(new WordSym("speed"), Text.Parse("WordSym<<\"speed\">>"));
        Assert.Equal(new NullExpr(), Text.Parse("null"));
        Assert.Equal(new ErrorMsgExpr("no idea"), Text.Parse("{?\"no idea\"?}"));
    }

    /// <summary>
    /// A backslash keeps the next character as it is, so \q yields q, and a raw newline inside
    /// quotes is kept.
    /// </summary>
    [Theory]
    [InlineData("WordSym<<\"a\\\"b\\\\c\">>", "a\"b\\c")]
    [InlineData("WordSym<<\"a\\qb\">>", "ab")]
    [InlineData("WordSym<<\"a\nb\">>", "a\nb")]
    public void QuotedNamesWithEscapes(string text, string word)
    {
        Assert.Equal(word, Assert.IsType<WordSym>(Text.Parse(text)).Word);
    }

    [Fact]
    public void QuotedNameAsLetterTakesItsFirstCharacter()
    {
        Assert.Equal(new LetterSym('v'), Text.Parse("\"vel\""));
    }

    [Fact]
    public void Numbers()
    {
        Assert.Equal(new DoubleNumber(2.5), Text.Parse("2.5"));
        Assert.Equal(new DoubleNumber(0.25), Text.Parse("2.5E-1"));
        Assert.Equal(new DoubleNumber(1000), Text.Parse("1e3"));
        Assert.Equal(I("123456789012345678901234567890"), Text.Parse("123456789012345678901234567890"));
        Assert.Equal(new DoubleNumber(double.PositiveInfinity), Text.Parse("Infinity"));
        Assert.Equal(new DoubleNumber(double.NaN), Text.Parse("NaN"));
        // "<<re, im>>" is expected as re plus im times i.
        Assert.Equal(new CompositeExpr(WellKnownSym.plus, I("1"), new CompositeExpr(WellKnownSym.times, new DoubleNumber(2.5), WellKnownSym.i)),
            Text.Parse("<<1, 2.5>>"));
    }

    [Theory]
    [InlineData("x # y", 1, 2, 2, "#")]
    [InlineData("x + WordSym<<\"ab", 1, 13, 13, "\"ab")]
    [InlineData("x )", 1, 2, 2, ")")]
    [InlineData("(x + 1", 1, 6, 6, "")]
    [InlineData("2|x|", 1, 1, 1, "|")]
    [InlineData("x +\n  )", 2, 2, 6, ")")]
    [InlineData("{?\"a\" \"b\"?}", 1, 6, 6, "\"b\"")]
    public void ErrorsSayWhere(string text, int line, int column, int character, string lexeme)
    {
        TextParseException e = Assert.Throws<TextParseException>(() => Text.Parse(text));
        Assert.Equal((line, column, character, lexeme), (e.Line, e.Column, e.Character, e.Lexeme));
        // Only line and column appear in the message, not the character offset or lexeme.
        Assert.Contains($" at line {line}, column {column}", e.Message);
    }
}
