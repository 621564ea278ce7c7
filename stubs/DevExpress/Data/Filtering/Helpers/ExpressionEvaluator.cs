// Stand-in for the vendor's criteria language: in-memory evaluation of criteria over objects
// (paths, ^ parent, collections with aggregates, joins, functions, custom functions) and the
// client criteria visitor the program derives from. Written from the program's callers and criteria texts.
// Like, Contains, StartsWith and EndsWith ignore case, as the object store's string comparisons do by default.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Xpo;

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>Evaluates a criteria or expression against single objects.</summary>
    public class ExpressionEvaluator
    {
        readonly CriteriaOperator criteria;
        /// <summary>
        /// The property descriptors are ignored here. Members are read through ReadMember instead,
        /// whereas DevExpress resolves property names through the collection passed in.
        /// </summary>
        public ExpressionEvaluator(PropertyDescriptorCollection properties, CriteriaOperator criteria) { this.criteria = criteria; }
        public object Evaluate(object theObject) { return Evaluation.Evaluate(theObject, criteria, null); }
        public bool Fit(object theObject) { return Evaluation.Fit(theObject, criteria, null); }
    }

    public abstract class ClientCriteriaVisitorBase
    {
        protected CriteriaOperator Process(CriteriaOperator input)
        {
            if (ReferenceEquals(input, null)) return null;
            var prop = input as OperandProperty; if (prop != null) return Visit(prop);
            var val = input as OperandValue; if (val != null) return Visit(val);
            var bin = input as BinaryOperator; if (bin != null) return Visit(bin);
            var un = input as UnaryOperator; if (un != null) return Visit(un);
            var grp = input as GroupOperator; if (grp != null) return Visit(grp);
            var inop = input as InOperator; if (inop != null) return Visit(inop);
            var btw = input as BetweenOperator; if (btw != null) return Visit(btw);
            var fn = input as FunctionOperator; if (fn != null) return Visit(fn);
            var join = input as JoinOperand; if (join != null) return Visit(join);
            return Visit((AggregateOperand)input);
        }
        protected virtual CriteriaOperator Visit(OperandProperty theOperand) { return theOperand; }
        protected virtual CriteriaOperator Visit(OperandValue theOperand) { return theOperand; }
        protected virtual CriteriaOperator Visit(BinaryOperator theOperator) { return new BinaryOperator(Process(theOperator.LeftOperand), Process(theOperator.RightOperand), theOperator.OperatorType); }
        protected virtual CriteriaOperator Visit(UnaryOperator theOperator) { return new UnaryOperator(theOperator.OperatorType, Process(theOperator.Operand)); }
        protected virtual CriteriaOperator Visit(GroupOperator theOperator) { return new GroupOperator(theOperator.OperatorType, theOperator.Operands.Select(Process)); }
        protected virtual CriteriaOperator Visit(InOperator theOperator) { return new InOperator(Process(theOperator.LeftOperand), theOperator.Operands.Select(Process)); }
        protected virtual CriteriaOperator Visit(BetweenOperator theOperator) { return new BetweenOperator(Process(theOperator.TestExpression), Process(theOperator.BeginExpression), Process(theOperator.EndExpression)); }
        protected virtual CriteriaOperator Visit(FunctionOperator theOperator)
        {
            if (theOperator.OperatorType == FunctionOperatorType.Custom)
                return new FunctionOperator((string)((OperandValue)theOperator.Operands[0]).Value, theOperator.Operands.Skip(1).Select(Process).ToArray());
            return new FunctionOperator(theOperator.OperatorType, theOperator.Operands.Select(Process));
        }
        // Inside a collection or join, paths belong to the elements: they are left as written.
        protected virtual CriteriaOperator Visit(AggregateOperand theOperand)
        {
            if (theOperand.IsTopLevel) return new AggregateOperand(null, Process(theOperand.AggregatedExpression), theOperand.AggregateType, Process(theOperand.Condition));
            return new AggregateOperand((OperandProperty)Process(theOperand.CollectionProperty), theOperand.AggregatedExpression, theOperand.AggregateType, theOperand.Condition);
        }
        protected virtual CriteriaOperator Visit(JoinOperand theOperand) { return theOperand; }
    }

    internal class EvaluationContext
    {
        public object Current;
        public EvaluationContext Parent;
        public Session Session;
    }

    internal static class Evaluation
    {
        public static bool Fit(object obj, CriteriaOperator criteria, Session session)
        {
            if (ReferenceEquals(criteria, null)) return true;
            return IsTrue(Evaluate(obj, criteria, session));
        }

        public static object Evaluate(object obj, CriteriaOperator op, Session session)
        {
            if (session == null && obj is PersistentBase) session = ((PersistentBase)obj).Session;
            return Eval(op, new EvaluationContext { Current = obj, Session = session });
        }

        /// <summary>Top-level aggregates (Count(), Sum(x) ...) over a set of objects, or the expression on each.</summary>
        public static object EvaluateOver(IEnumerable objects, CriteriaOperator expression, Session session)
        {
            var agg = expression as AggregateOperand;
            if (agg != null && agg.IsTopLevel)
            {
                var ctx = new EvaluationContext { Session = session };
                return Aggregate(objects.Cast<object>().Where(o => Fit(o, agg.Condition, session)), agg.AggregateType, agg.AggregatedExpression, ctx);
            }
            object first = objects.Cast<object>().FirstOrDefault();
            return first == null ? null : Evaluate(first, expression, session);
        }

        public static bool IsTrue(object v) { return v is bool && (bool)v; }

        public static object KeyOf(object v)
        {
            var pb = v as PersistentBase;
            return pb != null ? pb.ClassInfo.KeyProperty.GetValue(pb) : v;
        }

        static Exception Fail(string message) { return new InvalidOperationException(message); }

        static object Eval(CriteriaOperator op, EvaluationContext ctx)
        {
            if (ReferenceEquals(op, null)) return null;
            var prop = op as OperandProperty; if (prop != null) return ReadPath(prop.PropertyName, ctx);
            var val = op as OperandValue; if (val != null) return val.Value;
            var bin = op as BinaryOperator; if (bin != null) return Binary(bin.OperatorType, Eval(bin.LeftOperand, ctx), Eval(bin.RightOperand, ctx));
            var un = op as UnaryOperator;
            if (un != null)
            {
                object v = Eval(un.Operand, ctx);
                switch (un.OperatorType)
                {
                    case UnaryOperatorType.Not: return v == null ? (object)null : !IsTrue(v);
                    case UnaryOperatorType.IsNull: return v == null;
                    case UnaryOperatorType.Plus: return v;
                    case UnaryOperatorType.Minus: return v == null ? null : Binary(BinaryOperatorType.Minus, 0, v);
                    default: return v == null ? null : (object)~Convert.ToInt64(v);
                }
            }
            var grp = op as GroupOperator;
            if (grp != null)
            {
                bool and = grp.OperatorType == GroupOperatorType.And;
                foreach (var o in grp.Operands)
                {
                    if (ReferenceEquals(o, null)) continue;
                    bool b = IsTrue(Eval(o, ctx));
                    if (and && !b) return false;
                    if (!and && b) return true;
                }
                return and;
            }
            var inop = op as InOperator;
            if (inop != null)
            {
                object v = Eval(inop.LeftOperand, ctx);
                return inop.Operands.Any(o => AreEqual(v, Eval(o, ctx)));
            }
            var btw = op as BetweenOperator;
            if (btw != null)
            {
                object v = Eval(btw.TestExpression, ctx);
                return Compare(v, Eval(btw.BeginExpression, ctx)) is int c1 && c1 >= 0 && Compare(v, Eval(btw.EndExpression, ctx)) is int c2 && c2 <= 0;
            }
            var fn = op as FunctionOperator; if (fn != null) return Function(fn, ctx);
            var join = op as JoinOperand;
            if (join != null)
            {
                if (ctx.Session == null) throw Fail("Join [<" + join.JoinTypeName + ">] needs a session");
                var all = ctx.Session.GetObjectsByTypeName(join.JoinTypeName);
                return Aggregate(all.Where(e => IsTrue(Eval(join.Condition ?? new OperandValue(true), new EvaluationContext { Current = e, Parent = ctx, Session = ctx.Session }))), join.AggregateType, join.AggregatedExpression, ctx);
            }
            var agg = (AggregateOperand)op;
            IEnumerable<object> items;
            if (agg.IsTopLevel) items = new[] { ctx.Current };
            else
            {
                object coll = Eval(agg.CollectionProperty, ctx);
                if (coll == null) items = new object[0];
                else if (coll is IEnumerable && !(coll is string)) items = ((IEnumerable)coll).Cast<object>().ToList();
                else throw Fail("'" + agg.CollectionProperty.PropertyName + "' is not a collection");
            }
            if (!ReferenceEquals(agg.Condition, null))
                items = items.Where(e => IsTrue(Eval(agg.Condition, new EvaluationContext { Current = e, Parent = ctx, Session = ctx.Session }))).ToList();
            return Aggregate(items, agg.AggregateType, agg.AggregatedExpression, ctx);
        }

        static object Aggregate(IEnumerable<object> items, Aggregate type, CriteriaOperator expr, EvaluationContext parent)
        {
            var list = items.ToList();
            Func<object, object> value = e => ReferenceEquals(expr, null) ? e : Eval(expr, new EvaluationContext { Current = e, Parent = parent, Session = parent.Session });
            switch (type)
            {
                case Filtering.Aggregate.Exists: return list.Count > 0;
                case Filtering.Aggregate.Count: return list.Count;
                case Filtering.Aggregate.Single:
                    if (list.Count > 1) throw Fail("Single(): the collection holds more than one object");
                    return list.Count == 0 ? null : value(list[0]);
            }
            var values = list.Select(value).Where(v => v != null).ToList();
            if (values.Count == 0) return null;
            switch (type)
            {
                case Filtering.Aggregate.Max: return values.Aggregate((a, b) => (int)Compare(b, a) > 0 ? b : a);
                case Filtering.Aggregate.Min: return values.Aggregate((a, b) => (int)Compare(b, a) < 0 ? b : a);
                case Filtering.Aggregate.Sum: return values.Skip(1).Aggregate(values[0], (a, b) => Binary(BinaryOperatorType.Plus, a, b));
                default:
                    object sum = values.Skip(1).Aggregate(values[0], (a, b) => Binary(BinaryOperatorType.Plus, a, b));
                    if (sum is decimal) return (decimal)sum / values.Count;
                    return Convert.ToDouble(sum) / values.Count;
            }
        }

        static object ReadPath(string path, EvaluationContext ctx)
        {
            object current = ctx.Current;
            EvaluationContext level = ctx;
            foreach (var raw in path.Split('.'))
            {
                string seg = raw.Trim();
                if (seg == "^")
                {
                    level = level.Parent ?? throw Fail("'^' used outside a collection in '" + path + "'");
                    current = level.Current; continue;
                }
                if (current == null) return null;
                if (seg.StartsWith("<"))
                {
                    int e = seg.IndexOf('>');
                    string typeName = seg.Substring(1, e - 1);
                    seg = seg.Substring(e + 1);
                    if (!IsOfTypeName(current, typeName, false)) return null;
                    if (seg.Length == 0) continue;
                }
                if (string.Equals(seg, "this", StringComparison.OrdinalIgnoreCase)) continue;
                current = ReadMember(current, seg);
            }
            return current;
        }

        public static bool IsOfTypeName(object obj, string typeName, bool exact)
        {
            for (Type t = obj.GetType(); t != null; t = exact ? null : t.BaseType)
                if (t.Name == typeName || t.FullName == typeName) return true;
            return false;
        }

        public static object ReadMember(object obj, string name)
        {
            var pb = obj as PersistentBase;
            if (pb != null) return pb.ReadMemberForCriteria(name);
            var type = obj.GetType();
            var p = type.GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(obj, null);
            var f = type.GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (f != null) return f.GetValue(obj);
            throw new DevExpress.Xpo.Exceptions.InvalidPropertyPathException("Property '" + name + "' not found on " + type.Name);
        }

        static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte || v is Enum;
        }

        static object Normalize(object v, object other)
        {
            if (v is Enum && other is string) return v.ToString();
            if (v is PersistentBase && !(other is PersistentBase)) return KeyOf(v);
            if (v is Guid && other is string) return v.ToString();
            if (v is char) return v.ToString();
            return v;
        }

        public static bool AreEqual(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a is bool && b is string) return string.Equals(a.ToString(), (string)b, StringComparison.OrdinalIgnoreCase);
            if (b is bool && a is string) return AreEqual(b, a);
            a = Normalize(a, b); b = Normalize(b, a);
            if (IsNumber(a) && IsNumber(b)) return (int)Compare(a, b) == 0;
            return a.Equals(b);
        }

        /// <summary>Ordering of two values; null when either is null.</summary>
        public static object Compare(object a, object b)
        {
            if (a == null || b == null) return null;
            a = Normalize(a, b); b = Normalize(b, a);
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || a is float || b is double || b is float) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            }
            if (a is string && b is string) return Math.Sign(string.CompareOrdinal((string)a, (string)b));
            if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
            if (a is IComparable) return ((IComparable)a).CompareTo(Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture));
            throw Fail("Cannot compare " + a.GetType().Name + " with " + b.GetType().Name);
        }

        static object Binary(BinaryOperatorType type, object a, object b)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal: return AreEqual(a, b);
                case BinaryOperatorType.NotEqual: return !AreEqual(a, b);
                case BinaryOperatorType.Greater: return Compare(a, b) is int g && g > 0;
                case BinaryOperatorType.Less: return Compare(a, b) is int l && l < 0;
                case BinaryOperatorType.GreaterOrEqual: return Compare(a, b) is int ge && ge >= 0;
                case BinaryOperatorType.LessOrEqual: return Compare(a, b) is int le && le <= 0;
                case BinaryOperatorType.Like:
                    if (a == null || b == null) return false;
                    return Regex.IsMatch(a.ToString(), "^" + Regex.Escape(b.ToString()).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            }
            if (a == null || b == null) return null;
            if (type == BinaryOperatorType.Plus && (a is string || b is string)) return Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture);
            if (a is DateTime && b is TimeSpan) return type == BinaryOperatorType.Minus ? (DateTime)a - (TimeSpan)b : (DateTime)a + (TimeSpan)b;
            if (a is DateTime && b is DateTime && type == BinaryOperatorType.Minus) return (DateTime)a - (DateTime)b;
            if (a is bool || b is bool)
            {
                bool x = Convert.ToBoolean(a), y = Convert.ToBoolean(b);
                if (type == BinaryOperatorType.BitwiseAnd) return x & y;
                if (type == BinaryOperatorType.BitwiseOr) return x | y;
                if (type == BinaryOperatorType.BitwiseXor) return x ^ y;
            }
            if (a is decimal || b is decimal)
            {
                decimal x = Convert.ToDecimal(a), y = Convert.ToDecimal(b);
                switch (type)
                {
                    case BinaryOperatorType.Plus: return x + y;
                    case BinaryOperatorType.Minus: return x - y;
                    case BinaryOperatorType.Multiply: return x * y;
                    case BinaryOperatorType.Divide: return x / y;
                    case BinaryOperatorType.Modulo: return x % y;
                }
            }
            else if (a is double || a is float || b is double || b is float)
            {
                double x = Convert.ToDouble(a), y = Convert.ToDouble(b);
                switch (type)
                {
                    case BinaryOperatorType.Plus: return x + y;
                    case BinaryOperatorType.Minus: return x - y;
                    case BinaryOperatorType.Multiply: return x * y;
                    case BinaryOperatorType.Divide: return x / y;
                    case BinaryOperatorType.Modulo: return x % y;
                }
            }
            else
            {
                long x = Convert.ToInt64(a), y = Convert.ToInt64(b), r;
                switch (type)
                {
                    case BinaryOperatorType.Plus: r = x + y; break;
                    case BinaryOperatorType.Minus: r = x - y; break;
                    case BinaryOperatorType.Multiply: r = x * y; break;
                    case BinaryOperatorType.Divide: r = x / y; break;
                    case BinaryOperatorType.Modulo: r = x % y; break;
                    case BinaryOperatorType.BitwiseAnd: r = x & y; break;
                    case BinaryOperatorType.BitwiseOr: r = x | y; break;
                    default: r = x ^ y; break;
                }
                if (a is long || b is long || r > int.MaxValue || r < int.MinValue) return r;
                return (int)r;
            }
            throw Fail("Operator " + type + " is not defined for " + a.GetType().Name + " and " + b.GetType().Name);
        }

        static object Function(FunctionOperator fn, EvaluationContext ctx)
        {
            var ops = fn.Operands;
            if (fn.OperatorType == FunctionOperatorType.Iif)
            {
                int i = 0;
                for (; i + 1 < ops.Count; i += 2) if (IsTrue(Eval(ops[i], ctx))) return Eval(ops[i + 1], ctx);
                return i < ops.Count ? Eval(ops[i], ctx) : null;
            }
            if (fn.OperatorType == FunctionOperatorType.IsExactType || fn.OperatorType == FunctionOperatorType.IsInstanceOfType)
            {
                object o = Eval(ops[0], ctx);
                return o != null && IsOfTypeName(o, Convert.ToString(Eval(ops[1], ctx)), fn.OperatorType == FunctionOperatorType.IsExactType);
            }
            var a = ops.Select(o => Eval(o, ctx)).ToArray();
            if (fn.OperatorType == FunctionOperatorType.Custom)
            {
                string name = (string)a[0];
                var f = CriteriaOperator.GetCustomFunction(name);
                if (f == null) throw Fail("Function '" + name + "' is not registered");
                return f.Evaluate(a.Skip(1).ToArray());
            }
            object x = a.Length > 0 ? a[0] : null;
            string s = x as string;
            switch (fn.OperatorType)
            {
                case FunctionOperatorType.IsNull: return a.Length == 1 ? (object)(x == null) : x ?? a[1];
                case FunctionOperatorType.IsNotNull: return x != null;
                case FunctionOperatorType.IsNullOrEmpty: return x == null || (x is string && s.Length == 0);
                case FunctionOperatorType.LocalDateTimeToday: case FunctionOperatorType.Today: return DateTime.Today;
                case FunctionOperatorType.LocalDateTimeNow: case FunctionOperatorType.Now: return DateTime.Now;
                case FunctionOperatorType.UtcNow: return DateTime.UtcNow;
                case FunctionOperatorType.LocalDateTimeYesterday: return DateTime.Today.AddDays(-1);
                case FunctionOperatorType.LocalDateTimeTomorrow: return DateTime.Today.AddDays(1);
                case FunctionOperatorType.Concat: return string.Concat(a.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
                case FunctionOperatorType.Max: return x == null || a[1] == null ? null : ((int)Compare(x, a[1]) >= 0 ? x : a[1]);
                case FunctionOperatorType.Min: return x == null || a[1] == null ? null : ((int)Compare(x, a[1]) <= 0 ? x : a[1]);
            }
            if (x == null) return null;
            if (x is string)
                switch (fn.OperatorType)
                {
                    case FunctionOperatorType.Trim: return s.Trim();
                    case FunctionOperatorType.Len: return s.Length;
                    case FunctionOperatorType.Upper: return s.ToUpper();
                    case FunctionOperatorType.Lower: return s.ToLower();
                    case FunctionOperatorType.PadRight: return a.Length > 2 ? s.PadRight(Convert.ToInt32(a[1]), Convert.ToChar(a[2])) : s.PadRight(Convert.ToInt32(a[1]));
                    case FunctionOperatorType.PadLeft: return a.Length > 2 ? s.PadLeft(Convert.ToInt32(a[1]), Convert.ToChar(a[2])) : s.PadLeft(Convert.ToInt32(a[1]));
                    case FunctionOperatorType.Substring: return a.Length > 2 ? s.Substring(Convert.ToInt32(a[1]), Convert.ToInt32(a[2])) : s.Substring(Convert.ToInt32(a[1]));
                    case FunctionOperatorType.StartsWith: return a[1] != null && s.StartsWith((string)a[1], StringComparison.OrdinalIgnoreCase);
                    case FunctionOperatorType.EndsWith: return a[1] != null && s.EndsWith((string)a[1], StringComparison.OrdinalIgnoreCase);
                    case FunctionOperatorType.Contains: return a[1] != null && s.IndexOf((string)a[1], StringComparison.OrdinalIgnoreCase) >= 0;
                }
            switch (fn.OperatorType)
            {
                case FunctionOperatorType.ToStr: return Convert.ToString(x, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToInt: return Convert.ToInt32(x, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToLong: return Convert.ToInt64(x, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToFloat: return Convert.ToSingle(x, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDouble: return Convert.ToDouble(x, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDecimal: return Convert.ToDecimal(x, CultureInfo.InvariantCulture);
                case FunctionOperatorType.Abs: return x is decimal ? Math.Abs((decimal)x) : x is int ? Math.Abs((int)x) : x is long ? Math.Abs((long)x) : (object)Math.Abs(Convert.ToDouble(x));
                case FunctionOperatorType.Round:
                    int digits = a.Length > 1 ? Convert.ToInt32(a[1]) : 0;
                    return x is decimal ? Math.Round((decimal)x, digits) : (object)Math.Round(Convert.ToDouble(x), digits);
                case FunctionOperatorType.Floor: return x is decimal ? Math.Floor((decimal)x) : (object)Math.Floor(Convert.ToDouble(x));
                case FunctionOperatorType.Ceiling: return x is decimal ? Math.Ceiling((decimal)x) : (object)Math.Ceiling(Convert.ToDouble(x));
            }
            // Functions not handled above end here, or at the final throw, with an exception.
            // These include Replace, CharIndex, Sqrt and Power. DevExpress evaluates them.
            if (!(x is DateTime)) throw Fail("Function " + fn.OperatorType + " is not defined for " + x.GetType().Name);
            var d = (DateTime)x;
            switch (fn.OperatorType)
            {
                case FunctionOperatorType.GetYear: return d.Year;
                case FunctionOperatorType.GetMonth: return d.Month;
                case FunctionOperatorType.GetDay: return d.Day;
                case FunctionOperatorType.GetHour: return d.Hour;
                case FunctionOperatorType.GetMinute: return d.Minute;
                case FunctionOperatorType.GetSecond: return d.Second;
                case FunctionOperatorType.GetDate: return d.Date;
                case FunctionOperatorType.GetDayOfWeek: return (int)d.DayOfWeek;
                case FunctionOperatorType.GetDayOfYear: return d.DayOfYear;
                case FunctionOperatorType.GetTimeOfDay: return d.TimeOfDay.Ticks;
            }
            if (a[1] == null) return null;
            switch (fn.OperatorType)
            {
                case FunctionOperatorType.AddDays: return d.AddDays(Convert.ToDouble(a[1]));
                case FunctionOperatorType.AddHours: return d.AddHours(Convert.ToDouble(a[1]));
                case FunctionOperatorType.AddMinutes: return d.AddMinutes(Convert.ToDouble(a[1]));
                case FunctionOperatorType.AddSeconds: return d.AddSeconds(Convert.ToDouble(a[1]));
                case FunctionOperatorType.AddMonths: return d.AddMonths(Convert.ToInt32(a[1]));
                case FunctionOperatorType.AddYears: return d.AddYears(Convert.ToInt32(a[1]));
                case FunctionOperatorType.AddTimeSpan: return d + (TimeSpan)a[1];
            }
            var e = (DateTime)a[1];
            switch (fn.OperatorType)
            {
                case FunctionOperatorType.DateDiffDay: return (int)(e.Date - d.Date).TotalDays;
                case FunctionOperatorType.DateDiffHour: return (int)(Trunc(e, TimeSpan.TicksPerHour) - Trunc(d, TimeSpan.TicksPerHour)).TotalHours;
                case FunctionOperatorType.DateDiffMinute: return (int)(Trunc(e, TimeSpan.TicksPerMinute) - Trunc(d, TimeSpan.TicksPerMinute)).TotalMinutes;
                case FunctionOperatorType.DateDiffSecond: return (int)(Trunc(e, TimeSpan.TicksPerSecond) - Trunc(d, TimeSpan.TicksPerSecond)).TotalSeconds;
                case FunctionOperatorType.DateDiffMonth: return (e.Year - d.Year) * 12 + e.Month - d.Month;
                case FunctionOperatorType.DateDiffYear: return e.Year - d.Year;
            }
            throw Fail("Function " + fn.OperatorType + " is not supported");
        }

        static DateTime Trunc(DateTime d, long ticks) { return new DateTime(d.Ticks - d.Ticks % ticks); }
    }
}
