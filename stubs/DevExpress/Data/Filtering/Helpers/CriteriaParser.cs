// Stand-in for the vendor's criteria language: the text parser behind CriteriaOperator.Parse
// ("?" parameters, paths, [Collection][condition].Aggregate(), functions). Written from the criteria texts the program uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering.Helpers
{
    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }

    internal class CriteriaParser
    {
        enum T { End, Num, Str, Date, Guid, Ident, Bracket, Param, Named, Op }
        struct Tok { public T Kind; public string Text; public object Value; public int Pos; }

        readonly string text;
        readonly object[] parameters;
        readonly List<Tok> toks = new List<Tok>();
        int p, paramIndex;
        static readonly string[] Aggregates = { "Count", "Sum", "Max", "Min", "Avg", "Exists", "Single" };

        public CriteriaParser(string text, object[] parameters)
        {
            this.text = text ?? "";
            this.parameters = parameters ?? new object[0];
            Lex();
        }

        public CriteriaOperator ParseAll()
        {
            if (Peek.Kind == T.End) return null;
            var result = ParseOr();
            if (Peek.Kind != T.End) throw Error("unexpected '" + Peek.Text + "'");
            return result;
        }

        Exception Error(string message) { return new CriteriaParserException("Criteria \"" + text + "\": " + message + " at " + Peek.Pos); }
        Tok Peek { get { return toks[p]; } }
        Tok PeekAt(int i) { return toks[Math.Min(p + i, toks.Count - 1)]; }
        Tok Next() { return toks[p++]; }
        bool IsOp(string op) { return Peek.Kind == T.Op && Peek.Text == op; }
        bool IsWord(string w) { return Peek.Kind == T.Ident && string.Equals(Peek.Text, w, StringComparison.OrdinalIgnoreCase); }
        bool Accept(string op) { if (IsOp(op)) { p++; return true; } return false; }
        bool AcceptWord(string w) { if (IsWord(w)) { p++; return true; } return false; }
        void Expect(string op) { if (!Accept(op)) throw Error("'" + op + "' expected"); }

        void Lex()
        {
            int i = 0;
            while (true)
            {
                while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
                var t = new Tok { Pos = i };
                if (i >= text.Length) { t.Kind = T.End; t.Text = "<end>"; toks.Add(t); return; }
                char c = text[i];
                if (char.IsDigit(c) || (c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    int s = i;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    if (i < text.Length && (text[i] == 'e' || text[i] == 'E') && i + 1 < text.Length && (char.IsDigit(text[i + 1]) || text[i + 1] == '-' || text[i + 1] == '+'))
                    { i += 2; while (i < text.Length && char.IsDigit(text[i])) i++; }
                    string num = text.Substring(s, i - s);
                    char suffix = i < text.Length ? char.ToLowerInvariant(text[i]) : ' ';
                    t.Kind = T.Num; t.Text = num;
                    if (suffix == 'm') { t.Value = decimal.Parse(num, CultureInfo.InvariantCulture); i++; }
                    else if (suffix == 'f') { t.Value = float.Parse(num, CultureInfo.InvariantCulture); i++; }
                    else if (suffix == 'l') { t.Value = long.Parse(num, CultureInfo.InvariantCulture); i++; }
                    else if (num.Contains(".") || num.Contains("e") || num.Contains("E")) t.Value = double.Parse(num, CultureInfo.InvariantCulture);
                    else { long l = long.Parse(num, CultureInfo.InvariantCulture); t.Value = l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l; }
                }
                else if (c == '\'')
                {
                    var sb = new StringBuilder(); i++;
                    while (true)
                    {
                        if (i >= text.Length) throw new CriteriaParserException("Criteria \"" + text + "\": unterminated string");
                        if (text[i] == '\'') { if (i + 1 < text.Length && text[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(text[i++]);
                    }
                    t.Kind = T.Str; t.Value = sb.ToString(); t.Text = "'" + sb + "'";
                }
                else if (c == '#')
                {
                    int e = text.IndexOf('#', i + 1);
                    if (e < 0) throw new CriteriaParserException("Criteria \"" + text + "\": unterminated date");
                    t.Kind = T.Date; t.Text = text.Substring(i + 1, e - i - 1);
                    t.Value = DateTime.Parse(t.Text, CultureInfo.InvariantCulture); i = e + 1;
                }
                else if (c == '{')
                {
                    int e = text.IndexOf('}', i + 1);
                    if (e < 0) throw new CriteriaParserException("Criteria \"" + text + "\": unterminated guid");
                    t.Kind = T.Guid; t.Text = text.Substring(i + 1, e - i - 1); t.Value = new Guid(t.Text); i = e + 1;
                }
                else if (c == '[')
                {
                    int depth = 0, s = i + 1;
                    for (; i < text.Length; i++) { if (text[i] == '[') depth++; else if (text[i] == ']' && --depth == 0) break; }
                    if (i >= text.Length) throw new CriteriaParserException("Criteria \"" + text + "\": unterminated '['");
                    t.Kind = T.Bracket; t.Text = text.Substring(s, i - s); i++;
                }
                else if (c == '?') { t.Kind = T.Param; t.Text = "?"; i++; }
                else if (c == '@')
                {
                    int s = ++i; while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    t.Kind = T.Named; t.Text = text.Substring(s, i - s);
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int s = i; while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    t.Kind = T.Ident; t.Text = text.Substring(s, i - s);
                }
                else
                {
                    string two = i + 1 < text.Length ? text.Substring(i, 2) : "";
                    t.Kind = T.Op;
                    if (two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "&&" || two == "||") { t.Text = two; i += 2; }
                    else if ("()<>=!&|^~+-*/%,.".IndexOf(c) >= 0) { t.Text = c.ToString(); i++; }
                    else throw new CriteriaParserException("Criteria \"" + text + "\": unexpected character '" + c + "'");
                }
                toks.Add(t);
            }
        }

        CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            while (Accept("||") || AcceptWord("or")) left = GroupOperator.Combine(GroupOperatorType.Or, left, ParseAnd());
            return left;
        }

        CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            while (Accept("&&") || AcceptWord("and")) left = GroupOperator.Combine(GroupOperatorType.And, left, ParseNot());
            return left;
        }

        CriteriaOperator ParseNot()
        {
            if (AcceptWord("not") || (IsOp("!") && Accept("!"))) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParseBitwise();
            if (Peek.Kind == T.Op)
            {
                BinaryOperatorType type;
                switch (Peek.Text)
                {
                    case "=": case "==": type = BinaryOperatorType.Equal; break;
                    case "!=": case "<>": type = BinaryOperatorType.NotEqual; break;
                    case "<": type = BinaryOperatorType.Less; break;
                    case "<=": type = BinaryOperatorType.LessOrEqual; break;
                    case ">": type = BinaryOperatorType.Greater; break;
                    case ">=": type = BinaryOperatorType.GreaterOrEqual; break;
                    default: return left;
                }
                Next();
                return new BinaryOperator(left, ParseBitwise(), type);
            }
            if (AcceptWord("like")) return new BinaryOperator(left, ParseBitwise(), BinaryOperatorType.Like);
            if (AcceptWord("is"))
            {
                bool not = AcceptWord("not");
                if (!AcceptWord("null")) throw Error("'null' expected");
                CriteriaOperator r = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            }
            bool negate = false;
            if (IsWord("not") && (string.Equals(PeekAt(1).Text, "in", StringComparison.OrdinalIgnoreCase) || string.Equals(PeekAt(1).Text, "between", StringComparison.OrdinalIgnoreCase)))
            { Next(); negate = true; }
            CriteriaOperator result = null;
            if (AcceptWord("in"))
            {
                Expect("(");
                var list = new List<CriteriaOperator>();
                if (!IsOp(")")) do list.Add(ParseOr()); while (Accept(","));
                Expect(")");
                result = new InOperator(left, list);
            }
            else if (AcceptWord("between"))
            {
                Expect("("); var b = ParseOr(); Expect(","); var e = ParseOr(); Expect(")");
                result = new BetweenOperator(left, b, e);
            }
            if (result == null) return left;
            return negate ? new UnaryOperator(UnaryOperatorType.Not, result) : result;
        }

        CriteriaOperator ParseBitwise()
        {
            var left = ParseAdditive();
            while (true)
            {
                if (Accept("&")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseAnd);
                else if (Accept("|")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseOr);
                else if (Accept("^")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseXor);
                else return left;
            }
        }

        CriteriaOperator ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (true)
            {
                if (Accept("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
                else if (Accept("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
                else return left;
            }
        }

        CriteriaOperator ParseMultiplicative()
        {
            var left = ParseUnary();
            while (true)
            {
                if (Accept("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Accept("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
                else if (Accept("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
                else return left;
            }
        }

        CriteriaOperator ParseUnary()
        {
            if (Accept("-")) return new UnaryOperator(UnaryOperatorType.Minus, ParseUnary());
            if (Accept("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
            if (Accept("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            if (IsOp("!")) { Next(); return new UnaryOperator(UnaryOperatorType.Not, ParseUnary()); }
            return ParsePrimary();
        }

        object NextParameter()
        {
            return paramIndex < parameters.Length ? parameters[paramIndex++] : null;
        }

        CriteriaOperator ParsePrimary()
        {
            var t = Peek;
            switch (t.Kind)
            {
                case T.Num: case T.Str: case T.Date: case T.Guid: Next(); return new OperandValue(t.Value);
                case T.Param:
                    {
                        Next();
                        object v = NextParameter();
                        return v as CriteriaOperator ?? new OperandValue(v);
                    }
                case T.Named: Next(); return new OperandParameter(t.Text);
                case T.Bracket:
                    {
                        Next();
                        string inner = t.Text.Trim();
                        if (inner.StartsWith("<") && inner.EndsWith(">")) return ParseCollectionTail(null, inner.Substring(1, inner.Length - 2));
                        return ParsePathTail(inner);
                    }
                case T.Op:
                    if (t.Text == "(") { Next(); var e = ParseOr(); Expect(")"); return e; }
                    if (t.Text == "^" || t.Text == "<") return ParsePathTail(ReadPathSegment());
                    break;
                case T.Ident:
                    {
                        if (IsWord("null")) { Next(); return new OperandValue(null); }
                        if (IsWord("true")) { Next(); return new OperandValue(true); }
                        if (IsWord("false")) { Next(); return new OperandValue(false); }
                        if (PeekAt(1).Kind == T.Op && PeekAt(1).Text == "(") return ParseFunction();
                        return ParsePathTail(ReadPathSegment());
                    }
            }
            throw Error("unexpected '" + t.Text + "'");
        }

        // one path segment: Name, ^, or <Type>Name
        string ReadPathSegment()
        {
            if (Accept("^")) return "^";
            if (Accept("<"))
            {
                if (Peek.Kind != T.Ident) throw Error("type name expected");
                var sb = new StringBuilder(Next().Text);
                while (IsOp(".") && PeekAt(1).Kind == T.Ident) { Next(); sb.Append('.').Append(Next().Text); }
                Expect(">");
                if (Peek.Kind == T.Bracket) return "<" + sb + ">" + Next().Text;
                if (Peek.Kind != T.Ident) throw Error("member name expected");
                return "<" + sb + ">" + Next().Text;
            }
            if (Peek.Kind == T.Ident || Peek.Kind == T.Bracket) return Next().Text;
            throw Error("property name expected");
        }

        CriteriaOperator ParsePathTail(string path)
        {
            if (lambdaAlias != null && !path.StartsWith("^") && !path.StartsWith("<"))
            {
                // inside Coll.Where(x => ...): x.Member is the element's member, other names are the outer object's
                if (path != lambdaAlias) path = "^." + path;
                else if (IsOp(".") && PeekAt(1).Kind == T.Ident && !IsWhere(2)) { Next(); path = ReadPathSegment(); }
                else path = "this";
            }
            while (IsOp("."))
            {
                var nt = PeekAt(1);
                if (IsWhere(1))
                {
                    Next(); Next(); Next();
                    if (Peek.Kind != T.Ident) throw Error("lambda parameter expected");
                    string alias = Next().Text;
                    Expect("="); Expect(">");
                    string outer = lambdaAlias;
                    lambdaAlias = alias;
                    CriteriaOperator condition;
                    try { condition = ParseOr(); } finally { lambdaAlias = outer; }
                    Expect(")");
                    if (IsOp(".") && PeekAt(1).Kind == T.Ident && IsAggregate(PeekAt(1).Text)) { Next(); return ParseAggregateCall(new OperandProperty(path), condition); }
                    return new ContainsOperator(new OperandProperty(path), condition);
                }
                if (nt.Kind == T.Ident && IsAggregate(nt.Text))
                {
                    var after = PeekAt(2);
                    bool call = after.Kind == T.Op && after.Text == "(";
                    if (call || string.Equals(nt.Text, "Count", StringComparison.OrdinalIgnoreCase) || string.Equals(nt.Text, "Exists", StringComparison.OrdinalIgnoreCase))
                    {
                        Next();
                        return ParseAggregateCall(new OperandProperty(path), null);
                    }
                }
                Next();
                path += "." + ReadPathSegment();
            }
            if (Peek.Kind == T.Bracket) return ParseCollectionTail(new OperandProperty(path), null);
            return new OperandProperty(path);
        }

        // after Collection (or [<Type>]): [cond][cond]... then optional .Aggregate(expr)
        CriteriaOperator ParseCollectionTail(OperandProperty collection, string joinType)
        {
            CriteriaOperator condition = null;
            while (Peek.Kind == T.Bracket)
            {
                var inner = Next().Text;
                var sub = new CriteriaParser(inner, Rest());
                var c = sub.ParseAll();
                paramIndex += sub.paramIndex;
                condition = GroupOperator.Combine(GroupOperatorType.And, condition, c);
            }
            if (IsOp(".") && PeekAt(1).Kind == T.Ident && IsAggregate(PeekAt(1).Text))
            {
                Next();
                return ParseAggregateCall(collection, condition, joinType);
            }
            if (joinType != null) return new JoinOperand(joinType, condition, Aggregate.Exists, null);
            return new ContainsOperator(collection, condition);
        }

        object[] Rest()
        {
            var rest = new object[Math.Max(0, parameters.Length - paramIndex)];
            Array.Copy(parameters, paramIndex, rest, 0, rest.Length);
            return rest;
        }

        CriteriaOperator ParseAggregateCall(OperandProperty collection, CriteriaOperator condition, string joinType = null)
        {
            var name = Next().Text;
            Aggregate type = (Aggregate)Enum.Parse(typeof(Aggregate), name, true);
            CriteriaOperator expr = null;
            if (Accept("("))
            {
                if (!IsOp(")")) expr = ParseOr();
                Expect(")");
            }
            if (joinType != null) return new JoinOperand(joinType, condition, type, expr);
            return new AggregateOperand(collection, expr, type, condition);
        }

        string lambdaAlias;

        bool IsWhere(int at)
        {
            return PeekAt(at).Kind == T.Ident && PeekAt(at).Text == "Where" && PeekAt(at + 1).Kind == T.Op && PeekAt(at + 1).Text == "(";
        }

        static bool IsAggregate(string name)
        {
            foreach (var a in Aggregates) if (string.Equals(a, name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        CriteriaOperator ParseFunction()
        {
            string name = Next().Text;
            Expect("(");
            var args = new List<CriteriaOperator>();
            if (!IsOp(")")) do args.Add(ParseOr()); while (Accept(","));
            Expect(")");
            if (IsAggregate(name) && args.Count <= 1)
                return new AggregateOperand(null, args.Count == 1 ? args[0] : null, (Aggregate)Enum.Parse(typeof(Aggregate), name, true), null);
            FunctionOperatorType ft;
            if (Enum.TryParse(name, true, out ft) && ft != FunctionOperatorType.Custom)
                return new FunctionOperator(ft, args);
            return new FunctionOperator(name, args.ToArray());
        }
    }
}
