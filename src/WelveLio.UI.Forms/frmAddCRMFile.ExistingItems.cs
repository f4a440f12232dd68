/*
 * Builds the list of existing CRM items the user can link to, and exposes the form's entered
 * values and its chosen solution and publisher. UpdateExistingItems refills the radio list from
 * _avaialableCRMFiles, disabling items already linked in _organization unless linking to linked
 * assets is allowed, then checks one item: the best name match against _suggestedName, else the
 * first enabled item. The properties read the editors directly, and SelectedPublisher resolves the
 * chosen solution's publisher from _publishers, which ItemName uses for its prefix.
 */
#region Imports

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace WelveLio.UI.Forms
{
    public partial class frmAddCRMFile : XtraForm
    {
        #region Private methods

        private void UpdateExistingItems()
        {
            // Paired with EndUpdate at the end so the list redraws once after all items are added
            // and one is checked.
            this.radioListBoxControlExistingItem.BeginUpdate();
            this.radioListBoxControlExistingItem.Items.Clear();

            // With no file, type stays Unknown and the loop checks for a linked project instead of
            // a linked file.
            eXrmToolkitFileType type = _file != null ? FileHelper.GetXrmToolkitType(_file) : eXrmToolkitFileType.Unknown;
            foreach (BaseProxyClass BaseProxyClass in _avaialableCRMFiles)
            {
                bool isAlreadyLinked = true;
                if (_file != null)
                {
                    isAlreadyLinked = _organization.FindFile(BaseProxyClass.Id, type) != null;

                    // HTML and image web resources count as one group: an item linked as either
                    // type is treated as already linked for the other.
                    if (!isAlreadyLinked && type == eXrmToolkitFileType.Webresource_HTML)
                    {
                        isAlreadyLinked = _organization.FindFile(BaseProxyClass.Id, eXrmToolkitFileType.Webresource_IMAGE) != null;
                    }
                    else if (!isAlreadyLinked && type == eXrmToolkitFileType.Webresource_IMAGE)
                    {
                        isAlreadyLinked = _organization.FindFile(BaseProxyClass.Id, eXrmToolkitFileType.Webresource_HTML) != null;
                    }
                }
                else
                {
                    isAlreadyLinked = _organization.FindProject(BaseProxyClass.Id) != null;
                }

                string name = BaseProxyClass.GetAttributeValue<string>("name");
                // A sitemap may have no name attribute, so it gets a fixed label to stay readable
                // in the list.
                if (string.IsNullOrEmpty(name) && BaseProxyClass.LogicalName == "sitemap")
                {
                    name = "Sitemap";
                }
                // Every item starts unchecked; it is enabled only when linking to linked assets is
                // allowed or it is not yet linked.
                this.radioListBoxControlExistingItem.Items.Add(new CheckedListBoxItem(BaseProxyClass, name, CheckState.Unchecked, (checkEditAllowLinkingToAlreadyLinkedAssets.Checked || !isAlreadyLinked)));
            }

            // Only the last path segment is compared, e.g. "scripts/forms/account.js" becomes
            // "account.js".
            string suggestedNameWithoutPath = _suggestedName;
            if (suggestedNameWithoutPath.Contains("/"))
            {
                suggestedNameWithoutPath = suggestedNameWithoutPath.Substring(suggestedNameWithoutPath.LastIndexOf("/") + 1);
            }

            // Picks the first enabled item whose name ends with the suggested name; items with no
            // name attribute are skipped.
            CheckedListBoxItem selectedItem = radioListBoxControlExistingItem.Items.Cast<CheckedListBoxItem>().Where(
                delegate (CheckedListBoxItem item)
                {
                    return item.Enabled && ((BaseProxyClass)item.Value).Attributes.Contains("name") && ((BaseProxyClass)item.Value).GetAttributeValue<string>("name").EndsWith(suggestedNameWithoutPath);
                }).FirstOrDefault();
            if (selectedItem == null)
            {
                // Second pass drops the extension, so "account.js" becomes "account" and can match
                // a name such as "new_account".
                suggestedNameWithoutPath = Path.GetFileNameWithoutExtension(suggestedNameWithoutPath);
                selectedItem = radioListBoxControlExistingItem.Items.Cast<CheckedListBoxItem>().Where(
                    delegate (CheckedListBoxItem item)
                    {
                        return item.Enabled && ((BaseProxyClass)item.Value).Attributes.Contains("name") && ((BaseProxyClass)item.Value).GetAttributeValue<string>("name").EndsWith(suggestedNameWithoutPath);
                    }).FirstOrDefault();
            }
            if (selectedItem == null)
            {
                // Last fallback picks the first enabled item, whatever its name.
                selectedItem = radioListBoxControlExistingItem.Items.Cast<CheckedListBoxItem>().Where(RadioGroupItem => RadioGroupItem.Enabled).FirstOrDefault();
            }

            // If every item is disabled, nothing gets checked.
            if (selectedItem != null)
            {
                int index = radioListBoxControlExistingItem.Items.IndexOf(selectedItem);
                selectedItem.CheckState = CheckState.Checked;
                this.radioListBoxControlExistingItem.MakeItemVisible(index);
            }

            this.radioListBoxControlExistingItem.EndUpdate();
        }

        #endregion

        #region Public properties

        public string ItemName
        {
            get
            {
                // When the name field is shown, the name is the publisher prefix, an underscore
                // and the entered text, e.g. "new" and "account" give "new_account"; otherwise the
                // display name is used.
                if (this.LayoutControlItemName.Visibility == LayoutVisibility.Always)
                    return SelectedPublisher.Prefix + "_" + this.TextEditName.Text;
                else
                    return this.TextEditDisplayName.Text;
            }
        }

        public string ItemDisplayName
        {
            get
            {
                return this.TextEditDisplayName.Text;
            }
        }

        public string ItemDescription
        {
            get
            {
                return this.MemoEditDescription.Text;
            }
        }

        public bool ItemIsCustomizable
        {
            get
            {
                return this.CheckEditIsCustomizable.Checked;
            }
        }

        public bool ItemIsPersonal
        {
            get
            {
                return this.CheckEditIsPersonal.Checked;
            }
        }

        /// <summary>
        /// Gets the selected solution.
        /// </summary>
        /// <value>
        /// The selected solution.
        /// </value>
        private Solution SelectedSolution
        {
            get
            {
                // An existing item uses _currentSolution only when the add-to-default-solution box
                // is checked; a new item uses the lookup's value, which is null if it isn't a
                // Solution; any other case gives null.
                if (!this.IsNewItem && this.CheckEditAddToDefaultSolution.Checked)
                {
                    return _currentSolution;
                }
                else if (this.IsNewItem)
                {
                    return this.LookUpEditSolution.EditValue as Solution;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the unique name of the selected solution.
        /// </summary>
        /// <value>
        /// The unique name of the selected solution.
        /// </value>
        public string SelectedSolutionUniqueName
        {
            get
            {
                // Null when no solution applies.
                return this.SelectedSolution?.Name;
            }
        }

        /// <summary>
        /// Gets the selected publisher.
        /// </summary>
        /// <value>
        /// The selected publisher.
        /// </value>

        public Publisher SelectedPublisher
        {
            get
            {
                // The publisher is found by matching the lookup solution's publisher id against
                // _publishers; it is null if no solution is chosen or no id matches.
                Solution SolutionTemp = LookUpEditSolution.EditValue as Solution;
                if (SolutionTemp != null)
                {
                    return _publishers.Where(PublisherTemp => PublisherTemp.Id == SolutionTemp.Publisher.Id).FirstOrDefault();
                }
                return null;
            }
        }
        #endregion
    }
}
