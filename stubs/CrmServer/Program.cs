// Stand-in for a Dynamics CRM organisation and its sign-in service: started on its own as
//     mono CrmServer.exe <port> [data file]
// it serves the organisations of the data file on http://127.0.0.1:<port>/ until Ctrl+C.
using System;
using System.Threading;

namespace CrmServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("Usage: CrmServer.exe <port> [data file]");
                return 2;
            }

            using (CrmServerHost host = CrmServerHost.Start(port, args.Length > 1 ? args[1] : null))
            {
                foreach (Organization organization in host.Organizations)
                {
                    Console.WriteLine($"Organisation {organization.Data.FriendlyName}: {organization.Url}");
                    foreach (UserData user in organization.Data.Users)
                        Console.WriteLine($"  user {user.UserName} / {user.Password}");
                }
                Console.WriteLine("Serving until Ctrl+C.");

                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
