/*
 * Registers a parameterless criteria function named MastroFornitori that reads a shared global
 * value. Evaluate returns the value padded to at least three characters, or an empty string when
 * the value is null. Format returns that text as a single-quoted literal with inner quotes
 * doubled, for use inside generated query text. One instance is created after a license check in
 * the static constructor and is shared by Register, Unregister and the static MastroFornitori
 * method. GetMethodInfo exposes that method so queries can call it.
 */
namespace XPVisiteMediche.Module
{
	using System;
	using DevExpress.Data.Filtering;
	using DevExpress.Xpo;
	using DevExpress.Data.Linq.Helpers;
	using System.ComponentModel;
	using System.Reflection;

	[LicenseProvider(typeof(ModuleLicenseProvider))]
	public class MyMastroFornitoriFunction : ICustomFunctionOperatorBrowsable, ICustomFunctionOperatorFormattable, ICustomFunctionOperatorQueryable
	{
		/// <summary>
		/// This one instance is shared by Register, Unregister and MastroFornitori, so both
		/// registry calls see the same object.
		/// </summary>
		static readonly MyMastroFornitoriFunction instance;
		/// <summary>
		/// Puts the shared instance into the registry under MastroFornitori; criteria that use the
		/// name fail to resolve until this has run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void Register()
		{
			CriteriaOperator.RegisterCustomFunction(instance);
		}
		/// <summary>
		/// Returns true only if the shared instance was in the registry and has now been removed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool Unregister()
		{
			return CriteriaOperator.UnregisterCustomFunction(instance);
		}
		public FunctionCategory Category
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return FunctionCategory.Custom; }
		}
		public string Description
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return "Mastro Fornitori"; }
		}
		/// <summary>
		/// Any operand count from zero is accepted, although Evaluate reads no operand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsValidOperandCount(int count)
		{
			return count >= 0;
		}
		/// <summary>
		/// Accepts an operand only if it is a string, whatever its index or the total count.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsValidOperandType(int operandIndex, int operandCount, Type type)
		{
			return type == typeof(string);
		}
		/// <summary>
		/// With -1 there is no maximum number of operands; the minimum stays zero.
		/// </summary>
		public int MaxOperandCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return -1; }
		}
		public int MinOperandCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return 0; }
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object Evaluate(params object[] operands)
		{
			// The value is read at call time. Example: 5 becomes "5  ", while a value already
			// three or more characters long is returned as is.
			if (MyGlobalValues.MastroFornitore.Value != null)
			{
				return MyGlobalValues.MastroFornitore.Value.ToString().PadRight(3);
			}
			else
			{
				return string.Empty;
			}
		}
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return "MastroFornitori"; }
		}
		/// <summary>
		/// Returns string when all operand types are string, and also when there are no operands;
		/// one non-string operand type changes the result to object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Type ResultType(params Type[] operands)
		{
			foreach (Type operandType in operands)
			{
				if (operandType != typeof(string))
				{
					return typeof(object);
				}
			}
			return typeof(string);
		}
		/// <summary>
		/// Quotes the padded value and doubles any inner quote. Example: "D'A" becomes "'D'A'" with
		/// the inner quote doubled, giving 'D''A', and null gives the empty literal ''.
		/// providerType and operands are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string Format(Type providerType, params string[] operands)
		{
			if (MyGlobalValues.MastroFornitore.Value != null)
			{
				return "'" + MyGlobalValues.MastroFornitore.Value.ToString().PadRight(3).Replace("'", "''") + "'";
			}
			else
			{
				return "''";
			}
		}
		/// <summary>
		/// Named to match Name so GetMethodInfo can locate it; it returns the shared instance's
		/// Evaluate result with an empty operand array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MastroFornitori()
		{
			return (string)instance.Evaluate(new object[0]);
		}
		/// <summary>
		/// Looks up a public method by the Name string through reflection; it returns null if the
		/// name and the method fall out of step.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MethodInfo GetMethodInfo()
		{
			return typeof(MyMastroFornitoriFunction).GetMethod(Name);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MyMastroFornitoriFunction()
		{
		}
		/// <summary>
		/// Validation runs once before first use; a denied license throws here, so instance stays
		/// unset and the type cannot be used afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MyMastroFornitoriFunction()
		{
			LicenseManager.Validate(typeof(MyMastroFornitoriFunction));
			instance = new MyMastroFornitoriFunction();
		}
	}

}
