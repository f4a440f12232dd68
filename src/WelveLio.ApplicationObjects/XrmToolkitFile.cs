using System;
using System.Linq;
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;

namespace WelveLio.ApplicationObjects
{
    public class XrmToolkitFile : WelveLio.Common.ApplicationObjects.XrmToolkitFile
    {
        #region Fields
        private DTE2 _application;
        #endregion

        #region Constructor
        public XrmToolkitFile(DTE2 application)
        {
            _application = application;
        }
        #endregion 

        #region OnBeforeSave
        protected override void OnBeforeSave()
        {
            base.OnBeforeSave();

            try
            {
                var sourceControl = _application.SourceControl;

                if (sourceControl.IsItemUnderSCC(FileName) && !sourceControl.IsItemCheckedOut(FileName))
                {
                    AssemblyLogger.LogInfo("Checking out file from source control: '{0}'", FileName);
                    sourceControl.CheckOutItem(FileName);
                }
            }
            catch(Exception e)
            {
                AssemblyLogger.LogInfo("There was an error checking out the file from source control: '{0}'", FileName);
                AssemblyLogger.LogException(e);
            }
        }
        #endregion
    }
}
