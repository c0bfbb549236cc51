namespace aldeTec.MathExpr
{
    /// <summary>Well-known symbols; the names are also the text syntax's keywords.</summary>
    public enum WKSID
    {
        plus, minus, times, divide, power, root, equals, lessthan, greaterthan,
        lessequal, greaterequal, notequal, plusminus, minusplus, factorial, absolutevalue,
        sin, cos, tan, sec, csc, cot, arcsin, arccos, arctan, sinh, cosh, tanh, ln, log, exp,
        e, i, pi, infinity
    }
}
