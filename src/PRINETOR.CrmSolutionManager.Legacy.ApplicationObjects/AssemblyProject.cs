/*
 * Holds the settings for a project that builds an assembly, including options for merging it with
 * ILMerge. Each option is a child element of the project's XML element, and a getter falls back to
 * a fixed default when its element is absent. The duplicate types, assembly references and
 * reference directories are separate XML-backed collections. Those three collections are created
 * in AfterConstruction, not in the constructors. The assembly itself is found among the project's
 * files by resource type, so it is not stored as a field.
 */
using System;
using System.Linq;
using PRINETOR.CrmSolutionManager.Legacy;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class AssemblyProject : ProjectBase
	{
		#region Member Variables

		/// <summary>
		/// Assigned only in AfterConstruction, so the DuplicateTypes property returns null until
		/// that hook has run.
		/// </summary>
		private BaseXMLCollectionObject<ILMergeDuplicateType> mDuplicateTypes;
		private BaseXMLCollectionObject<AssemblyReference> mAssemblyReferences;
		private BaseXMLCollectionObject<ILMergeReferenceDirectory> mReferenceDirectories;

		#endregion
		#region Constructors
		public AssemblyProject() : base()
		{ }
		public AssemblyProject(ProjectCollection Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
		}
		/// <summary>
		/// Creates the three child collections, each bound to a container element named by its
		/// string: "AssemblyReferences", "DuplicateTypes" and "ReferenceDirectories".
		/// </summary>
		protected override void AfterConstruction()
		{
			mAssemblyReferences = new BaseXMLCollectionObject<AssemblyReference>(this, "AssemblyReferences");
			mDuplicateTypes = new BaseXMLCollectionObject<ILMergeDuplicateType>(this, "DuplicateTypes");
			mReferenceDirectories = new BaseXMLCollectionObject<ILMergeReferenceDirectory>(this, "ReferenceDirectories");
		}
		#endregion

		#region Public Properties

		public override string ProjectType
		{
			get { return "Assembly"; }
		}

		/// <summary>
		/// Returns the first file whose FileType is CustomAssembly, or null when there is none.
		/// GetFileType maps CustomAssembly to AssemblyFile, so files loaded through FileCollection
		/// pass the "as" cast.
		/// </summary>
		public AssemblyFile AssemblyFile
		{
			get
			{
				return Files.Where(FileTemp => FileTemp.FileType == eResourceType.CustomAssembly)
					.FirstOrDefault() as AssemblyFile;
			}
		}

		#region Generation Options

		/// <summary>
		/// Defaults to true when the element is missing; Log, UseILMerge and the other flags below
		/// default to false unless their getter says true.
		/// </summary>
		public bool CopyAttributes
		{
			get { return GetElementValue<bool>("CopyAttributes", true); }
			set { SetElementValue<bool>("CopyAttributes", value); }
		}

		public bool Log
		{
			get { return GetElementValue<bool>("Log", false); }
			set { SetElementValue<bool>("Log", value); }
		}

		public bool Closed
		{
			get { return GetElementValue<bool>("Closed", true); }
			set { SetElementValue<bool>("Closed", value); }
		}

		public bool UseILMerge
		{
			get { return GetElementValue<bool>("UseILMerge", false); }
			set { SetElementValue<bool>("UseILMerge", value); }
		}

		public bool ProduceDebugInfo
		{
			get { return GetElementValue<bool>("ProduceDebugInfo", true); }
			set { SetElementValue<bool>("ProduceDebugInfo", value); }
		}

		public bool CreateNewOrganizationServiceBeforeEachPublish
		{
			get { return GetElementValue<bool>("CreateNewOrganizationServiceBeforeEachPublish", false); }
			set { SetElementValue<bool>("CreateNewOrganizationServiceBeforeEachPublish", value); }
		}

		public bool OverrideCRMReferenceDirectory
		{
			get { return GetElementValue<bool>("OverrideCRMReferenceDirectory", false); }
			set { SetElementValue<bool>("OverrideCRMReferenceDirectory", value); }
		}

		public string CRMReferenceDirectory
		{
			get { return GetElementValue<string>("CRMReferenceDirectory", string.Empty); }
			set { SetElementValue("CRMReferenceDirectory", value); }
		}

		public string ILMergeOuputDirectory
		{
			// Falls back to a relative folder written with a leading backslash when the element is
			// missing.
			get { return GetElementValue<string>("ILMergeOuputDirectory", "\\ILMerge"); }
			set
			{
				// A value that neither starts with a backslash nor contains a colon gets a
				// backslash prepended. For example, "Out" becomes "\Out", while "\Out" and
				// "C:\Out" are stored unchanged. A null value fails at StartsWith.
				if (!value.StartsWith(@"\") && !value.Contains(@":"))
				{
					value = @"\" + value;
				}
				SetElementValue("ILMergeOuputDirectory", value);
			}
		}

		public string ILMergeOutputAssemblyName
		{
			get { return GetElementValue<string>("ILMergeOutputAssemblyName", string.Empty); }
			set { SetElementValue("ILMergeOutputAssemblyName", value); }
		}

		public bool OverrideTargetFrameworkLocation
		{
			get { return GetElementValue<bool>("OverrideTargetFrameworkLocation", false); }
			set { SetElementValue<bool>("OverrideTargetFrameworkLocation", value); }
		}

		public string TargetFrameworkLocation
		{
			// Falls back to a fixed framework directory when no element is stored.
			get { return GetElementValue<string>("TargetFrameworkLocation", @"C:\Windows\Microsoft.NET\Framework\v4.0.30319"); }
			set { SetElementValue("TargetFrameworkLocation", value); }
		}

		public bool AllowDuplicateTypes
		{
			get { return GetElementValue<bool>("AllowDuplicateTypes", false); }
			set { SetElementValue<bool>("AllowDuplicateTypes", value); }
		}

		public BaseXMLCollectionObject<ILMergeDuplicateType> DuplicateTypes
		{
			get { return mDuplicateTypes; }
		}

		public bool AllowDuplicateResources
		{
			get { return GetElementValue<bool>("AllowDuplicateResources", false); }
			set { SetElementValue<bool>("AllowDuplicateResources", value); }
		}

		public BaseXMLCollectionObject<AssemblyReference> AssemblyReferences
		{
			get { return mAssemblyReferences; }
		}

		public BaseXMLCollectionObject<ILMergeReferenceDirectory> ReferenceDirectories
		{
			get { return mReferenceDirectories; }
		}

		#endregion
		#endregion
	}
}
