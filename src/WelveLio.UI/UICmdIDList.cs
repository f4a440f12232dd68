/*
 * Collects the numeric tool-window and command IDs used by the UI as unsigned constants. Blank
 * lines group them into tool windows, context submenus and loading, then commands named for the
 * solution level, adding new projects, projects, items and documents. No two constants share a
 * value, so a new ID has to be checked against all of them. The order within each group follows
 * the grouping, not the numeric value.
 */
namespace WelveLio.UI
{
    internal static class UICmdIDList
    {
        public const uint ToolIDCRMSolutionManagerExplorer = 0x101;
        public const uint ToolIDPlugins = 0x134;
        
        /// <summary>
        /// The submenu IDs sit in 0x1100–0x1700, far above the 0x1xx command range, while 0x152 for
        /// async loading lies inside that range.
        /// </summary>
        public const uint cmdidCRMSolutionManagerSolutionContextSubMenu = 0x1700;
        public const uint cmdidCRMSolutionManagerProjectContextSubMenu = 0x1500;
        public const uint cmdidCRMSolutionManagerItemContextSubMenu = 0x1100;
        public const uint cmdidXrmToolkitLoadingAsync = 0x152;
        
        public const uint cmdidCRMSolutionManagerNewSolution = 0x125;
        public const uint cmdidCRMSolutionManagerOptions = 0x102;
        public const uint cmdidCRMSolutionManagerPurchase = 0x103;
        public const uint cmdidCRMSolutionManagerActivateLicense = 0x104;
        public const uint cmdidCRMSolutionManagerDeactivateLicense = 0x105;
        public const uint cmdidCRMSolutionManagerAbout = 0x106;
        public const uint cmdidCRMSolutionManagerHelp = 0x126;
        public const uint cmdidCRMSolutionManagerEditOrganizationDetails = 0x133;
        public const uint cmdidCRMSolutionManagerChangeOrganization = 0x127;
        public const uint cmdidCRMSolutionManagerLinkOrganization = 0x110;
        /// <summary>
        /// The values are hexadecimal, so 0x139 (313) and 0x140 (320) are seven apart, not one, and
        /// 0x13A–0x13F are not used by any constant here.
        /// </summary>
        public const uint cmdidCRMSolutionManagerUpdateAll = 0x139;
        public const uint cmdidCRMSolutionManagerUpdateAndPublishAll = 0x140;
        public const uint cmdidCRMSolutionManagerChangeDefaultSolution = 0x138;
		public const uint cmdidCRMSolutionManagerCheckForItemUpdates = 0x120;
		public const uint cmdidCRMSolutionManagerCopyLinksFromAnotherOrganization = 0x147;
		public const uint cmdidCRMSolutionManagerRemoveSolutionLinkToCRM = 0x122;
		public const uint cmdidCRMSolutionManagerEditPluginsAndSteps = 0x128;
		public const uint cmdidCRMSolutionManagerEditEntitySecurity = 0x135;
        public const uint cmdidCRMSolutionManagerEditSitemap = 0x136;
        public const uint cmdidCRMSolutionManagerRefreshMetadata = 0x143;
        public const uint cmdidCRMSolutionManagerClearCacheAndRefreshMetadata = 0x144;

		/// <summary>
		/// Commands named for adding new projects; their IDs run 0x129–0x132, jumping from 0x129 to
		/// 0x130 in the same hexadecimal way as 0x139 to 0x140.
		/// </summary>
		public const uint cmdidCRMSolutionAddNewResourcesProject = 0x129;
		public const uint cmdidCRMSolutionAddNewReportsProject = 0x130;
        public const uint cmdidCRMSolutionAddNewCustomAssembliesProject = 0x131;
        public const uint cmdidCRMSolutionAddNewSilverlightProject = 0x132;
        public const uint cmdidCRMSolutionManagerAddProject = 0x111;
		public const uint cmdidCRMSolutionManagerEditProject = 0x112;
		public const uint cmdidCRMSolutionManagerAddProjectItems = 0x141;
		public const uint cmdidCRMSolutionManagerLinkItemsToCrm = 0x148;
		public const uint cmdidCRMSolutionManagerRevertToPreviousProject = 0x119;
		public const uint cmdidCRMSolutionManagerBuildAndPublish = 0x118;
		public const uint cmdidCRMSolutionManagerRemoveProject = 0x123;
		public const uint cmdidCRMSolutionManagerAddPluginAssemblyToCRM = 0x142;
		
        /// <summary>
        /// Item-level commands, listed by grouping rather than by value, so 0x146 sits between
        /// 0x113 and 0x114.
        /// </summary>
        public const uint cmdidCRMSolutionManagerAddItem = 0x113;
		public const uint cmdidCRMSolutionManagerAddNewPluginOrWorkflow = 0x146;
		public const uint cmdidCRMSolutionManagerPublishItem = 0x114;
		public const uint cmdidCRMSolutionManagerPublishItemAndDebug = 0x137;
		public const uint cmdidCRMSolutionManagerEditItem = 0x115;
		public const uint cmdidCRMSolutionManagerEditStepsAndImagesItem = 0x145;
		public const uint cmdidCRMSolutionManagerRevertToPreviousItemVersion = 0x116;
		public const uint cmdidCRMSolutionManagerDownloadFromCRM = 0x117;
		public const uint cmdidCRMSolutionManagerLoadDefaultSitemap = 0x121;
		public const uint cmdidCRMSolutionManagerRemoveItem = 0x124;
		public const uint cmdidXrmToolkitCompareItemToCRM	= 0x149;
		public const uint cmdidXrmToolkitExecuteFetchXml = 0x151;

        /// <summary>
        /// The two document command IDs use a separate 0x52xx range, whereas 0x150, named for
        /// adding to a folder, stays in the 0x1xx range.
        /// </summary>
        public const uint cmdidCRMSolutionManagerDocumentPublishItem = 0x5201;
        public const uint cmdidXrmToolkitDocumentCompareItemToCrm = 0x5202;
        public const uint cmdidXrmToolkitAddNewPluginOrWorkfowToFolder = 0x150;
	}
}
