#!/usr/bin/env python3
"""Writes src/TextInternals/Generated.Tables.cs, the lexer and parser tables of the text syntax
(design.md, "Text syntax of 003"). Run by hand from anywhere: python3 tools/gentables.py

Encoding, as read by the interpreters in stubs/FSharp/Text (all numbers are ushort):
Lexer.transitionTables[s]  triples (lo, hi, next): on input c with lo <= c <= hi go to state next;
                           c is a byte 0-255, or 256 at end of input; no triple, no transition.
Lexer.actions[s]           the rule accepted on reaching state s, or 65535 for none.
                           The string rules start at state 0 (states 0-6), the token rules at 7.
Parser actions A           0x0000|s shift and go to state s, 0x4000|p reduce by production p,
                           0x8000 error.
Parser.actionTableElements at actionTableRowOffsets[s]: n, default A, then n pairs (terminal, A).
Parser.gotos               at sparseGotoTableRowOffsets[nonterminal]: n, default state to go to,
                           then n pairs (state, state to go to).
Parser.immediateActions[s] the A taken in state s without reading a token, or 65535.
Parser.stateToProduction*  at RowOffsets[s]: n, then the n productions of s's kernel items.
reductionSymbolCounts[p], productionToNonTerminal[p]; actionRows is the number of states.
Terminals are Parser.tagOfToken's tags 0-36, the error terminal 37 and end of input 39.
"""
import os

# ---------------------------------------------------------------- lexer
WKSID = """plus minus times divide power root equals lessthan greaterthan lessequal greaterequal
notequal plusminus minusplus factorial absolutevalue sin cos tan sec csc cot arcsin arccos arctan
sinh cosh tanh ln log exp e i pi infinity""".split()  # the names of WKSID (002_aldeTec/src/aldeTec/MathExpr/WKSID.cs), in sync
EOF = 256
ANY = frozenset(range(256))


def cs(chars):
    return ('set', frozenset(ord(c) for c in chars) if isinstance(chars, str) else frozenset(chars))


def lit(s):
    return ('seq', [cs(c) for c in s])


def seq(*rs):
    return ('seq', list(rs))


def alt(*rs):
    return ('alt', list(rs))


def plus(r):
    return ('plus', r)


def opt(r):
    return alt(r, seq())


DIGITS = plus(cs('0123456789'))
EXP = seq(cs('eE'), opt(cs('+-')), DIGITS)
LETTERS = 'ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz'

TOKEN_RULES = [
    alt(seq(DIGITS, lit('.'), DIGITS, opt(EXP)), seq(DIGITS, EXP)),                   # 0 DOUBLE
    DIGITS, lit('Infinity'), lit('NaN'),                                              # 1-3
    lit('<='), lit('>='), lit('!='), lit('<>'), lit('+-'), lit('-+'), lit('{?'), lit('?}'),
    lit('['), lit(']'), lit('_'), lit('<'), lit('>'), lit(','), lit('('), lit(')'),   # 12-19
    lit('{'), lit('}'), lit('='), lit('!'), lit('+'), lit('-'), lit('*'), lit('/'),   # 20-27
    lit('^'), lit('|'), lit('<<'), lit('>>'),                                         # 28-31
    plus(cs(' \t')), alt(lit('\n'), lit('\r\n')),                                     # 32-33
    lit('LetterSym'), lit('GroupedLetterSym'), lit('WordSym'), lit('null'),           # 34-37
    alt(*[lit(w) for w in WKSID]),                                                    # 38 WKS
    lit('"'), cs(LETTERS), cs([EOF]),                                                 # 39-41
]
STRING_RULES = [
    seq(cs('\\'), cs(ANY)), lit('"'), lit('\n'), cs([EOF]),                           # 0-3
    plus(cs(ANY - {ord('\\'), ord('"'), ord('\n')})),                                 # 4
]


class NFA:
    def __init__(self):
        self.eps, self.moves, self.accept = [], [], {}

    def state(self):
        self.eps.append([])
        self.moves.append([])
        return len(self.eps) - 1

    def build(self, r):
        """Returns (start, end) of a fragment for regex r."""
        kind, arg = r
        s = self.state()
        if kind == 'set':
            e = self.state()
            self.moves[s].append((arg, e))
        elif kind == 'seq':
            e = s
            for x in arg:
                a, b = self.build(x)
                self.eps[e].append(a)
                e = b
        elif kind == 'alt':
            e = self.state()
            for x in arg:
                a, b = self.build(x)
                self.eps[s].append(a)
                self.eps[b].append(e)
        else:  # plus
            a, e = self.build(arg)
            self.eps[s].append(a)
            self.eps[e].append(a)
        return s, e

    def closure(self, states):
        todo, seen = list(states), set(states)
        while todo:
            for t in self.eps[todo.pop()]:
                if t not in seen:
                    seen.add(t)
                    todo.append(t)
        return frozenset(seen)


