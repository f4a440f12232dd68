// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms, not served): the skin settings of controls. The
// stand-in's controls are drawn the WinForms way, so a skin is only remembered.
namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// The skin a control (or, as <see cref="Default"/>, the application) is drawn with.
    /// </summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "DevExpress Style";

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            UseDefaultLookAndFeel = false;
        }
    }
}
