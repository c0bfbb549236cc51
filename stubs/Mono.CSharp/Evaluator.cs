// Stands in for Mono's static C# evaluator (Mono.CSharp.Evaluator): it hands the code on to Roslyn
// scripting. Run("using X;") adds an import (and a loaded assembly named X, such as UnityEngine, as a
// reference), Evaluate gives the value of an expression.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;

namespace Mono.CSharp
{
    public static class Evaluator
    {
        static readonly List<string> imports = new List<string>();
        static readonly List<Assembly> references = new List<Assembly>();

        /// <summary>Starts afresh: no imports.</summary>
        public static void Init(string[] args)
        {
            imports.Clear();
            references.Clear();
        }

        /// <summary>Takes "using Namespace;" lines.</summary>
        public static bool Run(string statement)
        {
            string s = statement.Trim().TrimEnd(';').Trim();
            if (!s.StartsWith("using ")) return false;
            string ns = s.Substring(6).Trim();
            imports.Add(ns);
            references.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == ns));
            return true;
        }

        /// <summary>The value of the expression; a trailing ';' is allowed. Code that does not compile throws.</summary>
        public static object Evaluate(string input)
        {
            ScriptOptions options = ScriptOptions.Default
                .AddReferences(references)
                .AddImports(imports);
            return CSharpScript.EvaluateAsync(input.Trim().TrimEnd(';'), options).GetAwaiter().GetResult();
        }
    }
}
