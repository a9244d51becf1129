// Stand-in for DevExpress.XtraEditors.XtraForm and XtraUserControl: plain WinForms bases.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }
}