def build_dfa(rules, first):
    """Subset construction; returns (rows, actions) for states numbered from first."""
    nfa = NFA()
    start = nfa.state()
    for i, r in enumerate(rules):
        a, e = nfa.build(r)
        nfa.eps[start].append(a)
        nfa.accept[e] = i
    s0 = nfa.closure([start])
    index, order = {s0: first}, [s0]
    rows, actions = [], []
    for d in order:
        acc = [nfa.accept[n] for n in d if n in nfa.accept]
        actions.append(min(acc) if acc else 65535)
        targets = []
        for c in range(257):
            t = nfa.closure([b for n in d for (cset, b) in nfa.moves[n] if c in cset])
            if not t:
                targets.append(None)
                continue
            if t not in index:
                index[t] = first + len(order)
                order.append(t)
            targets.append(index[t])
        row, c = [], 0
        while c < 257:
            if targets[c] is None:
                c += 1
                continue
            lo = c
            while c + 1 < 257 and targets[c + 1] == targets[lo]:
                c += 1
            row += [lo, c, targets[lo]]
            c += 1
        rows.append(row)
    return rows, actions


# ---------------------------------------------------------------- parser
TERMINALS = """EOF LE GE NE PM MP ERRS ERRE LSB RSB US LT GT COMMA LP RP LCB RCB EQ FACT PLUS MINUS
TIMES DIVIDE POW VB LLT GGT ID WKS LETTERSYM GROUPEDLETTERSYM WORDSYM NULL TOKEN INTEGER
DOUBLE error""".split()
TAG = {t: i for i, t in enumerate(TERMINALS)}
END = 39
TAG['end_of_input'] = END
GRAMMAR = """
_startexpr: expr
expr: relnexpr EOF
relnexpr: plusexpr | relnexpr EQ relnexpr | relnexpr LT relnexpr | relnexpr GT relnexpr
  | relnexpr LE relnexpr | relnexpr GE relnexpr | relnexpr NE relnexpr
plusexpr: timesexpr | plusexpr PLUS timesexpr | plusexpr MINUS timesexpr | plusexpr PM timesexpr
  | plusexpr MP timesexpr
timesexpr: powerexpr | timesexpr TIMES powerexpr | timesexpr DIVIDE powerexpr
  | timesexpr nonpfxpowerexpr
powerexpr: prefixexpr | nonpfxpowerexpr
nonpfxpowerexpr: postfixexpr | postfixexpr POW powerexpr
prefixexpr: MINUS powerexpr | PM powerexpr | MP powerexpr
postfixexpr: primaryexpr | postfixexpr FACT | postfixexpr LSB arglist RSB
primaryexpr: primaryexprnovb | VB relnexpr VB
primaryexprnovb: LP relnexpr RP | number | sym | LCB arrlist RCB | LCB RCB | ERRS ID ERRE | NULL
arrlist: relnexpr | arrlist COMMA relnexpr
arglist: | relnexpr | relnexpr COMMA arglist
sym: lettersym | groupedlettersym | wordsym | wellknownsym | sym US primaryexprnovb
number: realnumber | complexnumber
realnumber: doublenumber | integernumber
doublenumber: DOUBLE
integernumber: INTEGER
complexnumber: LLT realnumber COMMA realnumber GGT
lettersym: ID | LETTERSYM LLT ID GGT
groupedlettersym: GROUPEDLETTERSYM LLT lettersymlist GGT
lettersymlist: lettersym | lettersym COMMA lettersymlist
wordsym: WORDSYM LLT ID GGT | WORDSYM LLT ID US relnexpr GGT
wellknownsym: WKS
"""
PRODS, NONTERMS = [], []
for line in GRAMMAR.replace('\n  |', ' |').strip().split('\n'):
    lhs, rhss = line.split(':')
    NONTERMS.append(lhs)
    PRODS += [(lhs, tuple(r.split())) for r in rhss.split('|')]
