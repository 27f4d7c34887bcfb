/*
 * Drives each program's main form in-process through its buttons and private members, and checks
 * window placement, the draw trace, views and their controllers, the saved configuration and the
 * list dialog. The constructor gives every test a fresh temporary working directory, so the
 * relative config path points into it; Dispose disposes every open form, pumps messages, restores
 * the old directory and deletes the temporary one. Private members are reached by reflection
 * through Field and ANY. Message boxes are answered by a timer that polls the open forms while the
 * action that showed the box is still blocked. Most tests are theories, run once for each program
 * type.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CollectionUtilitiesEtc;
using MusicInfrastuctureLibrary;
using Xunit;

namespace MuMuse.Tests
{
    // The jobs of both programs, run through TheApp as a user runs them, each in its own working directory.
    public class AppTests : IDisposable
    {
        /// <summary>
        /// Relative to the working directory, so each test reads and writes its own copy inside
        /// m_dir.
        /// </summary>
        const string CONFIGFILE = @".\UserConfig.dat";
        /// <summary>
        /// Instance members of any visibility: used for the fields that Field reads and for the
        /// private fill methods that the draw test invokes.
        /// </summary>
        const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string m_oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// A new Guid for each test instance, so no two tests share a config file.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "mumuse-" + Guid.NewGuid());

        public AppTests()
        {
            Directory.CreateDirectory(m_dir);
            // Set before any form starts, because the config path is relative.
            Environment.CurrentDirectory = m_dir;
        }

        public void Dispose()
        {
            // ToList copies the collection first, since disposing a form takes it out of
            // Application.OpenForms while the loop would still be walking it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Application.DoEvents();     // takes the quit message that Close posts
            Environment.CurrentDirectory = m_oldDir;
            // The recursive delete also removes any config file a test left behind.
            Directory.Delete(m_dir, true);
        }

        static Form StartApp(Type appType)
        {
            Form app = (Form)Activator.CreateInstance(appType);
            app.Show();
            return app;
        }

        /// <summary>
        /// Searches nested controls too; Single fails the test if no control has the name or more
        /// than one does.
        /// </summary>
        static void Click(Form app, string button)
        {
            ((Button)app.Controls.Find(button, true).Single()).PerformClick();
        }

        static object Field(object owner, string name)
        {
            // GetField on the runtime type with these flags does not see private fields declared
            // in a base class, so name must be declared on that type itself or be non-private.
            return owner.GetType().GetField(name, ANY).GetValue(owner);
        }

        static Form[] Views()
        {
            // View windows are told apart from the main form by a Name that begins with Channel.
            return Application.OpenForms.Cast<Form>().Where(f => f.Name.StartsWith("Channel")).ToArray();
        }

        static Rectangle DefaultBounds()
        {
            // With no config, a program opens as a 192-pixel-high strip along the bottom of the
            // primary working area, 5 pixels in from each side; for a 1920x1040 area that is (5,
            // 848, 1910, 192).
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            return new Rectangle(5, area.Height - 192, area.Width - 10, 192);
        }

        // runs action, answering the message box it shows; returns the box's text
        static string AnswerMessageBox(Action action)
        {
            string text = null;
            // A WinForms timer ticks on this thread's message loop, which the modal message box
            // runs, so the tick can find and close the box while action is still blocked inside
            // it.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The box is found by its type name and polled for every 50 ms, so action may show
                // it at any point.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                // Stopped before closing, so only the first box is answered and a later tick
                // cannot handle it twice.
                timer.Stop();
                // Read before Close, while the box is still alive.
                text = (string)Field(box, "msgbox_text");
                box.Close();
            };
            timer.Start();
            action();
            // Runs once action returns; if no box appeared, text stays null.
            timer.Dispose();
            return text;
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void Start_WithoutConfig_OpensAtDefaultPlaceAndSize(Type appType)
        {
            // Without a config file each program opens at DefaultBounds with the no-music title.
            Form app = StartApp(appType);
            Assert.Equal(DefaultBounds(), app.Bounds);
            Assert.Equal("No Music Loaded", app.Text);

            bool resized = false;
            app.SizeChanged += delegate { resized = true; };
            // A height of 200 differs from the default 192, so SizeChanged must fire; the handler
            // runs during the assignment, so the next line sees it.
            app.Size = new Size(600, 200);
            Assert.True(resized);
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void Draw_TracesTwelveBarsEachFilledByTheLottery(Type appType)
        {
            Form app = StartApp(appType);
            StringWriter trace = new StringWriter();
            // The listener is added only for the click, so the trace holds just what drawing
            // writes.
            TextWriterTraceListener listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                Click(app, "btnDraw");
            }
            finally
            {
                // Removed in finally so that a failing click does not leave the listener in place
                // for later tests.
                Trace.Listeners.Remove(listener);
            }
            // A traced bar is a line containing KEY; there must be exactly twelve, each with the '
            // | ' separator.
            string[] bars = trace.ToString().Split('\n').Where(l => l.Contains("KEY")).ToArray();
            Assert.Equal(12, bars.Length);
            Assert.All(bars, bar => Assert.Contains(" | ", bar));

            // the same lottery and measure filling that draw uses: every bar lasts exactly one 4/4 bar
            Lottery<NoteLen> ltry = new Lottery<NoteLen>();
            // FillNLLottery is private and is reached through ANY; it loads the lottery that
            // FillMeasure then draws from.
            appType.GetMethod("FillNLLottery", ANY).Invoke(app, new object[] { ltry });
            MeasureList msrList = new MeasureList();
            // Four master channels give each measure four bars to fill.
            for (int i = 0; i < 4; ++i)
                msrList.AddNewMasterChannel(typeof(DiatonicChBar), Symbol.UPPER);
            // Fifty measures, because the lottery draws at random and a single fill could pass by
            // chance.
            for (int n = 0; n < 50; ++n)
            {
                Measure msr = new Measure(msrList);
                appType.GetMethod("FillMeasure", ANY).Invoke(app, new object[] { msr, ltry });
                for (int i = 0; i < 4; ++i)
                {
                    // Each element must start where the one before it ended, beginning at 0, and
                    // the bar must end at exactly one whole note, the length of a 4/4 bar.
                    ulong offset = 0;
                    foreach (ChannelElement ce in msr.GetCBar(i))
                    {
                        Assert.Equal(offset, ce.MsrOffset);
                        offset += ce.Duration;
                    }
                    Assert.Equal(NoteLen.WHOLENOTE_DURATION, offset);
                }
            }
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void OpenView_ResizeView_CloseView(Type appType)
        {
            Form app = StartApp(appType);
            Click(app, "BtnOpenView");
            Form view = Views().Single();
            System.Collections.IEnumerable dlgs = (System.Collections.IEnumerable)Field(app, "m_interactiveDlgs");
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Assert.True(view.Visible);
            // With 5-pixel margins the view fills the area above the main form: for a 1040-high
            // area and a 192-high main form it is 1040 - 192 - 10 = 838 high.
            Assert.Equal(new Rectangle(5, 5, area.Width - 10, area.Height - app.Height - 10), view.Bounds);
            Assert.Single(dlgs);

            MuMuControlLibrary.ChannelControl channel = (MuMuControlLibrary.ChannelControl)view.Controls.Find("channelControl1", true).Single();
            Assert.True(channel.Border);
            Assert.Equal(Color.Beige, channel.CtrlColor);

            view.Size = new Size(400, 300);
            // Checked after a resize, so the channel control must follow the view, keeping 20
            // pixels of client width and 43 of client height free.
            Assert.Equal(new Size(view.ClientSize.Width - 20, view.ClientSize.Height - 43), channel.Size);
            object controller = dlgs.Cast<object>().Single();
            // The controller keeps the view's outer size, not its client size.
            Assert.Equal(new Size(400, 300), Field(controller, "m_WndSize"));

            bool closing = false;
            view.Closing += delegate { closing = true; };
            view.Close();
            // Closing must have been raised; once Close returns, the controller list is empty.
            Assert.True(closing);
            Assert.Empty(dlgs);
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void ViewWithoutASize_TakesTheViewsID(Type appType)
        {
            Form app = StartApp(appType);
            Type dlgType = appType.Assembly.GetType(appType.Namespace + ".ChannelDlg");
            object controller = Activator.CreateInstance(appType.Assembly.GetType(appType.Namespace + ".InteractiveDlgController"));
            Form view = (Form)Activator.CreateInstance(dlgType, app, controller);
            // A nonzero id, because the view was given no saved one; 0 would mean no id.
            Assert.NotEqual(0, Field(controller, "m_ID"));
            Assert.Equal(Field(view, "m_WndID"), Field(controller, "m_ID"));
            Assert.NotNull(Activator.CreateInstance(dlgType));     // the designer's constructor
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void Close_SavesTheWindowsOnce_NextStartRestoresThem(Type appType)
        {
            // The static counter is private to LNode, so it is reached by reflection.
            FieldInfo lastID = typeof(LNode).GetField("s_lastID", BindingFlags.NonPublic | BindingFlags.Static);
            lastID.SetValue(null, 0);       // each start is a new run: ids count from 1 again
            Form app = StartApp(appType);
            app.Bounds = new Rectangle(20, 30, 700, 250);
            Click(app, "BtnOpenView");
            Form view = Views().Single();
            view.Bounds = new Rectangle(40, 50, 500, 350);
            Click(app, "BtnOpenView");
            // Three views in all, so the count after restoring shows that none was lost or saved
            // twice.
            Click(app, "BtnOpenView");
            Click(app, "BtnClose");
            Assert.True(app.IsDisposed);
            Assert.True(view.IsDisposed);
            // Close disposes both forms and writes the config into the working directory.
            Assert.True(File.Exists(CONFIGFILE));

            // Reset again, so the second start counts ids from 1 as a new process would, while the
            // file still holds the first run's ids.
            lastID.SetValue(null, 0);
            Form again = StartApp(appType);
            Assert.Equal(new Rectangle(20, 30, 700, 250), again.Bounds);
            Assert.Equal(3, Views().Length);
            // Only the moved view's bounds are checked; the other two keep whatever place the
            // program gave them.
            Assert.Contains(new Rectangle(40, 50, 500, 350), Views().Select(v => v.Bounds));

            // a view opened in this run and closed again leaves the restored views listed
            Click(again, "BtnOpenView");
            ((Form)Field(again, "chDlg")).Close();
            // The view opened in this run was closed, so only the three restored controllers
            // remain, each with a window that is not disposed.
            object[] dlgs = ((System.Collections.IEnumerable)Field(again, "m_interactiveDlgs")).Cast<object>().ToArray();
            Assert.Equal(3, dlgs.Length);
            Assert.All(dlgs, dlg => Assert.False(((Form)Field(dlg, "m_Window")).IsDisposed));
        }

        [Fact]
        public void DefaultConfig_PutsTheMainWindowBack()
        {
            Form app = StartApp(typeof(MuMuseApplication.TheApp));
            app.Bounds = new Rectangle(20, 30, 700, 250);
            // Checked on the first program only; the button puts the main window back at
            // DefaultBounds.
            Click(app, "btnDefaultConfig");
            Assert.Equal(DefaultBounds(), app.Bounds);
        }

        [Fact]
        public void DeleteConfigFiles_RemovesUserConfig()
        {
            // Closing once writes the config, so the delete button has a file to remove.
            Click(StartApp(typeof(MuMuseApplication.TheApp)), "BtnClose");
            Assert.True(File.Exists(CONFIGFILE));
            Form app = StartApp(typeof(MuMuseApplication.TheApp));
            Click(app, "btnDeleteConfigFiles");
            Assert.False(File.Exists(CONFIGFILE));
        }

        [Serializable]
        public class Stranger
        {
            /// <summary>
            /// Static, so the test can read it after a load that makes no instance it could see.
            /// </summary>
            public static bool s_made;
            /// <summary>
            /// Runs only when a formatter rebuilds an instance, so s_made shows whether a load got
            /// that far.
            /// </summary>
            [System.Runtime.Serialization.OnDeserialized]
            void Made(System.Runtime.Serialization.StreamingContext context) { s_made = true; }
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void UnreadableConfig_SaysSoAndUsesDefaults(Type appType)
        {
            // Plain text that no formatter can read.
            File.WriteAllText(CONFIGFILE, "not a configuration");
            Form app = null;
            // The program is made inside AnswerMessageBox because the message appears while its
            // constructor runs; the lambda assigns app.
            string message = AnswerMessageBox(() => app = (Form)Activator.CreateInstance(appType));
            Assert.Equal("Window Configurations would not load.  Defaults will be used", message);
            Assert.Equal(DefaultBounds(), app.Bounds);

            // a file of another kind: its objects are not made
            using (Stream s = File.Create(CONFIGFILE))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, new Stranger());
            // Reset just before the start, so a true could only come from this load.
            Stranger.s_made = false;
            message = AnswerMessageBox(() => app = (Form)Activator.CreateInstance(appType));
            Assert.Equal("Window Configurations would not load.  Defaults will be used", message);
            // False means the load stopped at the unknown type before any Stranger was built.
            Assert.False(Stranger.s_made);
        }

        [Theory]
        [InlineData(typeof(MuMuseApplication.TheApp))]
        [InlineData(typeof(LiveLyreApplication.TheApp))]
        public void ShowList_ListsTheBarsNodesFromTailToHead(Type appType)
        {
            Form app = StartApp(appType);
            DiatonicChBar bar = new DiatonicChBar();
            // Every note has a duration of 1; only the order and the IDs matter here.
            Note[] notes = { new Note(1, 60, Accidental.NATURAL), new Note(1, 62, Accidental.NATURAL), new Note(1, 64, Accidental.NATURAL) };
            foreach (Note note in notes)
                bar.AddTail(note);
            // ShowList is public and shows the bar's nodes in a message box, one 'node <ID>' line
            // for each, every line ending in \n.
            string message = AnswerMessageBox(() => appType.GetMethod("ShowList").Invoke(app, new object[] { bar }));
            // The placeholders {2}, {1}, {0} put the third note first: tail to head.
            Assert.Equal(String.Format("node {2}\nnode {1}\nnode {0}\n", notes[0].ID, notes[1].ID, notes[2].ID), message);
        }
    }
}
