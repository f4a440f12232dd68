using System;
using WelveLio.Common.Helpers;
using WelveLio.UI.Forms;

namespace WelveLio.UI.Helpers
{
    /// <summary>
    /// Shows the progress of a long command in the splash screen: a report sets its caption (when it has one) and
    /// its description, and shows the splash screen if it is not shown; closing, or disposing the helper, hides it.
    /// Reports made on other threads are shown on the thread that made the helper (the command's UI thread).
    /// </summary>
    public sealed class SplashScreenProgressHelper : Progress<ProgressData>, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// The one splash screen, shared with the package's ShowSplashScreen / HideSplashScreen.
        /// </summary>
        private static frmSplashScreen _splashScreen;

        private bool _closed;

        #endregion

        #region Constructors

        public SplashScreenProgressHelper()
        {
            ProgressChanged += (sender, data) =>
            {
                if (!_closed)
                {
                    ShowSplashScreen(data.Caption, data.Descrption);
                }
            };
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hides the splash screen; reports still on their way are not shown.
        /// </summary>
        public void CloseSplashScreen()
        {
            _closed = true;
            HideSplashScreen();
        }

        public void Dispose()
        {
            CloseSplashScreen();
        }

        /// <summary>
        /// Shows the splash screen with the caption (the one shown stays when it is null) and the description.
        /// </summary>
        public static void ShowSplashScreen(string caption, string description)
        {
            if (_splashScreen == null || _splashScreen.IsDisposed)
            {
                _splashScreen = new frmSplashScreen();
                _splashScreen.Show();
            }
            if (caption != null)
            {
                _splashScreen.Caption = caption;
            }
            _splashScreen.Description = description ?? string.Empty;
            _splashScreen.Update();
        }

        public static void HideSplashScreen()
        {
            _splashScreen?.Close();
            _splashScreen = null;
        }

        #endregion
    }
}
