// Stand-in for DevExpress.Skins (DevExpress WinForms, not served): turns skins on for forms; the stand-in's
// forms are plain WinForms forms, so there is nothing to turn on.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins()
        {
        }
    }
}
