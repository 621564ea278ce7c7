/*
 * Extension methods pass a string straight to CALHelperClass.CALEncryptSimple or CALDecryptSimple
 * and return that call's result.
 */
namespace XPVisiteMediche.Module
{
	public static class StringEncription
	{
        public static string EncryptString(this string value)
        {
        return CALHelperClass.CALEncryptSimple(value);
        }

         public static string DecryptString(this string value)
        {
            return CALHelperClass.CALDecryptSimple(value);
        }


    }
}
