using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.Utilities.Settings;
using Xunit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // A run of the program as MainApp.Main joins it, against the FactoryDB stand-in in a store, settings and keys
    // folder of the test's own, with helpers that answer its dialogs and click its views as a user does.
    public abstract class Session : IDisposable
    {
        protected const string Url = "https://127.0.0.1:8443/HASPLogin";
        protected const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        protected readonly string _dir;
        protected readonly List<string> _shown = new List<string>();

        protected Session()
        {
            _dir = Path.Combine(Path.GetTempPath(), "factorysrm-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("FACTORYDB_STORE_DIR", Path.Combine(_dir, "store"));
            Environment.SetEnvironmentVariable("HASP_KEYS_DIR", Path.Combine(_dir, "keys"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_dir, "config"));
            Environment.SetEnvironmentVariable("FACTORYDB_SESSION_MINUTES", null);
            AksSettings.GetAksSettings()?.Dispose();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Environment.SetEnvironmentVariable("FACTORYDB_SESSION_MINUTES", null);
            AksSettings.GetAksSettings()?.Dispose();
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        // Answers the dialogs and message boxes as each is shown, in turn; _shown gets "login", a message's text, or the
        // dialog's class name.
        protected Timer Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                answered.RemoveWhere(f => !f.Visible);
                Form form = forms.FirstOrDefault(f => f.Visible && f.Modal && !answered.Contains(f)
                    && f.GetType().Name != "AksSplashScreen");
                if (form == null || queue.Count == 0) return;
                answered.Add(form);
                _shown.Add(form is AksLoginHaspSRMForm ? "login" : form.GetType().Name == "MessageBoxForm"
                    ? (string)form.GetType().GetField("msgbox_text", Private).GetValue(form) : form.GetType().Name);
                queue.Dequeue()(form);
            };
            timer.Start();
            return timer;
        }

        protected static Action<Form> Login(string inPassword)
        {
            return f =>
            {
                var login = (AksLoginHaspSRMForm)f;
                login.UserName = "admin";
                login.Password = inPassword;
                login.Server = "127.0.0.1";
                login.Port = "8443";
                login.AcceptButton.PerformClick();
            };
        }

        protected static void Close(Form inForm, DialogResult inResult)
        {
            inForm.DialogResult = inResult;
        }

        protected static T Field<T>(object inObject, string inName)
        {
            return (T)inObject.GetType().GetField(inName, Private).GetValue(inObject);
        }

        protected static List<MissionBarItem> MissionBarItems(MainAppContext inContext)
        {
            var bar = Field<MissionBar>(inContext.MainForm, "uxMissionBar");
            return bar.Categories.Cast<MissionBarCategory>().SelectMany(c => c.Items.Cast<MissionBarItem>()).ToList();
        }

        // Clicks the item as the mission bar hands a click on to the main window; gives the view that then shows.
        protected static Control Open(MainAppContext inContext, MissionBarItem inItem)
        {
            inContext.MainForm.GetType().GetMethod("uxMissionBar_ItemClick", Private)
                .Invoke(inContext.MainForm, new object[] { null, new MissionBarEventArgs(inItem) });
            Control panel = Field<Control>(inContext.MainForm, "uxViewPanel");
            return panel.Controls.Count == 1 ? panel.Controls[0] : null;
        }

        // The texts of every cell of every list in the control.
        protected static List<string> Listed(Control inControl)
        {
            var texts = new List<string>();
            var lists = new Stack<Control>(new[] { inControl });
            while (lists.Count > 0)
            {
                Control control = lists.Pop();
                foreach (Control child in control.Controls) lists.Push(child);
                var list = control as TreeList;
                if (list == null) continue;
                var nodes = new Stack<TreeListNode>(list.Nodes.Cast<TreeListNode>());
                while (nodes.Count > 0)
                {
                    TreeListNode node = nodes.Pop();
                    foreach (TreeListNode child in node.Nodes) nodes.Push(child);
                    for (int i = 0; i < list.Columns.Count; i++) texts.Add(Convert.ToString(node.GetValue(i)));
                }
            }
            return texts;
        }

        protected MainAppContext SilentLogin()
        {
            var context = new MainAppContext();
            context.SetSilentArgs(new[] { "-s", Url, "admin", "fdbadmin1", "x" });
            Assert.True(context.InitMainAppContext());
            Assert.True(context.ShowApp());
            return context;
        }

        protected static void Close(Form inForm)
        {
            Close(inForm, DialogResult.Cancel);
        }

        // Clicks the view's first action (the view's action bar hands the click on to its manager).
        protected static void FirstAction(Control inView)
        {
            Type type = inView.GetType();
            while (type.GetMethod("uxActionBar_ItemClick", Private | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            var bar = (ActionBar)type.GetField("uxActionBar", Private).GetValue(inView);
            type.GetMethod("uxActionBar_ItemClick", Private)
                .Invoke(inView, new object[] { bar, new ActionBarEventArgs(bar.Actions[0]) });
        }
    }
}
