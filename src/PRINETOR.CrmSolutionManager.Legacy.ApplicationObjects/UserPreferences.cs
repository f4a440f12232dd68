/*
 * Encrypted XML document that holds the UserPreference entries, keyed by Windows login name and
 * organization URL. AfterConstruction creates the "UserPreferences" collection and writes the file
 * version. GetCurrentUserPreference finds the entry for the current Windows user and a given URL,
 * or creates one and adds it to the collection.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System;
using System.Linq;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class UserPreferences : ApplicationEncryptedXMLDocumentBase<UserPreferences>
    {
        // Fields

        private BaseXMLCollectionObject<UserPreference> mPreferences;

        // Constructors

        public UserPreferences()
            : this(null, new XDocument())
        {
            return;
        }

        public UserPreferences(string FileName)
            : this(FileName, new XDocument())
        {
            return;
        }

        public UserPreferences(XDocument Document)
            : this(null, Document)
        {
            return;
        }

        protected UserPreferences(string FileName, XDocument Document)
            : base(FileName, Document, "CRMSolutionManagerUserConfigFile", false)
        {
            return;
        }

        // Overridden methods

        protected override void AfterConstruction()
        {
            this.mPreferences = new BaseXMLCollectionObject<UserPreference>(this, "UserPreferences");
            // Writes version 1.0 each time this runs.
            this.FileVersion = new Version(1, 0);
            return;
        }

        // Public methods

        public UserPreference GetCurrentUserPreference(string OrganizationURL)
        {
            var LoginName = Environment.UserName;

            // Both comparisons are exact, case-sensitive string equality. The URL must therefore
            // equal the stored value, which was passed through FormatURL when it was set.
            var Result = (from UserPreference userPref in this.Preferences
                          where userPref.WindowsLoginName == LoginName
                                 && userPref.OrganizationURL == OrganizationURL
                          select userPref).FirstOrDefault();

            // When no entry matches, a new one is created for the current login and URL and added
            // to Preferences. The method therefore never returns null, but a lookup can add an
            // entry to the document.
            if (Result == null)
            {
                Result = new UserPreference(LoginName);
                Result.OrganizationURL = OrganizationURL;
                Preferences.Add(Result);
            }
            return Result;
        }

        // Properties

        public BaseXMLCollectionObject<UserPreference> Preferences
        { get { return this.mPreferences; } }

        public Version FileVersion
        {
            // Falls back to version 1.0 when the attribute is absent.
            get { return this.GetAttributeValue<Version>("FileVersion", new Version(1, 0)); }
            private set { this.SetAttributeValue<Version>("FileVersion", value); }
        }
    }
}
