using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RemoDeEiKana.Tests
{
    public class MainFormTests
    {
        private const string LayoutKey = @"SYSTEM\CurrentControlSet\Control\Keyboard Layouts\00000411";

        static MainFormTests()
        {
            // Mono reads MONO_REGISTRY_PATH once, when the registry is first touched.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        public MainFormTests()
        {
            Registry.LocalMachine.DeleteSubKeyTree("SYSTEM", false);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
        }

        [Fact]
        public void SolveThenRestoreBringsBackTheOriginalOnlyOnce()
        {
            SetLayoutFile("KBDJPN.DLL");

            Assert.False(Press("SolutionButton"));
            Assert.Equal("kbd106.dll", LayoutFile());
            Assert.False(Press("RestoreButton"));
            Assert.Equal("KBDJPN.DLL", LayoutFile());

            // The restore deleted the backup: a second one finds nothing and the window stays.
            Assert.True(Press("RestoreButton"));
            Assert.Equal("KBDJPN.DLL", LayoutFile());
        }

        [Fact]
        public void SolvingTwiceKeepsTheFirstBackup()
        {
            SetLayoutFile("KBDJPN.DLL");

            Press("SolutionButton");
            Press("SolutionButton");
            Press("RestoreButton");

            Assert.Equal("KBDJPN.DLL", LayoutFile());
        }

        [Fact]
        public void SolvingWithoutTheJapaneseKeyWritesNothing()
        {
            Assert.True(Press("SolutionButton"));
            Assert.Null(Registry.LocalMachine.OpenSubKey(LayoutKey));

            // Had a backup been written, the restore would put it over this value.
            SetLayoutFile("KBDUS.DLL");
            Assert.True(Press("RestoreButton"));
            Assert.Equal("KBDUS.DLL", LayoutFile());
        }

        // Shows a new MainForm, as a new start would, and clicks one of its buttons, closing each
        // message box it opens. Returns whether the window is still open afterwards.
        private static bool Press(string buttonName)
        {
            var form = new MainForm();
            form.Show();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form other in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (other != form)
                        {
                            other.Close();
                        }
                    }
                };
                timer.Start();
                ((Button)form.Controls[buttonName]).PerformClick();
            }

            bool open = !form.IsDisposed;
            form.Dispose();
            return open;
        }

        private static void SetLayoutFile(string value)
        {
            using (RegistryKey registry = Registry.LocalMachine.CreateSubKey(LayoutKey))
            {
                registry.SetValue("Layout File", value);
            }
        }

        private static string LayoutFile()
        {
            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(LayoutKey))
            {
                return (string)registry.GetValue("Layout File");
            }
        }
    }
}
