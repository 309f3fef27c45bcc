using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RealSamm.Tests
{
    // Drives the main form through its own private members, as its menus and buttons do.
    public class Ui : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly global::RealSamm.RealSamm Form;
        public readonly List<string> Shown = new List<string>();

        public Ui(string file = "")
        {
            typeof(global::RealSamm.RealSamm).GetField("FileName", All).SetValue(null, file);
            Form = new global::RealSamm.RealSamm();
        }

        public static string Example
        {
            get { return Path.GetFullPath(Path.Combine(Dir, "..", "..", "..", "..", "..", "examples", "dipole.sam")); }
        }

        public static string Dir
        {
            get { return Path.GetDirectoryName(typeof(Ui).Assembly.Location); }
        }

        public object Call(string name, params object[] args)
        {
            try
            {
                return Find(Form.GetType(), name, args.Length).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        static MethodInfo Find(Type t, string name, int n)
        {
            foreach (MethodInfo m in t.GetMethods(All))
                if (m.Name == name && m.GetParameters().Length == n) return m;
            throw new MissingMethodException(name);
        }

        public T Get<T>(string name)
        {
            return (T)Form.GetType().GetField(name, All).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            Form.GetType().GetField(name, All).SetValue(Form, value);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public global::RealSamm.MOM Mom
        {
            get { return Get<global::RealSamm.MOM>("mom"); }
        }

        public void Click(string name)
        {
            object c = Get<object>(name);
            if (c is MenuItem) ((MenuItem)c).PerformClick();
            else ((Button)c).PerformClick();
        }

        // Answers the next modal dialogs or message boxes in turn: each handler gets the form,
        // fills it and returns the result that closes it.
        public void Answer(params Func<Form, DialogResult>[] handlers)
        {
            Queue<Func<Form, DialogResult>> q = new Queue<Func<Form, DialogResult>>(handlers);
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f == Form || !f.Visible || !f.Modal) continue;
                    Shown.Add(f.Text + "|" + Texts(f));
                    f.DialogResult = q.Count > 0 ? q.Dequeue()(f) : DialogResult.OK;
                    break;
                }
                if (q.Count == 0) t.Stop();
            };
            t.Start();
        }

        static string Texts(Control c)
        {
            string s = "";
            foreach (Control k in c.Controls) s += k.Text + "|" + Texts(k);
            return s;
        }

        public static DialogResult Ok(Form f)
        {
            return DialogResult.OK;
        }

        public static DialogResult Cancel(Form f)
        {
            return DialogResult.Cancel;
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
