using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebSocketSharp.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArbitrageDB.Tests
{
    /// <summary>
    /// One UI thread with a message loop for the whole run, as Application.Run gives the program;
    /// forms are made and used on it, and async bodies started there resume on it.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control Host = Start();

        private static Control Start()
        {
            Control host = null;
            using (ManualResetEventSlim ready = new ManualResetEventSlim())
            {
                Thread thread = new Thread(() =>
                {
                    // An exception on the UI thread is printed, not shown in a modal box.
                    Application.ThreadException += (sender, e) => Console.WriteLine(e.Exception);
                    host = new Control();
                    host.CreateControl();
                    IntPtr handle = host.Handle;
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.Wait();
            }
            return host;
        }

        public static T Do<T>(Func<T> action) => (T)Host.Invoke(action);

        public static void Do(Action action) => Host.Invoke(action);

        /// <summary>Starts an async body on the UI thread and waits for it.</summary>
        public static void Await(Func<Task> body)
        {
            Task task = Do(body);
            Assert.True(task.Wait(TimeSpan.FromSeconds(30)), "timed out");
            task.GetAwaiter().GetResult();
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public static void Until(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!Do(condition))
            {
                Assert.True(DateTime.UtcNow < end, "condition not met in time");
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// The tests' server on 127.0.0.1:18090 (the tests' App.config points both clients and both
    /// streams here): canned replies by path, every request kept, and the two stream endpoints.
    /// </summary>
    internal static class Server
    {
        public static readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
        public static readonly List<KeyValuePair<string, string>> Requests = new List<KeyValuePair<string, string>>();
        public static readonly List<string> StreamUrls = new List<string>();
        private static readonly HttpServer Http = Start();

        private static HttpServer Start()
        {
            HttpServer server = new HttpServer(IPAddress.Loopback, 18090);
            server.Log.Output = (data, file) => { };
            server.OnGet += (sender, e) =>
            {
                string path = Uri.UnescapeDataString(e.Request.Url.AbsolutePath).TrimStart('/');
                string reply;
                lock (Replies)
                {
                    Requests.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(e.Request.RawUrl), e.Request.Headers.ToString()));
                    Replies.TryGetValue(path, out reply);
                }
                e.Response.StatusCode = reply == null ? 404 : 200;
                WebSocketSharp.Ext.WriteContent(e.Response, Encoding.UTF8.GetBytes(reply ?? "Not Found"));
            };
            server.AddWebSocketService<Stream>("/realtime");
            server.AddWebSocketService<Stream>("/ws/api/v2");
            server.Start();
            return server;
        }

        /// <summary>Forgets earlier replies and requests and sets these.</summary>
        public static void Serve(params string[] pathsAndReplies)
        {
            lock (Replies)
            {
                Replies.Clear();
                Requests.Clear();
                for (int i = 0; i < pathsAndReplies.Length; i += 2) Replies[pathsAndReplies[i]] = pathsAndReplies[i + 1];
            }
            GC.KeepAlive(Http);
        }

        public static string[] Paths(string start)
        {
            lock (Replies) return Requests.Select(r => r.Key).Where(p => p.StartsWith("/" + start)).ToArray();
        }

        private class Stream : WebSocketBehavior
        {
            protected override void OnOpen()
            {
                lock (StreamUrls) StreamUrls.Add(Uri.UnescapeDataString(Context.RequestUri.ToString()));
            }
        }
    }

    /// <summary>A lookup of the stand-in string table, as the program's code makes it.</summary>
    internal static class Hidden
    {
        public static string S(int index) => Resources2.StringTable.mkFuciWU99(index);
    }

    /// <summary>A shown Form1 on the UI thread, and its private members.</summary>
    internal sealed class Window : IDisposable
    {
        public readonly Form1 Form;

        public Window()
        {
            Form = Ui.Do(() =>
            {
                Form1 form = new Form1();
                form.Show();
                return form;
            });
        }

        public T Get<T>(string name) => Ui.Do(() => (T)Member(name).GetValue(Form));

        public void Set(string name, object value) => Ui.Do(() => Member(name).SetValue(Form, value));

        public object Call(string name, params object[] arguments) =>
            Ui.Do(() => typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, arguments));

        public string Log => Ui.Do(() => Get<RichTextBox>("LogBox").Text);

        public object Cell(string grid, int column, int row) => Ui.Do(() => Get<DataGridView>(grid)[column, row].Value);

        private static FieldInfo Member(string name) => typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);

        public void Dispose() => Ui.Do(() => Form.Dispose());
    }
}
