/*
 * Keeps the wizard's proxy-class editors in step with the chosen proxy generation option, filling
 * them from organization preferences when UseProjectSettings is selected and from the project
 * preferences otherwise. After either branch it calls UpdateProxyClassSettings. A hyperlink opens
 * a non-modal matching-plugin-steps window built from the current message and entity selections.
 */
using System;
using DevExpress.XtraEditors;
using WelveLio.Common;
using WelveLio.Common.UI.Forms;

namespace WelveLio.UI.Forms
{
	public partial class frmNewPluginAssemblyWizard : XtraForm
	{
        private void enumLookupEditProxyClassGenerationOptions_EditValueChanged(object sender, EventArgs e)
        {
            // With UseProjectSettings the editors show the organization's stored values and the
            // group is locked, so those values cannot be edited here.
            if (ProxyClassGenerationOptions == eProxyClassGenerationOptions.UseProjectSettings)
            {
                enumLookupEditProxyClassGenerationMethod.EditValue = _organization.OrganizationPreferences.ProxyClassGenerationMethod;
                enumLookupEditProxyClassNamingConvention.EditValue = _organization.OrganizationPreferences.ProxyClassNamingConvention;
                textEditProxyClassNamingPattern.Text               = _organization.OrganizationPreferences.ProxyClassNamingPattern;
                textEditProxyClassPath.Text                        = _organization.OrganizationPreferences.ProxyClassesPath;
                layoutControlGroupProxyOptions.Enabled             = false;
            }
            else
            {
                // The group is enabled before the project values are loaded, so the user can
                // change them.
                layoutControlGroupProxyOptions.Enabled             = true;
                enumLookupEditProxyClassGenerationMethod.EditValue = _projectPreferences.ProxyClassGenerationMethod;
                enumLookupEditProxyClassNamingConvention.EditValue = _projectPreferences.ProxyClassNamingConvention;
                textEditProxyClassNamingPattern.Text               = _projectPreferences.ProxyClassNamingPattern;
                textEditProxyClassPath.Text                        = _projectPreferences.ProxyClassesPath;
            }
            // Runs in both branches, only after every editor holds its new value.
            UpdateProxyClassSettings();
        }

		private void labelControl1_HyperlinkClick( object sender, DevExpress.Utils.HyperlinkClickEventArgs e )
		{
			// Show() opens the window non-modally, so the wizard stays usable while it is open.
			var form = new frmMatchingPluginSteps(_cacheController, _visualStudioController.CurrentConnectionInfo, SelectedSdkMessage, SelectedPrimaryEntityMetadata, SelectedSecondaryEntityMetadata);
			form.Show();
		}

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
