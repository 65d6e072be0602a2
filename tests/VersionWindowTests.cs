using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class VersionWindowTests
    {
        private static string WindowTree()
        {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process xwininfo = Process.Start(info))
            {
                string tree = xwininfo.StandardOutput.ReadToEnd();
                xwininfo.WaitForExit();
                return tree;
            }
        }

        /// <summary>
        /// The window reads the modules beside the program, so the program runs as a user starts it.
        /// A module that could not be read would show the エラー box instead.
        /// </summary>
        [Fact]
        public void TheVersionCommandShowsTheVersionWindowWithoutAnError()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "Sozok25.exe version")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false
            };
            using (Process program = Process.Start(info))
            {
                string tree = string.Empty;
                for (int i = 0; i < 100 && !tree.Contains("\"バージョン 2.12\""); i++)
                {
                    Thread.Sleep(200);
                    tree = WindowTree();
                }
                Thread.Sleep(500);
                tree = WindowTree();
                program.Kill();
                Assert.Contains("\"バージョン情報\"", tree);
                Assert.Contains("\"バージョン 2.12\"", tree);
                Assert.DoesNotContain("\"エラー\"", tree);
            }
        }
    }
}
