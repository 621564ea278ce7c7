using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using XPVisiteMediche.Module.BusinessObjects.BusinessWeb;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Exposes the ledger master code for costs as a filter/expression function; the value is read
    /// from MyGlobalValues on every call, so changing the setting takes effect without
    /// re-registering.
    /// </summary>
    public class MyCodiceMastroCostiFunction : ICustomFunctionOperatorBrowsable, ICustomFunctionOperatorFormattable, ICustomFunctionOperatorQueryable
    {
            /// <summary>
            /// One shared instance is used both for registration and by the static
            /// CodiceMastroCosti method, so Unregister must receive this same object.
            /// </summary>
            static readonly MyCodiceMastroCostiFunction instance = new MyCodiceMastroCostiFunction();
            public static void Register() { CriteriaOperator.RegisterCustomFunction(instance); }
            public static bool Unregister() { return CriteriaOperator.UnregisterCustomFunction(instance); }
            #region ICustomFunctionOperatorBrowsable
            public FunctionCategory Category { get { return FunctionCategory.Text; } }
            public string Description { get { return "Codice Mastro Costi"; } }
        #endregion
        #region ICustomFunctionOperator
        /// <summary>
        /// Any number of operands is accepted and all are ignored; the result never depends on
        /// them.
        /// </summary>
        public bool IsValidOperandCount(int count) { return count >= 0; }
            public bool IsValidOperandType(int operandIndex, int operandCount, Type type) { return type == typeof(String); }

            /// <summary>
            /// -1 means no upper limit on operands, matching IsValidOperandCount.
            /// </summary>
            public int MaxOperandCount { get { return -1; } }
            public int MinOperandCount { get { return 0; } }
            public object Evaluate(params object[] operands)
            {
                // A null setting yields an empty string rather than null, so comparisons in
                // criteria get a string either way.
                if (MyGlobalValues.CodiceMastroCosti.Value != null)
                {
                    // PadRight(3) pads shorter codes with trailing spaces to three characters,
                    // e.g. "12" becomes "12 "; longer codes are returned unchanged, not cut.
                    return ((string)MyGlobalValues.CodiceMastroCosti.Value).PadRight(3);
                }
                else
                {
                    return string.Empty;
                }
            }

            public string Name { get { return "CodiceMastroCosti"; } }
            public Type ResultType(params Type[] operands)
            {
                // With no operands, as in normal use, the loop is skipped and the result type is
                // String.
                foreach (Type type in operands) if (type != typeof(String)) return typeof(Object);
                return typeof(String);
            }
            #endregion
            #region ICustomFunctionOperatorFormattable
            /// <summary>
            /// The formatted text is the current value as a quoted string literal, not a call to the
            /// function, so the query carries the padded code as it stands when the query is built.
            /// </summary>
            public string Format(Type providerType, params string[] operands)
            {
                // Must apply the same null and padding rule as Evaluate, or in-memory and
                // formatted results would differ.
                if (MyGlobalValues.CodiceMastroCosti.Value != null)
                {
                    return "'" + ((string)MyGlobalValues.CodiceMastroCosti.Value).PadRight(3).Replace("'", "''") + "'";
                }
                else
                {
                    return "''";
                }
            }

        #endregion

        /// <summary>
        /// Metodo invocato direttamente (.CodiceMastroCosti()), o sfruttato da un espressione. Es: [CodiceMastroCosti()]
        /// </summary>
        public static string CodiceMastroCosti()
        {
            // Evaluate never returns null here, so callers get either an empty string or the
            // padded code.
            return (string)instance.Evaluate();
        }


        /// <summary>
        /// Many XPO functions requre MethodInfo information. This method returns a corresponding MethodInfo for a custom function operator
        /// </summary>
        public System.Reflection.MethodInfo GetMethodInfo()
        {
            // The list stays empty so GetMethod looks for an overload with no parameters, which
            // the static CodiceMastroCosti method satisfies.
            System.Collections.Generic.List<Type> argTypes = new System.Collections.Generic.List<Type>();
            // Name must match the static method name exactly, or GetMethod returns null.
            return typeof(MyCodiceMastroCostiFunction).GetMethod(this.Name, argTypes.ToArray());
        }
    }


    /// <summary>
    /// Same contract as the costs function, reading CodiceMastroFinanziario instead.
    /// </summary>
    public class MyCodiceMastroFinanziarioFunction : ICustomFunctionOperatorBrowsable, ICustomFunctionOperatorFormattable, ICustomFunctionOperatorQueryable
    {
        static readonly MyCodiceMastroFinanziarioFunction instance = new MyCodiceMastroFinanziarioFunction();
        public static void Register() { CriteriaOperator.RegisterCustomFunction(instance); }
        public static bool Unregister() { return CriteriaOperator.UnregisterCustomFunction(instance); }
        #region ICustomFunctionOperatorBrowsable
        public FunctionCategory Category { get { return FunctionCategory.Text; } }
        public string Description { get { return "Codice Mastro Finanziario"; } }
        #endregion
        #region ICustomFunctionOperator
        public bool IsValidOperandCount(int count) { return count >= 0; }
        public bool IsValidOperandType(int operandIndex, int operandCount, Type type) { return type == typeof(String); }

        public int MaxOperandCount { get { return -1; } }
        public int MinOperandCount { get { return 0; } }
        public object Evaluate(params object[] operands)
        {
            // A null setting yields an empty string; otherwise the code is padded to at least
            // three characters.
            if (MyGlobalValues.CodiceMastroFinanziario.Value != null)
            {
                return ((string)MyGlobalValues.CodiceMastroFinanziario.Value).PadRight(3);
            }
            else
            {
                return string.Empty;
            }
        }

        public string Name { get { return "CodiceMastroFinanziario"; } }
        public Type ResultType(params Type[] operands)
        {
            foreach (Type type in operands) if (type != typeof(String)) return typeof(Object);
            return typeof(String);
        }
        #endregion
        #region ICustomFunctionOperatorFormattable
        /// <summary>
        /// Must stay in step with Evaluate so both paths give the same text.
        /// </summary>
        public string Format(Type providerType, params string[] operands)
        {
            if (MyGlobalValues.CodiceMastroFinanziario.Value != null)
            {
                return ((string)MyGlobalValues.CodiceMastroFinanziario.Value).PadRight(3);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Metodo invocato direttamente (.CodiceMastroFinanziario()), o sfruttato da un espressione. Es: [CodiceMastroFinanziario()]
        /// </summary>
        public static string CodiceMastroFinanziario()
        {
            return (string)(instance.Evaluate());
        }


        /// <summary>
        /// Many XPO functions requre MethodInfo information. This method returns a corresponding MethodInfo for a custom function operator
        /// </summary>
        public System.Reflection.MethodInfo GetMethodInfo()
        {
            System.Collections.Generic.List<Type> argTypes = new System.Collections.Generic.List<Type>();
            // Name must match the static CodiceMastroFinanziario method, which takes no
            // parameters.
            return typeof(MyCodiceMastroFinanziarioFunction).GetMethod(this.Name, argTypes.ToArray());
        }
    }


    /// <summary>
    /// Same contract as the costs function, reading CodiceMastroRicavi instead.
    /// </summary>
    public class MyCodiceMastroRicaviFunction : ICustomFunctionOperatorBrowsable, ICustomFunctionOperatorFormattable, ICustomFunctionOperatorQueryable
    {
        static readonly MyCodiceMastroRicaviFunction instance = new MyCodiceMastroRicaviFunction();
        public static void Register() { CriteriaOperator.RegisterCustomFunction(instance); }
        public static bool Unregister() { return CriteriaOperator.UnregisterCustomFunction(instance); }
        #region ICustomFunctionOperatorBrowsable
        public FunctionCategory Category { get { return FunctionCategory.Text; } }
        public string Description { get { return "Codice Mastro Ricavi"; } }
        #endregion
        #region ICustomFunctionOperator
        public bool IsValidOperandCount(int count) { return count >= 0; }
        public bool IsValidOperandType(int operandIndex, int operandCount, Type type) { return type == typeof(String); }

        public int MaxOperandCount { get { return -1; } }
        public int MinOperandCount { get { return 0; } }
        public object Evaluate(params object[] operands)
        {
            // A null setting yields an empty string; otherwise the code is padded to at least
            // three characters.
            if (MyGlobalValues.CodiceMastroRicavi.Value != null)
            {
                return ((string)MyGlobalValues.CodiceMastroRicavi.Value).PadRight(3);
            }
            else
            {
                return string.Empty;
            }
        }

        public string Name { get { return "CodiceMastroRicavi"; } }
        public Type ResultType(params Type[] operands)
        {
            foreach (Type type in operands) if (type != typeof(String)) return typeof(Object);
            return typeof(String);
        }
        #endregion
        #region ICustomFunctionOperatorFormattable
        /// <summary>
        /// Must stay in step with Evaluate so both paths give the same text.
        /// </summary>
        public string Format(Type providerType, params string[] operands)
        {
            if (MyGlobalValues.CodiceMastroRicavi.Value != null)
            {
                return ((string)MyGlobalValues.CodiceMastroRicavi.Value).PadRight(3);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Metodo invocato direttamente (.CodiceMastroRicavi()), o sfruttato da un espressione. Es: [CodiceMastroRicavi()]
        /// </summary>
        public static string CodiceMastroRicavi()
        {
            return (string)instance.Evaluate();
        }


        /// <summary>
        /// Many XPO functions requre MethodInfo information. This method returns a corresponding MethodInfo for a custom function operator
        /// </summary>
        public System.Reflection.MethodInfo GetMethodInfo()
        {
            System.Collections.Generic.List<Type> argTypes = new System.Collections.Generic.List<Type>();
            // Name must match the static CodiceMastroRicavi method, which takes no parameters.
            return typeof(MyCodiceMastroRicaviFunction).GetMethod(this.Name, argTypes.ToArray());
        }
    }


}
