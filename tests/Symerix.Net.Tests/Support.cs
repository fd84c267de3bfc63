using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dapper;
using Symerix.Net.Database;
using Xunit;

// The tests share the database, the serial port and the forms.
[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace Symerix.Net.Tests
{
    static class Repo
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        static string FindRoot(string dir)
        {
            return File.Exists(Path.Combine(dir, "stubs", "reader.py")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
        }
    }

    static class Db
    {
        /// <summary>
        /// Empties both tables, then stores the users (card number and name) and the devices given.
        /// </summary>
        public static void Reset(string[][] users, params MiDev[] devs)
        {
            using (var cn = new MiUserProvider().GetSqlConnection())
            {
                cn.Execute("delete from MiUser; delete from MiDev;");
                cn.Execute("insert into MiUser (CardNo, Caption, Address, CreationDate) values (@CardNo, @Caption, '', now())",
                    users.Select(u => new { CardNo = u[0], Caption = u[1] }));
                cn.Execute("insert into MiDev (Caption, Series, Location, IsActive) values (@Caption, @Series, @Location, @IsActive)", devs);
            }
        }
    }

    static class Ui
    {
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs click; the first form that match finds open meanwhile is handed to act, then closed.
        /// </summary>
        public static void WhenOpen(Func<Form, bool> match, Action<Form> act, Action click)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (open == null) return;
                timer.Stop();
                act(open);
                open.Close();
            };
            timer.Start();
            try { click(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Clicks the form's button and returns the text of the message box it shows (null if none).
        /// </summary>
        public static string Message(Form form, string button)
        {
            string text = null;
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", box => text = Field<string>(box, "msgbox_text"), () => Click(form, button));
            return text;
        }
    }

    /// <summary>
    /// The reader stand-in of stubs/ on the tests' serial port, answering for series 1001.
    /// </summary>
    public sealed class ReaderStandIn : IDisposable
    {
        public const int Series = 1001;
        readonly Process process;

        public ReaderStandIn()
        {
            string port = new AppConfig().GetCom();
            process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} {2}", Path.Combine(Repo.Root, "stubs", "reader.py"), port, Series))
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Its one line says that it is listening; the link alone may still be one a stopped stand-in left.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("reader")]
    public class ReaderCollection : ICollectionFixture<ReaderStandIn>
    {
    }
}
