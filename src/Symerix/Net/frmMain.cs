/*
 * Main window that lists every MiDev row in a read-only grid and opens the binding or master-card
 * dialog for the selected reader. The constructor loads the rows once. Each button builds a modal
 * dialog and hands it SelectedDev, which is null when no row is current. The dialog is disposed
 * when it closes.
 */
using System;
using System.Windows.Forms;
using Symerix.Net.Database;

namespace Symerix.Net
{
    /// <summary>
    /// 主窗口：设备列表
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// 加载设备
        /// </summary>
        public void LoadData()
        {
            // Turned off so that only the designer's four columns show, each bound by its
            // DataPropertyName.
            dgvDev.AutoGenerateColumns = false;
            dgvDev.DataSource = new MiProvider<MiDev>().GetAll(null, null);
        }

        /// <summary>
        /// 当前选中的设备
        /// </summary>
        private MiDev SelectedDev
        {
            get { return dgvDev.CurrentRow == null ? null : dgvDev.CurrentRow.DataBoundItem as MiDev; }
        }

        /// <summary>
        /// 权限管理
        /// </summary>
        private void btnBinding_Click(object sender, EventArgs e)
        {
            using (frmBinding frm = new frmBinding() { MiEntity = SelectedDev })
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 母卡设置
        /// </summary>
        private void btnMasterCard_Click(object sender, EventArgs e)
        {
            using (frmMasterCard frm = new frmMasterCard() { MiEntity = SelectedDev })
            {
                frm.ShowDialog(this);
            }
        }
    }
}
