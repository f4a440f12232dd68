using System;
using System.Windows.Forms;
using WelveLio.Common.Helpers;
using WelveLio.Common.UI;

namespace WelveLio.UI.Helpers
{
    /// <summary>
    /// Shows the progress of a form's long job in the form's loading panel: a report sets the panel's caption
    /// to its description (or its caption when it has none). Reports made on other threads are shown on the
    /// thread that made the helper (the form's).
    /// </summary>
    public sealed class FormProgressHelper : Progress<ProgressData>
    {
        #region Constructors

        public FormProgressHelper(Control form)
        {
            ProgressChanged += (sender, data) =>
            {
                string caption = string.IsNullOrEmpty(data.Descrption) ? data.Caption : data.Descrption;
                if (!form.IsDisposed && !string.IsNullOrEmpty(caption))
                {
                    form.UpdateLoadingPanelCaption(caption);
                }
            };
        }

        #endregion
    }
}
