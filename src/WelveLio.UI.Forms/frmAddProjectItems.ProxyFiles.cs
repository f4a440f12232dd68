/*
 * Adds generated early-bound proxy files and CRM SDK references to the Visual Studio project held
 * in _dteProject. The two proxy methods ask an IEarlyBoundHelper to generate files for one
 * entity's metadata, then add each non-empty returned path to the project. Two helper checks
 * support the tree list: one finds a different proxy-class node for the same entity, and the other
 * flags existing proxies whose metadata is not fully loaded. The async methods do their work
 * synchronously and end with a zero delay.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EnvDTE;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelveLio.UI.Forms
{
	public partial class frmAddProjectItems : XtraForm
	{
		private bool IsOtherProxyClassNodeOfSameEntity(TreeListNode treeListNode, DataNodeBase dataNode, ProxyClassNode entityNode)
		{
			// Nodes are matched by entity logical name, and the reference comparison excludes
			// dataNode itself.
			return ((TreeList)TreeListResources).GetDataRecordByNode(treeListNode) is ProxyClassNode
				&& (object)((TreeList)TreeListResources).GetDataRecordByNode(treeListNode) != (object)dataNode
				&& ((ProxyClassNode)((TreeList)TreeListResources).GetDataRecordByNode(treeListNode)).EntityMetadata.LogicalName == entityNode.EntityMetadata.LogicalName;
		}

		private static bool IsExistingProxyNotFullyLoaded(List<string> existingProxyFileEntityLogicalNames, EntityMetadata entityMetadata)
		{
			return existingProxyFileEntityLogicalNames.Contains(entityMetadata.LogicalName) && !entityMetadata.IsFullyLoaded();
		}

		private async Task AddProxyFilesForEntityAsync(IEarlyBoundHelper codeGenerationHelper, List<EntityMetadata> entityMetaDatas, EntityMetadata entityMeta)
		{
			// The generator gets the list's instance with the same logical name, or null if none
			// matches.
			EntityMetadata entityMetadata = entityMetaDatas.Where(m => m.LogicalName == entityMeta.LogicalName).FirstOrDefault();
			foreach (string fileName in codeGenerationHelper.GenerateProxyFile(entityMetadata).FileNames)
			{
				// Empty names are skipped, so AddFromFile only receives non-empty paths.
				if (!string.IsNullOrEmpty(fileName))
				{
					_dteProject.ProjectItems.AddFromFile(fileName);
				}
			}
			await Task.Delay(0);
		}

		private async Task AddProxyFilesAsync(IEarlyBoundHelper codeGenerationHelper, EntityMetadata entityMeta)
		{
			foreach (string fileName in codeGenerationHelper.GenerateProxyFile(entityMeta).FileNames)
			{
				if (!string.IsNullOrEmpty(fileName))
				{
					_dteProject.ProjectItems.AddFromFile(fileName);
				}
			}
			await Task.Delay(0);
		}

		private async Task AddCrmReferencesAsync(Solution solution)
		{
			// The three references are combined as flags and sent in a single call.
			VisualStudioHelper.AddCRMReferencesToProject(_userSettings, _crmOrganization, solution, _dteProject, eVsProjectReference.MicrosoftCrmSdkProxy | eVsProjectReference.MicrosoftXrmSdk | eVsProjectReference.SystemRuntimeSerialization);
			await Task.Delay(0);
		}
	}
}
