/*
 * Lets other parts of the application open this ribbon job card window through two shared
 * interfaces, whose explicit implementations forward to the form's own Show and ShowDialog.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MelvinixCore;
using MelvinixShared;
using BralaTia;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using MelvinixDataLib;
using MelvinixFAC;
using MelvinixFAMan;
using MelvinixTasksN;
using BralaTia.Data;
using DevExpress.RichEdit.Layout;
using MelvinixPrinting;
namespace BralaTia
{
    public partial class frmJobCardN : RibbonForm, MelvinixCore.IJobCardForm, INewJobCardForm
    {
        #region IJobCardForm members
        /// <summary>
        /// Explicit, so only reachable through an IJobCardForm reference; opens the window
        /// modelessly and returns at once.
        /// </summary>
        void MelvinixCore.IJobCardForm.Show()
        {
            this.Show();
        }

        /// <summary>
        /// Same modeless opening, reached through an INewJobCardForm reference.
        /// </summary>
        void INewJobCardForm.Show()
        {
            this.Show();
        }
        /// <summary>
        /// Blocks the caller until the window closes, then returns the form's DialogResult.
        /// </summary>
        DialogResult INewJobCardForm.ShowDialog()
        {
            return this.ShowDialog();
        }
        #endregion
    }
}
