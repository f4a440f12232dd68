/*
 * Wraps one XElement and gives typed read and write access to its attributes and child elements. A
 * parent link keeps the element attached under the parent's element. Values pass through
 * ConvertToType and ConvertFromType, so enums, Guids, dates, numbers and Versions are stored as
 * strings; an empty string removes the attribute or element instead of storing it. Child objects
 * are built lazily by reflection and cached per name in mChildren, and Save climbs the parent
 * chain until an override writes something.
 */
using PRINETOR.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    public class BaseXMLObject
    {
        private BaseXMLObject mParent;
        private XElement mElement;
        /// <summary>
        /// Cache for GetChildObject and SetChildObject, keyed by child element name. An entry can
        /// be null when the element was missing.
        /// </summary>
        private Dictionary<string, BaseXMLObject> mChildren;

        public BaseXMLObject(BaseXMLObject Parent, XElement Element)
        {
            mParent = Parent;
            mElement = Element;

            // Adds the element under the parent's element only if it is not already a direct
            // child, so loaded elements stay where they are and new ones get attached.
            if (Parent != null && !Parent.Element.Elements().Contains(Element))
                Parent.Element.Add(Element);

            mChildren = new Dictionary<string, BaseXMLObject>();

            // Virtual call from the base constructor: overrides run before the derived constructor
            // body. mChildren already exists at this point.
            AfterConstruction();
        }

        /// <summary>
        /// Virtual method to allow objects to run open constructor.
        /// </summary>
        protected virtual void AfterConstruction()
        {

        }

        /// <summary>
        /// Each level defers to its parent; at the top, nothing happens unless an override does the
        /// saving.
        /// </summary>
        public virtual void Save()
        {
            if (Parent != null)
                Parent.Save();
        }

        public BaseXMLObject Parent
        {
            get
            {
                return mParent;
            }
            set
            {
                // A new parent first detaches the element from its current XML parent, then
                // appends it at the end of the new parent's element. Setting null leaves the
                // element detached.
                if (mParent != value)
                {
                    if (mElement.Parent != null)
                        mElement.Remove();
                    mParent = value;
                    if (mParent != null && mParent.Element != null)
                        mParent.Element.Add(mElement);
                }
            }
        }

        public XElement ParentElement => mElement.Parent;

        public XElement Element
        {
            get
            {
                return mElement;
            }
            protected set
            {
                mElement = value;
            }
        }

        #region Attributes

        public string GetAttributeValue(string AttributeName)
        {
            // A missing attribute reads as an empty string, which the typed overload then maps to
            // DefaultValue.
            XAttribute A = mElement.Attribute(AttributeName);
            if (A != null)
                return A.Value;
            return string.Empty;
        }

        public T GetAttributeValue<T>(string ElementName, T DefaultValue = default(T))
        {
            return ConvertToType<T>(GetAttributeValue(ElementName), DefaultValue);
        }

        public void SetAttributeValue(string AttributeName, string Value)
        {
            XAttribute A = mElement.Attribute(AttributeName);
            // A null or empty value deletes the attribute rather than storing an empty one, so a
            // later typed read returns the default.
            if (A != null)
            {
                if (!string.IsNullOrEmpty(Value))
                    A.SetValue(Value);
                else
                    A.Remove();
            }
            else
            {
                if (!string.IsNullOrEmpty(Value))
                    mElement.Add(new XAttribute(AttributeName, Value));
            }
        }

        public void SetAttributeValue<T>(string AttributeName, T Value)
        {
            SetAttributeValue(AttributeName, ConvertFromType(Value));
        }

        #endregion

        private static T ConvertToType<T>(string ValueToConvert, T DefaultValue = default(T))
        {
            #region Variables
            // A Nullable<T> is converted through its underlying type, so int? is parsed like int.
            Type ConvertedType = (Nullable.GetUnderlyingType(typeof(T)) != null) ? Nullable.GetUnderlyingType(typeof(T)) : typeof(T);
            #endregion

            // Empty input returns DefaultValue before any parsing is tried.
            if (string.IsNullOrEmpty(ValueToConvert))
                return DefaultValue;

            if (ConvertedType.IsEnum)
            {
                // Enum.Parse accepts member names or numbers and throws on text it cannot parse,
                // unlike the TryParse branches below. The number '2' written by ConvertFromType
                // reads back as the member whose value is 2.
                return (T)Enum.Parse(ConvertedType, ValueToConvert);
            }
            else if (ConvertedType == typeof(Guid))
            {
                Guid Id = Guid.Empty;
                // An unparsable Guid yields Guid.Empty, not DefaultValue; the bool branch likewise
                // yields false.
                Guid.TryParse(ValueToConvert, out Id);
                return (T)(object)Id;
            }
            else if (ConvertedType == typeof(bool))
            {
                bool BValue = false;
                bool.TryParse(ValueToConvert, out BValue);
                return (T)(object)BValue;
            }
            else if (ConvertedType == typeof(DateTime))
            {
                DateTime DTValue;
                if (DateTime.TryParse(ValueToConvert, out DTValue))
                    return (T)(object)DTValue.ToLocalTime();
            }
            else if (ConvertedType == typeof(int))
            {
                int iValue;
                // When a numeric parse fails, execution falls through to the final return of
                // DefaultValue.
                if (int.TryParse(ValueToConvert, out iValue))
                    return (T)(object)iValue;
            }
            else if (ConvertedType == typeof(double))
            {
                double dValue;
                if (double.TryParse(ValueToConvert, out dValue))
                    return (T)(object)dValue;
            }
            else if (ConvertedType == typeof(decimal))
            {
                decimal dValue;
                if (decimal.TryParse(ValueToConvert, out dValue))
                    return (T)(object)dValue;
            }
            else if (ConvertedType == typeof(float))
            {
                float fValue;
                if (float.TryParse(ValueToConvert, out fValue))
                    return (T)(object)fValue;
            }
            else if (ConvertedType == typeof(Version))
            {
                Version vValue;
                if (Version.TryParse(ValueToConvert, out vValue))
                    return (T)(object)vValue;
            }
            else
            {
                try
                {
                    // Reached for string and any other type. The cast works for string and object,
                    // and for other types it throws, is caught, and the method returns
                    // DefaultValue.
                    return (T)(object)ValueToConvert;
                }
                catch
                {
                    
                }
            }

            return DefaultValue;
        }

        private static string ConvertFromType<T>(T Value)
        {
            string Result = string.Empty;

            // Null becomes an empty string, which the setters treat as a removal.
            if (Value == null)
                return Result;

            Type ConvertedType = (Nullable.GetUnderlyingType(typeof(T)) != null) ? Nullable.GetUnderlyingType(typeof(T)) : typeof(T);

            if (ConvertedType.IsEnum)
            {
                // Enums are written as their numeric value rather than their name.
                Result = ((int)(object)Value).ToString();
            }
            else if (ConvertedType == typeof(Version))
            {
                Version vValue = Value as Version;
                if (vValue.Build == -1)
                    return vValue.ToString();
                else
                    return vValue.ToString(3);
            }
            else if (ConvertedType == typeof(DateTime))
            {
                DateTime vValue = Convert.ToDateTime(Value);
                // Written in UTC in the current culture's default format. ConvertToType turns it
                // back into local time.
                return vValue.ToUniversalTime().ToString();
            }
            else
                Result = Value.ToString();

            return Result;
        }

        private static bool IsNullable<T>(T obj)
        {
            if (obj == null) return true; // obvious
            Type type = typeof(T);
            if (!type.IsValueType) return true; // ref-type
            if (Nullable.GetUnderlyingType(type) != null) return true; // Nullable<T>
            return false; // value-type
        }

        #region Elements

        public string GetElementValue(string ElementName)
        {
            XElement E = mElement.Element(ElementName);
            if (E != null)
                return E.Value;
            return string.Empty;
        }

        public T GetElementValue<T>(string ElementName, T DefaultValue = default(T))
        {
            return ConvertToType<T>(GetElementValue(ElementName), DefaultValue);
        }

        public void SetElementValue<T>(string ElementName, T Value)
        {
            SetElementValue(ElementName, ConvertFromType<T>(Value));
        }

        public void SetElementValue(string ElementName, string Value)
        {
            // Same rule as for attributes: only the first child element with this name is read or
            // updated, and an empty value removes it.
            XElement E = mElement.Element(ElementName);
            if (E != null)
            {
                if (!string.IsNullOrEmpty(Value))
                    E.SetValue(Value);
                else
                    E.Remove();
            }
            else
            {
                if (!string.IsNullOrEmpty(Value))
                    mElement.Add(new XElement(ElementName, Value));
            }
        }

        #endregion

        #region Child objects

        public T GetChildObject<T>(string ChildName) where T : BaseXMLObject
        {
            // Each name is built once. The first call wraps the child element with T's
            // (BaseXMLObject, XElement) constructor and caches the result. A missing element is
            // cached as null, so later calls keep returning null unless SetChildObject replaces
            // the entry.
            if (!mChildren.ContainsKey(ChildName))
            {
                BaseXMLObject BObject = null;
                XElement E= Element.Element(ChildName);
                if (E != null)
                    BObject = (BaseXMLObject)(T)typeof(T).GetConstructor(new Type[] { typeof(BaseXMLObject), typeof(XElement) }).Invoke(new Object[] { this, E });
                mChildren.Add(ChildName, BObject);
            }

            // If the cached object is of a different type than T, this cast throws.
            return (T)(object)mChildren[ChildName];
        }

        public void SetChildObject(string ChildName, BaseXMLObject Child)
        {
            // Renames the child's element to the slot name and tags it with a 'type' attribute
            // holding the runtime class name, unless that attribute already exists.
            if (Child.Element.Name != ChildName)
                Child.Element.Name = ChildName;
            if (Child.Element.Attribute("type") == null)
                Child.Element.Add(new XAttribute("type", Child.GetType().Name));
            // The element is detached from any other parent element, then attached here if it is
            // not already a direct child.
            if (Child.ParentElement != null && Child.ParentElement != Element)
                Child.Element.Remove();
            if (Child.ParentElement != Element)
                Element.Add(Child.Element);
            if (mChildren.ContainsKey(ChildName))
            {
                BaseXMLObject XMLObject = mChildren[ChildName];
                // The object previously cached under this name loses its element from the XML,
                // unless it is the same object being set again.
                if (XMLObject != null && XMLObject != Child && XMLObject.Element != null && XMLObject.Element.Parent != null)
                    mChildren[ChildName].Element.Remove();
                mChildren[ChildName] = Child;
            }
            else
                mChildren.Add(ChildName, Child);

            // Parent is assigned only to a child that has none. That setter removes the element
            // and appends it again, so it ends up last among this element's children.
            if (Child.Parent == null)
                Child.Parent = this;

        }
        #endregion

        #region Static

        /// <summary>
        /// Lower-cases the whole string and removes a single trailing slash, so 'ABC/Def//' becomes
        /// 'abc/def/'. Null or empty input comes back unchanged.
        /// </summary>
        public static string FormatURL(string URL)
        {
            //Make URL lower case
            if (!string.IsNullOrEmpty(URL))
            {
                URL = URL.ToLower();
            }
            //Remove last character is it is a slash
            if (!string.IsNullOrEmpty(URL) && URL.EndsWith("/"))
            {
                URL = URL.Substring(0, URL.Length - 1);
            }

            return URL;
        }

        #endregion
    }
}
