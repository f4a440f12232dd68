// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms, not served): an editor's settings
// object (its Properties), which designers set and which tells its own EditValueChanged for the editor.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor; each kind of editor derives its own.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Raised, with the editor as sender, when an editor using these settings changes its value.
        /// </summary>
        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object editor, EventArgs e) => EditValueChanged?.Invoke(editor, e);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