NT = {n: i for i, n in enumerate(NONTERMS)}
RELATIONS = {'EQ', 'LT', 'GT', 'LE', 'GE', 'NE'}
assert len(PRODS) == 62 and len(NONTERMS) == 24


def first_sets():
    first = {n: set() for n in NONTERMS}
    nullable = set()
    changed = True
    while changed:
        changed = False
        for lhs, rhs in PRODS:
            f = seq_first(rhs, first, nullable)
            if (f - {None}) - first[lhs] or (None in f and lhs not in nullable):
                first[lhs] |= f - {None}
                if None in f:
                    nullable.add(lhs)
                changed = True
    return first, nullable


def seq_first(rhs, first, nullable):
    """FIRST of a symbol string; None in the result means it can be empty."""
    out = set()
    for x in rhs:
        if x not in NT:
            out.add(x)
            return out
        out |= first[x]
        if x not in nullable:
            return out
    out.add(None)
    return out


FIRST, NULLABLE = first_sets()


def closure0(kernel):
    items, todo = set(kernel), list(kernel)
    while todo:
        p, d = todo.pop()
        rhs = PRODS[p][1]
        if d < len(rhs) and rhs[d] in NT:
            for q, (lhs, _) in enumerate(PRODS):
                if lhs == rhs[d] and (q, 0) not in items:
                    items.add((q, 0))
                    todo.append((q, 0))
    return items


def closure1(kernel):
    """LR(1) closure of (prod, dot, lookahead) items."""
    items, todo = set(kernel), list(kernel)
    while todo:
        p, d, a = todo.pop()
        rhs = PRODS[p][1]
        if d < len(rhs) and rhs[d] in NT:
            f = seq_first(rhs[d + 1:] + (a,), FIRST, NULLABLE) - {None}
            for q, (lhs, _) in enumerate(PRODS):
                if lhs == rhs[d]:
                    for b in f:
                        if (q, 0, b) not in items:
                            items.add((q, 0, b))
                            todo.append((q, 0, b))
    return items


def lr0():
    kernels, index, gotos = [frozenset([(0, 0)])], {}, {}
    index[kernels[0]] = 0
    s = 0
    while s < len(kernels):
        succ = {}
        for p, d in sorted(closure0(kernels[s])):
            rhs = PRODS[p][1]
            if d < len(rhs):
                succ.setdefault(rhs[d], set()).add((p, d + 1))
        for x, k in succ.items():
            k = frozenset(k)
            if k not in index:
                index[k] = len(kernels)
                kernels.append(k)
            gotos[s, x] = index[k]
        s += 1
    return kernels, gotos


def lalr(kernels, gotos):
    """Lookaheads of the kernel items by spontaneous generation and propagation."""
    la = {(s, it): set() for s, k in enumerate(kernels) for it in k}
    la[0, (0, 0)].add('end_of_input')
    prop = {key: [] for key in la}
    for s, k in enumerate(kernels):
        for it in k:
            for p, d, a in closure1([(it[0], it[1], '#')]):
                rhs = PRODS[p][1]
                if d == len(rhs):
                    continue
                target = (gotos[s, rhs[d]], (p, d + 1))
                if a == '#':
                    prop[s, it].append(target)
                else:
                    la[target].add(a)
    changed = True
    while changed:
        changed = False
        for key, targets in prop.items():
            for t in targets:
                if la[key] - la[t]:
                    la[t] |= la[key]
                    changed = True
    return la


def actions(kernels, gotos, la):
    rows, log = [], []
    for s, k in enumerate(kernels):
        row = {}
        for p, d, a in closure1([(p, d, a) for (p, d) in k for a in la[s, (p, d)]]):
            rhs = PRODS[p][1]
            if d == len(rhs):
                row.setdefault(a, set()).add(('r', p))
            elif rhs[d] not in NT:
                row.setdefault(rhs[d], set()).add(('s', gotos[s, rhs[d]]))
        final = {}
        for t, acts in sorted(row.items(), key=lambda x: TAG[x[0]]):
            shifts = [x for x in acts if x[0] == 's']
            reds = sorted(x[1] for x in acts if x[0] == 'r')
            if len(acts) == 1:
                final[t] = acts.pop()
                continue
            if len(reds) > 1:
                log.append('state %d: reduce/reduce on %s between %s, reducing %d'
                           % (s, t, reds, reds[0]))
            if shifts and (t == 'VB' or (t in RELATIONS and reds[0] in range(3, 9))):
                log.append('state %d: shift/reduce on %s, reducing %d (%s)'
                           % (s, t, reds[0], 'VB' if t == 'VB' else 'left-associative relation'))
                final[t] = ('r', reds[0])
            elif shifts:
                log.append('state %d: shift/reduce on %s against reduce %s, shifting'
                           % (s, t, reds))
                final[t] = shifts[0]
            else:
                final[t] = ('r', reds[0])
        rows.append(final)
    return rows, log


