/*
 * A user control that fills itself with an XrmToolkitExplorer. Once Initialize supplies a
 * CacheController, it hands that controller to the explorer and subscribes to the controller's
 * DataLoading and DataLoaded events. The constructor only builds the designer layout, so the
 * control holds no controller until Initialize runs.
 */
using WelveLio.Controllers;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System;

namespace WelveLio.UI.ToolWindows
{
    public class XrmToolkitToolWindowControl : XtraUserControl
    {
        private CacheController _cacheController;
        private IContainer components;
        private WelveLio.Common.UI.Controls.XrmToolkitExplorer xrmToolkitExplorer1;

        public XrmToolkitToolWindowControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Needs a non-null controller, since AttachEventListeners dereferences it. The explorer is
        /// initialized before the subscriptions are made. A second call adds the handlers again,
        /// because += does not drop duplicates.
        /// </summary>
        public void Initialize(CacheController cacheController)
        {
            _cacheController = cacheController;
            xrmToolkitExplorer1.Initialize(cacheController);

            AttachEventListeners();
        }

        private void AttachEventListeners()
        {
            _cacheController.DataLoading += _cacheController_DataLoading;
            _cacheController.DataLoaded += _cacheController_DataLoaded;
        }

        private void _cacheController_DataLoading(object sender, EventArgs e)
        {

        }

        private void _cacheController_DataLoaded(object sender, EventArgs e)
        {
        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.xrmToolkitExplorer1 = new WelveLio.Common.UI.Controls.XrmToolkitExplorer();
            this.SuspendLayout();
            // 
            // xrmToolkitExplorer1
            // 
            this.xrmToolkitExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xrmToolkitExplorer1.Location = new System.Drawing.Point(0, 0);
            this.xrmToolkitExplorer1.Name = "xrmToolkitExplorer1";
            this.xrmToolkitExplorer1.Size = new System.Drawing.Size(1018, 758);
            this.xrmToolkitExplorer1.TabIndex = 0;
            // 
            // XrmToolkitToolWindowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xrmToolkitExplorer1);
            this.Name = "XrmToolkitToolWindowControl";
            this.Size = new System.Drawing.Size(1018, 758);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
