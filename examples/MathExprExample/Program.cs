using System;
using System.Collections.Generic;
using System.Xml;
using aldeTec.MathExpr;
using MathMLConversion;

// Prints the expression tree of math text (each argument, or each stdin line when there are none),
// or of a MathML file given as --mathml file.xml; a text that does not parse prints where it failed.
if (args.Length == 2 && args[0] == "--mathml") {
    XmlDocument doc = new XmlDocument();
    doc.Load(args[1]);
    Console.WriteLine(MathMLInput.FromMathML(doc.DocumentElement));
    return 0;
}
int status = 0;
foreach (string text in args.Length > 0 ? args : Lines()) {
    try {
        Console.WriteLine(Text.Parse(text));
    } catch (TextParseException e) {
        Console.WriteLine(e.Message);
        status = 1;
    }
}
return status;

static IEnumerable<string> Lines() {
    for (string line; (line = Console.ReadLine()) != null; )
        yield return line;
}
