/*
 * XLS is 0 and XLSX is 1, following declaration order.
 */
using System.Data.OleDb;

namespace Xpand.Utils.Helpers
{
    public enum ExcelExtension { XLS, XLSX }

}
