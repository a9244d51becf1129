// Stand-in for DevExpress.Data (SummaryItemType).
namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Count
    }
}
