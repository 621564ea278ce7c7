// Stand-in for the application framework's validation engine (DevExpress.Persistent.Validation:
// Validator, RuleSet, ContextIdentifiers, ValidationException). A stand-in written from the
// program's calls: the rules are the Rule* attributes on the business classes and their members;
// a broken rule's message is its own template, else the application model's template for its kind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Validation
{
    /// <summary>One or more context names (separated by ';' or ',').</summary>
    public class ContextIdentifiers
    {
        readonly string[] ids;
        public ContextIdentifiers(string contexts) { ids = Split(contexts); }
        public static implicit operator ContextIdentifiers(string contexts) { return new ContextIdentifiers(contexts); }
        internal static string[] Split(string s) { return (s ?? "").Split(';', ',').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray(); }
        internal bool Match(string targetContextIDs) { return Split(targetContextIDs).Intersect(ids).Any(); }
        public override string ToString() { return string.Join(";", ids); }
    }

    public enum ValidationState { Valid, Invalid, Skipped }

    public class RuleSetValidationResultItem
    {
        internal RuleSetValidationResultItem(RuleBaseAttribute rule, object target, ValidationState state, string message) { Rule = rule; Target = target; State = state; ErrorMessage = message; }
        public RuleBaseAttribute Rule { get; }
        public object Target { get; }
        public ValidationState State { get; }
        public string ErrorMessage { get; }
    }

    public class RuleSetValidationResult
    {
        public List<RuleSetValidationResultItem> Results { get; } = new List<RuleSetValidationResultItem>();
        /// <summary>Invalid when a broken rule reports an error; broken warnings leave it valid.</summary>
        public ValidationState State { get { return Errors.Any() ? ValidationState.Invalid : ValidationState.Valid; } }
        IEnumerable<RuleSetValidationResultItem> Errors { get { return Results.Where(r => r.State == ValidationState.Invalid && r.Rule.ResultType == ValidationResultType.Error); } }
        public string GetFormattedErrorMessage() { return string.Join(Environment.NewLine, Errors.Select(r => r.ErrorMessage)); }
    }

    public class ValidationException : Exception
    {
        public ValidationException(RuleSetValidationResult result) : base("Data Validation Error:" + Environment.NewLine + result.GetFormattedErrorMessage()) { Result = result; }
        public RuleSetValidationResult Result { get; }
    }

    public static class Validator
    {
        public static RuleSet RuleSet { get; } = new RuleSet();
    }

    public class RuleSet
    {
        /// <summary>The application whose model gives the message templates.</summary>
        public XafApplication Application { get; set; }

        class Rule { public RuleBaseAttribute A; public string Property; }
        readonly Dictionary<Type, List<Rule>> rules = new Dictionary<Type, List<Rule>>();

        List<Rule> RulesOf(Type type)
        {
            lock (rules)
            {
                if (rules.TryGetValue(type, out var list)) return list;
                list = type.GetCustomAttributes(typeof(RuleBaseAttribute), true).Select(a => new Rule { A = (RuleBaseAttribute)a }).ToList();
                foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                    list.AddRange(p.GetCustomAttributes(typeof(RuleBaseAttribute), true).Select(a => new Rule { A = (RuleBaseAttribute)a, Property = p.Name }));
                return rules[type] = list;
            }
        }

        /// <summary>Checks the target's rules of the contexts; throws ValidationException when one reports an error.</summary>
        public RuleSetValidationResult Validate(IObjectSpace objectSpace, object target, ContextIdentifiers contexts)
        {
            var result = ValidateAllTargets(objectSpace, new[] { target }, contexts);
            if (result.State == ValidationState.Invalid) throw new ValidationException(result);
            return result;
        }

        public RuleSetValidationResult ValidateTarget(IObjectSpace objectSpace, object target, ContextIdentifiers contexts) { return ValidateAllTargets(objectSpace, new[] { target }, contexts); }

        public RuleSetValidationResult ValidateAllTargets(IObjectSpace objectSpace, IEnumerable targets, ContextIdentifiers contexts)
        {
            var result = new RuleSetValidationResult();
            foreach (object target in targets)
                foreach (var rule in RulesOf(target.GetType()).Where(r => contexts.Match(r.A.TargetContextIDs)))
                {
                    string message = null;
                    bool? valid = Fit(rule.A.TargetCriteria, target) ? Check(rule, target, ref message) : null;
                    result.Results.Add(new RuleSetValidationResultItem(rule.A, target, valid == null ? ValidationState.Skipped : valid.Value ? ValidationState.Valid : ValidationState.Invalid,
                        valid == false ? Format(rule, target, message) : null));
                }
            return result;
        }

        static bool Fit(string criteria, object target) { return string.IsNullOrEmpty(criteria) || new ExpressionEvaluator(null, CriteriaOperator.Parse(criteria)).Fit(target); }
        static object Value(object target, string path)
        {
            foreach (string part in path.Split('.'))
                target = target?.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(target);
            return target;
        }

        internal static bool IsEmpty(object v)
        {
            return v == null || v is string s && s.Trim().Length == 0 || v is DateTime d && d == DateTime.MinValue || v is ICollection c && c.Count == 0;
        }

        bool SkipEmpty(RuleBaseAttribute a, object target, string properties) { return a.SkipNullOrEmptyValues && ContextIdentifiers.Split(properties).Any(p => IsEmpty(Value(target, p))); }

        /// <summary>True when the rule holds, false when broken, null when skipped; message names the model template of the rule's kind.</summary>
        bool? Check(Rule rule, object target, ref string template)
        {
            var a = rule.A;
            object value = rule.Property == null ? null : Value(target, rule.Property);
            switch (a)
            {
                case RuleRequiredFieldAttribute _:
                    template = "RuleRequiredField:MessageTemplateMustNotBeEmpty";
                    return !IsEmpty(value);
                case RuleFromBoolPropertyAttribute r:
                    template = "RuleFromBoolProperty:MessageTemplateMustBeTrue";
                    if (SkipEmpty(a, target, r.UsedProperties)) return null;
                    return true.Equals(value);
                case RuleCriteriaAttribute r:
                    template = "RuleCriteria:MessageTemplateMustSatisfyCriteria";
                    if (SkipEmpty(a, target, r.UsedProperties)) return null;
                    return Fit(r.Criteria, target);
                case RuleRangeAttribute r:
                    template = "RuleRange:MessageTemplateMustBeInRange";
                    if (IsEmpty(value)) return null;
                    return Compare(value, Bound(r, r.MinimumValue, target)) >= 0 && Compare(value, Bound(r, r.MaximumValue, target)) <= 0;
                case RuleRegularExpressionAttribute r:
                    template = "RuleRegularExpression:MessageTemplateMustMatchPattern";
                    if (IsEmpty(value)) return null;
                    return Regex.IsMatch(Convert.ToString(value), r.Pattern);
                case RuleUniqueValueAttribute r:
                    template = "RuleUniqueValue:MessageTemplateMustBeUnique";
                    if (IsEmpty(value)) return null;
                    return IsUnique(target, new[] { rule.Property }, a.TargetCriteria, r.CriteriaEvaluationBehavior);
                case RuleCombinationOfPropertiesIsUniqueAttribute r:
                    template = "RuleCombinationOfPropertiesIsUnique:MessageTemplateCombinationOfPropertiesMustBeUnique";
                    return IsUnique(target, ContextIdentifiers.Split(r.TargetProperties), a.TargetCriteria, r.CriteriaEvaluationBehavior);
            }
            // Any other rule kind is reported as skipped in this stub, while the framework
            // evaluates each of its own rule kinds.
            return null;
        }

        static object Bound(RuleRangeAttribute r, object bound, object target)
        {
            return r.Mode == ParametersMode.Expression ? new ExpressionEvaluator(null, CriteriaOperator.Parse((string)bound)).Evaluate(target) : bound;
        }

        static int Compare(object value, object bound)
        {
            Type t = Nullable.GetUnderlyingType(value.GetType()) ?? value.GetType();
            return ((IComparable)value).CompareTo(bound is string s && t != typeof(string) ? Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture) : Convert.ChangeType(bound, t));
        }

        /// <summary>No other object of the class (meeting the target criteria) has the same values; InTransaction also sees unsaved objects.</summary>
        static bool IsUnique(object target, string[] properties, string targetCriteria, CriteriaEvaluationBehavior behavior)
        {
            var pb = (PersistentBase)target;
            var key = pb.ClassInfo.KeyProperty;
            CriteriaOperator criteria = new BinaryOperator(key.Name, key.GetValue(pb), BinaryOperatorType.NotEqual);
            foreach (string p in properties) criteria &= new BinaryOperator(p, Value(target, p));
            if (!string.IsNullOrEmpty(targetCriteria)) criteria &= CriteriaOperator.Parse(targetCriteria);
            return pb.Session.FindObject(behavior == CriteriaEvaluationBehavior.InTransaction ? PersistentCriteriaEvaluationBehavior.InTransaction : PersistentCriteriaEvaluationBehavior.BeforeTransaction, target.GetType(), criteria) == null;
        }

        /// <summary>The rule's own template, else the model's template of its kind (Validation / ErrorMessageTemplates / Rule&lt;Kind&gt;), with its placeholders filled.</summary>
        string Format(Rule rule, object target, string template)
        {
            var a = rule.A;
            string text = a.CustomMessageTemplate;
            if (string.IsNullOrEmpty(text))
            {
                string[] parts = template.Split(':');
                var node = (Application?.Model as ModelNode)?["Validation"]?["ErrorMessageTemplates"]?[parts[0]];
                text = node?.GetValue<string>(parts[1]) ?? "";
            }
            var range = a as RuleRangeAttribute;
            return text.Replace("{Id}", a.Id).Replace("{TargetPropertyName}", rule.Property).Replace("{TargetObject}", Convert.ToString(target))
                .Replace("{Criteria}", (a as RuleCriteriaAttribute)?.Criteria).Replace("{Pattern}", (a as RuleRegularExpressionAttribute)?.Pattern)
                .Replace("{MinimumValue}", Convert.ToString(range?.MinimumValue)).Replace("{MaximumValue}", Convert.ToString(range?.MaximumValue))
                .Replace("{FormattedTargetProperties}", (a as RuleCombinationOfPropertiesIsUniqueAttribute)?.TargetProperties);
        }
    }
}
