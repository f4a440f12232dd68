// Stand-in for DevExpress.UserSkins (DevExpress WinForms, not served): registers the extra skins; the
// stand-in has none to register.
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
        }
    }
}
