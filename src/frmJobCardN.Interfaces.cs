/*
 * Lets other parts of the application open this ribbon job card window through two shared
 * interfaces, whose explicit implementations forward to the form's own Show and ShowDialog.
 */
using MelvinixCore;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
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
