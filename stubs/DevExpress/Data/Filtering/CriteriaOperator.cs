// Stand-in for the vendor's criteria language (DevExpress.Data.Filtering): the operator classes,
// their text form and the custom-function registry. Written from the program's callers; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum GroupOperatorType { And, Or }
    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }
    public enum FunctionOperatorType
    {
        Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, PadLeft, PadRight, StartsWith, EndsWith, Contains,
        ToStr, ToInt, ToLong, ToFloat, ToDouble, ToDecimal, Abs, Round, Floor, Ceiling, Max, Min,
        GetYear, GetMonth, GetDay, GetHour, GetMinute, GetSecond, GetDate, GetDayOfWeek, GetDayOfYear, GetTimeOfDay,
        AddDays, AddHours, AddMinutes, AddSeconds, AddMonths, AddYears, AddTimeSpan,
        DateDiffDay, DateDiffHour, DateDiffMinute, DateDiffSecond, DateDiffMonth, DateDiffYear,
        LocalDateTimeToday, LocalDateTimeNow, LocalDateTimeYesterday, LocalDateTimeTomorrow, Now, Today, UtcNow, IsExactType, IsInstanceOfType, IsNotNull
    }

    public abstract class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> customFunctions = new Dictionary<string, ICustomFunctionOperator>(StringComparer.OrdinalIgnoreCase);

        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            return new Helpers.CriteriaParser(criteria, parameters).ParseAll();
        }

        public static void RegisterCustomFunction(ICustomFunctionOperator customFunction)
        {
            lock (customFunctions) customFunctions[customFunction.Name] = customFunction;
        }

        public static bool UnregisterCustomFunction(ICustomFunctionOperator customFunction)
        {
            lock (customFunctions)
            {
                ICustomFunctionOperator f;
                if (!customFunctions.TryGetValue(customFunction.Name, out f) || f != customFunction) return false;
                return customFunctions.Remove(customFunction.Name);
            }
        }

        public static ICustomFunctionOperator GetCustomFunction(string functionName)
        {
            lock (customFunctions)
            {
                ICustomFunctionOperator f;
                return customFunctions.TryGetValue(functionName, out f) ? f : null;
            }
        }

        public static CriteriaOperator operator &(CriteriaOperator left, CriteriaOperator right) { return GroupOperator.Combine(GroupOperatorType.And, left, right); }
        public static CriteriaOperator operator |(CriteriaOperator left, CriteriaOperator right) { return GroupOperator.Combine(GroupOperatorType.Or, left, right); }
        public static CriteriaOperator operator !(CriteriaOperator operand) { return new UnaryOperator(UnaryOperatorType.Not, operand); }
        // Make "a && b" / "a || b" on criteria build groups, as "&" and "|" do.
        public static bool operator true(CriteriaOperator operand) { return false; }
        public static bool operator false(CriteriaOperator operand) { return false; }

        public override string ToString() { return Helpers.CriteriaText.Format(this); }
        public override bool Equals(object obj) { return obj is CriteriaOperator && obj.GetType() == GetType() && obj.ToString() == ToString(); }
        public override int GetHashCode() { return ToString().GetHashCode(); }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public virtual object Value { get; set; }
    }

    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public class OperandParameter : OperandValue
    {
        public OperandParameter(string parameterName) { ParameterName = parameterName; }
        public OperandParameter(string parameterName, object value) : base(value) { ParameterName = parameterName; }
        public string ParameterName { get; set; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type;
        }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
    }

    public class NotOperator : UnaryOperator
    {
        public NotOperator(CriteriaOperator operand) : base(UnaryOperatorType.Not, operand) { }
    }

    public class NullOperator : UnaryOperator
    {
        public NullOperator(CriteriaOperator operand) : base(UnaryOperatorType.IsNull, operand) { }
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
    }

    public class GroupOperator : CriteriaOperator
    {
        readonly List<CriteriaOperator> operands = new List<CriteriaOperator>();
        public GroupOperator() { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            this.operands.AddRange(operands);
        }
        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get { return operands; } }

        public static CriteriaOperator Combine(GroupOperatorType type, CriteriaOperator left, CriteriaOperator right)
        {
            if (ReferenceEquals(left, null)) return right;
            if (ReferenceEquals(right, null)) return left;
            var result = new GroupOperator(type);
            foreach (var op in new[] { left, right })
            {
                var g = op as GroupOperator;
                if (g != null && g.OperatorType == type) result.Operands.AddRange(g.Operands); else result.Operands.Add(op);
            }
            return result;
        }
    }

    public class InOperator : CriteriaOperator
    {
        readonly List<CriteriaOperator> operands = new List<CriteriaOperator>();
        public InOperator() { }
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) { LeftOperand = leftOperand; this.operands.AddRange(operands); }
        public InOperator(string propertyName, IEnumerable values)
        {
            LeftOperand = new OperandProperty(propertyName);
            foreach (object v in values) operands.Add(v as CriteriaOperator ?? new OperandValue(v));
        }
        public CriteriaOperator LeftOperand { get; set; }
        public List<CriteriaOperator> Operands { get { return operands; } }
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        {
            TestExpression = testExpression; BeginExpression = beginExpression; EndExpression = endExpression;
        }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
    }

    public class FunctionOperator : CriteriaOperator
    {
        readonly List<CriteriaOperator> operands = new List<CriteriaOperator>();
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands) { OperatorType = type; this.operands.AddRange(operands); }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands)
        {
            OperatorType = FunctionOperatorType.Custom;
            this.operands.Add(new OperandValue(customFunctionName));
            this.operands.AddRange(operands);
        }
        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get { return operands; } }
    }

    /// <summary>Collection[condition].Aggregate(expression); CollectionProperty null means the object itself (top level).</summary>
    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty; AggregatedExpression = aggregatedExpression; AggregateType = type; Condition = condition;
        }
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public bool IsTopLevel { get { return ReferenceEquals(CollectionProperty, null); } }
    }

    /// <summary>[&lt;Class&gt;][condition].Aggregate(expression): a free join over all objects of a class.</summary>
    public class JoinOperand : CriteriaOperator
    {
        public JoinOperand() { }
        public JoinOperand(string joinTypeName, CriteriaOperator condition, Aggregate type, CriteriaOperator aggregatedExpression)
        {
            JoinTypeName = joinTypeName; Condition = condition; AggregateType = type; AggregatedExpression = aggregatedExpression;
        }
        public string JoinTypeName { get; set; }
        public CriteriaOperator Condition { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
    }

    /// <summary>Collection[condition] : true when any element of the collection meets the condition.</summary>
    public class ContainsOperator : AggregateOperand
    {
        public ContainsOperator() { AggregateType = Aggregate.Exists; }
        public ContainsOperator(OperandProperty collectionProperty, CriteriaOperator condition) : base(collectionProperty, null, Aggregate.Exists, condition) { }
        public ContainsOperator(string collectionProperty, CriteriaOperator condition) : this(new OperandProperty(collectionProperty), condition) { }
    }

    public enum FunctionCategory { DateTime, Logical, Math, Text, All, Custom }

    public interface ICustomFunctionOperator
    {
        string Name { get; }
        object Evaluate(params object[] operands);
        Type ResultType(params Type[] operands);
    }

    public interface ICustomFunctionOperatorBrowsable : ICustomFunctionOperator
    {
        FunctionCategory Category { get; }
        string Description { get; }
        bool IsValidOperandCount(int count);
        bool IsValidOperandType(int operandIndex, int operandCount, Type type);
        int MaxOperandCount { get; }
        int MinOperandCount { get; }
    }

    public interface ICustomFunctionOperatorFormattable : ICustomFunctionOperator
    {
        string Format(Type providerType, params string[] operands);
    }

    public interface ICustomFunctionOperatorQueryable : ICustomFunctionOperator
    {
        System.Reflection.MethodInfo GetMethodInfo();
    }
}
