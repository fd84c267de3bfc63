/*
 * Tests frmMain in process and the built program as a separate process. MainTests checks the grid
 * and that each dialog receives the current row's device. StartTests launches the executable with
 * mono, lets it run six seconds, and reads only the log written meanwhile. It does this once with
 * the real config and once with a copy whose database port is changed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Symerix.Net.Database;
using Xunit;

namespace Symerix.Net.Tests
{
    public class MainTests
    {
        [Fact]
        public void ListsTheDevicesAndOpensEachScreenForTheSelectedOne()
        {
            // The second row's cells are expected in column order: Caption, Series, Location,
            // IsActive.
            Db.Reset(new[] { new[] { "00000001", "李四" } },
                new MiDev { Caption = "东门", Series = 1001, Location = "一楼", IsActive = true },
                new MiDev { Caption = "西门", Series = 1002, Location = "二楼", IsActive = false });
            using (var frm = new frmMain())
            {
                frm.Show();
                DataGridView grid = Ui.Field<DataGridView>(frm, "dgvDev");
                Assert.Equal(new object[] { "西门", 1002, "二楼", false }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // SelectedDev reads the current row, so both dialogs should get Series 1002.
                grid.CurrentCell = grid.Rows[1].Cells[0];

                MiDev shown = null;
                Ui.WhenOpen(f => f is frmBinding, f => shown = ((frmBinding)f).MiEntity, () => Ui.Click(frm, "btnBinding"));
                Assert.Equal(1002, shown.Series);
                shown = null;
                Ui.WhenOpen(f => f is frmMasterCard, f => shown = ((frmMasterCard)f).MiEntity, () => Ui.Click(frm, "btnMasterCard"));
                Assert.Equal(1002, shown.Series);
            }
        }
    }

    /// <summary>
    /// The program itself, started as a user starts it.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// If BaseDirectory is the tests project root plus /bin/Debug/, ProgramDir becomes
        /// src/Symerix/Net/bin/Debug/.
        /// </summary>
        static readonly string ProgramDir = Path.Combine(Repo.Root, "src", "Symerix", "Net") +
            AppDomain.CurrentDomain.BaseDirectory.Substring(Path.Combine(Repo.Root, "tests", "Symerix.Net.Tests").Length);

        /// <summary>
        /// Starts the program in dir, waits, checks that it still runs, stops it and returns what it logged meanwhile.
        /// </summary>
        static string RunAndKill(string dir)
        {
            string log = Path.Combine(dir, "logs", "workbench.log");
            // The log's current length, so that only lines appended by this run are returned.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            Process started = Process.Start(new ProcessStartInfo("mono", "Symerix.Net.exe") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                Thread.Sleep(6000);
                Assert.False(started.HasExited);
                // ReadWrite sharing lets the log be read while the running program may still hold
                // it open.
                using (var stream = new FileStream(log, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Position = before;
                    return new StreamReader(stream).ReadToEnd();
                }
            }
            finally
            {
                // Kills the program in every case, so a failed assertion leaves no process behind.
                if (!started.HasExited) started.Kill();
            }
        }

        [Fact]
        public void StartsWithTheMainWindowAndLogsNoError()
        {
            Assert.DoesNotContain("ERROR", RunAndKill(ProgramDir));
        }

        [Fact]
        public void AFailingStartEndsInTheHostsMessageAndTheLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "symerix-start-test");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // Copies the program tree without its logs, so the real config stays untouched and the
            // copy's log holds only this run.
            foreach (string file in Directory.GetFiles(ProgramDir, "*", SearchOption.AllDirectories).Where(f => !f.Contains("/logs/")))
            {
                string copy = Path.Combine(dir, file.Substring(ProgramDir.Length));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string config = Path.Combine(dir, "Symerix.Net.exe.config");
            // Port 1 makes the connection fail. The test expects that failure to be logged as an
            // unhandled-exception error while the process keeps running.
            File.WriteAllText(config, File.ReadAllText(config).Replace("Server=localhost;", "Server=localhost;Port=1;"));

            string log = RunAndKill(dir);
            Assert.Contains("ERROR", log);
            Assert.Contains("出现应用程序未处理的异常", log);
        }
    }
}
