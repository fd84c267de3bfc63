/*
 * Lets the operator move users between a full user list and a selected list of at most 20, then
 * sends add, remove or clear requests for the selected users' card numbers to the device set
 * through MiEntity. The constructor fills userList from the user provider and binds both
 * BindingList collections to the two grids, so moving users between the lists updates the grids
 * directly. Setting MiEntity refreshes the device labels through UpdateView. Each issue button
 * builds a UserAddPacket aimed at the device's Series, sends it through MiIO.Instance.SendPacket,
 * and reads the reply from MiIO.Instance.MiArgs, where a first byte of 0x00 counts as success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Symerix.Net.Database;
using Symerix.Net.Engine;

namespace Symerix.Net
{
    public partial class frmBinding : Form
    {
        public frmBinding()
        {
            // InitializeComponent must run first, because LoadData sets DataSource on the grids it
            // creates.
            InitializeComponent();

            dataProvider = new MiBindingProvider();
            // The user provider must exist before LoadData, which calls GetAll on it.
            userProvider = new MiUserProvider();

            // 初始化集合
            this.userList = new BindingList<MiUser>();
            // Both lists are created before LoadData, which adds to userList and binds both lists
            // to the grids.
            this.userSelList = new BindingList<MiUser>();

            LoadData();
        }

        private MiBindingProvider dataProvider = null;
        private MiUserProvider userProvider = null;
        private List<MiBinding> dataList = null;
        /// <summary>
        /// Users not yet chosen, bound to dgvUser; the move buttons take a user out of one list as
        /// they add it to the other.
        /// </summary>
        private BindingList<MiUser> userList = null;
        /// <summary>
        /// Users chosen for the next packet, bound to dgvSelUser; the move buttons cap it at 20
        /// entries.
        /// </summary>
        private BindingList<MiUser> userSelList = null;
        /// <summary>
        /// Backing field for MiEntity; null means no device is chosen, which all three issue
        /// buttons reject.
        /// </summary>
        private MiDev _miEntity = null;

        #region Event

        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void frmBinding_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 监控响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_MiResponse(object sender, MiEventArgs e)
        {
            // Handles replies by function code; only FpUserAdd shows a message, using the same
            // first-byte rule as the issue buttons.
            switch (e.Func)
            {
                case MiFunc.FdSecProgram:
                    break;
                case MiFunc.FuSecProgram:
                    break;
                case MiFunc.FrSecProgram:
                    break;
                case MiFunc.FcSecProgram:
                    break;
                case MiFunc.FpSecProgram:
                    break;
                case MiFunc.FpUserAdd:
                    // Success needs a buffer whose first byte is 0x00; a null buffer falls through
                    // to the failure message.
                    if (e.Buffer != null && (e.Buffer[0].Equals((byte)0x00)))
                    {
                        MessageBox.Show("操作用户权限成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("操作用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case MiFunc.FsUserAdd:
                    break;
                case MiFunc.FqUserAdd:
                    break;
                case MiFunc.FuUserAdd:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // GetAll is called with two null arguments, and the results are appended without
            // clearing userList, so each call of LoadData adds the fetched users again.
            List<MiUser> list = userProvider.GetAll(null, null);
            list.ForEach(m =>
                {
                    this.userList.Add(m);
                });

            // 绑定数据
            dgvUser.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, the grids show only the designer columns, which bind
            // by DataPropertyName to ID, Caption and CardNo.
            dgvSelUser.AutoGenerateColumns = false;
            // A bound BindingList lets each grid follow Add, Remove and Clear on its list without
            // rebinding.
            dgvUser.DataSource = this.userList;
            dgvSelUser.DataSource = this.userSelList;
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public MiDev MiEntity
        {
            get { return _miEntity; }
            set
            {
                // The reference check skips UpdateView when the same object is assigned again, so
                // changes made inside that object appear only after calling UpdateView directly.
                if (!Object.ReferenceEquals(_miEntity, value))
                {
                    _miEntity = value;
                    UpdateView();   // 自动更新界面
                }
            }
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        public void UpdateView()
        {
            // With no device, the labels show an empty name and location, serial 0, and the
            // not-activated text.
            if (_miEntity == null)
            {
                this.labCaption.Text = "";
                this.labSeries.Text = "0";
                this.labIsActive.Text = "未激活";
                this.labLocation.Text = "";
            }
            else
            {
                this.labCaption.Text = _miEntity.Caption;
                this.labSeries.Text = MiEntity.Series.ToString();
                this.labLocation.Text = _miEntity.Location;
                this.labIsActive.Text = _miEntity.IsActive ? "已激活" : "未激活";
            }
        }

        /// <summary>
        /// 更新控件
        /// </summary>
        public void UpdateWidget()
        {
            // 绑定数据
            dgvUser.DataSource = this.userList;
            dgvSelUser.DataSource = this.userSelList;
        }

        #region Command Event

        /// <summary>
        /// DataGridView 单元格双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// DataGridView 选中行发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void frmBinding_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ＞＞
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIncAll_Click(object sender, EventArgs e)
        {
            // The same 20-record limit as the single move: all users are moved only when they fit.
            if (this.userSelList.Count + this.userList.Count > 20)
            {
                // For example, 15 selected plus 6 unselected gives 21, over 20, so nothing moves;
                // with 14 selected the total is 20 and all 6 move.
                MessageBox.Show("单次最多能下发20条记录。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 获取数据
            var occ = userList.Take(userList.Count);

            // 删除并添加
            occ.ToList()
                .ForEach(m =>
                    {
                        // Users are appended to the end of the selected list in their current
                        // order, then the source list is emptied by a single Clear.
                        this.userSelList.Add(m);
                    });
            this.userList.Clear();
        }

        /// <summary>
        /// ＞
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIncOne_Click(object sender, EventArgs e)
        {
            // Nothing moves when no row is selected in the user grid.
            if (dgvUser.SelectedRows.Count > 0)
            {
                // The check runs before the add, so the list stops at exactly 20: with 19 selected
                // the move goes through, with 20 it is refused.
                if (this.userSelList.Count >= 20)
                {
                    MessageBox.Show("单次最多能下发20条记录。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DataGridViewRow item = dgvUser.SelectedRows[0];
                // The grid row index is used as the position in userList, which matches while the
                // grid shows the bound list in its own order.
                var data = userList.Skip(item.Index).Take(1).FirstOrDefault();

                this.userSelList.Add(data);
                this.userList.Remove(data);
            }
            // Removing the row can leave nothing selected; selecting the last row lets the next
            // click move another user without reselecting.
            if (dgvUser.SelectedRows.Count < 1 && dgvUser.RowCount > 0) dgvUser.Rows[dgvUser.RowCount - 1].Selected = true;
        }

        /// <summary>
        /// ＜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDecOne_Click(object sender, EventArgs e)
        {
            // Moving back has no count limit; it runs only when a selected-list row is chosen.
            if (dgvSelUser.SelectedRows.Count > 0)
            {
                DataGridViewRow item = dgvSelUser.SelectedRows[0];
                // Same index-to-position lookup as the forward move, here against userSelList.
                var data = userSelList.Skip(item.Index).Take(1).FirstOrDefault();

                this.userList.Add(data);
                this.userSelList.Remove(data);
            }
            if (dgvSelUser.SelectedRows.Count < 1 && dgvSelUser.RowCount > 0) dgvSelUser.Rows[dgvSelUser.RowCount - 1].Selected = true;
        }

        /// <summary>
        /// ＜＜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDecAll_Click(object sender, EventArgs e)
        {
            // 获取数据
            var occ = userSelList.Take(userSelList.Count);

            // 删除并添加
            occ.ToList()
                .ForEach(m =>
                    {
                        // All selected users return to the end of userList in order, with no limit
                        // check, before the selected list is cleared.
                        this.userList.Add(m);
                    });
            this.userSelList.Clear();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, whose handler does nothing.
            this.Close();
        }

        /// <summary>
        /// 添加权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIssueAdd_Click(object sender, EventArgs e)
        {
            // Add and remove both need at least one selected user and a device; clear needs only
            // the device.
            if (this.userSelList.Count < 1)
            {
                MessageBox.Show("请添加变更权限的用户。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (_miEntity == null)
            {
                MessageBox.Show("请选取要操作的设备。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            UserAddPacket packet = new UserAddPacket();
            // The device's Series is the packet target.
            packet.Target = _miEntity.Series;
            packet.Func = UAFunc.Add;
            // Only card numbers go into the packet, one per selected user, in list order.
            foreach (MiUser item in userSelList)
            {
                packet.CardNos.Add(item.CardNo);
            }

            // A false return is reported as no response from the device; on true the reply is read
            // from MiArgs.
            if (MiIO.Instance.SendPacket(packet, null))
            {
                MiEventArgs e1 = MiIO.Instance.MiArgs;
                // Success needs a non-null buffer whose first byte is 0x00.
                if (e1.Buffer != null && (e1.Buffer[0].Equals((byte)0x00)))
                {
                    MessageBox.Show("填加用户权限成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("填加用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("设备无响应，填加用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIssueDel_Click(object sender, EventArgs e)
        {
            if (this.userSelList.Count < 1)
            {
                MessageBox.Show("请添加变更权限的用户。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (_miEntity == null)
            {
                MessageBox.Show("请选取要操作的设备。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            UserAddPacket packet = new UserAddPacket();
            packet.Target = _miEntity.Series;
            // Sub marks removal; sending and reply checking are the same as for add.
            packet.Func = UAFunc.Sub;
            foreach (MiUser item in userSelList)
            {
                packet.CardNos.Add(item.CardNo);
            }


            if (MiIO.Instance.SendPacket(packet, null))
            {
                MiEventArgs e1 = MiIO.Instance.MiArgs;
                // Same first-byte rule as add: 0x00 means the device accepted the removal.
                if (e1.Buffer != null && (e1.Buffer[0].Equals((byte)0x00)))
                {
                    MessageBox.Show("删除用户权限成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("删除用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("设备无响应，删除用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 清空权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIssueClr_Click(object sender, EventArgs e)
        {
            if (_miEntity == null)
            {
                MessageBox.Show("请选取要操作的设备。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            UserAddPacket packet = new UserAddPacket();
            packet.Target = _miEntity.Series;
            packet.Func = UAFunc.Sub;
            // Clearing uses the Sub function with IsClear set and adds no card numbers, so the
            // selected list plays no part.
            packet.IsClear = true;

            // Handled like add and remove: false means no response, otherwise the first reply byte
            // decides success.
            if (MiIO.Instance.SendPacket(packet, null))
            {
                MiEventArgs e1 = MiIO.Instance.MiArgs;
                if (e1.Buffer != null && (e1.Buffer[0].Equals((byte)0x00)))
                {
                    MessageBox.Show("清空用户权限成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("清空用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("设备无响应，清空用户权限失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
