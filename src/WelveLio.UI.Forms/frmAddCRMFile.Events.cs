/*
 * Handles the events of a multi-page form that either creates a new item or links to an existing
 * one, chosen by a radio group whose value is compared with "New". Changing the solution clears
 * the cached file list and the existing-item list, and toggling the linking checkbox rebuilds that
 * list through UpdateExistingItems. A key filter limits name input to letters, digits, ValidChars
 * and editing keys. The output-file button opens a dialog filtered by the file's type and stores
 * the chosen path relative to the file's folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using SS.Utils;
using WelveLio.Controllers;
using System.IO;

namespace WelveLio.UI.Forms
{
    public partial class frmAddCRMFile : XtraForm
    {
        #region Fields        

        private bool IsNewItem
        {
            // A null EditValue casts to null and reads as not new, but a non-string value would
            // throw InvalidCastException.
            get { return (string)RadioGroupFileType.EditValue == "New"; }
        }

        #endregion

        #region Events

        private void TextEditName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Validates against characters that are invalid when specifying the 
        /// schema name.
        /// </summary>
        private void TextEditName_KeyDown(object sender, KeyEventArgs e)
        {
            char testChar = e.KeyCode.ToKeyChar();
            // Copy and paste chords are matched first and left unhandled, so they always reach the
            // editor.
            if (e.Control && e.KeyCode == Keys.C)
            {
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
            }
            else if (!char.IsLetterOrDigit(testChar) && !ValidChars.Contains(testChar)
                && e.KeyCode != Keys.Left
                && e.KeyCode != Keys.Right
                && e.KeyCode != Keys.Home
                && e.KeyCode != Keys.End
                && e.KeyCode != Keys.Back
                && e.KeyCode != Keys.Delete)
            {

                // Setting both flags blocks the key in the editor and also stops KeyPress from
                // firing, so a rejected character such as a space never appears.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void RadioGroupFileType_EditValueChanged(object sender, EventArgs e)
        {
            if ((string)RadioGroupFileType.EditValue == "New")
            {
                layoutControlItemSolution.Text = "Add to solution:";
            }
            else
            {
                layoutControlItemSolution.Text = "Choose from Solution:";
            }
        }

        private void LookUpEditSolution_EditValueChanged(object sender, EventArgs e)
        {
            // Dropping the cache and the shown items keeps entries from the previously chosen
            // solution from staying selectable.
            _avaialableCRMFiles = null;
            radioListBoxControlExistingItem.Items.Clear();
        }

        private void LookUpEditSolution_GetNotInListValue(object sender, GetNotInListValueEventArgs e)
        {
            // RecordIndex indexes _solutionContainers directly, so the lookup's rows must stay in
            // that list's order.
            var solution = _solutionContainers[e.RecordIndex];
            var publisher = _publishers.Where(p => solution.Publisher.Id == p.Id).FirstOrDefault();
            if (e.FieldName == "PublisherName")
            {
                e.Value = publisher.DisplayName;
            }
            else if (e.FieldName == "PublisherPrefix")
            {
                e.Value = publisher.Prefix;
            }
        }

        private void radioListBoxControlExistingItem_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The Next button is enabled only while at least one existing item is checked.
            WizardPageExistingFile.AllowNext = radioListBoxControlExistingItem.CheckedItemsCount > 0;
        }

        private void buttonEditJavaScriptOutputFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                // The dialog starts in the file's own folder, e.g. a project directory of C:\Proj\
                // plus js\a.ts gives C:\Proj\js.
                string startingPath = Path.GetDirectoryName(_fileController.GetProjectDirectoryPath(_project) + _file.RelativeFilePath);
                var type = FileHelper.GetXrmToolkitType(_file);
                var extensions = new List<string>();

                string extension = FileHelper.GetOutputTypeExtension(type);
                extensions.Add(extension);

                if (type == eXrmToolkitFileType.Html) // Html can also be htm
                {
                    extensions.Add(".htm");
                }

                string filter = string.Empty;
                foreach (string ext in extensions)
                {
                    if (!String.IsNullOrEmpty(filter))
                    {
                        filter += "|";
                    }
                    // Each extension adds a display and pattern pair, so extensions .html and .htm
                    // give *.html|*.html|*.htm|*.htm.
                    filter += "*" + ext + "|*" + ext;

                }

                OpenFileDialog ofd = new OpenFileDialog()
                {
                    Filter = filter,
                    Multiselect = false,
                    InitialDirectory = startingPath
                };

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string selectedfilePath = ofd.FileName;
                    // The path is stored relative to the starting folder, not to the project root.
                    string relativePath = FileHelper.GetRelativePath(startingPath, selectedfilePath);
                    buttonEditGulpOutputFile.Text = relativePath;
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // The Delete button clears the stored output path.
                buttonEditGulpOutputFile.Text = string.Empty;
            }
        }

        private void checkEditAllowLinkingToAlreadyLinkedAssets_CheckedChanged(object sender, EventArgs e)
        {
            // The existing-item list is rebuilt whenever the checkbox changes.
            UpdateExistingItems();
        }

        private void comboBoxEditGulpTaskName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            comboBoxEditGulpTaskName.EditValue = null;
        }

        #endregion Events

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
