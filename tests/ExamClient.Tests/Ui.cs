using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamClient.Tests
{
    /// <summary>
    /// Drives the program's forms the way a user does: calls the handlers the designers wire,
    /// reads their private controls, and answers the dialogs they open.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(All | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            return m.Invoke(target is Type ? null : target, args);
                        }
                        catch (TargetInvocationException e)
                        {
                            throw e.InnerException;
                        }
                    }
                }
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Raises a control's click handler as the designer wired it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Closes a main window the way the process end does: its timers stop before the form goes, so
        /// no timer callback touches disposed controls from a pool thread. The fonts, images and
        /// graphics the window leaves are finalized while this thread waits, so that the finalizer
        /// thread does not run libgdiplus code while the next window draws.
        /// </summary>
        public static void CloseMain(TALVITOR.ExamClient.frmMain form)
        {
            foreach (string t in new[] { "t_checknet", "t_upload", "t_checkmessage", "t_checkphonead", "t_checksimulationlog" })
                Get<System.Threading.Timer>(form, t)?.Dispose();
            Settle(form);
            form.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Opens a course as a user does: leaves the member sign-in with 取消, answers the other dialogs with
        /// <paramref name="answer"/> (their titles in <paramref name="seen"/>) and waits for the course download.
        /// </summary>
        public static int OpenCourse(TALVITOR.ExamClient.frmMain form, int courseId, out string seen, DialogResult answer = DialogResult.No)
        {
            int result = 0;
            seen = Answer(answer, () => result = (int)Call(form, "SelectCourse", courseId),
                f => { if (f.Name == "frmRegister") Click(f, "btnCancel_Click"); });
            Settle(form);
            return result;
        }

        /// <summary>
        /// Pumps the window until the course download that opening a course starts has ended, answering
        /// the message box it has the window show, so that the next steps of a test meet no late dialog.
        /// </summary>
        public static void Settle(TALVITOR.ExamClient.frmMain form)
        {
            object downloads = Get<object>(typeof(TALVITOR.ExamClient.frmMain), "lockDownSubject");
            Func<bool> done = () =>
            {
                if (form.downloadingSubject || form.downloading || Get<object>(form, "waitform_process") != null
                    || !System.Threading.Monitor.TryEnter(downloads))
                    return false;
                System.Threading.Monitor.Exit(downloads);
                return true;
            };
            Answer(DialogResult.OK, () =>
            {
                // The end holds for a few turns of the loop, so that the message box it posts has shown.
                // A slow machine gets two minutes; a box left to show later would wait for nobody.
                DateTime deadline = DateTime.Now.AddMinutes(2);
                for (int calm = 0; calm < 3; )
                {
                    Assert.True(DateTime.Now < deadline, "the course download did not end");
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                    calm = done() ? calm + 1 : 0;
                }
            });
        }

        /// <summary>The program's static class TALVITOR.ExamClient.Program.</summary>
        public static readonly Type Program = typeof(TALVITOR.ExamClient.frmMain).Assembly.GetType("TALVITOR.ExamClient.Program");

        public static void Set(object target, string field, object value)
        {
            FieldInfo f = (target as Type ?? target.GetType()).GetField(field, All);
            f.SetValue(target is Type ? null : target, value);
        }

        public static T Get<T>(object target, string field)
        {
            if (target is Type)
                return (T)((Type)target).GetField(field, All).GetValue(null);
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(field, All | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Answers every modal dialog (message boxes included) that opens while <paramref name="action"/>
        /// runs, with <paramref name="answer"/>, or with what <paramref name="fill"/> does to it; returns
        /// the titles of the dialogs seen.
        /// </summary>
        public static string Answer(DialogResult answer, Action action, Action<Form> fill = null)
        {
            string seen = string.Empty;
            Exception failed = null;
            var answered = new System.Collections.Generic.HashSet<Form>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (!f.Modal || !answered.Add(f))
                        continue;
                    seen += f.Text + "|" + Texts(f) + "\n";
                    // Run outside the tick: the timer does not tick again until its handler returns,
                    // and a dialog that the fill opens must be answered too.
                    // A fill that throws still closes its dialog, else the test would wait on it for ever;
                    // the exception fails the test once the action returns.
                    f.BeginInvoke(new Action(delegate
                    {
                        try
                        {
                            if (fill != null)
                                fill(f);
                        }
                        catch (Exception e)
                        {
                            failed = failed ?? e;
                        }
                        if (f.Visible && f.DialogResult == DialogResult.None)
                            f.DialogResult = answer;
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failed != null)
                throw failed;
            return seen;
        }

        private static string Texts(Control c)
        {
            string s = string.Empty;
            // A message box draws its text itself; read it from the box's own fields.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (f.FieldType == typeof(string))
                    s += f.GetValue(c) + " ";
            foreach (Control child in c.Controls)
                s += child.Text + " " + Texts(child);
            return s;
        }
    }
}
