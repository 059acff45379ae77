/*
 * Names the Excel object levels from application down to sheet, with App fixed at 0 and the rest
 * counting up by one.
 */
namespace Milavel.Solution.Common.Framework.Utils
{
    /// <summary>
    /// 【Framework.Utils】 ExcelObject
    /// </summary>
    public enum EcExcelObj
    {
        App = 0,
        Books,
        Book,
        Sheets,
        Sheet,
    }
}
