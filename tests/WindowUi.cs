using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FlashLoader.Tests
{
    /// <summary>The window tests share the message loop and the saved settings, so they run alone.</summary>
    [CollectionDefinition("Windows", DisableParallelization = true)]
    public class WindowsCollection { }

    /// <summary>Drives real forms on a UI thread of their own, as a user clicks them.</summary>
    internal static class WindowUi
    {
        private static Exception _failure;

        /// <summary>
        /// Mono posts every WindowsFormsSynchronizationContext callback to the thread that made the
        /// process's first control, so each test thread gets a context of its own instead: its
        /// callbacks (the continuations of the forms' async handlers) run on that thread from a
        /// timer, which every message loop there serves, modal ones included.
        /// </summary>
        private sealed class ThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> _queue = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();
            public override void Post(SendOrPostCallback d, object state) => _queue.Enqueue(Tuple.Create(d, state));
            public void Drain()
            {
                Tuple<SendOrPostCallback, object> item;
                while (_queue.TryDequeue(out item))
                {
                    try { item.Item1(item.Item2); }
                    catch (Exception e) { _failure = _failure ?? e; }
                }
            }
        }

        /// <summary>Runs the steps on an STA thread; fails after the timeout, never hangs.</summary>
        public static void Run(Action steps, int timeoutMs = 60000)
        {
            _failure = null;
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                var context = new ThreadContext();
                SynchronizationContext.SetSynchronizationContext(context);
                var drain = new System.Windows.Forms.Timer { Interval = 10 };
                drain.Tick += (s, e) => context.Drain();
                drain.Start();
                try { steps(); }
                catch (Exception e) { _failure = _failure ?? e; }
                finally
                {
                    drain.Dispose();
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(timeoutMs), "the window steps did not finish");
            if (_failure != null) throw new Exception("window step failed", _failure);
        }

        /// <summary>Pumps the message loop until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, string what, int timeoutMs = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (_failure != null) throw new Exception("window step failed", _failure);
                if (watch.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("waited in vain for: " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the message loop for a while.</summary>
        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            WaitFor(() => watch.ElapsedMilliseconds >= ms, "time to pass", ms + 5000);
        }

        /// <summary>
        /// Answers the next modal dialog of type T (or whose type is named typeName) once it shows;
        /// a dialog still open after the answer, or after a failed answer, is closed.
        /// </summary>
        public static void OnDialog<T>(Action<T> answer, string typeName = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal && (typeName == null || f.GetType().Name == typeName));
                if (dialog == null) return;
                timer.Dispose();
                try { answer(dialog); }
                catch (Exception ex) { _failure = _failure ?? ex; dialog.Close(); }
            };
            timer.Start();
        }

        /// <summary>Clicks the button with this text in a message box or another dialog.</summary>
        public static void Press(Form dialog, string text)
        {
            var button = All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child)) yield return grandChild;
            }
        }

        /// <summary>A designer field of a form.</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
