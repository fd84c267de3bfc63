/*
 * A dialog that reads, writes and erases up to three master card numbers on one device. The device
 * is set through MiEntity, whose setter redraws the info labels. Each of the three buttons first
 * requires a device, then builds a MasterCardPacket aimed at that device's Series with a function
 * code and sends it through the shared MiIO.Instance. When SendPacket returns true, the reply is
 * taken from MiIO.Instance.MiArgs. Each checkbox decides whether its text box is editable and
 * whether its number is sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dapper;
using Symerix.Net.Database;
using Symerix.Net.Engine;

namespace Symerix.Net
{
    public class frmMasterCard : Form
    {
        public frmMasterCard()
        {
            InitializeComponent();
            // The designer already makes every text box read-only, so starting with these rows
            // unchecked keeps each checkbox in step with its box.
            chkMC1.Checked = chkMC2.Checked = false;
            LoadData();
        }

        //点击关闭后的事件;
        private void frmMasterCard_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #region 数据操作
        public void LoadData()
        {
        }

        // 将数据更新到界面显示 
        public void UpdateView()
        {
            // With no device, the labels fall back to placeholders: an empty name and location,
            // serial "0" and the not-activated text.
            if (_miEntity == null)
            {
                labCaption.Text = "";
                labSeries.Text = "0";
                labIsActive.Text = "未激活";
                labLocation.Text = "";
            }
            else
            {
                labCaption.Text = _miEntity.Caption;
                labSeries.Text = MiEntity.Series.ToString();
                labLocation.Text = _miEntity.Location;
                // Only the IsActive flag picks between the two status texts; no other field
                // changes it.
                labIsActive.Text =_miEntity.IsActive?"已激活":"未激活";
            }
        }
        
        public void UpdateWidget()
        {
        }
        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {       
            Close();
        }
        //设置母卡
        private void btnConfigMC_Click(object sender, EventArgs e)
        {
            // Every operation needs a selected device, because its Series becomes the packet's
            // Target.
            if (_miEntity == null)
            {
                MessageBox.Show("请选取要操作的设备。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The packet is built before the rows are checked, and it is dropped unsent if any
            // check below returns early.
            MasterCardPacket xN = new MasterCardPacket()
            {
                Target =_miEntity.Series,
                Func=MCFunc.Config
            };
            // Each row follows the same two steps: checked but empty stops the send and focuses
            // that box; checked with text adds the number. For example, rows one and three filled
            // and checked give CardNos with two entries, box one's number first.
            if (chkMC1.Checked && string.IsNullOrEmpty(txtMC1.Text))
            {
                MessageBox.Show("请输入母卡卡号", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMC1.Focus();
                return;
            }
            if (chkMC1.Checked && (!string.IsNullOrEmpty(txtMC1.Text))) xN.CardNos.Add(txtMC1.Text);
            if (chkMC2.Checked && string.IsNullOrEmpty(txtMC2.Text))
            {
                MessageBox.Show("请输入母卡卡号", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMC2.Focus();
                return;
            }
            if (chkMC2.Checked && (!string.IsNullOrEmpty(txtMC2.Text))) xN.CardNos.Add(txtMC2.Text);
            if (chkMC3.Checked && string.IsNullOrEmpty(txtMC3.Text))
            {
                MessageBox.Show("请输入母卡卡号", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMC3.Focus();
                return;
            }
            if (chkMC3.Checked && (!string.IsNullOrEmpty(txtMC3.Text))) xN.CardNos.Add(txtMC3.Text);
            // This runs after the row checks, so it only catches the case where nothing is checked
            // and CardNos would be empty.
            if (!chkMC1.Checked && !chkMC2.Checked && !chkMC3.Checked)
            {
                MessageBox.Show("请选取要操作的母卡。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                chkMC1.Focus();
                return;
            }
            // A false return means no reply arrived, and MiArgs is not read at all.
            if (MiIO.Instance.SendPacket(xN))
            {
                var e1 = MiIO.Instance.MiArgs;
                // Only a reply whose first byte is zero counts as success; a missing buffer or any
                // other first byte shows the failure message.
                if (e1.Buffer != null&&e1.Buffer[0].Equals((byte)0))
                {
                    MessageBox.Show("设置设备母卡成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("设置设备母卡失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("设备无响应，设置设备母卡失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnReadMC_Click(object sender, EventArgs e)
        {
            if (_miEntity == null)
            {
                MessageBox.Show("请选取要操作的设备。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // All rows are cleared first so no number from an earlier read remains. Unchecking
            // also fires CheckedChanged, which makes each box read-only again.
            chkMC1.Checked = chkMC2.Checked = chkMC3.Checked = false;
            txtMC1.Text = txtMC2.Text = txtMC3.Text = string.Empty;
            MasterCardPacket request = new MasterCardPacket() { Target=_miEntity.Series, Func = MCFunc.Read };
            if (MiIO.Instance.SendPacket(request))
            {
                var args = MiIO.Instance.MiArgs;
                // Like the other replies, one without a buffer is reported as a failure.
                if (args.Buffer == null)
                {
                    MessageBox.Show("读取设备母卡失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int len = args.Buffer.Length;
                // Only replies of at least five bytes are parsed into card numbers. A shorter
                // reply leaves the rows cleared but still reaches the success message below.
                if (len >= 5)
                {
                    var response = new MasterCardPacket();//接收到的数据包
                    response.FromBytes(args.Buffer);
                    this.InvokeIfNeeded(resp => 
                        {
                            // Rows fill in order from the parsed numbers, and checking a row makes
                            // its box editable. For example, two numbers fill rows one and two,
                            // and row three stays cleared; numbers after the third are not shown.
                            if (resp.CardNos.Count > 0) { txtMC1.Text = resp.CardNos[0]; chkMC1.Checked = true;}
                            if (resp.CardNos.Count > 1) { txtMC2.Text = resp.CardNos[1];chkMC2.Checked = true;}
                            if (resp.CardNos.Count > 2) { txtMC3.Text = resp.CardNos[2]; chkMC3.Checked = true; }
                        }, response); 
                }
                // The count shown is the reply's first byte, not the number of entries parsed into
                // CardNos.
                MessageBox.Show(string.Format("读取设备母卡成功,设备有【{0}】张母卡。",args.Buffer[0]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("设备无响应，读取设备母卡失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same validation and reply handling as setting cards, but the packet carries the Erase
        /// function, so only the checked, filled rows are sent for removal.
        /// </summary>
        private void btnDeleteMC_Click(object sender, EventArgs e)
        {
            if (_miEntity == null)
            {
                MessageBox.Show("请选取要操作的设备。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
             MasterCardPacket xN = new MasterCardPacket()
            {
                Target =_miEntity.Series,
                Func=MCFunc.Erase
            };
            if (chkMC1.Checked && string.IsNullOrEmpty(txtMC1.Text))
            {
                MessageBox.Show("请输入母卡卡号。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMC1.Focus();
                return;
            }
            if (chkMC1.Checked && (!string.IsNullOrEmpty(txtMC1.Text))) xN.CardNos.Add(txtMC1.Text);
            if (chkMC2.Checked && string.IsNullOrEmpty(txtMC2.Text))
            {
                MessageBox.Show("请输入母卡卡号。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMC2.Focus();
                return;
            }
            if (chkMC2.Checked && (!string.IsNullOrEmpty(txtMC2.Text))) xN.CardNos.Add(txtMC2.Text);
            if (chkMC3.Checked && string.IsNullOrEmpty(txtMC3.Text))
            {
                MessageBox.Show("请输入母卡卡号。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMC3.Focus();
                return;
            }
            if (chkMC3.Checked && (!string.IsNullOrEmpty(txtMC3.Text))) xN.CardNos.Add(txtMC3.Text);
            if (!chkMC1.Checked && !chkMC2.Checked && !chkMC3.Checked)
            {
                MessageBox.Show("请选取要操作的母卡。", "输入验证", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                chkMC1.Focus();
                return;
            }
            if (MiIO.Instance.SendPacket(xN))
            {
                var e1 = MiIO.Instance.MiArgs;
                if (e1.Buffer != null && e1.Buffer[0].Equals((byte)0))
                {
                    MessageBox.Show("删除设备母卡成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("删除设备母卡失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("设备无响应，删除设备母卡失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A checked row is editable and its number is included in sends. An unchecked row is
        /// read-only and skipped.
        /// </summary>
        private void chkMC1_CheckedChanged(object sender, EventArgs e)
        {
            txtMC1.ReadOnly = !chkMC1.Checked;
        }

        private void chkMC2_CheckedChanged(object sender, EventArgs e)
        {
            txtMC2.ReadOnly = !chkMC2.Checked;
        }

        private void chkMC3_CheckedChanged(object sender, EventArgs e)
        {
            txtMC3.ReadOnly = !chkMC3.Checked;
        }

        #endregion

        #region 对象属性
        /// <summary>
        /// The setter redraws the labels only when a different reference is assigned; assigning the
        /// same device again does nothing. Assigning null shows the placeholder labels.
        /// </summary>
        public MiDev MiEntity
        {
            get { return _miEntity; }
            set 
            {
                if (_miEntity != value)
                {
                    _miEntity = value;
                    UpdateView();
                }
            }
        }
        private MiDev _miEntity = null;
        #endregion
        #region 组件设计器产生的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Components created in the designer's container, including the serial port, are disposed
        /// only on an explicit dispose, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Sets up the layout and wires the handlers. All three card boxes accept at most eight
        /// characters and start read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labCaption = new System.Windows.Forms.Label();
            this.labSeries = new System.Windows.Forms.Label();
            this.labLocation = new System.Windows.Forms.Label();
            this.labIsActive = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.btnConfigMC = new System.Windows.Forms.Button();
            this.btnReadMC = new System.Windows.Forms.Button();
            this.btnDeleteMC = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMC1 = new System.Windows.Forms.TextBox();
            this.txtMC2 = new System.Windows.Forms.TextBox();
            this.txtMC3 = new System.Windows.Forms.TextBox();
            this.chkMC1 = new System.Windows.Forms.CheckBox();
            this.chkMC2 = new System.Windows.Forms.CheckBox();
            this.chkMC3 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(331, 209);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "安装位置：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(225, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "序列号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "设备名称：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(22, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "当前设备：";
            // 
            // labCaption
            // 
            this.labCaption.AutoSize = true;
            this.labCaption.Location = new System.Drawing.Point(104, 49);
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(0, 12);
            this.labCaption.TabIndex = 24;
            // 
            // labSeries
            // 
            this.labSeries.AutoSize = true;
            this.labSeries.Location = new System.Drawing.Point(284, 49);
            this.labSeries.Name = "labSeries";
            this.labSeries.Size = new System.Drawing.Size(0, 12);
            this.labSeries.TabIndex = 25;
            // 
            // labLocation
            // 
            this.labLocation.AutoSize = true;
            this.labLocation.Location = new System.Drawing.Point(106, 81);
            this.labLocation.Name = "labLocation";
            this.labLocation.Size = new System.Drawing.Size(0, 12);
            this.labLocation.TabIndex = 26;
            // 
            // labIsActive
            // 
            this.labIsActive.AutoSize = true;
            this.labIsActive.Location = new System.Drawing.Point(368, 49);
            this.labIsActive.Name = "labIsActive";
            this.labIsActive.Size = new System.Drawing.Size(0, 12);
            this.labIsActive.TabIndex = 27;
            // 
            // btnConfigMC
            // 
            this.btnConfigMC.Location = new System.Drawing.Point(169, 209);
            this.btnConfigMC.Name = "btnConfigMC";
            this.btnConfigMC.Size = new System.Drawing.Size(75, 23);
            this.btnConfigMC.TabIndex = 29;
            this.btnConfigMC.Text = "设置母卡";
            this.btnConfigMC.UseVisualStyleBackColor = true;
            this.btnConfigMC.Click += new System.EventHandler(this.btnConfigMC_Click);
            // 
            // btnReadMC
            // 
            this.btnReadMC.Location = new System.Drawing.Point(88, 209);
            this.btnReadMC.Name = "btnReadMC";
            this.btnReadMC.Size = new System.Drawing.Size(75, 23);
            this.btnReadMC.TabIndex = 39;
            this.btnReadMC.Text = "读取母卡";
            this.btnReadMC.UseVisualStyleBackColor = true;
            this.btnReadMC.Click += new System.EventHandler(this.btnReadMC_Click);
            // 
            // btnDeleteMC
            // 
            this.btnDeleteMC.Location = new System.Drawing.Point(250, 209);
            this.btnDeleteMC.Name = "btnDeleteMC";
            this.btnDeleteMC.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteMC.TabIndex = 41;
            this.btnDeleteMC.Text = "删除母卡";
            this.btnDeleteMC.UseVisualStyleBackColor = true;
            this.btnDeleteMC.Click += new System.EventHandler(this.btnDeleteMC_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 42;
            this.label1.Text = "母卡一：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 43;
            this.label2.Text = "母卡二：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 44;
            this.label7.Text = "母卡三：";
            // 
            // txtMC1
            // 
            this.txtMC1.Location = new System.Drawing.Point(106, 115);
            this.txtMC1.MaxLength = 8;
            this.txtMC1.Name = "txtMC1";
            this.txtMC1.ReadOnly = true;
            this.txtMC1.Size = new System.Drawing.Size(127, 21);
            this.txtMC1.TabIndex = 45;
            // 
            // txtMC2
            // 
            this.txtMC2.Location = new System.Drawing.Point(106, 145);
            this.txtMC2.MaxLength = 8;
            this.txtMC2.Name = "txtMC2";
            this.txtMC2.ReadOnly = true;
            this.txtMC2.Size = new System.Drawing.Size(127, 21);
            this.txtMC2.TabIndex = 46;
            // 
            // txtMC3
            // 
            this.txtMC3.Location = new System.Drawing.Point(106, 176);
            this.txtMC3.MaxLength = 8;
            this.txtMC3.Name = "txtMC3";
            this.txtMC3.ReadOnly = true;
            this.txtMC3.Size = new System.Drawing.Size(127, 21);
            this.txtMC3.TabIndex = 47;
            // 
            // chkMC1
            // 
            this.chkMC1.AutoSize = true;
            this.chkMC1.Location = new System.Drawing.Point(85, 118);
            this.chkMC1.Name = "chkMC1";
            this.chkMC1.Size = new System.Drawing.Size(15, 14);
            this.chkMC1.TabIndex = 48;
            this.chkMC1.UseVisualStyleBackColor = true;
            this.chkMC1.CheckedChanged += new System.EventHandler(this.chkMC1_CheckedChanged);
            // 
            // chkMC2
            // 
            this.chkMC2.AutoSize = true;
            this.chkMC2.Location = new System.Drawing.Point(85, 148);
            this.chkMC2.Name = "chkMC2";
            this.chkMC2.Size = new System.Drawing.Size(15, 14);
            this.chkMC2.TabIndex = 49;
            this.chkMC2.UseVisualStyleBackColor = true;
            this.chkMC2.CheckedChanged += new System.EventHandler(this.chkMC2_CheckedChanged);
            // 
            // chkMC3
            // 
            this.chkMC3.AutoSize = true;
            this.chkMC3.Location = new System.Drawing.Point(85, 179);
            this.chkMC3.Name = "chkMC3";
            this.chkMC3.Size = new System.Drawing.Size(15, 14);
            this.chkMC3.TabIndex = 50;
            this.chkMC3.UseVisualStyleBackColor = true;
            this.chkMC3.CheckedChanged += new System.EventHandler(this.chkMC3_CheckedChanged);
            // 
            // frmMasterCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 253);
            this.Controls.Add(this.chkMC3);
            this.Controls.Add(this.chkMC2);
            this.Controls.Add(this.chkMC1);
            this.Controls.Add(this.txtMC3);
            this.Controls.Add(this.txtMC2);
            this.Controls.Add(this.txtMC1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDeleteMC);
            this.Controls.Add(this.btnReadMC);
            this.Controls.Add(this.btnConfigMC);
            this.Controls.Add(this.labIsActive);
            this.Controls.Add(this.labLocation);
            this.Controls.Add(this.labSeries);
            this.Controls.Add(this.labCaption);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMasterCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "母卡设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMasterCard_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 已定义的控件
        #region  按钮
        private System.Windows.Forms.Button btnClose;
        #endregion 按钮
        #region 标签
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labCaption;
        private System.Windows.Forms.Label labSeries;
        private System.Windows.Forms.Label labLocation;
        private System.Windows.Forms.Label labIsActive;
        #endregion
        #region 串口
        /// <summary>
        /// Created inside the components container, so it is disposed along with the form.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1; 
        #endregion 其他
        #region
        private System.Windows.Forms.Button btnConfigMC;
        private System.Windows.Forms.Button btnReadMC;
        private System.Windows.Forms.Button btnDeleteMC;
        private System.Windows.Forms.Label label1; 
        #endregion
        #region 标签
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        #endregion
        #region txt
        /// <summary>
        /// Row n consists of chkMCn and txtMCn; the handlers always check them as pairs and in
        /// order one to three.
        /// </summary>
        private System.Windows.Forms.TextBox txtMC1;
        private System.Windows.Forms.TextBox txtMC2;
        private System.Windows.Forms.TextBox txtMC3;
        private System.Windows.Forms.CheckBox chkMC1;
        private System.Windows.Forms.CheckBox chkMC2;
        private System.Windows.Forms.CheckBox chkMC3;
        #endregion
        #endregion
        #endregion
    }
}
