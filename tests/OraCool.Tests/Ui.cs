using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace OraCool.Tests
{
    /// <summary>
    /// Answers the program's dialogs and message boxes while a test runs: a WinForms timer on the
    /// test thread looks at each form that appears (also inside ShowDialog's own loop), records the
    /// text of message boxes and hands the other forms to the handler given for their type.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 40 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();

        /// <summary>"caption|text" of every message box shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Names of the form types that appeared, in order.</summary>
        public readonly List<string> Shown = new List<string>();

        public Ui()
        {
            foreach (Form f in Application.OpenForms) seen.Add(f);
            timer.Tick += delegate { Look(); };
            timer.Start();
        }

        /// <summary>Each form of type T that appears goes to the handler (which should close it).</summary>
        public Ui On<T>(Action<T> handler) where T : Form
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => handler((T)f)));
            return this;
        }

        /// <summary>The next message boxes are answered with these results, then with OK.</summary>
        public Ui Answer(params DialogResult[] results)
        {
            foreach (var r in results) answers.Enqueue(r);
            return this;
        }

        /// <summary>Lets the message loop run for a while, for forms shown without ShowDialog.</summary>
        public void Pump(int milliseconds = 300)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        private void Look()
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (seen.Contains(f) || !f.Visible) continue;
                seen.Add(f);
                Shown.Add(f.GetType().Name);
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add(f.Text + "|" + text.GetValue(f));
                    f.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                    continue;
                }
                foreach (var h in handlers)
                {
                    if (h.Key.IsInstanceOfType(f)) { h.Value(f); break; }
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>The status bar text of an editor or BinTA window.</summary>
        public static string Status(Form f)
        {
            return Get<ToolStripStatusLabel>(f, "stsInfo").Text;
        }

        /// <summary>After a failed statement the program shows the same dialog again: this answers that showing.</summary>
        public static void OnNextShow(Form d, Action a)
        {
            EventHandler h = null;
            h = (s, e) => { if (d.Visible) { d.VisibleChanged -= h; d.BeginInvoke(a); } };
            d.VisibleChanged += h;
        }

        /// <summary>A private or internal field of the program's object.</summary>
        public static T Get<T>(object o, string name)
        {
            return (T)Field(o.GetType(), name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Field(o.GetType(), name).SetValue(o, value);
        }

        /// <summary>Clicks a menu item, tool button or button that the form keeps in a field.</summary>
        public static void Click(object form, string name)
        {
            var c = Field(form.GetType(), name).GetValue(form);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else ((Button)c).PerformClick();
        }

        /// <summary>Calls a private method of the program's object.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(m.IsStatic ? null : o, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        private static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }
    }
}
