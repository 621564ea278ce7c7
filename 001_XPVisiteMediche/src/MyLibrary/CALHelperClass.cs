namespace MyLibrary
{
    /// <summary>The same helpers as CALUtilities.CALHelperClass, under the name some files use.</summary>
    public class CALHelperClass : CALUtilities.CALHelperClass { }
}
