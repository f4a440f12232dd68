/*
 * Abstract base of every file link. It stores the path, CRM id and backup flag as XML elements,
 * and the resource type as a "FileType" attribute. The constructor writes that attribute from the
 * subclass's FileType, which lets FileCollection.LoadObjects later map it back through GetFileType
 * and rebuild the same subclass. NewFile creates detached files of a given type through the
 * parameterless constructor, found by reflection. GetPublishedDate picks a record's effective
 * publish time from its date attributes.
 */
using System;
using Microsoft.Xrm.Sdk;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using PRINETOR.CrmSolutionManager.Legacy.Helpers;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public abstract class FileLinkBase : BaseXMLCollectionItemObject<FileLinkBase>
	{
		#region Constructors

		protected FileLinkBase() : this(null, new System.Xml.Linq.XElement("File")) { }
		/// <summary>
		/// Writes the FileType attribute only when it is empty, so a loaded element keeps the type
		/// it already has. The value comes from the subclass's FileType override, which is called
		/// during construction.
		/// </summary>
		protected FileLinkBase(FileCollection Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
			if (string.IsNullOrEmpty(GetAttributeValue("FileType")))
			{
				SetAttributeValue<eResourceType>("FileType", FileType);
			}
		}

		/// <summary>
		/// Copies only the entity's Id into CRMId; a null entity leaves the file unchanged.
		/// </summary>
		public void PopulateFromEntity(Entity Entity)
		{
			if (Entity != null)
			{
				CRMId = Entity.Id;
			}
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// Casts Parent to FileCollection to reach its project; returns null for a detached file.
		/// </summary>
		public ProjectBase Project
		{
			get
			{
				if (Parent != null)
					return ((FileCollection)Parent).Project;
				else
					return null;
			}
		}
		public eFileCategory FileCategory
		{
			get { return ObjectHelper.GetFileCategory(FileType); }
		}
		public string RelativeFilePath
		{
			get
			{
                return GetElementValue("RelativeFilePath");
			}
			set
			{
				SetElementValue("RelativeFilePath", value);
			}
		}

		public Guid CRMId
		{
			// Returns Guid.Empty when no CRMId element is stored.
			get { return GetElementValue<Guid>("CRMId", default(Guid)); }
			set { SetElementValue<Guid>("CRMId", value); }
		}

		public bool AutoBackupFileOnPublish
		{
			get { return GetElementValue<bool>("AutoBackupFileOnPublish", false); }
			set { SetElementValue<bool>("AutoBackupFileOnPublish", value); }
		}

		public abstract eResourceType FileType { get; }

		public abstract eCRMFileStorageType CRMStorageType { get; }


		#endregion

		#region Static Methods
		/// <summary>
		/// Maps each resource type to its concrete class. Unknown, and any value not listed,
		/// throws, so this never returns null.
		/// </summary>
		public static Type GetFileType(eResourceType Type)
		{
			switch (Type)
			{
				case eResourceType.CodeFile:
					return typeof(CodeFile);
				case eResourceType.CSS:
					return typeof(CSSFile);
				case eResourceType.CustomAssembly:
					return typeof(AssemblyFile);
				case eResourceType.JavascriptIntellisense:
					return typeof(JavaScriptIntellisenseFile);
                case eResourceType.TypeScriptIntellisense:
                    return typeof(TypeScriptIntellisenseFile);
				case eResourceType.GIF:
					return typeof(GIFFile);
				case eResourceType.HTML:
					return typeof(HTMLFile);
				case eResourceType.ICO:
					return typeof(ICOFile);
				case eResourceType.Javascript:
					return typeof(JavascriptFile);
				case eResourceType.JPG:
					return typeof(JPGFile);
				case eResourceType.PNG:
					return typeof(PNGFile);
				case eResourceType.Report:
					return typeof(ReportFile);
				case eResourceType.Silverlight:
					return typeof(SilverlightFile);
				case eResourceType.Sitemap:
					return typeof(SitemapFile);
				case eResourceType.SystemChart:
					return typeof(SystemChartFile);
                case eResourceType.TypeScript:
                    return typeof(TypeScriptFile);
				case eResourceType.UserChart:
					return typeof(UserChartFile);
				case eResourceType.XML:
					return typeof(XMLFile);
				case eResourceType.XSL:
					return typeof(XSLFile);
                case eResourceType.ProxyClass:
                    return typeof(ProxyFile);
				case eResourceType.Unknown:
				default:
					throw new Exception("No file type exists for the resource type of " + Type.ToString());
			}
		}

		/// <summary>
		/// Starts from createdon and replaces it with modifiedon when that is set; both are
		/// converted to local time. A systemform then always takes publishedon, even when that
		/// value is unset. A sitemap always takes the current time. For example, a webresource with
		/// createdon 10:00 UTC and modifiedon 12:00 UTC yields 12:00 converted to local time.
		/// </summary>
		public static DateTime GetPublishedDate(Entity Entity)
		{
			DateTime PublishedDate;

			PublishedDate = Entity.GetAttributeValue<DateTime>("createdon").ToLocalTime();

			// Modified Date should always overwrite created date
			if(Entity.GetAttributeValue<DateTime>("modifiedon") != default(DateTime))
				PublishedDate = Entity.GetAttributeValue<DateTime>("modifiedon").ToLocalTime();

			if (Entity.LogicalName == "systemform")
				PublishedDate = Entity.GetAttributeValue<DateTime>("publishedon").ToLocalTime();
			else if (Entity.LogicalName == "sitemap")
				PublishedDate = DateTime.Now;

			return PublishedDate;
		}

		/// <summary>
		/// The cast throws InvalidCastException when the class mapped from ResourceType is not a T.
		/// </summary>
		public static T NewFile<T>(eResourceType ResourceType) where T : FileLinkBase
		{
			return (T)NewFile(ResourceType);
		}

		public static T NewFile<T>(string FileType) where T : FileLinkBase
		{
			return (T)NewFile(FileType);
		}

		/// <summary>
		/// Looks up the public parameterless constructor of the mapped class and invokes it, giving
		/// a file with no parent.
		/// </summary>
		public static FileLinkBase NewFile(eResourceType ResourceType)
		{
			Type SyncType = FileLinkBase.GetFileType(ResourceType);
			if (SyncType != null)
				return (FileLinkBase)SyncType.GetConstructor(new Type[] { }).Invoke(new object[] { });
			else
				return null;
		}

		public static FileLinkBase NewFile(string FileType)
		{
			// Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
			// not an eResourceType member.
			return NewFile((eResourceType)Enum.Parse(typeof(eResourceType), FileType));
		}
		#endregion
	}
}
