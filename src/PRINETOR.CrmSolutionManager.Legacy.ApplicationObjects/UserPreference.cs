/*
 * Keeps one user's settings for one organization as child elements: the organization URL, the
 * Windows login name, the most recent username and, optionally, an encrypted most recent password.
 * The password is decrypted on read and encrypted on write, and it is written only while
 * StoreRecentPassword is true. Turning that flag off clears any stored password, so the flag must
 * be set before the password is assigned.
 */
using PRINETOR.CrmSolutionManager.Legacy.Helpers;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using PRINETOR.Utils;
using System;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class UserPreference : BaseXMLObject
    {
        // Constructors

        public UserPreference()
            : this(Environment.UserName)
        {
            return;
        }

        /// <summary>
        /// Creates a standalone UserPreference element with no parent.
        /// </summary>
        public UserPreference(string LoginName)
            : this(null, new XElement("UserPreference"))
        {
            this.WindowsLoginName = LoginName;
            return;
        }

        public UserPreference(BaseXMLObject Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public string OrganizationURL
        { 
            get { return GetElementValue("OrganizationURL"); }
            // The URL is passed through FileHelper.FormatURL before it is stored, so the value
            // read back may differ from the value assigned.
            set { SetElementValue("OrganizationURL", FileHelper.FormatURL(value)); }
        }

        public string WindowsLoginName
        { 
            get { return GetElementValue("WindowsLoginName"); }
            set { SetElementValue("WindowsLoginName", value); }
        }

        public string RecentUsername
        {
            get { return GetElementValue("RecentUsername"); }
            set { SetElementValue("RecentUsername", value); }
        }

        public string RecentPassword
        { 
            get 
            {
                // Only a non-empty stored value is decrypted. A missing or empty value gives null.
                string Temp = this.GetElementValue("RecentPassword");
                if (!(string.IsNullOrEmpty(Temp)))
                {
                    Encryption Helper = new Encryption();
                    return Helper.Decrypt(Temp);
                }
                return null;
            }
            set
            {
                // The value is encrypted and stored only when it is non-empty and
                // StoreRecentPassword is true. In every other case the stored element is set to
                // null, including when the flag is still false at the moment of assignment.
                if (!(string.IsNullOrEmpty(value) || !StoreRecentPassword))
                {
                    Encryption Helper = new Encryption();
                    SetElementValue("RecentPassword", Helper.Encrypt(value));
                }
                else
                    base.SetElementValue("RecentPassword", null);
            }
        }

        public bool StoreRecentPassword
        { 
            get { return this.GetElementValue<bool>("StoreRecentPassword", false); }
            set 
            {
                this.SetElementValue<bool>("StoreRecentPassword", value); 
                // Switching storage off also clears any password already saved.
                if (!value)
                    this.RecentPassword = null;
            }
        }
    }
}
