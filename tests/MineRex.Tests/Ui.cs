using System;
using System.IO;
using System.Reflection;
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
            Answer(form => form is FrmLicence, form =>
            {
                ((MainWindow)Get(form, "frmParent")).registered = true;
                form.Close();
            });
            return new MainWindow();
        }

        // Once the message loop of a modal dialog idles, the first open form that matches is
        // handed to act.
        internal static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible && match(form))
                    {
                        Application.Idle -= idle;
                        act(form);
                        return;
                    }
                }
            };
            Application.Idle += idle;
        }

        // The next message box is answered with result; its caption is returned through the box.
        internal static string[] AnswerMessage(DialogResult result)
        {
            string[] caption = new string[1];
            Answer(form => form.GetType().Name == "MessageBoxForm", form =>
            {
                caption[0] = form.Text;
                form.DialogResult = result;
            });
            return caption;
        }

        internal static object Get(object target, string name)
        {
            return Field(target.GetType(), name).GetValue(target);
        }

        internal static void Set(object target, string name, object value)
        {
            Field(target.GetType(), name).SetValue(target, value);
        }

        // Calls a method of the program's own, private ones too, as its event wiring would.
        internal static object Call(object target, string name, params object[] args)
        {
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (method.Name == name && method.GetParameters().Length == args.Length)
                    return method.Invoke(target, args);
            throw new MissingMethodException(name);
        }

        // A click on a button of a form or of its code-built detail panel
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
