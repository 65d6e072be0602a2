/*
 * UI tests for the open-file form and the search over .fdd data files. DataFolder writes files
 * through DataManager into a folder of its own; the tests fill the list control from that folder
 * and read back the NameKana column of its DATLST1 table. ShowsMessage runs an action that opens a
 * modal message box and closes the box from Application.Idle, which keeps firing while the modal
 * loop waits.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>Writes .fdd data files into a folder of its own.</summary>
    public class DataFolder : IDisposable
    {
        public readonly string Path;

        /// <summary>
        /// A given path is emptied first, so only files written by this instance are listed; with
        /// no path, a GUID-named temp folder is used.
        /// </summary>
        public DataFolder(string path = null)
        {
            Path = path ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fdd-" + Guid.NewGuid().ToString("N"));
            if (Directory.Exists(Path))
                Directory.Delete(Path, true);
            Directory.CreateDirectory(Path);
        }

        public string Write(string name, params string[] fieldValues)
        {
            DataManager dm = new DataManager(new DataSet());
            // fieldValues alternates field name and value, so ("BAN", "2.12") sets field BAN to
            // "2.12".
            for (int i = 0; i < fieldValues.Length; i += 2)
                dm[fieldValues[i]].SS = fieldValues[i + 1];
            string file = System.IO.Path.Combine(Path, name);
            // Creating the file's folder lets a name with a subfolder, such as "sub/x.fdd", be
            // written.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            dm.Save(file);
            return file;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    public class OpenFormTests
    {
        internal static string[] Listed(UserControlDataList list)
        {
            // Returns NameKana from every DATLST1 row in table order, which the tests compare with
            // file names.
            return list.DataSet.Tables["DATLST1"].Rows.Cast<DataRow>().Select(r => (string)r["NameKana"]).ToArray();
        }

        /// <summary>Runs the action, closing the message box it shows once its modal loop idles;
        /// true when it showed one.</summary>
        public static bool ShowsMessage(Action action)
        {
            bool messageShown = false;
            EventHandler close = (s, e) =>
            {
                // Only a visible form named SimpleMessage counts, so other open forms stay open;
                // because Idle fires inside the box's modal loop, the box closes while action() is
                // still blocked.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SimpleMessage" && f.Visible);
                if (box != null) { messageShown = true; box.Close(); }
            };
            Application.Idle += close;
            try
            {
                action();
            }
            finally
            {
                // Removing the handler in finally keeps it from closing boxes in later tests, even
                // when the action throws.
                Application.Idle -= close;
            }
            return messageShown;
        }

        private class OpenForm : FormOpenBase
        {
            public UserControlDataList List { get { return userControlDataList1; } }

            public void Click(string key)
            {
                // Clicks the toolbar item with the given key; Single throws unless the form holds
                // exactly one ToolStrip.
                Controls.OfType<ToolStrip>().Single().Items[key].PerformClick();
            }
        }

        [Fact]
        public void ASearchCoversSubfoldersByNameAndLastWriteRange()
        {
            using (DataFolder folder = new DataFolder())
            {
                string old = folder.Write("sub/yamada-old.fdd");
                File.SetLastWriteTime(old, new DateTime(2020, 1, 10));
                folder.Write("sub/yamada-new.fdd");
                folder.Write("tanaka.fdd");
                UserControlDataList list = new UserControlDataList();
                using (FormSearch search = new FormSearch(false))
                {
                    // The name match ignores case, so "YAMADA" finds both files in the subfolder
                    // and leaves tanaka.fdd out.
                    search.textBox_FileName.Text = "YAMADA";
                    list.ShowSearch(folder.Path, search.IsMatch);
                    Assert.Equal(new[] { "yamada-new.fdd", "yamada-old.fdd" }, Listed(list));
                    // With the date range on, only the file whose last-write time was set inside
                    // the range remains.
                    search.checkBox_LastWriteTime.Checked = true;
                    search.dateTimePicker_From.Value = new DateTime(2020, 1, 1);
                    search.dateTimePicker_To.Value = new DateTime(2020, 1, 31);
                    list.ShowSearch(folder.Path, search.IsMatch);
                    Assert.Equal(new[] { "yamada-old.fdd" }, Listed(list));
                }
            }
        }

        [Fact]
        public void OpenStaysWithNothingChosenAndReturnsTheChosenFiles()
        {
            using (DataFolder folder = new DataFolder("/tmp/fendevio-tests/work"))
            using (OpenForm form = new OpenForm())
            {
                folder.Write("old.fdd", "BAN", "2.11");
                string current = folder.Write("current.fdd", "BAN", "2.12");
                // With old-BAN data hidden, the file whose BAN is 2.11 is not listed.
                form.IsShowOldBanData = false;
                form.Show();
                Assert.Equal(new[] { "current.fdd" }, Listed(form.List));

                // Open with nothing selected shows a message and keeps the form open.
                Assert.True(ShowsMessage(() => form.Click("Open")));
                Assert.True(form.Visible);

                ((ListView)form.List.Controls[0]).Items[0].Selected = true;
                form.Click("Open");
                // Open with a row selected closes the form with OK and returns the full path, not
                // the listed name.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { current }, form.SelectedFiles);
            }
        }
    }
}
