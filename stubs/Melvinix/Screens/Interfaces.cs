// Stand-in for the host program's job-card and service-docket form interfaces (MelvinixCore).
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>A job card window the host opens modelessly.</summary>
    public interface IJobCardForm
    {
        void Show();
    }

    /// <summary>A new job card window the host opens modelessly or as a dialog.</summary>
    public interface INewJobCardForm
    {
        void Show();
        DialogResult ShowDialog();
    }

    /// <summary>A service docket window; the host sets its public properties before showing it.</summary>
    public interface IServiceDocketForm
    {
    }
}
