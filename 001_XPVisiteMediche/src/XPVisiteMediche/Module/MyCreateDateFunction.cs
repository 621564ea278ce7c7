/*
 * Provides a criteria function named MyCreateDate that yields 1 January 2018, registered with
 * CriteriaOperator by the static constructor.
 */
using System;

using DevExpress.Data.Filtering;

namespace XPVisiteMediche.Module
{
    public class MyCreateDateFunction : ICustomFunctionOperator
    {
        public string Name
        {
            get
            {
                return "MyCreateDate";
            }
        }
        public object Evaluate(params object[] operands)
        {
            // Operands are ignored, so every call returns the same date.
            return new DateTime(2018, 1, 1);
        }
        public Type ResultType(params Type[] operands)
        {
            return typeof(object);
        }
        static MyCreateDateFunction()
        {
            MyCreateDateFunction provider = new MyCreateDateFunction();
            if (CriteriaOperator.GetCustomFunction(provider.Name) == null)
                CriteriaOperator.RegisterCustomFunction(provider);
        }

        /// <summary>
        /// The body is empty; calling it runs the static constructor first, which registers the
        /// function unless the name is already taken.
        /// </summary>
        public static void Register() { }
    }
}
