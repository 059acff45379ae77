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

        /// <summary>
        /// Runs the action on a new STA thread with its own message loop, and rethrows what it threw.
        /// </summary>
        public static void RunSta(Action action)
        {
            Init();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the UI thread did not finish");
            if (error != null) throw new Exception("UI thread failed", error);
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
