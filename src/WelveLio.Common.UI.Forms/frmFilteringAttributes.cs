using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.Helpers;
using WelveLio.Controllers;

namespace WelveLio.Common.UI.Forms
{
    /// <summary>
    /// Picks the attributes whose change runs an Update step: the entity's updatable attributes, those of the
    /// step's comma-separated list checked.
    /// </summary>
    public partial class frmFilteringAttributes : XtraForm
    {
        #region Member Variables

        private readonly CacheController _cacheController;
        private readonly string _entityLogicalName;

        #endregion

        #region Constructors

        public frmFilteringAttributes()
        {
            InitializeComponent();
        }

        public frmFilteringAttributes(CacheController cacheController, string filteringAttributes, string entityLogicalName) : this()
        {
            _cacheController = cacheController;
            _entityLogicalName = entityLogicalName;
            FilteringAttributes = filteringAttributes;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The checked attributes' logical names, comma-separated; empty when none is checked (any change runs the step).
        /// </summary>
        public string FilteringAttributes { get; private set; }

        #endregion

        #region Form Events

        private async void frmFilteringAttributes_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading the attributes...");
            try
            {
                EntityMetadata metadata = await _cacheController.LoadEntityMetadataAsync(_entityLogicalName, null);
                var selected = new HashSet<string>((FilteringAttributes ?? string.Empty).Split(',').Select(a => a.Trim()), StringComparer.OrdinalIgnoreCase);

                IEnumerable<AttributeMetadata> attributes = (metadata?.Attributes ?? new AttributeMetadata[0])
                    .Where(a => a.IsValidForUpdate == true && a.AttributeOf == null)
                    .OrderBy(a => a.GetControlDisplayName());

                checkedListBoxControlAttributes.BeginUpdate();
                foreach (AttributeMetadata attribute in attributes)
                {
                    checkedListBoxControlAttributes.Items.Add(attribute.LogicalName, $"{attribute.GetControlDisplayName()} ({attribute.LogicalName})",
                        selected.Contains(attribute.LogicalName) ? CheckState.Checked : CheckState.Unchecked, true);
                }
                checkedListBoxControlAttributes.EndUpdate();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);
                XtraMessageBox.Show("There was an error loading the attributes of the entity." + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            FilteringAttributes = string.Join(",", checkedListBoxControlAttributes.CheckedItems.Cast<CheckedListBoxItem>().Select(item => (string)item.Value));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
