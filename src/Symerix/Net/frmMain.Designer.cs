namespace Symerix.Net
{
    partial class frmMain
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
            this.dgvDev = new System.Windows.Forms.DataGridView();
            this.dgcCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIsActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBinding = new System.Windows.Forms.Button();
            this.btnMasterCard = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDev)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDev
            // 
            this.dgvDev.AllowUserToAddRows = false;
            this.dgvDev.AllowUserToDeleteRows = false;
            this.dgvDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcCaption,
            this.dgcSeries,
            this.dgcLocation,
            this.dgcIsActive});
            this.dgvDev.Location = new System.Drawing.Point(22, 48);
            this.dgvDev.MultiSelect = false;
            this.dgvDev.Name = "dgvDev";
            this.dgvDev.ReadOnly = true;
            this.dgvDev.RowTemplate.Height = 23;
            this.dgvDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDev.Size = new System.Drawing.Size(500, 300);
            this.dgvDev.TabIndex = 0;
            // 
            // dgcCaption
            // 
            this.dgcCaption.DataPropertyName = "Caption";
            this.dgcCaption.HeaderText = "设备名称";
            this.dgcCaption.Name = "dgcCaption";
            this.dgcCaption.ReadOnly = true;
            this.dgcCaption.Width = 120;
            // 
            // dgcSeries
            // 
            this.dgcSeries.DataPropertyName = "Series";
            this.dgcSeries.HeaderText = "序列号";
            this.dgcSeries.Name = "dgcSeries";
            this.dgcSeries.ReadOnly = true;
            // 
            // dgcLocation
            // 
            this.dgcLocation.DataPropertyName = "Location";
            this.dgcLocation.HeaderText = "安装位置";
            this.dgcLocation.Name = "dgcLocation";
            this.dgcLocation.ReadOnly = true;
            this.dgcLocation.Width = 160;
            // 
            // dgcIsActive
            // 
            this.dgcIsActive.DataPropertyName = "IsActive";
            this.dgcIsActive.HeaderText = "激活";
            this.dgcIsActive.Name = "dgcIsActive";
            this.dgcIsActive.ReadOnly = true;
            this.dgcIsActive.Width = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(22, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "设备列表：";
            // 
            // btnBinding
            // 
            this.btnBinding.Location = new System.Drawing.Point(366, 15);
            this.btnBinding.Name = "btnBinding";
            this.btnBinding.Size = new System.Drawing.Size(75, 23);
            this.btnBinding.TabIndex = 1;
            this.btnBinding.Text = "权限管理";
            this.btnBinding.UseVisualStyleBackColor = true;
            this.btnBinding.Click += new System.EventHandler(this.btnBinding_Click);
            // 
            // btnMasterCard
            // 
            this.btnMasterCard.Location = new System.Drawing.Point(447, 15);
            this.btnMasterCard.Name = "btnMasterCard";
            this.btnMasterCard.Size = new System.Drawing.Size(75, 23);
            this.btnMasterCard.TabIndex = 2;
            this.btnMasterCard.Text = "母卡设置";
            this.btnMasterCard.UseVisualStyleBackColor = true;
            this.btnMasterCard.Click += new System.EventHandler(this.btnMasterCard_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 370);
            this.Controls.Add(this.btnMasterCard);
            this.Controls.Add(this.btnBinding);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvDev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门禁设备管理";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDev)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSeries;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcLocation;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcIsActive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBinding;
        private System.Windows.Forms.Button btnMasterCard;
    }
}
