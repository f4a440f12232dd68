// Stands in for Visual Studio (the host): the process that plays Visual Studio. Start() runs a WinForms UI thread
// that is the SDK's main thread (a JoinableTaskContext made on it with a synchronization context that posts to it,
// given to ThreadHelper through the task scheduler service, ThreadHelper.SetUIThread), sets the global service
// provider and registers the services.
// LoadPackage sites a package as Visual Studio does (IVsPackage.SetSite, then for an AsyncPackage
// IAsyncLoadablePackageInitialize.Initialize, waited for); Query / Exec ask and run its menu commands.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Threading;
using IAsyncServiceProvider = Microsoft.VisualStudio.Shell.Interop.COMAsyncServiceProvider.IAsyncServiceProvider;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VisualStudio
{
    public sealed class Host
    {
        private static Host _current;
        private SynchronizationContext _ui;

        private Host()
        {
        }

        public Shell Shell { get; private set; }
        public Dte Dte { get; private set; }
        public UIShell UIShell { get; private set; }

        /// <summary>
        /// The shell's own command service (Package.GetGlobalService(typeof(IMenuCommandService))).
        /// </summary>
        public OleMenuCommandService MenuCommands { get; private set; }
        public Package Package { get; private set; }

        /// <summary>
        /// Starts the host on its own UI thread, once per process (the SDK keeps one global provider).
        /// </summary>
        public static Host Start()
        {
            if (_current != null)
                return _current;
            Host host = new Host();
            using (ManualResetEventSlim ready = new ManualResetEventSlim())
            {
                System.Threading.Thread thread = new System.Threading.Thread(() =>
                {
                    host.Initialize();
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true, Name = "Visual Studio UI" };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
            }
            return _current = host;
        }

        /// <summary>
        /// Runs the function on the UI thread and returns its result.
        /// </summary>
        public T Invoke<T>(Func<T> function)
        {
            T result = default(T);
            Exception error = null;
            _ui.Send(_ =>
            {
                try
                {
                    result = function();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }, null);
            if (error != null)
                throw new TargetInvocationException(error.Message, error);
            return result;
        }

        public void Invoke(Action action) => Invoke(() =>
        {
            action();
            return 0;
        });

        /// <summary>
        /// Creates, sites and initialises the package, as Visual Studio loads it.
        /// </summary>
        public Package LoadPackage(Type packageType) => Invoke(() =>
        {
            Package package = (Package)Activator.CreateInstance(packageType);
            ((IVsPackage)package).SetSite((IOleServiceProvider)Shell.Proxy);
            if (package is IAsyncLoadablePackageInitialize asyncPackage)
                Wait(VsTask.Of(asyncPackage.Initialize((IAsyncServiceProvider)Shell.Proxy, null, null)));
            return Package = package;
        });

        /// <summary>
        /// The package type of the assembly: the class deriving from AsyncPackage or Package.
        /// </summary>
        public static Type FindPackageType(Assembly assembly)
        {
            return Types(assembly).Where(t => typeof(Package).IsAssignableFrom(t) && !t.IsAbstract)
                .OrderBy(t => typeof(AsyncPackage).IsAssignableFrom(t) ? 0 : 1).FirstOrDefault();
        }

        /// <summary>
        /// The registered menu commands of the package and of the shell, in the command sets the package's
        /// assembly names (its Guid fields and GUID constants).
        /// </summary>
        public List<MenuCommand> Commands() => Invoke(() =>
        {
            MethodInfo list = typeof(MenuCommandService).GetMethod("GetCommandList", BindingFlags.NonPublic | BindingFlags.Instance);
            List<Guid> sets = CommandSets().ToList();
            return CommandServices().SelectMany(s => sets.SelectMany(g => ((System.Collections.ICollection)list.Invoke(s, new object[] { g }))
                ?.Cast<MenuCommand>() ?? new MenuCommand[0])).Distinct().ToList();
        });

        /// <summary>
        /// Asks the command's status as Visual Studio does before it shows it (BeforeQueryStatus runs).
        /// </summary>
        public OLECMDF Query(CommandID id) => Invoke(() =>
        {
            OLECMD[] command = { new OLECMD { cmdID = (uint)id.ID } };
            Guid set = id.Guid;
            ((IOleCommandTarget)Target(id)).QueryStatus(ref set, 1, command, IntPtr.Zero);
            return (OLECMDF)command[0].cmdf;
        });

        /// <summary>
        /// Runs the command as a click on it does.
        /// </summary>
        public void Exec(CommandID id) => Invoke(() =>
        {
            Guid set = id.Guid;
            ((IOleCommandTarget)Target(id)).Exec(ref set, (uint)id.ID, 0, IntPtr.Zero, IntPtr.Zero);
        });

        /// <summary>
        /// Whether any window (a form, a dialog, a tool window) is showing.
        /// </summary>
        public bool AnyWindowShown() => Invoke(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible));

        /// <summary>
        /// Whether async void work started on the UI thread (a form's or a command's handler) is still going on.
        /// </summary>
        public bool Busy => ((UIThreadContext)_ui).Operations > 0;

        /// <summary>
        /// Waits for the task on the UI thread while its messages are handled.
        /// </summary>
        public static void Wait(Task task)
        {
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            task.GetAwaiter().GetResult();
        }

        private void Initialize()
        {
            PresentationFramework.Register();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(_ui = new UIThreadContext());
            Shell = new Shell();
            Shell.Add(new TaskSchedulerService(new JoinableTaskContext(System.Threading.Thread.CurrentThread, _ui)), typeof(SVsTaskSchedulerService));
            Shell.Add(new ActivityLog(), typeof(SVsActivityLog));
            Shell.Add(new ShellService(), typeof(SVsShell));
            Dte = new Dte(Shell);
            Shell.Add(Dte, typeof(DTE), typeof(SDTE), typeof(DTE2));
            Shell.Add(UIShell = new UIShell(), typeof(SVsUIShell));
            Shell.Add(Dte.Tracker = new TrackDocuments(), typeof(SVsTrackProjectDocuments));
            Shell.Add(new SolutionService(Dte), typeof(SVsSolution));
            Shell.Add(new MonitorSelection(Dte), typeof(SVsShellMonitorSelection));
            Shell.Add(new Statusbar(Dte.StatusBar), typeof(SVsStatusbar));
            Shell.Add(new OutputWindow(), typeof(SVsOutputWindow));
            typeof(ThreadHelper).GetMethod("SetUIThread", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            ServiceProvider.CreateFromSetSite((IOleServiceProvider)Shell.Proxy);
            Shell.Add(MenuCommands = new OleMenuCommandService(ServiceProvider.GlobalProvider), typeof(IMenuCommandService));
        }

        private IEnumerable<OleMenuCommandService> CommandServices()
        {
            OleMenuCommandService package = (Package as System.IServiceProvider)?.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            return new[] { package, MenuCommands }.Where(s => s != null).Distinct();
        }

        private OleMenuCommandService Target(CommandID id)
        {
            return CommandServices().FirstOrDefault(s => s.FindCommand(id) != null)
                ?? throw new ArgumentException($"The command {id} is not registered.");
        }

        private IEnumerable<Guid> CommandSets()
        {
            HashSet<Guid> sets = new HashSet<Guid>();
            foreach (Type type in Types(Package?.GetType().Assembly).Where(t => !t.ContainsGenericParameters))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    try
                    {
                        object value = field.GetValue(null);
                        if (value is Guid guid || value is string text && Guid.TryParse(text, out guid))
                            sets.Add(guid);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return sets;
        }

        /// <summary>
        /// Posts to the host's UI thread through a control made on it. Mono's WindowsFormsSynchronizationContext posts
        /// to the thread that first made one in the process, which in a test run may be another thread than the host's;
        /// and Mono installs one in each new control's thread unless AutoInstall is off (for the whole process).
        /// </summary>
        private sealed class UIThreadContext : SynchronizationContext
        {
            private readonly Control _control = new Control();
            private int _operations;

            public UIThreadContext()
            {
                _control.CreateControl();
                GC.KeepAlive(_control.Handle);
            }

            public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_control.InvokeRequired)
                    _control.Invoke(d, state);
                else
                    d(state);
            }

            public override SynchronizationContext CreateCopy() => this;

            public int Operations => _operations;

            public override void OperationStarted() => Interlocked.Increment(ref _operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref _operations);
        }

        private static IEnumerable<Type> Types(Assembly assembly)
        {
            try
            {
                return assembly?.GetTypes() ?? new Type[0];
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
