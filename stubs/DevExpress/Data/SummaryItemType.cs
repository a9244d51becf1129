// Stand-in for DevExpress.Data (SummaryItemType) and the DevExpress.Data.Filtering namespace the code imports.
namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Count
    }
}

namespace DevExpress.Data.Filtering
{
    // Placeholder: the namespace is only imported; nothing in it is used.
    internal static class FilteringNamespace
    {
    }
}
