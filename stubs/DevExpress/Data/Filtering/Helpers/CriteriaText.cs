// Stand-in for the vendor's criteria language: writes an operator tree back as text that
// CriteriaOperator.Parse reads again. Written from the program's use of CriteriaOperator.ToString().
using System;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering.Helpers
{
    internal static class CriteriaText
    {
        public static string Format(CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) return "";
            var prop = op as OperandProperty;
            if (prop != null) return "[" + prop.PropertyName + "]";
            var val = op as OperandValue;
            if (val != null) return Value(val.Value);
            var bin = op as BinaryOperator;
            // Every binary operator is written in parentheses, so a test on [A] reads ([A] = 1)
            // where DevExpress writes [A] = 1. Group operators likewise get outer parentheses.
            // Text compared as a string therefore differs from DevExpress output, though Parse
            // reads both forms alike.
            if (bin != null) return "(" + Format(bin.LeftOperand) + " " + Symbol(bin.OperatorType) + " " + Format(bin.RightOperand) + ")";
            var un = op as UnaryOperator;
            if (un != null)
            {
                switch (un.OperatorType)
                {
                    case UnaryOperatorType.Not: return "Not (" + Format(un.Operand) + ")";
                    case UnaryOperatorType.IsNull: return "(" + Format(un.Operand) + " Is Null)";
                    case UnaryOperatorType.Minus: return "-(" + Format(un.Operand) + ")";
                    case UnaryOperatorType.Plus: return "+(" + Format(un.Operand) + ")";
                    default: return "~(" + Format(un.Operand) + ")";
                }
            }
            var grp = op as GroupOperator;
            if (grp != null)
            {
                if (grp.Operands.Count == 0) return "";
                return "(" + string.Join(grp.OperatorType == GroupOperatorType.And ? " And " : " Or ", grp.Operands.Select(Format)) + ")";
            }
            var inop = op as InOperator;
            if (inop != null) return "(" + Format(inop.LeftOperand) + " In (" + string.Join(", ", inop.Operands.Select(Format)) + "))";
            var btw = op as BetweenOperator;
            if (btw != null) return "(" + Format(btw.TestExpression) + " Between(" + Format(btw.BeginExpression) + ", " + Format(btw.EndExpression) + "))";
            var fn = op as FunctionOperator;
            if (fn != null)
            {
                if (fn.OperatorType == FunctionOperatorType.Custom)
                    return ((OperandValue)fn.Operands[0]).Value + "(" + string.Join(", ", fn.Operands.Skip(1).Select(Format)) + ")";
                return fn.OperatorType + "(" + string.Join(", ", fn.Operands.Select(Format)) + ")";
            }
            var join = op as JoinOperand;
            if (join != null) return "[<" + join.JoinTypeName + ">]" + Tail(join.Condition, join.AggregateType, join.AggregatedExpression);
            var agg = op as AggregateOperand;
            if (agg != null)
            {
                if (agg.IsTopLevel) return agg.AggregateType + "(" + Format(agg.AggregatedExpression) + ")";
                return Format(agg.CollectionProperty) + Tail(agg.Condition, agg.AggregateType, agg.AggregatedExpression);
            }
            throw new NotSupportedException(op.GetType().Name);
        }

        static string Tail(CriteriaOperator condition, Aggregate type, CriteriaOperator expr)
        {
            string s = "[" + Format(condition) + "]";
            return type == Aggregate.Exists && ReferenceEquals(expr, null) ? s : s + "." + type + "(" + Format(expr) + ")";
        }

        static string Symbol(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                case BinaryOperatorType.BitwiseXor: return "^";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Plus: return "+";
                default: return "-";
            }
        }

        static string Value(object v)
        {
            if (v == null) return "null";
            if (v is string) return "'" + ((string)v).Replace("'", "''") + "'";
            if (v is bool) return (bool)v ? "True" : "False";
            if (v is DateTime) return "#" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) + "#";
            if (v is Guid) return "{" + v + "}";
            if (v is Enum) return "'" + v + "'";
            if (v is decimal) return ((decimal)v).ToString(CultureInfo.InvariantCulture) + "m";
            if (v is long) return ((long)v).ToString(CultureInfo.InvariantCulture) + "L";
            if (v is float) return ((float)v).ToString("R", CultureInfo.InvariantCulture) + "f";
            if (v is double)
            {
                string d = ((double)v).ToString("R", CultureInfo.InvariantCulture);
                return d.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0 ? d : d + ".0";
            }
            if (v is IConvertible && !(v is char)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            object key = Evaluation.KeyOf(v);
            if (!ReferenceEquals(key, v)) return Value(key);
            return "'" + v.ToString().Replace("'", "''") + "'";
        }
    }
}
