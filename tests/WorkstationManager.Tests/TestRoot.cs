using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkstationManager.Tests
{
    /// <summary>
    /// Root folders and databases made for a test. WM_TEST_DB is the connection string of a
    /// PostgreSQL database in which the tests may create databases.
    /// </summary>
    static class TestRoot
    {
        private static readonly BlockingCollection<Action> _uiWork = StartUiThread();

        /// <summary>
        /// Mono brings the awaits of every form back to the thread that made the first control,
        /// so all the tests that make forms run on one thread, as the program's UI thread.
        /// </summary>
        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true }.Start();
            return work;
        }

        public static void OnUiThread(Action test)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                _uiWork.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        public static string MakeFolder(string connection_xml = null)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "System.lic"), "<Licences><Licence Id=\"WS\" Count=\"2\" /><Licence Id=\"XX\" Count=\"5\" /></Licences>");
            if (connection_xml != null)
            {
                File.WriteAllText(Path.Combine(path, "Connection.xml"), connection_xml);
            }
            return path;
        }

        /// <summary>
        /// A new database made from the shipped schema.
        /// </summary>
        public static string MakeDatabase(string name)
        {
            var admin = Environment.GetEnvironmentVariable("WM_TEST_DB");
            Execute(admin, $"DROP DATABASE IF EXISTS {name} WITH (FORCE)");
            Execute(admin, $"CREATE DATABASE {name}");
            var connection_string = new NpgsqlConnectionStringBuilder(admin) { Database = name }.ConnectionString;
            Execute(connection_string, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Root", "Database.sql")));
            return connection_string;
        }

        public static void Execute(string connection_string, string sql)
        {
            using (var connection = new NpgsqlConnection(connection_string))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A loopback address where nothing listens.
        /// </summary>
        public static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "127.0.0.1:" + port;
        }

        public static string Connection(string address, string connection_string)
            => $"<Connection><ServiceAddress>{address}</ServiceAddress><ConnectionString>{connection_string}</ConnectionString></Connection>";

        /// <summary>
        /// Runs the message loop until the condition holds, for ten seconds at most.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
            }
            Assert.True(condition());
        }
    }
}
