// Stand-in for the host program's MelvinixFAC.DataItem: what the add-model control hands back.
namespace MelvinixFAC
{
    public class DataItem
    {
        /// <summary>The model name typed in the add-model control; set on OK.</summary>
        public string NewModel { get; set; }
    }
}
