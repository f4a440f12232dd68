/*
 * Base for project types stored as XML elements in a ProjectCollection. The constructor makes sure
 * the element carries a "type" attribute taken from the subclass's ProjectType, which
 * ProjectCollection later uses to pick the class to rebuild. Each project owns a FileCollection
 * under "Files". Projects search that collection by CRM id together with either a resource type or
 * an exact file class. The Organization is reached through the parent collection and is null when
 * the project has no parent.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System;
using System.Linq;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public abstract class ProjectBase
        : BaseXMLCollectionItemObject<ProjectBase>
    {
        // Fields

        private FileCollection mFiles;

        // Constructors

        protected ProjectBase()
            : this(null, new XElement("Project"))
        {
            return;
        }

        protected ProjectBase(ProjectCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            // The attribute is written only when it is missing or empty, so an existing value is
            // kept.
            if (string.IsNullOrEmpty(GetAttributeValue("type")))
                SetAttributeValue("type", ProjectType);

            this.mFiles = new FileCollection(this, "Files");
            return;
        }

        // Public properties

        public CRMOrganization Organization
        { get { return Parent == null ? null : ((ProjectCollection)(object)this.Parent).Organization; } }

        public string Name
        { 
            get { return GetElementValue("Name"); }
            set { SetElementValue("Name", value); }
        }

        public FileCollection Files
        { get { return this.mFiles; } }

        public abstract string ProjectType { get; }

        // Public methods

        public FileLinkBase FindFile(Guid Id, eResourceType Type)
        {
            // The match needs both the CRM id and FileType to agree, and the first match is
            // returned. The result is null when nothing matches.
            return (from FileLinkBase FileTemp in this.Files where FileTemp.CRMId == Id && FileTemp.FileType == Type select FileTemp).FirstOrDefault();
        }

        public T FindFile<T>(Guid Id)
            where T : FileLinkBase

        {
            // The runtime type must equal T exactly, so subclasses do not match. For example,
            // FindFile<JavascriptFile> does not return a TypeScriptFile with the same id.
            return (from FileLinkBase FileTemp in Files where FileTemp.CRMId == Id && FileTemp.GetType() == typeof(T) select FileTemp as T).FirstOrDefault();
        }
    }
}
