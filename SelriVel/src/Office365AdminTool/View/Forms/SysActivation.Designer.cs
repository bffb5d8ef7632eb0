namespace SelriVel.Office365AdminTool.View.Forms
{
    partial class SysActivation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysActivation));
            this.tableLayOutMain = new System.Windows.Forms.TableLayoutPanel();
            this.PanelTop = new System.Windows.Forms.Panel();
            this.LbleDemoLicensPath = new System.Windows.Forms.Label();
            this.lbleFullVerLicenPath = new System.Windows.Forms.Label();
            this.txtBoxDemoLicenseFilePath = new System.Windows.Forms.TextBox();
            this.txtBxFullLicensePath = new System.Windows.Forms.TextBox();
            this.lbleOrderID = new System.Windows.Forms.Label();
            this.txtBoxPurchaseOrderID = new System.Windows.Forms.TextBox();
            this.rdBtnRegisterLic = new System.Windows.Forms.RadioButton();
            this.lblPurchaseEmailID = new System.Windows.Forms.Label();
            this.TxtBoxPurchaseEmailID = new System.Windows.Forms.TextBox();
            this.rbtGetLicensFile = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.PanelMiddle = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.tableLayOutMain.SuspendLayout();
            this.PanelTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PanelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayOutMain
            // 
            this.tableLayOutMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayOutMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayOutMain.ColumnCount = 1;
            this.tableLayOutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayOutMain.Controls.Add(this.PanelTop, 0, 0);
            this.tableLayOutMain.Controls.Add(this.PanelMiddle, 0, 1);
            this.tableLayOutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayOutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayOutMain.Name = "tableLayOutMain";
            this.tableLayOutMain.RowCount = 2;
            this.tableLayOutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayOutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayOutMain.Size = new System.Drawing.Size(645, 299);
            this.tableLayOutMain.TabIndex = 0;
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.txtBoxDemoLicenseFilePath);
            this.PanelTop.Controls.Add(this.txtBoxPurchaseOrderID);
            this.groupBox1.Controls.Add(this.rdBtnRegisterLic);
            this.PanelTop.Controls.Add(this.TxtBoxPurchaseEmailID);
            this.PanelTop.Controls.Add(this.groupBox1);
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(645, 259);
            this.PanelTop.TabIndex = 0;
            // 
            // LbleDemoLicensPath
            // 
            this.LbleDemoLicensPath.AutoSize = true;
            this.LbleDemoLicensPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbleDemoLicensPath.ForeColor = System.Drawing.Color.Black;
            this.LbleDemoLicensPath.Location = new System.Drawing.Point(87, 220);
            this.LbleDemoLicensPath.Name = "LbleDemoLicensPath";
            this.LbleDemoLicensPath.Size = new System.Drawing.Size(137, 14);
            this.LbleDemoLicensPath.TabIndex = 11;
            this.LbleDemoLicensPath.Text = "Demo License File Path:";
            // 
            // lbleFullVerLicenPath
            // 
            this.lbleFullVerLicenPath.AutoSize = true;
            this.lbleFullVerLicenPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbleFullVerLicenPath.ForeColor = System.Drawing.Color.Black;
            this.lbleFullVerLicenPath.Location = new System.Drawing.Point(24, 48);
            this.lbleFullVerLicenPath.Name = "lbleFullVerLicenPath";
            this.lbleFullVerLicenPath.Size = new System.Drawing.Size(179, 14);
            this.lbleFullVerLicenPath.TabIndex = 3;
            this.lbleFullVerLicenPath.Text = "Select the Full version License :";
            // 
            // txtBoxDemoLicenseFilePath
            // 
            this.txtBoxDemoLicenseFilePath.BackColor = System.Drawing.Color.White;
            this.txtBoxDemoLicenseFilePath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxDemoLicenseFilePath.Location = new System.Drawing.Point(238, 217);
            this.txtBoxDemoLicenseFilePath.Name = "txtBoxDemoLicenseFilePath";
            this.txtBoxDemoLicenseFilePath.ReadOnly = true;
            this.txtBoxDemoLicenseFilePath.Size = new System.Drawing.Size(373, 22);
            this.txtBoxDemoLicenseFilePath.TabIndex = 10;
            // 
            // txtBxFullLicensePath
            // 
            this.txtBxFullLicensePath.BackColor = System.Drawing.Color.White;
            this.txtBxFullLicensePath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxFullLicensePath.Location = new System.Drawing.Point(27, 70);
            this.txtBxFullLicensePath.Name = "txtBxFullLicensePath";
            this.txtBxFullLicensePath.ReadOnly = true;
            this.txtBxFullLicensePath.Size = new System.Drawing.Size(495, 22);
            this.txtBxFullLicensePath.TabIndex = 2;
            // 
            // lbleOrderID
            // 
            this.lbleOrderID.AutoSize = true;
            this.lbleOrderID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbleOrderID.ForeColor = System.Drawing.Color.Black;
            this.lbleOrderID.Location = new System.Drawing.Point(53, 180);
            this.lbleOrderID.Name = "lbleOrderID";
            this.lbleOrderID.Size = new System.Drawing.Size(171, 14);
            this.lbleOrderID.TabIndex = 9;
            this.lbleOrderID.Text = "Enter The Purchase Order ID:";
            // 
            // txtBoxPurchaseOrderID
            // 
            this.txtBoxPurchaseOrderID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxPurchaseOrderID.Location = new System.Drawing.Point(239, 177);
            this.txtBoxPurchaseOrderID.Name = "txtBoxPurchaseOrderID";
            this.txtBoxPurchaseOrderID.Size = new System.Drawing.Size(373, 22);
            this.txtBoxPurchaseOrderID.TabIndex = 8;
            // 
            // rdBtnRegisterLic
            // 
            this.rdBtnRegisterLic.AutoSize = true;
            this.rdBtnRegisterLic.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.back1;
            this.rdBtnRegisterLic.Checked = true;
            this.rdBtnRegisterLic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnRegisterLic.Location = new System.Drawing.Point(12, 21);
            this.rdBtnRegisterLic.Name = "rdBtnRegisterLic";
            this.rdBtnRegisterLic.Size = new System.Drawing.Size(124, 18);
            this.rdBtnRegisterLic.TabIndex = 0;
            this.rdBtnRegisterLic.TabStop = true;
            this.rdBtnRegisterLic.Text = "Register License";
            this.rdBtnRegisterLic.UseVisualStyleBackColor = true;
            this.rdBtnRegisterLic.CheckedChanged += new System.EventHandler(this.rdBtnRegisterLic_CheckedChanged);
            // 
            // lblPurchaseEmailID
            // 
            this.lblPurchaseEmailID.AutoSize = true;
            this.lblPurchaseEmailID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchaseEmailID.ForeColor = System.Drawing.Color.Black;
            this.lblPurchaseEmailID.Location = new System.Drawing.Point(26, 139);
            this.lblPurchaseEmailID.Name = "lblPurchaseEmailID";
            this.lblPurchaseEmailID.Size = new System.Drawing.Size(198, 14);
            this.lblPurchaseEmailID.TabIndex = 7;
            this.lblPurchaseEmailID.Text = "Enter The Purchase Email Address:";
            // 
            // TxtBoxPurchaseEmailID
            // 
            this.TxtBoxPurchaseEmailID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBoxPurchaseEmailID.Location = new System.Drawing.Point(238, 136);
            this.TxtBoxPurchaseEmailID.Name = "TxtBoxPurchaseEmailID";
            this.TxtBoxPurchaseEmailID.Size = new System.Drawing.Size(373, 22);
            this.TxtBoxPurchaseEmailID.TabIndex = 6;
            // 
            // rbtGetLicensFile
            // 
            this.rbtGetLicensFile.AutoSize = true;
            this.rbtGetLicensFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbtGetLicensFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtGetLicensFile.ForeColor = System.Drawing.Color.Black;
            this.rbtGetLicensFile.Location = new System.Drawing.Point(8, 109);
            this.rbtGetLicensFile.Name = "rbtGetLicensFile";
            this.rbtGetLicensFile.Size = new System.Drawing.Size(117, 18);
            this.rbtGetLicensFile.TabIndex = 4;
            this.rbtGetLicensFile.TabStop = true;
            this.rbtGetLicensFile.Text = "Get License File";
            this.rbtGetLicensFile.UseVisualStyleBackColor = true;
            this.rbtGetLicensFile.CheckedChanged += new System.EventHandler(this.rbtGetLicensFile_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.control_back1;
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBox1.Controls.Add(this.LbleDemoLicensPath);
            this.groupBox1.Controls.Add(this.txtBxFullLicensePath);
            this.groupBox1.Controls.Add(this.lbleFullVerLicenPath);
            this.groupBox1.Controls.Add(this.BtnBrowse);
            this.groupBox1.Controls.Add(this.lblPurchaseEmailID);
            this.groupBox1.Controls.Add(this.lbleOrderID);
            this.groupBox1.Controls.Add(this.rbtGetLicensFile);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 273);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selection Option";
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnBrowse.Location = new System.Drawing.Point(533, 69);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(75, 23);
            this.BtnBrowse.TabIndex = 1;
            this.BtnBrowse.Text = "Browse";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // PanelMiddle
            // 
            this.PanelMiddle.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.back31;
            this.PanelMiddle.Controls.Add(this.btnCancel);
            this.PanelMiddle.Controls.Add(this.btnActivate);
            this.PanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddle.Location = new System.Drawing.Point(0, 259);
            this.PanelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.PanelMiddle.Name = "PanelMiddle";
            this.PanelMiddle.Size = new System.Drawing.Size(645, 40);
            this.PanelMiddle.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(323, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.Location = new System.Drawing.Point(232, 8);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 27);
            this.btnActivate.TabIndex = 11;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // SysActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(645, 299);
            this.Controls.Add(this.tableLayOutMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SysActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Activation";
            this.Load += new System.EventHandler(this.SysActivation_Load);
            this.tableLayOutMain.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.PanelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayOutMain;
        private System.Windows.Forms.Panel PanelTop;
        private System.Windows.Forms.Panel PanelMiddle;
        private System.Windows.Forms.Button BtnBrowse;
        private System.Windows.Forms.RadioButton rdBtnRegisterLic;
        private System.Windows.Forms.Label lbleFullVerLicenPath;
        private System.Windows.Forms.TextBox txtBxFullLicensePath;
        private System.Windows.Forms.Label lbleOrderID;
        private System.Windows.Forms.TextBox txtBoxPurchaseOrderID;
        private System.Windows.Forms.Label lblPurchaseEmailID;
        private System.Windows.Forms.TextBox TxtBoxPurchaseEmailID;
        private System.Windows.Forms.RadioButton rbtGetLicensFile;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label LbleDemoLicensPath;
        private System.Windows.Forms.TextBox txtBoxDemoLicenseFilePath;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
