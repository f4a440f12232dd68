// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): how a lookup filters its list
// while the user types.
namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode
    {
        Default,
        StartsWith,
        Contains,
    }
}
