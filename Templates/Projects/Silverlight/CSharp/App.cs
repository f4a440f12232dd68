using System.Windows;
using System.Windows.Controls;

namespace $safeprojectname$
{
    public class App : Application
    {
        public App()
        {
            Startup += (sender, e) => RootVisual = new Grid();
        }
    }
}
