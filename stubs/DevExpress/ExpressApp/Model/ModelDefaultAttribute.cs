// Stand-in for the application framework's model-default attribute (DevExpress.ExpressApp.Model).
// A stand-in: a plain attribute keeping the model property name and value.
using System;

namespace DevExpress.ExpressApp.Model
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class ModelDefaultAttribute : Attribute
    {
        public ModelDefaultAttribute(string propertyName, string propertyValue) { PropertyName = propertyName; PropertyValue = propertyValue; }
        public string PropertyName { get; }
        public string PropertyValue { get; }
    }
}
