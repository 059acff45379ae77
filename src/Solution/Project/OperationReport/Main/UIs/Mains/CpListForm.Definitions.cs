/*
 * Holds private definitions for the list form: an EpUpdateMode enum with FormShowed and
 * FormDataShowed cases, a DPI scale computed once from a new Form's graphics against the 96 DPI
 * baseline (144 DPI gives 1.5), and a shared colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Utils;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    public partial class CpListForm : CcUIForm
    {
        //---------------------------------------------------------------------
        #region EpUpdateMode

        private enum EpUpdateMode
        {
            FormShowed,
            FormDataShowed,
        }

        #endregion


        //---------------------------------------------------------------------
        #region static variables

        private static readonly float dpiScale = new Form().CreateGraphics().DpiX / 96f;
        /// <summary>
        /// Static but not readonly, so any code in the class can replace this colour for every form
        /// at once.
        /// </summary>
        private static Color _DAILY_COLOR = Color.FromArgb(255, 192, 0);

        #endregion
    }
}
