using System;
using System.Threading;
using System.Windows.Forms;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.WinFramework.Applications.Informations;
using Milavel.Solution.Common.Framework.Applications.Controllers;
using Milavel.Solution.Common.Framework.Applications.Informations;
using Xunit;

// The forms and the framework's Global managers are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OperationReport.Tests
{
    /// <summary>
    /// Joins the parts as the program's Main does before anything reads CcConstUtil.
    /// </summary>
    public static class TestSupport
    {
        static TestSupport()
        {
            CgInformationManager.Global.FactoryType = typeof(CcInformationProviderFactory);
        }

        /// <summary>
        /// Registers and loads the configurations as the program's start does, when nothing has yet.
        /// </summary>
        public static void Init()
        {
            if (CgConfigurationManager.Global["OPERATION_CONFIGURATION_KEY"] == null)
            {
                new CcInitializer().InitializeBegin(null, new CcRegister());
            }
        }

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> UI_QUEUE =
            new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Runs the action on the tests' one STA thread, where every form of the process runs
        /// (Mono's Windows Forms posts to the first UI thread), and rethrows what it threw.
        /// </summary>
        public static void RunSta(Action action)
        {
            Init();
            lock (UI_QUEUE)
            {
                if (UI_THREAD == null)
                {
                    UI_THREAD = new Thread(() => { foreach (Action item in UI_QUEUE.GetConsumingEnumerable()) item(); });
                    UI_THREAD.SetApartmentState(ApartmentState.STA);
                    UI_THREAD.IsBackground = true;
                    UI_THREAD.Start();
                }
            }
            Exception error = null;
            var done = new ManualResetEventSlim();
            UI_QUEUE.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the UI thread did not finish");
            if (error != null) throw new Exception("UI thread failed", error);
        }

        private static Thread UI_THREAD;

        /// <summary>Starts the program and hands its main form to the action once it is shown.</summary>
        public static void Start(Action<Milavel.Solution.Project.OperationReport.Main.UIs.Mains.CpMainForm> action)
        {
            RunSta(() =>
            {
                WhenShown(action);
                Milavel.Solution.Project.OperationReport.Main.CpProgram.Main();
            });
        }

        /// <summary>
        /// Closes every message box as soon as it shows, and keeps its text; dispose to stop.
        /// </summary>
        public static IDisposable CloseMessageBoxes(System.Collections.Generic.List<string> texts)
        {
            EventHandler idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible && !form.Disposing && !form.IsDisposed && !texts.Contains(form.GetHashCode() + ""))
                    {
                        texts.Add(form.GetHashCode() + "");
                        texts.Add(Field<string>(form, "msgbox_text"));
                        form.BeginInvoke((Action)form.Close);
                    }
                }
            };
            Application.Idle += idle;
            return new Unhook(() => Application.Idle -= idle);
        }

        private class Unhook : IDisposable
        {
            private readonly Action _action;
            public Unhook(Action action) { _action = action; }
            public void Dispose() { _action(); }
        }

        /// <summary>
        /// A private control or field of a form, as its designer code named it.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Runs a private event handler of a form, as the control it is wired to would.
        /// </summary>
        public static void Raise(object owner, string handler, object sender, EventArgs e)
        {
            owner.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(owner, new[] { sender, e });
        }

        /// <summary>
        /// Calls the action once, on the message loop, after a form of type T has been shown (a
        /// moment after it turns visible, so that its Load and Shown handlers have run).
        /// </summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        Application.Idle -= idle;
                        var timer = new System.Windows.Forms.Timer { Interval = 300 };
                        timer.Tick += (ts, te) => { timer.Dispose(); action((T)form); };
                        timer.Start();
                        return;
                    }
                }
            };
            Application.Idle += idle;
        }
    }
}
