/*
 * Collection of a project's file links. It rebuilds typed file objects from the XML by reading
 * each element's FileType attribute. It also keeps a reference to the owning project, which
 * FileLinkBase.Project uses to find its project.
 */
using System;
using System.Xml.Linq;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class FileCollection : BaseXMLCollectionObject<FileLinkBase>
	{
		#region Member Variables

		private ProjectBase mProject;

		#endregion

		#region Constructors
		public FileCollection(ProjectBase Parent, string CollectionName) : base(Parent, CollectionName)
		{
			mProject = Parent;
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// For each child element, parses FileType into eResourceType, maps it through GetFileType,
		/// and invokes the (FileCollection, XElement) constructor by reflection. A missing
		/// attribute, an unknown name, an unmapped type or a failing constructor throws inside the
		/// try. The empty catch then skips that element, so the rest still load.
		/// </summary>
		protected override void LoadObjects()
		{
			foreach (XElement FileElement in Element.Elements())
			{
				try
				{
					Type ElementType = FileLinkBase.GetFileType((eResourceType)Enum.Parse(typeof(eResourceType),
						FileElement.Attribute("FileType").Value));
					if (ElementType != null)
					{
						System.Reflection.ConstructorInfo Constructor = ElementType.GetConstructor(new Type[] { typeof(FileCollection), typeof(XElement) });
						Add(Constructor.Invoke(new object[] { this, FileElement }) as FileLinkBase);
					}
				}
				catch (Exception)
				{
				}
			}
		}
		#endregion

		#region Public Properties
		public ProjectBase Project
		{
			get { return mProject; }
		}
		#endregion
	}
}
