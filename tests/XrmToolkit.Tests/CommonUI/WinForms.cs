using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// The tests that show forms run one at a time, with the CRM stand-in for those that connect to it.
    /// </summary>
    [CollectionDefinition("WinForms")]
    public class WinFormsCollection : ICollectionFixture<CrmServerFixture>
    {
    }

    /// <summary>
    /// The test thread as the UI thread of the forms it shows: their async handlers go on in the message loop
    /// that <see cref="WaitUntil"/> runs.
    /// </summary>
    public sealed class WinForms : IDisposable
    {
        private readonly SynchronizationContext _previous = SynchronizationContext.Current;

        public WinForms()
        {
            PostToThisThread();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts to one control, made on the thread that first used the
        /// class, and xunit may run a test on another of its threads: the control is made anew on the test's.
        /// </summary>
        public static void PostToThisThread()
        {
            FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (invokeControl != null && (invokeControl.GetValue(null) as Control)?.InvokeRequired != false)
            {
                var control = new Control();
                control.CreateControl();
                invokeControl.SetValue(null, control);
            }
        }

        /// <summary>
        /// Runs the message loop until the condition holds.
        /// </summary>
        public void WaitUntil(Func<bool> condition, int timeoutSeconds = 60)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until)
                    throw new TimeoutException("The form did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the message loop until the task ends, and returns its result.
        /// </summary>
        public T Wait<T>(Task<T> task)
        {
            WaitUntil(() => task.IsCompleted);
            return task.GetAwaiter().GetResult();
        }

        public void Wait(Task task)
        {
            WaitUntil(() => task.IsCompleted);
            task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// The control of the form (or control) with the name its designer gave it.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Whether the form (or control) shows the loading panel.
        /// </summary>
        public static bool IsLoading(Control control)
        {
            return control.Controls.Find("XrmToolkitLoadingPanel", false).Any();
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(_previous);
        }
    }
}
