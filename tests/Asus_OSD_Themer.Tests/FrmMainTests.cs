/*
 * Drives the real frmMain through reflection, reading its private controls and invoking its
 * private click handlers, while a WinForms timer answers the modal dialogs that those handlers
 * open. Each test instance gets a fresh temporary working directory with a copy of the fixture,
 * and Dispose restores the previous directory and deletes the temporary one. When or Answer must
 * be armed before the call that shows a dialog, because that call blocks until the dialog closes.
 * Results are checked on the form's list and labels, and on the file's resources read back with
 * ResourceInfo.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vestris.ResourceLib;
using Xunit;

namespace Asus_OSD_Themer.Tests
{
    /// <summary>
    /// Runs frmMain as Program joins it, in a temporary working directory, on a resource-only fixture
    /// with the PNG resources "LOGO" (40x20) and "1" (2x3) and one RCDATA resource. Dialogs are answered from a timer.
    /// </summary>
    public class FrmMainTests : IDisposable
    {
        /// <summary>
        /// The Start and Browse tests copy the fixture here before building a frmMain; this path
        /// lies outside dir, so Dispose does not remove the copy.
        /// </summary>
        private const string DefaultPath = @"C:\Program Files (x86)\ASUS\ATK Package\ATKOSD2\ATKOSD2.exe";
        private static readonly string fixture = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fixture", "fixture.dll");
        /// <summary>
        /// Captured before the constructor changes the working directory, so Dispose can restore
        /// it.
        /// </summary>
        private readonly string home = Environment.CurrentDirectory;
        /// <summary>
        /// A new GUID per instance, and xUnit makes one instance per test, so each test has its own
        /// directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string file;

        public FrmMainTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            // Mono's file dialog starts on the desktop folder and refuses to open anything when it is missing.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir);
            // The copy that the tests open and modify, leaving the fixture untouched as the
            // reference for byte comparisons.
            file = Path.Combine(dir, "PureThemeRes.dll");
            File.Copy(fixture, file);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }

        private static T Get<T>(Form form, string field)
        {
            // GetField gives null for a misspelt name, so a wrong field name fails the test with a
            // NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(Form form, string handler)
        {
            // Runs the handler synchronously on the test thread, so any modal dialog it opens
            // blocks this call until a timer answers it.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Starts a timer that hands the first open form that matches to act, once.</summary>
        private static void When(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks only while a message loop runs on this thread; the modal
            // dialog or Application.Run that follows supplies that loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened match, so a dialog shown over
                // frmMain wins when both match.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(match);
                if (form != null)
                {
                    // Disposed before act runs, so the action fires at most once even if act pumps
                    // messages.
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next dialog with that title by pressing one of its buttons, after typing a file name if one is given.</summary>
        private static void Answer(string title, string button, string fileName = null)
        {
            When(f => f.Text == title, dialog =>
            {
                if (fileName != null)
                {
                    // Only the combo box the user can type in is used; that is where the file name
                    // goes.
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                }
                // Clicking the dialog's button closes it with that button's result, which unblocks
                // the handler that opened it.
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            });
        }

        private static string[] Items(frmMain form)
        {
            return Get<ListBox>(form, "lstMain").Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static string[] Info(frmMain form)
        {
            return new[] { "lblName", "lblWidth", "lblHeight" }.Select(l => Get<Label>(form, l).Text).ToArray();
        }

        /// <summary>Opens a file with Browse... in a new frmMain and selects one of its resources.</summary>
        private static frmMain Open(string path, string select = null)
        {
            // The Open dialog is answered before btnBrowse_Click is called, because the handler
            // blocks until the dialog closes.
            frmMain form = new frmMain();
            Answer("Open", "Open", path);
            Call(form, "btnBrowse_Click");
            if (select != null)
            {
                // Setting SelectedItem raises the list's selection change, which is what fills the
                // picture and the labels checked later.
                Get<ListBox>(form, "lstMain").SelectedItem = Get<ListBox>(form, "lstMain").Items.Cast<object>().First(i => i.ToString() == select);
            }
            return form;
        }

        private static byte[][] ResourceBytes(string path)
        {
            using (ResourceInfo info = new ResourceInfo())
            {
                info.Load(path);
                // LOGO is left out because the replace tests change it; every other resource must
                // match byte for byte and in the same order.
                return info.Where(r => r.Name.ToString() != "LOGO").Select(r => r.WriteAndGetBytes()).ToArray();
            }
        }

        [Fact]
        public void Start_ListsPngResourcesOfTheFileAtTheDefaultPath_AndNothingWhenNoneIsFound()
        {
            // Built before anything is copied to DefaultPath in this test.
            frmMain empty = new frmMain();
            Assert.Empty(Items(empty));
            Assert.Equal("", Get<TextBox>(empty, "txtFile").Text);

            File.Copy(fixture, DefaultPath);
            string title = null, path = null;
            string[] items = null;
            Icon icon = null;
            When(f => f is frmMain && f.Visible, form =>
            {
                title = form.Text;
                icon = form.Icon;
                items = Items((frmMain)form);
                path = Get<TextBox>(form, "txtFile").Text;
                form.Close();
            });
            // Blocks in the program's message loop until the When action closes the visible
            // frmMain.
            typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal("Asus OSD Themer", title);
            Assert.NotNull(icon);
            Assert.Equal(new[] { "LOGO", "1" }, items);
            Assert.Equal(DefaultPath, path);
        }

        [Fact]
        public void Browse_ReplacesTheListWithThePngResourcesOfTheChosenFile()
        {
            File.Copy(fixture, DefaultPath);
            frmMain form = Open(file);

            Assert.Equal(new[] { "LOGO", "1" }, Items(form));
            Assert.Equal(file, Get<TextBox>(form, "txtFile").Text);
        }

        [Fact]
        public void Select_ShowsTheImageAndItsInfo_AndAClearedSelectionChangesNothing()
        {
            frmMain form = Open(file, "1");

            Assert.Equal(new Size(2, 3), Get<PictureBox>(form, "picMain").Image.Size);
            Assert.Equal(new[] { "Name: " + Environment.NewLine + "1", "Width: 2", "Height: 3" }, Info(form));
            Assert.True(Get<Button>(form, "btnReplace").Enabled);
            Assert.True(Get<Button>(form, "btnReplaceOther").Enabled);

            // Clearing the selection must leave the last image and its info on show.
            Get<ListBox>(form, "lstMain").SelectedIndex = -1;
            Assert.Equal(new[] { "Name: " + Environment.NewLine + "1", "Width: 2", "Height: 3" }, Info(form));
        }

        [Fact]
        public void PictureClick_PreviewsTheImageAtItsOwnSize_OnlyWhenSomethingIsSelected()
        {
            frmMain form = Open(file);
            string title = null;
            Size size = Size.Empty;
            When(f => f is frmImagePreview, f =>
            {
                title = f.Text;
                size = Get<PictureBox>(f, "picPreview").Size;
                f.Close();
            });
            Call(form, "picMain_Click");
            // With nothing selected, the click must not open a preview, so the timer action never
            // runs and title stays null.
            Assert.Null(title);

            // Index 0 is LOGO, the first name in the list.
            Get<ListBox>(form, "lstMain").SelectedIndex = 0;
            Call(form, "picMain_Click");

            Assert.Equal("LOGO", title);
            Assert.Equal(new Size(40, 20), size);
        }

        [Fact]
        public void ReplaceWithBlankPng_WritesA1x1PngIntoTheFile_AndKeepsTheOtherResources()
        {
            frmMain form = Open(file, "LOGO");
            // Writes a blank PNG without any dialog; the size is checked both on this form and on
            // a new one.
            Call(form, "btnReplace_Click");

            Assert.Equal(new[] { "Width: 1", "Height: 1" }, Info(form).Skip(1));
            // Reopening from disk shows that the bytes were written, not just displayed.
            Assert.Equal(new[] { "Width: 1", "Height: 1" }, Info(Open(file, "LOGO")).Skip(1));
            Assert.Equal(ResourceBytes(fixture), ResourceBytes(file));
        }

        [Fact]
        public void ReplaceWithOtherPng_WritesTheChosenFile_AndCancelWritesNothing()
        {
            frmMain form = Open(file, "LOGO");
            Answer("Open", "Cancel");
            Call(form, "btnReplaceOther_Click");
            // Cancel must leave the file byte-identical to the fixture.
            Assert.Equal(File.ReadAllBytes(fixture), File.ReadAllBytes(file));

            string png = Path.Combine(dir, "other.png");
            // Width and height differ, so a swapped pair would show up in the labels.
            new Bitmap(3, 7).Save(png, ImageFormat.Png);
            Answer("Open", "Open", png);
            Call(form, "btnReplaceOther_Click");

            Assert.Equal(new[] { "Width: 3", "Height: 7" }, Info(form).Skip(1));
            Assert.Equal(new[] { "Width: 3", "Height: 7" }, Info(Open(file, "LOGO")).Skip(1));
        }

        [Fact]
        public void Replace_WhileATKOSD2Runs_AsksToCloseIt_NoWritesNothing_YesEndsItAndWrites()
        {
            frmMain form = Open(file, "LOGO");
            string atkosd2 = Path.Combine(dir, "ATKOSD2.exe");
            // Gives a running process started from a file named ATKOSD2.exe that waits 60 seconds;
            // this relies on /bin/sleep being present.
            File.Copy("/bin/sleep", atkosd2);
            Process process = Process.Start(atkosd2, "60");
            try
            {
                Answer("ATKOSD2 Running", "No");
                Call(form, "btnReplace_Click");
                // No must leave both the process and the file as they were.
                Assert.False(process.HasExited);
                Assert.Equal(File.ReadAllBytes(fixture), File.ReadAllBytes(file));

                Answer("ATKOSD2 Running", "Yes");
                Call(form, "btnReplace_Click");
                // Yes must end the process within 5000 ms before the write.
                Assert.True(process.WaitForExit(5000));
                Assert.Equal(new[] { "Width: 1", "Height: 1" }, Info(form).Skip(1));
            }
            finally
            {
                // Ends the process if a failed assertion left it running, so it does not outlive
                // the test.
                if (!process.HasExited)
                {
                    process.Kill();
                }
            }
        }
    }
}
