// Stand-in for the application framework's validation attributes (DevExpress.Persistent.Validation).
// A stand-in: plain attribute classes that keep the values they are given; checking comes later.
using System;

namespace DevExpress.Persistent.Validation
{
    public static class DefaultContexts
    {
        public const string Save = "Save";
        public const string Delete = "Delete";
    }

    public enum ValidationResultType { Error, Warning, Information }

    public enum CriteriaEvaluationBehavior { BeforeTransaction, InTransaction }

    public enum ParametersMode { Value, Expression }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public abstract class RuleBaseAttribute : Attribute
    {
        protected RuleBaseAttribute(string id, string targetContextIDs) { Id = id; TargetContextIDs = targetContextIDs; }
        protected RuleBaseAttribute(string id, string targetContextIDs, string messageTemplate) : this(id, targetContextIDs) { CustomMessageTemplate = messageTemplate; }
        public string Id { get; }
        public string TargetContextIDs { get; set; }
        public string TargetCriteria { get; set; }
        public string CustomMessageTemplate { get; set; }
        public bool SkipNullOrEmptyValues { get; set; } = true;
        public bool InvertResult { get; set; }
        public ValidationResultType ResultType { get; set; }
        public string TargetPropertyName { get; set; }
    }

    public class RuleRequiredFieldAttribute : RuleBaseAttribute
    {
        public RuleRequiredFieldAttribute() : base(null, DefaultContexts.Save) { }
        public RuleRequiredFieldAttribute(string targetContextIDs) : base(null, targetContextIDs) { }
        public RuleRequiredFieldAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleRequiredFieldAttribute(string id, string targetContextIDs, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { }
    }

    public class RuleUniqueValueAttribute : RuleBaseAttribute
    {
        public RuleUniqueValueAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleUniqueValueAttribute(string id, string targetContextIDs, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { }
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
    }

    public class RuleCombinationOfPropertiesIsUniqueAttribute : RuleBaseAttribute
    {
        public RuleCombinationOfPropertiesIsUniqueAttribute(string id, string targetContextIDs, string targetProperties) : base(id, targetContextIDs) { TargetProperties = targetProperties; }
        public string TargetProperties { get; }
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
    }

    public class RuleFromBoolPropertyAttribute : RuleBaseAttribute
    {
        public RuleFromBoolPropertyAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleFromBoolPropertyAttribute(string id, string targetContextIDs, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { }
        public string UsedProperties { get; set; }
    }

    public class RuleCriteriaAttribute : RuleBaseAttribute
    {
        public RuleCriteriaAttribute(string id, string targetContextIDs, string criteria) : base(id, targetContextIDs) { Criteria = criteria; }
        public RuleCriteriaAttribute(string id, string targetContextIDs, string criteria, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { Criteria = criteria; }
        public string Criteria { get; }
        public string UsedProperties { get; set; }
    }

    public class RuleRangeAttribute : RuleBaseAttribute
    {
        public RuleRangeAttribute(string id, string targetContextIDs, object minimumValue, object maximumValue) : base(id, targetContextIDs) { MinimumValue = minimumValue; MaximumValue = maximumValue; }
        public RuleRangeAttribute(string id, string targetContextIDs, string minimumValueExpression, string maximumValueExpression, ParametersMode mode)
            : this(id, targetContextIDs, (object)minimumValueExpression, maximumValueExpression) { Mode = mode; }
        public object MinimumValue { get; }
        public object MaximumValue { get; }
        public ParametersMode Mode { get; }
    }

    public class RuleRegularExpressionAttribute : RuleBaseAttribute
    {
        public RuleRegularExpressionAttribute(string id, string targetContextIDs, string pattern) : base(id, targetContextIDs) { Pattern = pattern; }
        public RuleRegularExpressionAttribute(string id, string targetContextIDs, string pattern, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { Pattern = pattern; }
        public string Pattern { get; }
    }
}