def code(a):
    return a[1] if a[0] == 's' else 0x4000 | a[1]


def main():
    kernels, gotos = lr0()
    la = lalr(kernels, gotos)
    rows, log = actions(kernels, gotos, la)
    for line in log:
        print(line)
    print('%d parser states, %d conflicts resolved' % (len(kernels), len(log)))

    act_elems, act_offs, immediate = [], [], []
    for row in rows:
        reds = [code(a) for a in row.values() if a[0] == 'r']
        default = max(sorted(set(reds)), key=reds.count) if reds else 0x8000
        pairs = sorted((TAG[t], code(a)) for t, a in row.items() if code(a) != default)
        act_offs.append(len(act_elems))
        act_elems += [len(pairs), default] + [x for pr in pairs for x in pr]
        only = {code(a) for a in row.values()}
        immediate.append(only.pop() if len(only) == 1 and reds else 65535)
    goto_elems, goto_offs = [], []
    for n in NONTERMS:
        targets = [t for (s, x), t in gotos.items() if x == n]
        default = max(sorted(set(targets)), key=targets.count) if targets else 0
        pairs = sorted((s, t) for (s, x), t in gotos.items() if x == n and t != default)
        goto_offs.append(len(goto_elems))
        goto_elems += [len(pairs), default] + [x for pr in pairs for x in pr]
    sp_elems, sp_offs = [], []
    for k in kernels:
        prods = sorted({p for p, d in k})
        sp_offs.append(len(sp_elems))
        sp_elems += [len(prods)] + prods

    srows, sacts = build_dfa(STRING_RULES, 0)
    assert len(srows) == 7, 'the string automaton must be states 0-6'
    trows, tacts = build_dfa(TOKEN_RULES, 7)
    print('%d lexer states' % (len(srows) + len(trows)))

    def arr(xs):
        return '{ ' + ', '.join(map(str, xs)) + (' }' if xs else '}')
    out = ['// Generated by tools/gentables.py from the grammar and lexer rules there; do not edit.',
           'using Microsoft.FSharp.Text.Lexing;', '',
           'namespace aldeTec.MathExpr.TextInternals.Generated', '{',
           '    internal static partial class Lexer', '    {', '        static Lexer()', '        {',
           '            transitionTables = new ushort[][] {']
    out += ['                new ushort[] %s,' % arr(r) for r in srows + trows]
    out += ['            };', '            actions = new ushort[] %s;' % arr(sacts + tacts),
            '            lexerTables = new AsciiTables(transitionTables, actions);',
            '        }', '    }', '',
            '    internal static partial class Parser', '    {', '        static Parser()',
            '        {', '            endOfInputTag = %d;' % END,
            '            errorTerminalTag = %d;' % TAG['error']]
    for name, xs in [('gotos', goto_elems), ('sparseGotoTableRowOffsets', goto_offs),
                     ('stateToProductionElements', sp_elems),
                     ('stateToProductionRowOffsets', sp_offs)]:
        out.append('            %s = new ushort[] %s;' % (name, arr(xs)))
    out.append('            actionRows = %d;' % len(kernels))
    for name, xs in [('actionTableElements', act_elems), ('actionTableRowOffsets', act_offs),
                     ('reductionSymbolCounts', [len(r) for _, r in PRODS]),
                     ('productionToNonTerminal', [NT[l] for l, _ in PRODS]),
                     ('immediateActions', immediate)]:
        out.append('            %s = new ushort[] %s;' % (name, arr(xs)))
    out += ['        }', '    }', '}', '']
    path = os.path.join(os.path.dirname(os.path.abspath(__file__)),
                        '..', 'src', 'TextInternals', 'Generated.Tables.cs')
    with open(path, 'w', newline='\n') as f:
        f.write('\n'.join(out))
    print('wrote', os.path.normpath(path))


main()
