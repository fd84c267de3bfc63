/*
 * Drives frmBinding through its private controls. Each test seeds the users with Db.Reset, opens
 * the form for one reader and clicks buttons. It then reads back the grids, the two bound user
 * lists and the message each click shows. The tests expect users to move between the left list and
 * the selected list, at most twenty to be selected, and each issue button to report success,
 * failure or a missing precondition.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Symerix.Net.Database;
using Xunit;

namespace Symerix.Net.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time, not in parallel with each other.
    /// </summary>
    [Collection("reader")]
    public class BindingTests
    {
        /// <summary>
        /// Seeds the given card and name pairs and shows a binding form for a reader whose Series
        /// is ReaderStandIn.Series.
        /// </summary>
        static frmBinding Open(params string[][] users)
        {
            Db.Reset(users);
            var frm = new frmBinding { MiEntity = new MiDev { Caption = "东门", Series = ReaderStandIn.Series, Location = "一楼", IsActive = true } };
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Card numbers of the named private MiUser list on the form, in list order.
        /// </summary>
        static string[] Cards(Form frm, string list)
        {
            return Ui.Field<BindingList<MiUser>>(frm, list).Select(u => u.CardNo).ToArray();
        }

        [Fact]
        public void OpensWithEveryUserInTheLeftGrid()
        {
            // Expects both seeded users in order in the left grid, with the name in column 1 and
            // the card in column 2, and none selected.
            using (var frm = Open(new[] { "0A1B2C3D", "张三" }, new[] { "00000001", "李四" }))
            {
                DataGridView grid = Ui.Field<DataGridView>(frm, "dgvUser");
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("张三", grid.Rows[0].Cells[1].Value);
                Assert.Equal("0A1B2C3D", grid.Rows[0].Cells[2].Value);
                Assert.Equal("李四", grid.Rows[1].Cells[1].Value);
                Assert.Equal(0, Ui.Field<DataGridView>(frm, "dgvSelUser").RowCount);
            }
        }

        [Fact]
        public void ButtonsMoveUsersBetweenTheLists()
        {
            using (var frm = Open(new[] { "00000001", "甲" }, new[] { "00000002", "乙" }, new[] { "00000003", "丙" }))
            {
                // Moving the selected second row expects only 00000002 on the right; moving all
                // then empties the left list.
                Ui.Field<DataGridView>(frm, "dgvUser").Rows[1].Selected = true;
                Ui.Click(frm, "btnIncOne");
                Assert.Equal(new[] { "00000002" }, Cards(frm, "userSelList"));
                Ui.Click(frm, "btnIncAll");
                Assert.Empty(Cards(frm, "userList"));
                Assert.Equal(3, Cards(frm, "userSelList").Length);
                // Moving the first selected row back returns that same card; moving all back
                // restores all three.
                Ui.Field<DataGridView>(frm, "dgvSelUser").Rows[0].Selected = true;
                Ui.Click(frm, "btnDecOne");
                Assert.Equal(new[] { "00000002" }, Cards(frm, "userList"));
                Ui.Click(frm, "btnDecAll");
                Assert.Empty(Cards(frm, "userSelList"));
                Assert.Equal(3, Cards(frm, "userList").Length);
            }
        }

        [Fact]
        public void AtMostTwentyUsersAreSelected()
        {
            // Twenty-one users, with cards 00000001 to 00000015 in hex; the first row stays
            // selected while each click moves one.
            using (var frm = Open(Enumerable.Range(1, 21).Select(i => new[] { i.ToString("X8"), "用户" + i }).ToArray()))
            {
                Ui.Field<DataGridView>(frm, "dgvUser").Rows[0].Selected = true;
                // Twenty single moves show no message; a twenty-first single move and a move-all
                // are both refused with the limit message.
                for (int i = 0; i < 20; i++) Assert.Null(Ui.Message(frm, "btnIncOne"));
                Assert.Equal("单次最多能下发20条记录。", Ui.Message(frm, "btnIncOne"));
                Assert.Equal("单次最多能下发20条记录。", Ui.Message(frm, "btnIncAll"));
                Assert.Equal(20, Cards(frm, "userSelList").Length);
            }
        }

        [Fact]
        public void AddDeleteAndClearReachTheReader()
        {
            using (var frm = Open(new[] { "0A1B2C3D", "张三" }, new[] { "00000001", "李四" }))
            {
                // Expects a delete to succeed only while the cards are on the reader: a second
                // delete fails, and so does a delete after a clear.
                Ui.Click(frm, "btnIncAll");
                Assert.Equal("清空用户权限成功。", Ui.Message(frm, "btnIssueClr"));
                Assert.Equal("填加用户权限成功。", Ui.Message(frm, "btnIssueAdd"));
                Assert.Equal("删除用户权限成功。", Ui.Message(frm, "btnIssueDel"));
                Assert.Equal("删除用户权限失败。", Ui.Message(frm, "btnIssueDel"));
                Assert.Equal("填加用户权限成功。", Ui.Message(frm, "btnIssueAdd"));
                Assert.Equal("清空用户权限成功。", Ui.Message(frm, "btnIssueClr"));
                Assert.Equal("删除用户权限失败。", Ui.Message(frm, "btnIssueDel"));
            }
        }

        [Fact]
        public void AnotherSeriesGetsNoResponse()
        {
            using (var frm = Open(new[] { "00000001", "李四" }))
            {
                // A Series one past the reader's expects a no-response failure rather than a plain
                // failure.
                frm.MiEntity = new MiDev { Series = ReaderStandIn.Series + 1 };
                Ui.Click(frm, "btnIncAll");
                Assert.Equal("设备无响应，删除用户权限失败。", Ui.Message(frm, "btnIssueDel"));
            }
        }

        [Fact]
        public void IssuesNeedSelectedUsersAndADevice()
        {
            using (var frm = Open(new[] { "00000001", "李四" }))
            {
                // With no user selected, add and delete ask for users; with a null device, every
                // issue button asks for a device even after users are selected.
                Assert.Equal("请添加变更权限的用户。", Ui.Message(frm, "btnIssueAdd"));
                Assert.Equal("请添加变更权限的用户。", Ui.Message(frm, "btnIssueDel"));
                frm.MiEntity = null;
                Ui.Click(frm, "btnIncAll");
                Assert.Equal("请选取要操作的设备。", Ui.Message(frm, "btnIssueAdd"));
                Assert.Equal("请选取要操作的设备。", Ui.Message(frm, "btnIssueDel"));
                Assert.Equal("请选取要操作的设备。", Ui.Message(frm, "btnIssueClr"));
            }
        }
    }
}
