using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MineRex.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would, behind the licence dialog.
    /// </summary>
    static class Ui
    {
        // Where the program looks for its database under dotnet test (shared/MONO.md)
        internal static readonly string DbPath = Application.StartupPath + "\\MineRex.mdb";

        // A main window behind the licence: when the licence dialog opens, its main window is
        // marked registered and the dialog closed, so the constructor goes on as for a licensed user.
        internal static MainWindow Start(bool freshDatabase = true)
        {
            if (freshDatabase)
                foreach (string file in new[] { DbPath, DbPath + ".bak", DbPath + ".V2" })
                    File.Delete(file);
            MainWindow main = null;
            Dialog<FrmLicence>(() => main = new MainWindow(), licence =>
            {
                ((MainWindow)Get(licence, "frmParent")).registered = true;
                licence.Close();
            });
            return main;
        }

        internal static void Dialog<T>(Action open, Action<T> act) where T : Form
        {
            Dialog(form => form is T, open, form => act((T)form));
        }

        // open shows a modal dialog through the program's own code; once its loop idles, the new
        // dialog is handed to act, then closed if act left it open. A failure in act, or no
        // dialog at all where one is due, fails the test.
        internal static void Dialog(Func<Form, bool> match, Action open, Action<Form> act, bool due = true)
        {
            Exception failure = null;
            bool shown = false;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible && !before.Contains(form) && match(form))
                    {
                        Application.Idle -= idle;
                        shown = true;
                        try { act(form); }
                        catch (Exception e) { failure = e; }
                        if (form.Visible) form.Close();
                        return;
                    }
                }
            };
            Application.Idle += idle;
            try { open(); }
            finally { Application.Idle -= idle; }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(shown || !due, "no dialog came up");
        }

        // open must show a message box, answered with answer; returns its caption.
        internal static string Message(DialogResult answer, Action open)
        {
            string caption = null;
            Dialog(form => form.GetType().Name == "MessageBoxForm", open, box =>
            {
                caption = box.Text;
                box.DialogResult = answer;
            });
            return caption;
        }

        // A site and a person as their lists save them
        internal static int Site(MainWindow main, string name, string start, string end, int status = 1, int resp = 0, int price = 1000)
        {
            return main.FnInsertIntoDB("INSERT INTO Chantier (Nom, Description, IDClient, IDResp, DateDébut, DateFin, Prix, Couleur, StatusInt) VALUES ('"
                + name + "','','0','" + resp + "','" + start + "','" + end + "','" + price + "','-1','" + status + "')");
        }

        internal static int Person(MainWindow main, string nickname, string start, string end = "29990909")
        {
            return main.FnInsertIntoDB("INSERT INTO Personnel (Nom, Prénom, Surnom, Couleur, DateDébut, DateFin) VALUES ('"
                + nickname + "','" + nickname + "','" + nickname + "','-1','" + start + "','" + end + "')");
        }

        // A booking as a drop on the grid saves it
        internal static void Book(MainWindow main, object site, object person, string day)
        {
            main.FnInsertIntoDB("INSERT INTO workingppl (IDChantier, IDPersonnel, YYYYMMDD ) VALUES ('" + site + "','" + person + "','" + day + "')");
        }

        internal static object Get(object target, string name)
        {
            return Field(target.GetType(), name).GetValue(target);
        }

        // Calls a method of the program's own, private ones too, as its event wiring would.
        internal static object Call(object target, string name, params object[] args)
        {
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (method.Name == name && method.GetParameters().Length == args.Length)
                {
                    try { return method.Invoke(target, args); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
            throw new MissingMethodException(name);
        }

        // A click on a button, as the button's Click event calls its handler
        internal static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        private static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }
    }
}
