using DevExpress.Compression;
using PRINETOR.Utils;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    /// <summary>
    /// XML file that contains lists of objects.
    /// </summary>
    public abstract class BaseXMLDocument<T> : BaseXMLObject, IDisposable where T : BaseXMLObject
    {
        /// <summary>
        /// Delegate for when the XML Document has been saved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DocumentSavedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Event handler for when the document is saved
        /// </summary>
        public event DocumentSavedDelegate DocumentSaved;

        //Internal variables
        private string mElementName;
        private XDocument mDocument;
        protected string mFileName = string.Empty;
        private bool mIsCompressed;
        private bool mIsDirty;

        //Not public as should only be access via the derived classes.
        protected BaseXMLDocument(string FileName, XDocument Document, string ElementName, bool IsCompressed) : base(null, (Document.Element(ElementName) == null) ? new XElement(ElementName) : Document.Element(ElementName))
        {
            this.mFileName = FileName;
            this.mElementName = ElementName;
            this.mDocument = Document;
            this.mIsCompressed = IsCompressed;
            if (mDocument.Element(ElementName) == null)
                this.mDocument.Add(Element);
            mIsDirty = true;
            AfterConstruction();
            AttachHandlers();
        }

        /// <summary>
        /// Runs after the document has been constructed or reloaded.
        /// </summary>
        protected new abstract void AfterConstruction();

        /// <summary>
        /// Quick static load for a file.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static T LoadFile(string FileName)
        {
            bool IsCompressed = false;
            string rawFile = File.ReadAllText(FileName);
            IsCompressed = !rawFile.StartsWith("<?xml");
            
            XDocument z = null;
            if (IsCompressed)
            {
                using (ZipArchive archive = ZipArchive.Read(FileName))
                {
                    var singleItem = archive.FirstOrDefault();
                    if (singleItem != null)
                    {
                        using (MemoryStream Stream = new MemoryStream())
                        {
                            singleItem.Extract(Stream);
                            Stream.Position = 0;
                            using (StreamReader SR = new StreamReader(Stream))
                            {
                                z = XDocument.Parse(SR.ReadToEnd());
                            }
                        }
                    }
                }
            }
            else
                z = XDocument.Parse(rawFile);

            System.Reflection.ConstructorInfo cInfo = typeof(T).GetConstructor(new Type[] { typeof(XDocument) });
            BaseXMLDocument<T> theObject = null;
            if (cInfo != null)
                theObject = (BaseXMLDocument<T>)cInfo.Invoke(new object[] { z });
            else
            {
                cInfo = typeof(T).GetConstructor(new Type[] { typeof(XDocument), typeof(bool) });
                if (cInfo != null)
                    theObject = (BaseXMLDocument<T>)cInfo.Invoke(new object[] { z, IsCompressed });
            }
            theObject.mIsDirty = false;
            theObject.mFileName = FileName;
            theObject.mIsCompressed = IsCompressed;

            return theObject as T;
        }

        public string FileName => mFileName;

        public bool IsCompressed => mIsCompressed;

        /// <summary>
        /// Save to the loaded location. If no location defined then will throw an exception.
        /// </summary>
        public override void Save()
        {
            if (!string.IsNullOrEmpty(mFileName))
            {
                if (IsDirty)
                    SaveAs(mFileName, mIsCompressed);
            }
            else
                throw new Exception("Please use the 'Save As' command or first load the file from a location.");
        }

        /// <summary>
        /// Reloads this file again.
        /// </summary>
        public void ReLoad()
        {
            if (!string.IsNullOrEmpty(mFileName))
            {
                RemoveHandlers();
                if (mIsCompressed)
                {
                    using (ZipArchive archive = ZipArchive.Read(mFileName))
                    using (MemoryStream Stream = new MemoryStream())
                    {
                        archive.First().Extract(Stream);
                        Stream.Position = 0;
                        mDocument = XDocument.Load(Stream);
                    }
                }
                else
                    mDocument = XDocument.Load(mFileName);
                AttachHandlers();
                Element = mDocument.Element(mElementName);
                AfterConstruction();
            } else
                throw new Exception("Please use the 'Save As' command or first load the file from a location.");
        }

        /// <summary>
        /// Save to a different file location.
        /// </summary>
        /// <param name="FileName"></param>
        public void SaveAs(string FileName, bool CompressContents = false)
        {
            if (!Directory.Exists(Path.GetDirectoryName(FileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));

            using (MemoryStream Stream = GetFileContents())
                SaveContentsToFile(FileName, Stream, CompressContents);
            mFileName = FileName;
            mIsDirty = false;
            mIsCompressed = CompressContents;
            OnDocumentSaved();
        }

        /// <summary>
        /// Saves out the file.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="Contents"></param>
        protected virtual void SaveContentsToFile(string FileName, Stream Contents, bool CompressContents)
        {
            if (CompressContents)
            {
                using (ZipArchive myArchive = new ZipArchive())
                {
                    myArchive.AddStream("CompressedFile.xml", Contents);
                    myArchive.Save(FileName);
                }
            }
            else
            {
                byte[] buffer = new byte[Contents.Length];
                Contents.Read(buffer, 0, buffer.Length);
                File.WriteAllBytes(FileName, buffer);
            }
        }

        /// <summary>
        /// Returns MemoryStream of the contents of the file object.
        /// </summary>
        /// <returns></returns>
        protected virtual MemoryStream GetFileContents()
        {
            MemoryStream MS = new MemoryStream();
            mDocument.Save(MS);
            MS.Position = 0;
            return MS;
        }

        /// <summary>
        /// Rename this object, but do not save it.
        /// </summary>
        /// <param name="NewFileName"></param>
        public void Rename(string NewFileName)
        {
            if (!string.IsNullOrEmpty(mFileName))
            {
                if (File.Exists(mFileName))
                {
                    File.Move(mFileName, NewFileName);
                    OnDocumentSaved();
                }
            }
            mFileName = NewFileName;
        }

        #region Event raising methods

        /// <summary>
        /// When the document is saved raise this event.
        /// </summary>
        private void OnDocumentSaved()
        {
            if (DocumentSaved != null)
                DocumentSaved(this, new EventArgs());
        }

        #endregion

        #region Event handler creation and destroy

        /// <summary>
        /// Indicator of if is the document has changed.
        /// </summary>
        public bool IsDirty => mIsDirty;

        /// <summary>
        /// Force dispose of the event handlers
        /// </summary>
        public void Dispose()
        {
            RemoveHandlers();
        }

        /// <summary>
        /// Attach handlers for internal variables to this base document.
        /// </summary>
        private void AttachHandlers()
        {
            if (mDocument != null)
                mDocument.Changed += mDocument_Changed;
        }

        /// <summary>
        /// Handles the event for the document element changing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mDocument_Changed(object sender, XObjectChangeEventArgs e)
        {
            mIsDirty = true;
        }

        /// <summary>
        /// Remove event handlers for the internal variables.
        /// </summary>
        private void RemoveHandlers()
        {
            if (mDocument != null)
                mDocument.Changed -= mDocument_Changed;
        }
        #endregion
    }
}
