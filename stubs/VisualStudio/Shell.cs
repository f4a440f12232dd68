// Stands in for Visual Studio (the host): its global service provider (QueryService, and QueryServiceAsync for
// AsyncPackage), the task scheduler service that gives the SDK's ThreadHelper the UI thread's JoinableTaskContext,
// IVsTask (the SDK runs an AsyncPackage's initialisation as one), the activity log and IVsShell.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Threading;
using IAsyncServiceProvider = Microsoft.VisualStudio.Shell.Interop.COMAsyncServiceProvider.IAsyncServiceProvider;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VisualStudio
{
    /// <summary>
    /// Visual Studio's service provider: answers QueryService for the services registered with <see cref="Add"/>.
    /// </summary>
    public sealed class Shell : ComObject
    {
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private readonly Dictionary<Guid, object> _services = new Dictionary<Guid, object>();

        public Shell() : base(typeof(IOleServiceProvider), typeof(System.IServiceProvider), typeof(IAsyncServiceProvider))
        {
            Add(this, typeof(SAsyncServiceProvider));
        }

        /// <summary>
        /// Registers a service under each of the service types' GUIDs (a ComObject counts as its proxy).
        /// </summary>
        public void Add(object service, params Type[] serviceTypes)
        {
            foreach (Type type in serviceTypes)
                _services[type.GUID] = service is ComObject com ? com.Proxy : service;
        }

        public object GetService(Type serviceType)
        {
            return _services.TryGetValue(serviceType.GUID, out object service) ? service : null;
        }

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            ppvObject = IntPtr.Zero;
            if (!_services.TryGetValue(guidService, out object service))
            {
                if (Trace)
                    Console.Error.WriteLine("VsHost: no service " + guidService);
                return E_NOINTERFACE;
            }
            ppvObject = Marshal.GetIUnknownForObject(service);
            return 0;
        }

        public object QueryServiceAsync(ref Guid guidService)
        {
            _services.TryGetValue(guidService, out object service);
            return VsTask.FromResult(service);
        }
    }

    /// <summary>
    /// SVsTaskSchedulerService: gives the SDK's ThreadHelper the JoinableTaskContext of the UI thread.
    /// </summary>
    internal sealed class TaskSchedulerService : ComObject
    {
        private static TaskScheduler _uiScheduler;
        private readonly JoinableTaskContext _context;

        public TaskSchedulerService(JoinableTaskContext context) : base(typeof(IVsTaskSchedulerService), typeof(IVsTaskSchedulerService2))
        {
            _context = context;
            _uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        }

        public object GetAsyncTaskContext() => _context;

        /// <summary>
        /// The scheduler of a VsTaskRunContext: background (0, 5) or the UI thread.
        /// </summary>
        public static TaskScheduler Scheduler(uint context) => context == 0 || context == 5 ? TaskScheduler.Default : _uiScheduler;

        public object GetTaskScheduler(uint context) => Scheduler(context);

        public object CreateTaskCompletionSource() => new VsTask();
    }

    /// <summary>
    /// An IVsTask and its IVsTaskCompletionSource over a TaskCompletionSource.
    /// </summary>
    public sealed class VsTask : ComObject
    {
        private readonly TaskCompletionSource<object> _source = new TaskCompletionSource<object>();

        public VsTask() : base(typeof(IVsTask), typeof(IVsTaskCompletionSource), typeof(IVsTaskJoinableTask),
            typeof(IVsTaskEvents))
        {
        }

        public static VsTask FromResult(object result)
        {
            VsTask task = new VsTask();
            task.SetResult(result);
            return task;
        }

        /// <summary>
        /// The task as a .NET one, for the host to await.
        /// </summary>
        public static Task<object> Of(IVsTask task) => ((VsTask)ComObject.Of(task))._source.Task;

        public object Task => Proxy;
        public bool IsCompleted => _source.Task.IsCompleted;
        public bool IsFaulted => _source.Task.IsFaulted;
        public bool IsCanceled => _source.Task.IsCanceled;
        public object AsyncState => null;
        public string Description { get; set; }

        public void SetResult(object result) => _source.TrySetResult(result);
        public void SetCanceled() => _source.TrySetCanceled();
        public void SetFaulted(int hr) => _source.TrySetException(Marshal.GetExceptionForHR(hr));
        public void AddDependentTask(IVsTask pTask)
        {
        }

        public object ContinueWith(uint context, IVsTaskBody pTaskBody) => ContinueWithEx(context, 0, pTaskBody, null);

        public object ContinueWithEx(uint context, uint options, IVsTaskBody pTaskBody, object pAsyncState)
        {
            VsTask next = new VsTask();
            _source.Task.ContinueWith(_ =>
            {
                try
                {
                    pTaskBody.DoWork((IVsTask)next.Proxy, 1, new[] { (IVsTask)Proxy }, out object result);
                    next.SetResult(result);
                }
                catch (Exception e)
                {
                    next._source.TrySetException(e);
                }
            }, TaskSchedulerService.Scheduler(context));
            return next;
        }

        public object GetResult() => _source.Task.GetAwaiter().GetResult();
        public void Wait() => _source.Task.Wait();
        public bool WaitEx(int millisecondsTimeout, uint options) => _source.Task.Wait(millisecondsTimeout);
        public void AbortIfCanceled()
        {
        }

        public CancellationToken CancellationToken => CancellationToken.None;
        public void AssociateJoinableTask(object joinableTask)
        {
        }
    }

    /// <summary>
    /// SVsActivityLog: the SDK logs package loading here; written to stderr when VSHOST_LOG is set.
    /// </summary>
    internal sealed class ActivityLog : ComObject
    {
        public ActivityLog() : base(typeof(IVsActivityLog))
        {
        }

        public int LogEntry(uint actType, string pszSource, string pszDescription)
        {
            if (Trace)
                Console.Error.WriteLine($"VsHost log: {pszSource}: {pszDescription}");
            return 0;
        }
    }

    /// <summary>
    /// SVsShell: shell properties (not a zombie, not in command-line mode).
    /// </summary>
    internal sealed class ShellService : ComObject
    {
        public ShellService() : base(typeof(IVsShell))
        {
        }

        public int GetProperty(int propid, out object pvar)
        {
            pvar = false;
            return 0;
        }

        public int AdviseShellPropertyChanges(IVsShellPropertyEvents pSink, out uint pdwCookie)
        {
            pdwCookie = 1;
            return 0;
        }

        public int AdviseBroadcastMessages(IVsBroadcastMessageEvents pSink, out uint pdwCookie)
        {
            pdwCookie = 1;
            return 0;
        }
    }
}
