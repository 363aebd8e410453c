/*
 * Tests the Touchshow add-in by loading it into one shared PowerPointWindow and clicking its
 * ribbon buttons the way a user would. Each test sets the Install_Dir registry value, swaps in a
 * fresh deck and clicks through Click, whose timer closes any box or dialog that opens and records
 * what it said. Converter and player runs are checked afterwards through the files they leave on
 * disk.
 */
namespace TouchshowAddIn.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Win32;
    using PowerPoint;
    using Xunit;

    /// <summary>
    /// Drives the add-in through the stand-in PowerPoint as a user does: one window, as the add-in loads once.
    /// </summary>
    public class RibbonTests
    {
        /// <summary>
        /// Built once per test run and shared by every test; each Click replaces the active
        /// presentation instead of opening another window.
        /// </summary>
        private static readonly PowerPointWindow window = Start();

        /// <summary>
        /// The built converter's folder, found by walking four folders up from the test output;
        /// pointing Install_Dir here makes Convert run the real converter build.
        /// </summary>
        private static readonly string builtInstall = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/TouchShowConverter"));

        private static PowerPointWindow Start()
        {
            PowerPointWindow started = new PowerPointWindow(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TouchshowAddIn.dll"), null);
            started.Show();
            return started;
        }

        private static TabPage RibbonTab()
        {
            // Single throws unless exactly one ribbon tab page was built, so a second matching
            // ribbon fails every test.
            return window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single();
        }

        private static List<Button> Buttons()
        {
            // Controls[0] is the FlowLayoutPanel that PowerPointWindow puts in each tab page.
            return RibbonTab().Controls[0].Controls.OfType<Button>().ToList();
        }

        /// <summary>
        /// Opens the deck (a new one when null), clicks the button, closes each box or dialog that comes
        /// and returns what the boxes said.
        /// </summary>
        private static List<string> Click(string label, string deck)
        {
            window.Application.ActivePresentation = new Presentation(deck);
            List<string> said = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // A Windows Forms timer ticks on the UI thread, so it still fires while a modal
                // box or dialog runs its own message loop inside PerformClick.
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot, because closing a form removes it from OpenForms
                    // during the loop.
                    foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != window).ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Forms that have a private msgbox_text field report that text; any other
                        // form reports its title.
                        said.Add(text == null ? form.Text : (string)text.GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                // PerformClick returns only after the handler and its boxes are done, so the timer
                // can be disposed right after it.
                Buttons().Single(b => b.Text == label).PerformClick();
            }
            return said;
        }

        private static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each test gets its own empty
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void SetInstallDir(string folder)
        {
            // Passing false means no exception when the key is already missing; with a null folder
            // no key is left at all.
            Registry.LocalMachine.DeleteSubKeyTree("Software\\Ralneza", false);
            if (folder != null)
            {
                Registry.LocalMachine.CreateSubKey("Software\\Ralneza\\TouchShowConverter").SetValue("Install_Dir", folder);
            }
        }

        /// <summary>
        /// Installs a converter and a player that are scripts writing the argument they got to the returned file.
        /// </summary>
        private static string InstallRecorders()
        {
            string folder = NewFolder();
            string record = Path.Combine(folder, "started");
            foreach (string program in new[] { "converter.exe", "win/Touchshow_win.exe" })
            {
                string file = Path.Combine(folder, program);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // printf '%s' writes the argument with no trailing newline, so the record can be
                // compared exactly. Both programs write the same file, so the file exists only if
                // at least one of them started.
                File.WriteAllText(file, "#!/bin/sh\nprintf '%s' \"$1\" > '" + record + "'\n");
                Process.Start("chmod", "+x " + file).WaitForExit();
            }
            SetInstallDir(folder);
            return record;
        }

        private static string Deck(string folder, string name)
        {
            string deck = Path.Combine(folder, name);
            // The deck's text is what a conversion should copy, for example "slides of Talk.ppt".
            File.WriteAllText(deck, "slides of " + name);
            return deck;
        }

        private static bool WaitFor(string file)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 100 ms for up to 30 s; the extra 300 ms afterwards lets the writer
            // finish before the file is read.
            while (!File.Exists(file) && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(300);
            return File.Exists(file);
        }

        [Fact]
        public void TouchshowTabShowsBothButtonsWithImages()
        {
            List<Button> buttons = Buttons();
            Assert.Equal("Touchshow", RibbonTab().Text);
            Assert.Equal(new[] { "Convert to wtppt", "Play" }, buttons.Select(b => b.Text));
            Assert.All(buttons, b => Assert.NotNull(b.Image));
        }

        [Fact]
        public void ConvertSavesDeckAndConverterWritesWtpptBesideIt()
        {
            SetInstallDir(builtInstall);
            string folder = NewFolder();
            // An empty list means no box opened; the converter copies the deck's bytes, so the
            // .wtppt holds the deck's text.
            Assert.Empty(Click("Convert to wtppt", Deck(folder, "Talk.ppt")));
            Assert.True(WaitFor(Path.Combine(folder, "Talk.wtppt")));
            Assert.Equal("slides of Talk.ppt", File.ReadAllText(Path.Combine(folder, "Talk.wtppt")));
        }

        [Fact]
        public void ConvertWithoutInstalledConverterShowsError()
        {
            SetInstallDir(null);
            string folder = NewFolder();
            List<string> said = Click("Convert to wtppt", Deck(folder, "Talk.ppt"));
            Assert.StartsWith("Error: ", Assert.Single(said));
            Assert.False(File.Exists(Path.Combine(folder, "Talk.wtppt")));
        }

        [Fact]
        public void ConvertOfNeverSavedDeckCancelledStartsNothing()
        {
            string record = InstallRecorders();
            List<string> said = Click("Convert to wtppt", null);
            // A deck that was never saved opens two forms; only the second is checked, and it must
            // say the operation was cancelled.
            Assert.Equal(2, said.Count);
            Assert.Equal("Operation canceled", said[1]);
            // The sleep gives any process that was wrongly started time to write the record before
            // its absence is asserted.
            Thread.Sleep(1000);
            Assert.False(File.Exists(record));
        }

        [Fact]
        public void PlayStartsPlayerOnConvertedFile()
        {
            string record = InstallRecorders();
            string folder = NewFolder();
            Deck(folder, "Talk.wtppt");
            Assert.Empty(Click("Play", Deck(folder, "Talk.ppt")));
            Assert.True(WaitFor(record));
            // The expected path is joined with a backslash rather than Path.Combine, so the player
            // must receive exactly that string.
            Assert.Equal(folder + "\\Talk.wtppt", File.ReadAllText(record));
        }

        [Fact]
        public void PlayBeforeConvertShowsBoxAndStartsNothing()
        {
            string record = InstallRecorders();
            Assert.Equal(new[] { "Please click convert to wtppt first" }, Click("Play", null));
            // The second click uses a saved deck with no .wtppt beside it, which must give the
            // same box as an unsaved deck.
            Assert.Equal(new[] { "Please click convert to wtppt first" }, Click("Play", Deck(NewFolder(), "Talk.ppt")));
            Thread.Sleep(1000);
            Assert.False(File.Exists(record));
        }
    }
}
