using System.Windows.Forms;

namespace WelveLio.Common.UI
{
    /// <summary>
    /// The loading panel over a form or control while it loads or saves.
    /// </summary>
    public static partial class LoadingPanelExtensions
    {
        #region Public Methods

        public static void ShowLoadingPanel(this Control control, string caption)
        {
            control.UseWaitCursor = true;
        }

        public static void UpdateLoadingPanelCaption(this Control control, string caption)
        {
        }

        public static void HideLoadingPanel(this Control control)
        {
            control.UseWaitCursor = false;
        }

        #endregion
    }
}
