using System;
using DevExpress.XtraEditors;

namespace SS.Utils.Forms
{
    /// <summary>
    /// Asks for one line of text; OK is enabled once some text is typed.
    /// </summary>
    public partial class TextInputForm : XtraForm
    {
        #region Constructors

        public TextInputForm()
        {
            InitializeComponent();
        }

        public TextInputForm(string caption, string prompt, string value = null)
            : this()
        {
            Text = caption;
            labelControlPrompt.Text = prompt;
            textEditValue.Text = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text typed, without leading or trailing spaces.
        /// </summary>
        public string EditValue => textEditValue.Text.Trim();

        #endregion

        #region Event Handlers

        private void textEditValue_EditValueChanged(object sender, EventArgs e)
        {
            simpleButtonOK.Enabled = EditValue.Length > 0;
        }

        #endregion
    }
}
