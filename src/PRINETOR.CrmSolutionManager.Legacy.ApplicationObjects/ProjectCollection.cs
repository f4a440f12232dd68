/*
 * Collection of projects stored under one XML element and owned by a CRMOrganization. LoadObjects
 * rebuilds each child element by turning its "type" attribute into a class name and calling that
 * class's (ProjectCollection, XElement) constructor through reflection. Elements whose class
 * cannot be found are skipped.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class ProjectCollection : BaseXMLCollectionObject<ProjectBase>
    {
        // Constructors

        public ProjectCollection(CRMOrganization Parent, string CollectionName)
            : base(Parent, CollectionName)
        {
            return;
        }

        // Protected methods

        protected override void LoadObjects()
        {
            // Load Projects
            foreach (XElement ProjectElement in this.Element.Elements())
            {
                // A type attribute of "Report" resolves to
                // "PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects.ReportProject". If the
                // element has no "type" attribute, Attribute returns null and reading Value
                // throws. An unknown name returns null from Type.GetType and the element is
                // skipped.
                Type TypeTemp = Type.GetType(string.Format("PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects.{0}Project", ProjectElement.Attribute("type").Value));
                if (TypeTemp != null)
                {
                    // The class found must have a constructor that takes (ProjectCollection,
                    // XElement).
                    System.Reflection.ConstructorInfo TypeConstructor = TypeTemp.GetConstructor(new Type[] { typeof(ProjectCollection), typeof(XElement) });
                    this.Add((ProjectBase)TypeConstructor.Invoke(new object[] { this, ProjectElement }));
                }
            }
            return;
        }

        // Properties

        public CRMOrganization Organization
        { get { return this.Parent as CRMOrganization; } }
    }
}
