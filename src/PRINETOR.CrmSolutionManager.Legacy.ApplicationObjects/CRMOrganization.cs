/*
 * Represents one configured organization: its connection URLs, names, versions and backup options,
 * all stored as XML child elements. It owns a ProjectCollection, and its file queries go through
 * that collection. GetAllFiles flattens the Files of every project, and the FindFile and FindFiles
 * methods filter that flat list. AfterConstruction makes sure the CurrentSolution and
 * OrganizationPreferences child objects exist, so callers can use them without first checking for
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using PRINETOR.CrmSolutionManager.Legacy.Helpers;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class CRMOrganization : BaseXMLObject
	{
		#region Member Variables

		private ProjectCollection mProjects;

		#endregion

		#region Public Constructors

		public CRMOrganization()
			: this(null, new System.Xml.Linq.XElement("Organization"))
		{
		}

		public CRMOrganization(BaseXMLObject Collection, System.Xml.Linq.XElement Element)
			: base(Collection, Element)
		{
			// The project collection is bound to the "Projects" element in the constructor body,
			// which runs after the base constructor has finished.
			mProjects = new ProjectCollection(this, "Projects");
		}
		/// <summary>
		/// Calls the base hook first, then creates only the child objects that are still missing,
		/// so values that already exist are kept.
		/// </summary>
		protected override void AfterConstruction()
		{
			base.AfterConstruction();

			if (CurrentSolution == null)
			{
				CurrentSolution = new EntityReference();
				// A new solution reference starts with only its logical name set; its Id stays
				// empty and no Name is stored.
				CurrentSolution.LogicalName = "solution";
			}

			if (OrganizationPreferences == null)
				OrganizationPreferences = new OrganizationPreferences(this, new XElement("OrganizationPreferences"));
		}
		#endregion
		#region Public Properties

		public string OrganizationURL
		{
			get { return GetElementValue("OrganizationURL"); }
			// Stores the URL after passing it through FileHelper.FormatURL; HomeRealmUri is
			// normalized the same way.
			set { SetElementValue("OrganizationURL", FileHelper.FormatURL(value)); }
		}

		public string HomeRealmUri
		{
			get { return GetElementValue("HomeRealmUri"); }
			set { SetElementValue("HomeRealmUri", FileHelper.FormatURL(value)); }
		}

		public string OrganizationName
		{
			get { return GetElementValue("OrganizationName"); }
			set { SetElementValue("OrganizationName", value); }
		}

		public string OrganizationDisplayName
		{
			get { return GetElementValue("OrganizationDisplayName"); }
			set { SetElementValue("OrganizationDisplayName", value); }
		}

		public EntityReference CurrentSolution
		{
			get { return GetChildObject<EntityReference>("CurrentSolution"); }
			set { SetChildObject("CurrentSolution", value); }
		}

		public bool AutoBackupFilesOnPublish
		{
			get { return GetElementValue<bool>("AutoBackupFilesOnPublish", false); }
			set { SetElementValue<bool>("AutoBackupFilesOnPublish", value); }
		}

		public Version AutoBackupSolutionVersion
		{
			get
			{
				// Falls back to version 1.0 when the element is missing.
				return GetElementValue<Version>("AutoBackupSolutionVersion", new Version(1, 0));
			}
			set
			{
				SetElementValue<Version>("AutoBackupSolutionVersion", value);
			}
		}

		public Version OrganizationVersion
		{
			get
			{
				return GetElementValue<Version>("OrganizationVersion", new Version(1, 0));
			}
			set
			{
				SetElementValue<Version>("OrganizationVersion", value);
			}
		}

		public ProjectCollection Projects
		{
			get { return mProjects; }
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Builds a new list on every call by appending each project's files in project order.
		/// Nothing is cached, so each lookup below rescans all projects.
		/// </summary>
		public List<FileLinkBase> GetAllFiles()
		{
			List<FileLinkBase> Files = new List<FileLinkBase>();
			foreach (ProjectBase Project in Projects)
			{
				Files.AddRange(Project.Files);
			}
			return Files;
		}

		public FileLinkBase FindFile(Guid Id, eResourceType Type)
		{
			// Returns the first file that matches both the id and the resource type, or null.
			return GetAllFiles().Where(FileTemp => FileTemp.CRMId == Id && FileTemp.FileType == Type).FirstOrDefault();
		}

		public T FindFile<T>(Guid Id) where T : FileLinkBase
		{
			// Compares runtime types exactly, so a subclass of T never matches. For example,
			// FindFile<ImageFile> finds nothing, because stored files are GIFFile, PNGFile and so
			// on.
			return GetAllFiles().Where(FileTemp => (FileTemp.CRMId == Id) && (FileTemp.GetType() == typeof(T)))
				.Select((FileTemp) => FileTemp as T)
				.FirstOrDefault();
		}

		public List<FileLinkBase> FindFiles(Guid Id)
		{
			// Returns an empty list when nothing matches. Files with no stored CRMId read as
			// Guid.Empty, so searching for Guid.Empty returns all of them.
			return GetAllFiles().Where(FileTemp => FileTemp.CRMId == Id).ToList();
		}

		public OrganizationPreferences OrganizationPreferences
		{
			get { return GetChildObject<OrganizationPreferences>("OrganizationPreferences"); }
			set { SetChildObject("OrganizationPreferences", value); }
		}

		#endregion
	}
}
