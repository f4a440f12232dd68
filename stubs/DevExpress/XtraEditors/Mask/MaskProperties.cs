// Stand-in for DevExpress.XtraEditors.Mask (DevExpress WinForms, not served): an editor's edit mask; the
// stand-in's editors use it as the format of the values they show.
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
