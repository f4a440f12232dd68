using DevExpress.XtraEditors;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// A small window without borders that shows what a long command is doing.
    /// </summary>
    public partial class frmSplashScreen : XtraForm
    {
        #region Constructors

        public frmSplashScreen()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The operation going on.
        /// </summary>
        public string Caption
        {
            get => labelControlCaption.Text;
            set => labelControlCaption.Text = value;
        }

        /// <summary>
        /// The step the operation is at.
        /// </summary>
        public string Description
        {
            get => labelControlDescription.Text;
            set => labelControlDescription.Text = value;
        }

        #endregion
    }
}
