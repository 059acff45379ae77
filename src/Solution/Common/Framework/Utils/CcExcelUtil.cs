/*
 * Drives Excel through late-bound COM with dynamic objects. GetExcelApp starts the application,
 * then GetBooks, GetBook, GetSheets and GetSheet walk down to a worksheet, each taking the object
 * the previous call returned. The setter methods then write values, borders and fill colors into
 * that worksheet. Each setter releases the range or cell objects it obtains with
 * Marshal.ReleaseComObject before returning. The application, workbooks, book and sheet objects
 * handed back to callers are not released here.
 */
using System;
using Milavel.General.ComFramework.Utils;

namespace Milavel.Solution.Common.Framework.Utils
{
    public static class CcExcelUtil
    {
        /// <summary>
        /// Characters IsValidName rejects; besides the usual path separators and wildcards it also
        /// forbids square brackets.
        /// </summary>
        public static char[] InvalidPathChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']' };

        /// <summary>
        /// Lists the same characters as InvalidPathChars, separated by spaces; the two have to be
        /// kept in step by hand.
        /// </summary>
        public static string InvalidPathString { get { return @"\ / : * ? "" < > | [ ]"; } }
        /// <summary>
        /// Fails when CgStringUtil.IsNE holds, otherwise scans the name once per forbidden
        /// character and returns false at the first hit, so "Sheet[1]" fails on '[' while "Sheet 1"
        /// passes.
        /// </summary>
        public static bool IsValidName(string name)
        {
            if (CgStringUtil.IsNE(name))
            {
                return false;
            }
            else
            {
                foreach (char w in InvalidPathChars)
                {
                    int n = name.IndexOf(w);
                    if (n >= 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public static dynamic GetExcelApp()
        {
            // If the ProgID is not registered, GetTypeFromProgID returns null and CreateInstance
            // then throws.
            Type t = Type.GetTypeFromProgID("Excel.Application");
            dynamic app = Activator.CreateInstance(t);
            return app;
        }

        public static void DisplayAlerts(dynamic app, bool display)
        {
            app.DisplayAlerts = display;
        }

        public static dynamic GetBooks(dynamic app)
        {
            dynamic books = app.Workbooks;
            return books;
        }

        /// <summary>
        /// An empty or omitted path adds a new blank workbook; any other path opens that existing
        /// file.
        /// </summary>
        public static dynamic GetBook(dynamic books, string path = "")
        {
            if (CgStringUtil.IsNE(path))
            {
                dynamic book = books.add();
                return book;
            }
            else
            {
                dynamic book = books.open(path);
                return book;
            }
        }

        public static dynamic GetSheets(dynamic book)
        {
            dynamic sheets = book.WorkSheets;
            return sheets;
        }

        private const int LINESTYLE_CONTINUOUS = 1;

        /// <summary>
        /// Excel collections are 1-based, so the default of 1 selects the first worksheet.
        /// </summary>
        public static dynamic GetSheet(dynamic sheets, int no = 1)
        {
            dynamic sheet = sheets.Item(no);
            return sheet;
        }

        public static void SetSheetName(dynamic sheet, string name)
        {
            sheet.Name = name;
        }

        private static dynamic GetRange(dynamic sheet, string address)
        {
            dynamic range = sheet.Range[address];
            return range;
        }

        public static void SetRangeValue(dynamic sheet, string address, string value)
        {
            dynamic range = GetRange(sheet, address);
            range.Value = value;
            // Releasing the range straight after the write stops its COM reference from keeping
            // Excel alive.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
        }

        private static dynamic GetRange(dynamic sheet, int line, int column)
        {
            dynamic range = sheet.Cells(line, column);
            return range;
        }

        public static void SetCellValue(dynamic sheet, int line, int column, string value)
        {
            dynamic cell = GetRange(sheet, line, column);
            cell.Value = value;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
        }

        public static void SetCellBorder(dynamic sheet, int line1, int column1, int line2, int column2)
        {
            dynamic range1 = GetRange(sheet, line1, column1);
            dynamic range2 = GetRange(sheet, line2, column2);
            // Range(corner, corner) spans the rectangle between the two cells, so (2,1) and (4,3)
            // cover A2:C4.
            dynamic range3 = sheet.Range(range1, range2);
            range3.Borders.LineStyle = LINESTYLE_CONTINUOUS;
            // The objects are released in reverse order of creation: the combined range first,
            // then each corner cell.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range3);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range2);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range1);
        }

        public static void SetRangeColor(dynamic sheet, int line1, int column1, int line2, int column2, int color)
        {
            dynamic range1 = GetRange(sheet, line1, column1);
            dynamic range2 = GetRange(sheet, line2, column2);
            dynamic range3 = sheet.Range(range1, range2);
            // Excel reads the integer as red + green*256 + blue*65536, so 255 gives pure red.
            range3.Interior.Color = color;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range3);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range2);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range1);
        }

        public static void SetCellColor(dynamic sheet, int line, int column, int color)
        {
            dynamic cell = GetRange(sheet, line, column);
            cell.Interior.Color = color;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
        }
    }
}
