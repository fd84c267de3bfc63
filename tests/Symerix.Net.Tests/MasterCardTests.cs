using System.Windows.Forms;
using Symerix.Net.Database;
using Xunit;

namespace Symerix.Net.Tests
{
    [Collection("reader")]
    public class MasterCardTests
    {
        static frmMasterCard Open(int series)
        {
            var frm = new frmMasterCard { MiEntity = new MiDev { Caption = "东门", Series = series, Location = "一楼", IsActive = true } };
            frm.Show();
            return frm;
        }

        static void Slot(Form frm, int slot, bool check, string cardNo = null)
        {
            Ui.Field<CheckBox>(frm, "chkMC" + slot).Checked = check;
            // A null cardNo leaves the text box as it was.
            if (cardNo != null) Ui.Field<TextBox>(frm, "txtMC" + slot).Text = cardNo;
        }

        [Fact]
        public void SetReadAndDeleteMasterCards()
        {
            using (var frm = Open(ReaderStandIn.Series))
            {
                Slot(frm, 1, true, "ab12");
                // Slot 2 stays unticked, so the read below finds two cards.
                Slot(frm, 2, false);
                Slot(frm, 3, true, "7");
                Assert.Equal("设置设备母卡成功。", Ui.Message(frm, "btnConfigMC"));

                Assert.Equal("读取设备母卡成功,设备有【2】张母卡。", Ui.Message(frm, "btnReadMC"));
                // The read fills slots from the top with upper-cased, zero-padded eight-character
                // numbers, so "ab12" becomes 0000AB12 and slot 3's "7" lands in slot 2 as
                // 00000007, leaving slot 3 unticked.
                Assert.Equal("0000AB12", Ui.Field<TextBox>(frm, "txtMC1").Text);
                Assert.Equal("00000007", Ui.Field<TextBox>(frm, "txtMC2").Text);
                Assert.True(Ui.Field<CheckBox>(frm, "chkMC2").Checked);
                Assert.False(Ui.Field<CheckBox>(frm, "chkMC3").Checked);

                // Only slot 2 (00000007) stays ticked, so that card is deleted; the repeat fails
                // and the next read finds just 0000AB12.
                Slot(frm, 1, false);
                Assert.Equal("删除设备母卡成功。", Ui.Message(frm, "btnDeleteMC"));
                Assert.Equal("删除设备母卡失败。", Ui.Message(frm, "btnDeleteMC"));
                Assert.Equal("读取设备母卡成功,设备有【1】张母卡。", Ui.Message(frm, "btnReadMC"));
                Assert.Equal("0000AB12", Ui.Field<TextBox>(frm, "txtMC1").Text);
            }
        }

        [Fact]
        public void InputIsValidatedBeforeSending()
        {
            using (var frm = Open(ReaderStandIn.Series))
            {
                Slot(frm, 2, true, "");
                Assert.Equal("请输入母卡卡号", Ui.Message(frm, "btnConfigMC"));
                Assert.Equal("请输入母卡卡号。", Ui.Message(frm, "btnDeleteMC"));
                Slot(frm, 2, false);
                Assert.Equal("请选取要操作的母卡。", Ui.Message(frm, "btnConfigMC"));
                Assert.Equal("请选取要操作的母卡。", Ui.Message(frm, "btnDeleteMC"));
                frm.MiEntity = null;
                Assert.Equal("请选取要操作的设备。", Ui.Message(frm, "btnConfigMC"));
                Assert.Equal("请选取要操作的设备。", Ui.Message(frm, "btnReadMC"));
                Assert.Equal("请选取要操作的设备。", Ui.Message(frm, "btnDeleteMC"));
            }
        }

        [Fact]
        public void AnotherSeriesGetsNoResponse()
        {
            using (var frm = Open(ReaderStandIn.Series + 1))
            {
                Slot(frm, 1, true, "1");
                Assert.Equal("设备无响应，设置设备母卡失败。", Ui.Message(frm, "btnConfigMC"));
            }
        }
    }

    public class NoReaderTests
    {
        [Fact]
        public void NoReaderOnThePortGetsNoResponse()
        {
            using (var frm = new frmMasterCard { MiEntity = new MiDev { Series = ReaderStandIn.Series } })
            {
                frm.Show();
                Assert.Equal("设备无响应，读取设备母卡失败。", Ui.Message(frm, "btnReadMC"));
            }
        }
    }
}
