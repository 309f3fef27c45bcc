using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RealSamm.Tests
{
    // Drives the main form through its own private members, as its menus and buttons do.
    public class Ui : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly global::RealSamm.RealSamm Form;
        public readonly List<string> Shown = new List<string>();

        // A clean start has no RealSamm.env and RealSamm.hst next to the program.
        public Ui(string file = "", bool clean = true)
        {
            if (clean)
            {
                File.Delete(Beside("RealSamm.env"));
                File.Delete(Beside("RealSamm.hst"));
            }
            typeof(global::RealSamm.RealSamm).GetField("FileName", All).SetValue(null, file);
            timer.Interval = 50;
            timer.Tick += Tick;
            Form = new global::RealSamm.RealSamm();
            Form.Show();
            Application.DoEvents();
        }

        public static string Beside(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        public static string Example
        {
            get { return Path.GetFullPath(Path.Combine(Dir, "..", "..", "..", "..", "..", "examples", "dipole.sam")); }
        }

        public static string Dir
        {
            get { return Path.GetDirectoryName(new Uri(typeof(Ui).Assembly.CodeBase).LocalPath); }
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

        // A field of wire i (the form's Wire class is internal).
        public T W<T>(int i, string name)
        {
            return Get<T>(Get<Array>("Wire").GetValue(i), name);
        }

        public double W(int i, string name, int k = -1)
        {
            return k < 0 ? W<double>(i, name) : W<double[]>(i, name)[k];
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
        // fills it and returns the result that closes it; any further one is answered OK.
        public void Answer(params Func<Form, DialogResult>[] handlers)
        {
            foreach (Func<Form, DialogResult> h in handlers) queue.Enqueue(h);
            timer.Start();
        }

        readonly Queue<Func<Form, DialogResult>> queue = new Queue<Func<Form, DialogResult>>();
        readonly Timer timer = new Timer();

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f == Form || !f.Visible || !f.Modal || f.DialogResult != DialogResult.None) continue;
                Shown.Add(f.Text + "|" + Texts(f));
                f.DialogResult = queue.Count > 0 ? queue.Dequeue()(f) : DialogResult.OK;
                break;
            }
        }

        // The texts of a dialog's controls, and the message of a message box.
        static string Texts(Control c)
        {
            string s = "";
            foreach (FieldInfo fi in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(string) && fi.DeclaringType == c.GetType()) s += fi.GetValue(c) + "|";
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
            timer.Start();
            Form.Dispose();
            timer.Dispose();
        }
    }
}
