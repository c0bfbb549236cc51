// Stand-in for sprintf of the old FSharp.Core (FastFunc era), for the one-value %A formats its callers
// use: %A prints unions, lists, arrays and strings readably.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.FSharp.Core
{
    /// <summary>A typed format string; callers build the five-parameter one of Microsoft.FSharp.Text.</summary>
    public class PrintfFormat<TPrinter, TState, TResidue, TResult>
    {
        public PrintfFormat(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public static class ExtraTopLevelOperators
    {
        private static readonly Regex spec = new Regex(@"%[-+ 0#]*\d*(?:\.\d+)?A");

        /// <summary>Every caller prints one value with a %A spec: T is a FastFunc taking that value.</summary>
        public static T sprintf<T>(PrintfFormat<T, Unit, string, string> format)
        {
            return (T)Activator.CreateInstance(typeof(Printer<>).MakeGenericType(typeof(T).GetGenericArguments()[0]),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { format.Value }, null);
        }

        private sealed class Printer<A> : FastFunc<A, string>
        {
            private readonly string fmt;

            internal Printer(string fmt)
            {
                this.fmt = fmt;
            }

            public override string Invoke(A arg)
            {
                // Only the first %A spec is replaced, and the rest of the format is copied as
                // written, so a %% stays as two characters here, where F#'s sprintf prints a
                // single %.
                return spec.Replace(fmt, m => Format(arg), 1);
            }
        }

        /// <summary>The %A layout: union cases as "Case field ...", lists "[a; b]", arrays "[|a; b|]", strings quoted.</summary>
        internal static string Format(object value)
        {
            return Format(value, false);
        }

        private static string Format(object value, bool nested)
        {
            switch (value)
            {
                case null: return "<null>";
                case string s: return "\"" + s + "\"";
                case char c: return "'" + c + "'";
                case bool b: return b ? "true" : "false";
                case double d:
                {
                    string r = d.ToString("R", CultureInfo.InvariantCulture);
                    return double.IsFinite(d) && r.IndexOfAny(new[] { '.', 'E' }) < 0 ? r + ".0" : r;
                }
                case Array a: return "[|" + string.Join("; ", a.Cast<object>().Select(x => Format(x, false))) + "|]";
            }
            Type t = value.GetType();
            if (t.IsGenericType && t.FullName.StartsWith("Microsoft.FSharp.Collections.FSharpList`1"))
                return "[" + string.Join("; ", ((IEnumerable)value).Cast<object>().Select(x => Format(x, false))) + "]";
            if (t.IsGenericType && t.FullName.StartsWith("Microsoft.FSharp.Core.Tuple`"))
                return "(" + string.Join(", ", t.GetProperties().Where(p => p.Name.StartsWith("Item")).OrderBy(p => p.Name).Select(p => Format(p.GetValue(value), false))) + ")";
            Type union = t;
            while (union != null && !IsUnion(union))
                union = union.BaseType;
            if (union == null)
                return value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic;
            object tagValue = union.GetProperty("Tag", all | BindingFlags.Instance)?.GetValue(value);
            int tag = tagValue is int i ? i : -1;
            MethodInfo caseMember = union.GetMethods(all | BindingFlags.Static).FirstOrDefault(m => Mapping(m, SourceConstructFlags.UnionCase)?.VariantNumber == tag);
            string name = caseMember != null ? (caseMember.Name.StartsWith("get_") ? caseMember.Name.Substring(4) : caseMember.Name) : t.Name.TrimStart('_');
            object[] fields = union.GetProperties(all | BindingFlags.Instance)
                .Select(p => new { p, m = Mapping(p, SourceConstructFlags.Field) })
                .Where(x => x.m != null && x.m.VariantNumber == tag).OrderBy(x => x.m.SequenceNumber)
                .Select(x => x.p.GetValue(value)).ToArray();
            if (fields.Length == 0 && t != union)
                fields = t.GetFields(all | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(f => f.GetValue(value)).ToArray();
            if (fields.Length == 0)
                return name;
            string text = name + " " + (fields.Length == 1 ? Format(fields[0], true) : "(" + string.Join(", ", fields.Select(x => Format(x, false))) + ")");
            return nested ? "(" + text + ")" : text;
        }

        private static bool IsUnion(Type t)
        {
            CompilationMappingAttribute m = t.GetCustomAttribute<CompilationMappingAttribute>(false);
            return m != null && (m.SourceConstructFlags & SourceConstructFlags.KindMask) == SourceConstructFlags.SumType;
        }

        private static CompilationMappingAttribute Mapping(MemberInfo m, SourceConstructFlags kind)
        {
            CompilationMappingAttribute a = m.GetCustomAttribute<CompilationMappingAttribute>(false);
            return a != null && (a.SourceConstructFlags & SourceConstructFlags.KindMask) == kind ? a : null;
        }
    }
}

namespace Microsoft.FSharp.Text
{
    public class PrintfFormat<TPrinter, TState, TResidue, TResult, TTuple> : Microsoft.FSharp.Core.PrintfFormat<TPrinter, TState, TResidue, TResult>
    {
        public PrintfFormat(string value) : base(value) { }
    }
}
