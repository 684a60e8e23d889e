/*
 * Drives the real Form1 from test code by queueing every action to one background STA thread that
 * owns all windows; the calling thread waits for each action to finish. Each App writes every
 * shipped registry value again before showing a new Form1, so values changed by an earlier test
 * are reset. List files go to a new temporary folder. A 100 ms timer on the UI thread looks for
 * new windows, and NoBoxes, called after startup and on Dispose, fails the test when one was
 * recorded.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using mirabyte.Mobile.TouchControls;
using Shopping_Cart;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShoppingCart.Tests
{
    /// <summary>
    /// Runs the program's Form1 as Program starts it, on one UI thread, against a copy of the
    /// shipped Registry folder. Dialogs are answered by handlers registered per form type; any
    /// other window (an error box) is closed and fails the test.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string Key = @"Software\Fendalor Solutions\Shopping Cart";
        /// <summary>
        /// The folder holding the program assembly; the shipped Registry tree is read from beside
        /// it.
        /// </summary>
        public static readonly string Dir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
        /// <summary>
        /// Actions are run in order by the single UI thread; Ui adds one and blocks until it is
        /// done.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// A new GUID makes the folder name unique to this test process.
        /// </summary>
        static readonly string registry = Path.Combine(Path.GetTempPath(), "sc-registry-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Made once on the UI thread by the first App and kept for the whole process; it reaches
        /// the live instance through current.
        /// </summary>
        static System.Windows.Forms.Timer guard;

        readonly Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Windows already answered or being answered. It is never emptied, so each window is
        /// handled at most once.
        /// </summary>
        readonly HashSet<Form> busy = new HashSet<Form>();
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Set as DefaultSaveOpenFolder, with a trailing separator so file names can be appended;
        /// Dispose deletes it.
        /// </summary>
        public readonly string Lists = Path.Combine(Path.GetTempPath(), "sc-lists-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public Form1 Form;
        static App current;

        /// <summary>
        /// Static field initializers run before this body, so Dir and registry are already set
        /// here. The environment variable points Mono's file-based registry at the copy before any
        /// Form1 is made. The thread is STA, as Windows Forms needs, and a background thread, so it
        /// does not keep the process alive.
        /// </summary>
        static App()
        {
            CopyTree(Path.Combine(Dir, "Registry"), registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            BlockingCollection<Action> queue = work;
            Thread thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Resets the settings to the shipped ones, applies the given ones and shows Form1.</summary>
        public App(params string[] settings)
        {
            Directory.CreateDirectory(Lists);
            Ui(() =>
            {
                if (guard == null)
                    guard = Guard();
                // Every shipped value is written again, the given ones in place of the shipped ones.
                Dictionary<string, string> given = new Dictionary<string, string> { { "DefaultSaveOpenFolder", Lists }, { "FirstRun", "0" } };
                // Settings come as name/value pairs: App("AddNewItemsToTop", "1") sets
                // given["AddNewItemsToTop"] = "1". An odd count throws IndexOutOfRangeException on
                // the last name.
                for (int i = 0; i < settings.Length; i += 2)
                    given[settings[i]] = settings[i + 1];
                foreach (string file in Directory.GetFiles(Path.Combine(Dir, "Registry"), "values.xml", SearchOption.AllDirectories))
                {
                    // The key is the folder path below Registry/LocalMachine with its separators
                    // turned to backslashes; Registry/LocalMachine/Software/A/values.xml gives
                    // Software\A.
                    string key = Path.GetDirectoryName(file).Substring(Path.Combine(Dir, "Registry", "LocalMachine").Length + 1).Replace('/', '\\');
                    foreach (XElement v in XDocument.Load(file).Root.Elements())
                    {
                        string name = (string)v.Attribute("name");
                        Form1.writeRegistry(key, name, given.TryGetValue(name, out string value) ? value : v.Value, (string)v.Attribute("type") == "int");
                    }
                }
                // The flag is static and would otherwise carry over from the previous test's form.
                Form1.userClickedExit = false;
                // Set before the form is made, so windows opened during startup are answered by
                // this instance.
                current = this;
                Form = new Form1();
                Form.Show();
                Application.DoEvents();
            });
            // Fails the test if startup opened a window that no handler answered.
            NoBoxes();
        }

        /// <summary>
        /// Call this only from outside the UI thread: called on it, it would wait for an action
        /// queued behind itself until the 60 s timeout. After a timeout the action may still run
        /// later. An exception is rethrown on the caller with its stack kept. A
        /// TargetInvocationException from Call's reflection is unwrapped to the handler's own
        /// exception.
        /// </summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(60000))
                throw new TimeoutException("UI action did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }

        /// <summary>Calls one of Form1's handlers or methods by name, on the UI thread.</summary>
        public void Call(string name, params object[] args)
        {
            Ui(() =>
            {
                // Overloads are told apart by argument types: touchListBox1_ItemClick with (list,
                // 0) picks the int overload, and with (list, EventArgs.Empty) the EventArgs one.
                // Here a null matches any parameter, and the first method that fits is used. With
                // no match, First throws InvalidOperationException.
                MethodInfo m = typeof(Form1).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .First(x => x.Name == name && x.GetParameters().Length == args.Length
                        && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
                m.Invoke(Form, args);
                Application.DoEvents();
            });
        }

        public T Get<T>(string field)
        {
            // Finds static and instance fields alike; with a wrong name f is null and the next
            // line throws NullReferenceException.
            FieldInfo f = typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(f.IsStatic ? null : Form);
        }

        public void Click(string menuItem) => Ui(() => { Get<MenuItem>(menuItem).PerformClick(); Application.DoEvents(); });

        /// <summary>A private field of a dialog.</summary>
        public static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>Calls a private method of a dialog.</summary>
        public static void Invoke(object form, string name, params object[] args) => form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        public void Type(string text) => Ui(() => Form.itemEntry.Text = text);

        /// <summary>The list on the selected tab.</summary>
        public TouchListBox List => Form.tabControl1.SelectedTab.Controls.OfType<TouchListBox>().Last();

        /// <summary>The selected list as "TEXT" and "TEXT+" (checked) entries.</summary>
        public string[] Items => List.Items.Select(i => i.Text + (Path.GetFileName(i.ItemIcon) == "checked.png" ? "+" : "")).ToArray();

        public string[] Tabs => Form.tabControl1.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();

        public void Add(params string[] items)
        {
            foreach (string item in items)
            {
                Type(item);
                Call("itemEntry_KeyDown", Form.itemEntry, new KeyEventArgs(Keys.Enter));
            }
        }

        /// <summary>
        /// List is looked up inside the UI action, so it is the list of the tab selected at that
        /// moment.
        /// </summary>
        public void Select(int index) => Ui(() => List.SelectedIndex = index);

        public static string Registry(string name) => Form1.readRegistry(Key, name);

        /// <summary>Answers the next window of the given type (class name, or a box's caption).</summary>
        public void On(string window, Action<Form> handler) => handlers[window] = handler;

        public void On<T>(Action<T> handler) where T : Form => On(typeof(T).Name, f => handler((T)f));

        /// <summary>
        /// A Windows Forms timer ticks on the thread that made it, here the UI thread, and only
        /// while that thread pumps messages, as in DoEvents or a modal dialog's loop. So dialogs
        /// shown with ShowDialog are answered while the caller waits. A tick does nothing when no
        /// App is live.
        /// </summary>
        static System.Windows.Forms.Timer Guard()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => current?.Answer();
            timer.Start();
            return timer;
        }

        void Answer()
        {
            // Iterates over a copy, since closing windows changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // busy stops the nested timer from handling a window again while its own handler
                // still runs.
                if (f is Form1 || !f.Visible || busy.Contains(f))
                    continue;
                busy.Add(f);
                string name = f.GetType().Name.Contains("MessageBox") ? f.Text : f.GetType().Name;
                // A timer does not tick again while its Tick runs, so windows that the handler or
                // the closing opens are answered by a timer of their own.
                using (Guard())
                {
                    if (handlers.TryGetValue(name, out Action<Form> handler))
                    {
                        // The handler is removed before it runs, so each On answers one window; a
                        // second window of that kind is recorded unless On is called again.
                        handlers.Remove(name);
                        handler(f);
                    }
                    else
                    {
                        // An unanswered window is recorded with its box text field if its type has
                        // one, otherwise with its title.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Boxes.Add(name + ": " + (text != null ? text.GetValue(f) : f.Text));
                    }
                    // Closed only if the handler did not already close or hide it.
                    if (!f.IsDisposed && f.Visible)
                        f.Close();
                }
            }
        }

        public void NoBoxes()
        {
            Assert.Empty(Boxes);
        }

        /// <summary>
        /// current is cleared on the UI thread, so later ticks of the shared timer do nothing until
        /// the next App is made.
        /// </summary>
        public void Dispose()
        {
            Ui(() =>
            {
                if (!Form.IsDisposed)
                    Form.Dispose();
                current = null;
            });
            Directory.Delete(Lists, true);
            NoBoxes();
        }

        static void CopyTree(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // from.Length + 1 also drops the separator after from, so relative paths are kept;
                // existing files are overwritten.
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }
    }
}
