namespace aldeTec.MathExpr
{
    /// <summary>Operator syntax of a precedence level in the MathML operator table.</summary>
    public static class Syntax
    {
        public enum K { Comma, Relation, LeftAssoc, Nary, RightAssoc, Postfix }
    }
}
