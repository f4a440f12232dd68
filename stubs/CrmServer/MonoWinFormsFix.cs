// Stand-in for the host of the product: the part of Visual Studio's runtime that Mono's WinForms lacks. A form's
// designer names the images of its image lists (Images.SetKeyName) that its resources bring; the program ships
// no images, so its forms' resources bring none, and Mono's image list throws for a name given past its last image.
// Apply() makes an image list pad itself with blank placeholders up to the image named, as the DevExpress
// stand-in's image collections do; the tests and the Visual Studio stand-in call it before they show such a form.
using System.Drawing;
using System.Windows.Forms;
using HarmonyLib;

namespace CrmServer
{
    public static class MonoWinFormsFix
    {
        private static readonly object _lock = new object();
        private static bool _applied;

        public static void Apply()
        {
            lock (_lock)
            {
                if (_applied)
                    return;
                _applied = true;
                new Harmony("CrmServer.MonoWinFormsFix").Patch(AccessTools.Method(typeof(ImageList.ImageCollection), nameof(ImageList.ImageCollection.SetKeyName)),
                    prefix: new HarmonyMethod(typeof(MonoWinFormsFix), nameof(BeforeSetKeyName)));
            }
        }

        /// <summary>
        /// Adds blank images of the list's size until there is one at the index.
        /// </summary>
        private static void BeforeSetKeyName(ImageList.ImageCollection __instance, int index, ImageList ___owner)
        {
            Size size = ___owner?.ImageSize ?? new Size(16, 16);
            while (__instance.Count <= index)
                __instance.Add(new Bitmap(size.Width, size.Height));
        }
    }
}
