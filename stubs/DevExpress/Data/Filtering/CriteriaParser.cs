// Stand-in for DevExpress.Data.Filtering criteria text parsing: one tokenizer and recursive-descent parser to the operator tree.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering.Helpers
{
    internal sealed class CriteriaParser
    {
        enum K { Ident, Prop, Value, Param, Op, End }

        sealed class Tok
        {
            public K Kind; public string Text; public object Value; public int Pos;
        }

        static readonly string[] Keywords = { "and", "or", "not", "like", "in", "is", "null", "between", "true", "false" };
        static readonly string[] Ops2 = { "<>", "!=", "<=", ">=", "==", "&&", "||" };
        const string Ops1 = "=<>!()+-*/%,&|^~.]";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly string text;
        readonly object[] parameters;
        readonly List<Tok> toks = new List<Tok>();
        int pos, paramIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            this.text = text;
            this.parameters = parameters ?? new object[] { null };
            Tokenize();
        }

        Exception Error(string message, int at = -1)
        {
            if (at < 0) at = Peek.Pos;
            return new CriteriaParserException(message + " at position " + at + " in criteria: " + text);
        }

        static bool IsKeyword(string s) { return Keywords.Any(k => string.Equals(k, s, StringComparison.OrdinalIgnoreCase)); }

        void Tokenize()
        {
            int i = 0, n = text.Length;
            while (true)
            {
                while (i < n && char.IsWhiteSpace(text[i])) i++;
                var t = new Tok { Pos = i };
                if (i >= n) { t.Kind = K.End; toks.Add(t); return; }
                char c = text[i];
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw Error("Unterminated string", t.Pos);
                        if (text[i] == '\'') { if (i + 1 < n && text[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(text[i++]);
                    }
                    t.Kind = K.Value; t.Value = sb.ToString();
                }
                else if (c == '#' || c == '{')
                {
                    int end = text.IndexOf(c == '#' ? '#' : '}', i + 1);
                    if (end < 0) throw Error("Unterminated literal", i);
                    string body = text.Substring(i + 1, end - i - 1).Trim();
                    i = end + 1;
                    if (c == '{') { t.Kind = K.Value; t.Value = Guid.Parse(body); }
                    else if (body == "?") t.Kind = K.Param;
                    else { t.Kind = K.Value; t.Value = ParseDateLiteral(body, t.Pos); }
                }
                else if (c == '[')
                {
                    var prev = toks.Count > 0 ? toks[toks.Count - 1] : null;
                    bool condition = prev != null && (prev.Kind == K.Prop || prev.Kind == K.Ident && !IsKeyword(prev.Text));
                    if (condition) { t.Kind = K.Op; t.Text = "["; i++; }
                    else
                    {
                        int end = text.IndexOf(']', i + 1);
                        if (end < 0) throw Error("Unterminated property name", i);
                        t.Kind = K.Prop; t.Text = text.Substring(i + 1, end - i - 1).Trim();
                        i = end + 1;
                    }
                }
                else if (c == '?') { t.Kind = K.Param; i++; }
                else if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(text[i + 1])) t = ReadNumber(ref i, t);
                else if (char.IsLetter(c) || c == '_')
                {
                    int s = i;
                    while (i < n && (char.IsLetterOrDigit(text[i]) || text[i] == '_' ||
                           text[i] == '.' && i + 1 < n && (char.IsLetter(text[i + 1]) || text[i + 1] == '_'))) i++;
                    t.Kind = K.Ident; t.Text = text.Substring(s, i - s);
                }
                else
                {
                    string op = i + 1 < n ? Ops2.FirstOrDefault(o => string.CompareOrdinal(text, i, o, 0, 2) == 0) : null;
                    if (op == null && Ops1.IndexOf(c) >= 0) op = c.ToString();
                    if (op == null) throw Error("Unexpected character '" + c + "'", i);
                    t.Kind = K.Op; t.Text = op; i += op.Length;
                }
                toks.Add(t);
            }
        }

        Tok ReadNumber(ref int i, Tok t)
        {
            int s = i, n = text.Length;
            bool real = false;
            while (i < n && char.IsDigit(text[i])) i++;
            if (i < n && text[i] == '.' && i + 1 < n && char.IsDigit(text[i + 1])) { real = true; i++; while (i < n && char.IsDigit(text[i])) i++; }
            if (i < n && (text[i] == 'e' || text[i] == 'E') && i + 1 < n && (char.IsDigit(text[i + 1]) || (text[i + 1] == '+' || text[i + 1] == '-') && i + 2 < n && char.IsDigit(text[i + 2])))
            {
                real = true; i += 2;
                while (i < n && char.IsDigit(text[i])) i++;
            }
            string num = text.Substring(s, i - s);
            char suffix = i < n ? char.ToLowerInvariant(text[i]) : '\0';
            t.Kind = K.Value;
            switch (suffix)
            {
                case 'm': t.Value = decimal.Parse(num, NumberStyles.Float, Inv); i++; break;
                case 'f': case 'd': t.Value = double.Parse(num, NumberStyles.Float, Inv); i++; break;
                case 'l': t.Value = long.Parse(num, Inv); i++; break;
                default:
                    if (real) t.Value = double.Parse(num, NumberStyles.Float, Inv);
                    else if (int.TryParse(num, NumberStyles.None, Inv, out int iv)) t.Value = iv;
                    else if (long.TryParse(num, NumberStyles.None, Inv, out long lv)) t.Value = lv;
                    else t.Value = decimal.Parse(num, Inv);
                    break;
            }
            if (i < n && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) throw Error("Bad number", s);
            return t;
        }

        object ParseDateLiteral(string body, int at)
        {
            bool timeOnly = body.IndexOf('/') < 0 && body.IndexOf('-', 1) < 0 && body.IndexOf(':') > 0;
            if (timeOnly && TimeSpan.TryParse(body, Inv, out TimeSpan ts)) return ts;
            if (DateTime.TryParse(body, Inv, DateTimeStyles.None, out DateTime dt)) return dt;
            throw Error("Bad date/time literal #" + body + "#", at);
        }

        Tok Peek { get { return toks[pos]; } }
        Tok PeekAt(int k) { return toks[Math.Min(pos + k, toks.Count - 1)]; }
        Tok Next() { return toks[pos < toks.Count - 1 ? pos++ : pos]; }
        bool IsOp(string op, int k = 0) { var t = PeekAt(k); return t.Kind == K.Op && t.Text == op; }
        bool IsWord(string w, int k = 0) { var t = PeekAt(k); return t.Kind == K.Ident && string.Equals(t.Text, w, StringComparison.OrdinalIgnoreCase); }
        bool Accept(string op) { if (IsOp(op)) { pos++; return true; } return false; }
        bool AcceptWord(string w) { if (IsWord(w)) { pos++; return true; } return false; }
        void Expect(string op) { if (!Accept(op)) throw Error("Expected '" + op + "'"); }

        object NextParameter()
        {
            if (paramIndex >= parameters.Length) throw Error("Not enough parameters for '?'");
            return parameters[paramIndex++];
        }

        public CriteriaOperator ParseAll()
        {
            var result = ParseOr();
            if (Peek.Kind != K.End) throw Error("Unexpected '" + (Peek.Text ?? Convert.ToString(Peek.Value, Inv)) + "'");
            return result;
        }

        CriteriaOperator ParseOr()
        {
            var first = ParseAnd();
            if (!(IsWord("or") || IsOp("||"))) return first;
            var g = new GroupOperator(GroupOperatorType.Or, first);
            while (AcceptWord("or") || Accept("||")) g.Operands.Add(ParseAnd());
            return g;
        }

        CriteriaOperator ParseAnd()
        {
            var first = ParseNot();
            if (!(IsWord("and") || IsOp("&&"))) return first;
            var g = new GroupOperator(GroupOperatorType.And, first);
            while (AcceptWord("and") || Accept("&&")) g.Operands.Add(ParseNot());
            return g;
        }

        CriteriaOperator ParseNot()
        {
            if (AcceptWord("not") || Accept("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParseBitwise();
            var t = Peek;
            if (t.Kind == K.Op)
            {
                BinaryOperatorType? type = null;
                switch (t.Text)
                {
                    case "=": case "==": type = BinaryOperatorType.Equal; break;
                    case "<>": case "!=": type = BinaryOperatorType.NotEqual; break;
                    case "<": type = BinaryOperatorType.Less; break;
                    case "<=": type = BinaryOperatorType.LessOrEqual; break;
                    case ">": type = BinaryOperatorType.Greater; break;
                    case ">=": type = BinaryOperatorType.GreaterOrEqual; break;
                }
                if (type.HasValue) { pos++; return new BinaryOperator(left, ParseBitwise(), type.Value); }
                return left;
            }
            if (AcceptWord("is"))
            {
                bool not = AcceptWord("not");
                if (!AcceptWord("null")) throw Error("Expected NULL");
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            bool negate = IsWord("not") && (IsWord("in", 1) || IsWord("like", 1) || IsWord("between", 1));
            if (negate) pos++;
            CriteriaOperator result = left;
            if (AcceptWord("like")) result = new BinaryOperator(left, ParseBitwise(), BinaryOperatorType.Like);
            else if (AcceptWord("in"))
            {
                var inOp = new InOperator(left);
                if (Peek.Kind == K.Param) { pos++; inOp.Operands.Add(new OperandValue(NextParameter())); }
                else
                {
                    Expect("(");
                    if (!IsOp(")")) do inOp.Operands.Add(ParseOr()); while (Accept(","));
                    Expect(")");
                }
                result = inOp;
            }
            else if (AcceptWord("between"))
            {
                Expect("(");
                var begin = ParseOr();
                Expect(",");
                var end = ParseOr();
                Expect(")");
                result = new BetweenOperator(left, begin, end);
            }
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
            if (Accept("-"))
            {
                var operand = ParseUnary();
                if (operand is OperandValue v && !(operand is ConstantValue) && v.Value != null && Negate(v.Value) is object neg) return new OperandValue(neg);
                return new UnaryOperator(UnaryOperatorType.Minus, operand);
            }
            if (Accept("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
            if (Accept("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            return ParsePrimary();
        }

        static object Negate(object v)
        {
            switch (v)
            {
                case int i: return -i;
                case long l: return -l;
                case double d: return -d;
                case decimal m: return -m;
                default: return null;
            }
        }

        CriteriaOperator ParsePrimary()
        {
            var t = Next();
            switch (t.Kind)
            {
                case K.Value: return new OperandValue(t.Value);
                case K.Param: return new OperandValue(NextParameter());
                case K.Prop: return ParsePostfix(t.Text);
                case K.Op:
                    if (t.Text == "(") { var e = ParseOr(); Expect(")"); return e; }
                    throw Error("Unexpected '" + t.Text + "'", t.Pos);
                case K.End: throw Error("Unexpected end of criteria", t.Pos);
            }
            string name = t.Text;
            if (string.Equals(name, "null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
            if (string.Equals(name, "true", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
            if (string.Equals(name, "false", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
            if (IsOp("("))
            {
                int dot = name.LastIndexOf('.');
                if (dot > 0)
                {
                    if (!TryAggregate(name.Substring(dot + 1), out Aggregate coll)) throw Error("Unknown aggregate '" + name + "'", t.Pos);
                    return ParseAggregateArgs(new OperandProperty(name.Substring(0, dot)), null, coll);
                }
                if (TryAggregate(name, out Aggregate agg)) return ParseAggregateArgs(null, null, agg);
                return ParseFunction(name);
            }
            if (string.Equals(name, "count", StringComparison.OrdinalIgnoreCase)) return new AggregateOperand((OperandProperty)null, null, Aggregate.Count, null);
            return ParsePostfix(name);
        }

        static bool TryAggregate(string name, out Aggregate agg)
        {
            return Enum.TryParse(name, true, out agg) && Enum.IsDefined(typeof(Aggregate), agg) && !char.IsDigit(name[0]);
        }

        CriteriaOperator ParsePostfix(string name)
        {
            var prop = new OperandProperty(name);
            CriteriaOperator condition = null;
            bool hasCondition = false;
            if (Accept("["))
            {
                hasCondition = true;
                if (!IsOp("]")) condition = ParseOr();
                Expect("]");
            }
            if (IsOp(".") && PeekAt(1).Kind == K.Ident && TryAggregate(PeekAt(1).Text, out Aggregate agg))
            {
                pos += 2;
                return ParseAggregateArgs(prop, condition, agg);
            }
            if (hasCondition) return new AggregateOperand(prop, null, Aggregate.Exists, condition);
            return prop;
        }

        CriteriaOperator ParseAggregateArgs(OperandProperty collection, CriteriaOperator condition, Aggregate agg)
        {
            CriteriaOperator expr = null;
            if (Accept("("))
            {
                if (!IsOp(")")) expr = ParseOr();
                Expect(")");
            }
            else if (agg != Aggregate.Count && agg != Aggregate.Exists) throw Error("Expected '(' after " + agg);
            if (expr is null && agg != Aggregate.Count && agg != Aggregate.Exists) throw Error(agg + " needs an expression");
            return new AggregateOperand(collection, expr, agg, condition);
        }

        CriteriaOperator ParseFunction(string name)
        {
            Expect("(");
            var args = new List<CriteriaOperator>();
            if (!IsOp(")")) do args.Add(ParseOr()); while (Accept(","));
            Expect(")");
            if (Enum.TryParse(name, true, out FunctionOperatorType type) && type != FunctionOperatorType.None
                && type != FunctionOperatorType.Custom && !char.IsDigit(name[0]))
                return new FunctionOperator(type, args);
            return new FunctionOperator(name, args.ToArray());
        }
    }

}

namespace DevExpress.Data.Filtering
{
    public class CriteriaParserException : Exception
    {
        /// <summary>
        /// The position is only written into the message text, while the DevExpress
        /// CriteriaParserException also exposes Line and Column properties.
        /// </summary>
        public CriteriaParserException(string message) : base(message) { }
    }
}
