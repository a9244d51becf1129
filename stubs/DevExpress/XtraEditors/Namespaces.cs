// Stand-in for DevExpress.XtraEditors.DXErrorProvider: the callers only import the namespace.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceMarker
    {
    }
}
