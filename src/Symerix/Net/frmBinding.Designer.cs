namespace Symerix.Net
{
    partial class frmBinding
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvSelUser = new System.Windows.Forms.DataGridView();
            this.dgcID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnIncAll = new System.Windows.Forms.Button();
            this.btnIncOne = new System.Windows.Forms.Button();
            this.btnDecOne = new System.Windows.Forms.Button();
            this.btnDecAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labCaption = new System.Windows.Forms.Label();
            this.labSeries = new System.Windows.Forms.Label();
            this.labLocation = new System.Windows.Forms.Label();
            this.labIsActive = new System.Windows.Forms.Label();
            this.btnIssueAdd = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.btnIssueDel = new System.Windows.Forms.Button();
            this.btnIssueClr = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSelUser
            // 
            this.dgvSelUser.AllowUserToAddRows = false;
            this.dgvSelUser.AllowUserToDeleteRows = false;
            this.dgvSelUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcID,
            this.dgcCaption,
            this.dgcCardNo});
            this.dgvSelUser.Location = new System.Drawing.Point(382, 144);
            this.dgvSelUser.MultiSelect = false;
            this.dgvSelUser.Name = "dgvSelUser";
            this.dgvSelUser.ReadOnly = true;
            this.dgvSelUser.RowTemplate.Height = 23;
            this.dgvSelUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelUser.Size = new System.Drawing.Size(308, 422);
            this.dgvSelUser.TabIndex = 10;
            this.dgvSelUser.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgvSelUser.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // dgcID
            // 
            this.dgcID.DataPropertyName = "ID";
            this.dgcID.Frozen = true;
            this.dgcID.HeaderText = "编号";
            this.dgcID.Name = "dgcID";
            this.dgcID.ReadOnly = true;
            this.dgcID.Width = 60;
            // 
            // dgcCaption
            // 
            this.dgcCaption.DataPropertyName = "Caption";
            this.dgcCaption.Frozen = true;
            this.dgcCaption.HeaderText = "姓名";
            this.dgcCaption.Name = "dgcCaption";
            this.dgcCaption.ReadOnly = true;
            // 
            // dgcCardNo
            // 
            this.dgcCardNo.DataPropertyName = "CardNo";
            this.dgcCardNo.HeaderText = "卡号";
            this.dgcCardNo.Name = "dgcCardNo";
            this.dgcCardNo.ReadOnly = true;
            // 
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvUser.Location = new System.Drawing.Point(22, 144);
            this.dgvUser.MultiSelect = false;
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowTemplate.Height = 23;
            this.dgvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.Size = new System.Drawing.Size(308, 422);
            this.dgvUser.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Caption";
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "姓名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "CardNo";
            this.dataGridViewTextBoxColumn3.HeaderText = "卡号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(382, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "已选用户：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(22, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "用户：";
            // 
            // btnIncAll
            // 
            this.btnIncAll.Location = new System.Drawing.Point(338, 199);
            this.btnIncAll.Name = "btnIncAll";
            this.btnIncAll.Size = new System.Drawing.Size(37, 23);
            this.btnIncAll.TabIndex = 5;
            this.btnIncAll.Text = ">>";
            this.btnIncAll.UseVisualStyleBackColor = true;
            this.btnIncAll.Click += new System.EventHandler(this.btnIncAll_Click);
            // 
            // btnIncOne
            // 
            this.btnIncOne.Location = new System.Drawing.Point(338, 228);
            this.btnIncOne.Name = "btnIncOne";
            this.btnIncOne.Size = new System.Drawing.Size(37, 23);
            this.btnIncOne.TabIndex = 6;
            this.btnIncOne.Text = ">";
            this.btnIncOne.UseVisualStyleBackColor = true;
            this.btnIncOne.Click += new System.EventHandler(this.btnIncOne_Click);
            // 
            // btnDecOne
            // 
            this.btnDecOne.Location = new System.Drawing.Point(338, 266);
            this.btnDecOne.Name = "btnDecOne";
            this.btnDecOne.Size = new System.Drawing.Size(37, 23);
            this.btnDecOne.TabIndex = 7;
            this.btnDecOne.Text = "<";
            this.btnDecOne.UseVisualStyleBackColor = true;
            this.btnDecOne.Click += new System.EventHandler(this.btnDecOne_Click);
            // 
            // btnDecAll
            // 
            this.btnDecAll.Location = new System.Drawing.Point(338, 295);
            this.btnDecAll.Name = "btnDecAll";
            this.btnDecAll.Size = new System.Drawing.Size(37, 23);
            this.btnDecAll.TabIndex = 8;
            this.btnDecAll.Text = "<<";
            this.btnDecAll.UseVisualStyleBackColor = true;
            this.btnDecAll.Click += new System.EventHandler(this.btnDecAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(613, 76);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 82);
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
            this.labLocation.Location = new System.Drawing.Point(106, 87);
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
            // btnIssueAdd
            // 
            this.btnIssueAdd.Location = new System.Drawing.Point(370, 76);
            this.btnIssueAdd.Name = "btnIssueAdd";
            this.btnIssueAdd.Size = new System.Drawing.Size(75, 23);
            this.btnIssueAdd.TabIndex = 1;
            this.btnIssueAdd.Text = "添加权限";
            this.btnIssueAdd.UseVisualStyleBackColor = true;
            this.btnIssueAdd.Click += new System.EventHandler(this.btnIssueAdd_Click);
            // 
            // btnIssueDel
            // 
            this.btnIssueDel.Location = new System.Drawing.Point(451, 76);
            this.btnIssueDel.Name = "btnIssueDel";
            this.btnIssueDel.Size = new System.Drawing.Size(75, 23);
            this.btnIssueDel.TabIndex = 2;
            this.btnIssueDel.Text = "删除权限";
            this.btnIssueDel.UseVisualStyleBackColor = true;
            this.btnIssueDel.Click += new System.EventHandler(this.btnIssueDel_Click);
            // 
            // btnIssueClr
            // 
            this.btnIssueClr.Location = new System.Drawing.Point(532, 76);
            this.btnIssueClr.Name = "btnIssueClr";
            this.btnIssueClr.Size = new System.Drawing.Size(75, 23);
            this.btnIssueClr.TabIndex = 3;
            this.btnIssueClr.Text = "清空权限";
            this.btnIssueClr.UseVisualStyleBackColor = true;
            this.btnIssueClr.Click += new System.EventHandler(this.btnIssueClr_Click);
            // 
            // frmBinding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 578);
            this.Controls.Add(this.btnIssueClr);
            this.Controls.Add(this.btnIssueDel);
            this.Controls.Add(this.btnIssueAdd);
            this.Controls.Add(this.labIsActive);
            this.Controls.Add(this.labLocation);
            this.Controls.Add(this.labSeries);
            this.Controls.Add(this.labCaption);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDecAll);
            this.Controls.Add(this.btnDecOne);
            this.Controls.Add(this.btnIncOne);
            this.Controls.Add(this.btnIncAll);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvUser);
            this.Controls.Add(this.dgvSelUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmBinding";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "权限管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBinding_FormClosed);
            this.Load += new System.EventHandler(this.frmBinding_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSelUser;
        private System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnIncAll;
        private System.Windows.Forms.Button btnIncOne;
        private System.Windows.Forms.Button btnDecOne;
        private System.Windows.Forms.Button btnDecAll;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labCaption;
        private System.Windows.Forms.Label labSeries;
        private System.Windows.Forms.Label labLocation;
        private System.Windows.Forms.Label labIsActive;
        private System.Windows.Forms.Button btnIssueAdd;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Button btnIssueDel;
        private System.Windows.Forms.Button btnIssueClr;
    }
}
