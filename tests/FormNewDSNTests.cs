/*
 * Tests the new data package dialog end to end through its visible effects: the message box
 * captions it shows, whether it closes, and the files it leaves under a throwaway user folder. The
 * constructor builds that folder (settings, template DSN.ini and Login.ini) and points
 * UGII_USER_DIR at it before any form is made, so each FormNewDSN reads only this test's files.
 * Answer runs each user action while closing the message boxes it raises. Dispose clears the
 * forms, both environment variables and the folder, so no state carries into the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Xunit;

namespace NewDSN.Tests
{
    // Each test has its own UGII_USER_DIR and work folder; the login stand-in reports a login
    // unless WSCLIENT_LOGIN_STATE is set.
    public class FormNewDSNTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp folder keeps tests from sharing or clobbering each other's
        /// files.
        /// </summary>
        private readonly string userDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string workDir;

        public FormNewDSNTests()
        {
            workDir = Path.Combine(userDir, "work");
            Directory.CreateDirectory(workDir);
            Directory.CreateDirectory(Path.Combine(userDir, "config"));
            Directory.CreateDirectory(Path.Combine(userDir, "application"));
            // The settings name the work folder and the package type "设计数据包" that the dialog is
            // expected to offer.
            WriteSettings(workDir);
            // The template holds VERSION=1, which a newly created package is expected to inherit.
            File.WriteAllText(Path.Combine(userDir, "application", "DSN.ini"),
                "[DSN]\nID=\nNAME=\nCTIME=\nSTATE=\nCREATOR=\nVERSION=1\n");
            // The login user "张三" becomes the CREATOR of packages made by the OK tests.
            File.WriteAllText(Path.Combine(workDir, "Login.ini"), "[User]\nUser=张三\n");
            Environment.SetEnvironmentVariable("UGII_USER_DIR", userDir);
        }

        public void Dispose()
        {
            // ToList takes a copy first, because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Environment.SetEnvironmentVariable("UGII_USER_DIR", null);
            Environment.SetEnvironmentVariable("WSCLIENT_LOGIN_STATE", null);
            Directory.Delete(userDir, true);
        }

        [Fact]
        public void MainOpensTheDialogOfferingTheConfiguredType()
        {
            Assert.Empty(Answer(ModuleNewDSN.Main));

            // A form closed earlier can still be listed in OpenForms while disposed, so only the
            // live one must be unique.
            FormNewDSN form = Application.OpenForms.OfType<FormNewDSN>().Single(open => !open.IsDisposed);
            Assert.True(form.Visible);
            Assert.Equal("设计数据包", form.ComboBoxType.Text);
            Assert.Equal((int) NXOpen.Session.LibraryUnloadOption.AtTermination, ModuleNewDSN.GetUnloadOption(""));
        }

        [Fact]
        public void LoadWithoutSettingsWarnsAndCloses()
        {
            // With the settings file gone, loading is expected to warn and close itself.
            File.Delete(Path.Combine(userDir, "config", "SIPM_Option.ini"));
            var form = new FormNewDSN();

            Assert.Equal(new[] { "警告" }, Answer(form.Show));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void LoadWithTheLoginRefusedShowsTheErrorAndCloses()
        {
            // A refused login shows a box with an empty caption, and the type list is never
            // filled.
            Environment.SetEnvironmentVariable("WSCLIENT_LOGIN_STATE", "-3");
            var form = new FormNewDSN();

            Assert.Equal(new[] { "" }, Answer(form.Show));
            Assert.True(form.IsDisposed);
            Assert.Empty(form.ComboBoxType.Items);
        }

        [Fact]
        public void OkCreatesThePackageFromTheTemplateAndCloses()
        {
            FormNewDSN form = Open();
            // Leading and trailing blanks are trimmed but the inner space is kept, so the folder
            // is "数据包 一".
            form.TextBoxDSN.Text = "  数据包 一  ";

            Assert.Equal(new[] { "信息" }, Answer(form.ButtonOK.PerformClick));
            Assert.True(form.IsDisposed);
            KeyDataCollection keys = ReadDSN("数据包 一");
            Assert.Equal("", keys["ID"]);
            Assert.Equal("数据包 一", keys["NAME"]);
            Assert.NotEmpty(keys["CTIME"]);
            Assert.Equal("N", keys["STATE"]);
            Assert.Equal("张三", keys["CREATOR"]);
            Assert.Equal("1", keys["VERSION"]);
        }

        [Fact]
        public void OkOnAnExistingPackageKeepsItsFileAndWritesTheKeysAgain()
        {
            Directory.CreateDirectory(Path.Combine(workDir, "数据包"));
            // The existing file has a NOTE key and no VERSION, which shows whether the template is
            // copied over it.
            File.WriteAllText(Path.Combine(workDir, "数据包", "DSN.ini"), "[DSN]\nID=7\nNAME=旧\nSTATE=Y\nNOTE=留\n");
            FormNewDSN form = Open();
            form.TextBoxDSN.Text = "数据包";

            Assert.Equal(new[] { "信息" }, Answer(form.ButtonOK.PerformClick));
            KeyDataCollection keys = ReadDSN("数据包");
            Assert.Equal("", keys["ID"]);
            Assert.Equal("数据包", keys["NAME"]);
            Assert.Equal("N", keys["STATE"]);
            // NOTE surviving and VERSION staying null prove the file is kept and only the dialog's
            // keys are rewritten.
            Assert.Equal("留", keys["NOTE"]);
            Assert.Null(keys["VERSION"]);
        }

        [Theory]
        [InlineData("   ", "work")]
        [InlineData(@"图纸\01", "work")]
        [InlineData("数据包", "missing")]
        public void OkWithABlankOrInvalidNameOrAMissingWorkDirWarnsAndCreatesNothing(string name, string workFolder)
        {
            // Rewriting the settings with "missing" points the work folder at a path that does not
            // exist; "work" keeps the real one.
            WriteSettings(Path.Combine(userDir, workFolder));
            FormNewDSN form = Open();
            // Counting every entry in the tree before and after shows that nothing at all was
            // created.
            int entries = Directory.GetFileSystemEntries(userDir, "*", SearchOption.AllDirectories).Length;
            form.TextBoxDSN.Text = name;

            Assert.Equal(new[] { "警告" }, Answer(form.ButtonOK.PerformClick));
            Assert.False(form.IsDisposed);
            Assert.Equal(entries, Directory.GetFileSystemEntries(userDir, "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void OkWithTheLoginRefusedShowsTheErrorAndCreatesNothing()
        {
            FormNewDSN form = Open();
            // The refusal is set only after loading, so the dialog opens but OK fails.
            Environment.SetEnvironmentVariable("WSCLIENT_LOGIN_STATE", "-3");
            form.TextBoxDSN.Text = "数据包";

            Assert.Equal(new[] { "" }, Answer(form.ButtonOK.PerformClick));
            Assert.False(form.IsDisposed);
            Assert.False(Directory.Exists(Path.Combine(workDir, "数据包")));
        }

        [Fact]
        public void CancelClosesTheDialog()
        {
            FormNewDSN form = Open();

            form.ButtonClose.PerformClick();
            Assert.True(form.IsDisposed);
        }

        private void WriteSettings(string workFolder)
        {
            File.WriteAllText(Path.Combine(userDir, "config", "SIPM_Option.ini"),
                "[DSNType]\nDSNType=设计数据包\n[WorkDir]\nWorkDir=" + workFolder + "\n");
        }

        private KeyDataCollection ReadDSN(string name)
        {
            return new FileIniDataParser().ReadFile(Path.Combine(workDir, name, "DSN.ini"), Encoding.UTF8)["DSN"];
        }

        private static FormNewDSN Open()
        {
            var form = new FormNewDSN();
            Assert.Empty(Answer(form.Show));
            return form;
        }

        // Runs the action while a timer closes each message box that it shows, and returns their captions.
        private static List<string> Answer(Action action)
        {
            var captions = new List<string>();
            // This is the Windows Forms timer, whose ticks run on the UI thread and fire while a
            // modal message box pumps messages.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Every open, undisposed form other than the dialog is taken to be a message box;
                // ToList lets each be closed during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => !(form is FormNewDSN) && !form.IsDisposed).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the timer even when the action throws, so it cannot
                // close boxes in a later test.
                timer.Dispose();
            }
            return captions;
        }
    }
}
