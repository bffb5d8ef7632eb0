namespace SelriVel.Office365AdminTool.View.UserControls
{
    partial class AddExternalContact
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BaseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlExternalContact = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnHome = new DevComponents.DotNetBar.ButtonX();
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxPrinovexPBLogo = new System.Windows.Forms.PictureBox();
            this.pnlSave = new DevComponents.DotNetBar.PanelEx();
            this.btnImportFromCSV = new DevComponents.DotNetBar.ButtonX();
            this.progressBarImport = new System.Windows.Forms.ProgressBar();
            this.openFileDialogCSV = new System.Windows.Forms.OpenFileDialog();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.lblContactName = new DevComponents.DotNetBar.LabelX();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.lblExternalEmail = new DevComponents.DotNetBar.LabelX();
            this.txtExternalEmail = new System.Windows.Forms.TextBox();
            this.lblAlias = new DevComponents.DotNetBar.LabelX();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.pnlTopForHeader = new DevComponents.DotNetBar.PanelEx();
            this.pictureboxUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.pcitureboxToolName = new System.Windows.Forms.PictureBox();
            this.BaseTableLayoutPanel.SuspendLayout();
            this.pnlExternalContact.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).BeginInit();
            this.pnlSave.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlTopForHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseTableLayoutPanel
            // 
            this.BaseTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BaseTableLayoutPanel.BackColor = System.Drawing.Color.LightGray;
            this.BaseTableLayoutPanel.ColumnCount = 1;
            this.BaseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BaseTableLayoutPanel.Controls.Add(this.pnlExternalContact, 0, 1);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlBottom, 0, 4);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlSave, 0, 3);
            this.BaseTableLayoutPanel.Controls.Add(this.panelEx2, 0, 2);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlTopForHeader, 0, 0);
            this.BaseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.BaseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BaseTableLayoutPanel.Name = "BaseTableLayoutPanel";
            this.BaseTableLayoutPanel.RowCount = 5;
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.693985F));
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.22038F));
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68.47653F));
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.804554F));
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.804554F));
            this.BaseTableLayoutPanel.Size = new System.Drawing.Size(886, 521);
            this.BaseTableLayoutPanel.TabIndex = 0;
            // 
            // pnlExternalContact
            // 
            this.pnlExternalContact.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlExternalContact.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlExternalContact.Controls.Add(this.labelX1);
            this.pnlExternalContact.Controls.Add(this.btnHome);
            this.pnlExternalContact.Location = new System.Drawing.Point(0, 50);
            this.pnlExternalContact.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExternalContact.Name = "pnlExternalContact";
            this.pnlExternalContact.Size = new System.Drawing.Size(886, 53);
            // 
            // 
            // 
            this.pnlExternalContact.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlExternalContact.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExternalContact.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlExternalContact.Style.GradientAngle = 90;
            this.pnlExternalContact.TabIndex = 18;
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.labelX1.Location = new System.Drawing.Point(54, 3);
            this.labelX1.Margin = new System.Windows.Forms.Padding(0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(300, 33);
            this.labelX1.TabIndex = 12;
            this.labelX1.Text = "Add External Contact";
            // 
            // btnHome
            // 
            this.btnHome.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnHome.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btnHome.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHome.Image = global::SelriVel.Office365AdminTool.Properties.Resources.Go_Home;
            this.btnHome.Location = new System.Drawing.Point(5, 4);
            this.btnHome.Margin = new System.Windows.Forms.Padding(0);
            this.btnHome.Name = "btnHome";
            this.btnHome.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnHome.Size = new System.Drawing.Size(36, 32);
            this.btnHome.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHome.TabIndex = 11;
            this.btnHome.Tag = "Go Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlBottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlBottom.Controls.Add(this.pictureBoxPrinovexPBLogo);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 489);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(886, 32);
            // 
            // 
            // 
            this.pnlBottom.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottom.Style.GradientAngle = 90;
            this.pnlBottom.TabIndex = 17;
            // 
            // pictureBoxPrinovexPBLogo
            // 
            this.pictureBoxPrinovexPBLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxPrinovexPBLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPrinovexPBLogo.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.logo_prinovex;
            this.pictureBoxPrinovexPBLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPrinovexPBLogo.Location = new System.Drawing.Point(9, 5);
            this.pictureBoxPrinovexPBLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPrinovexPBLogo.Name = "pictureBoxPrinovexPBLogo";
            this.pictureBoxPrinovexPBLogo.Size = new System.Drawing.Size(94, 23);
            this.pictureBoxPrinovexPBLogo.TabIndex = 11;
            this.pictureBoxPrinovexPBLogo.TabStop = false;
            // 
            // pnlSave
            // 
            this.pnlSave.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlSave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSave.Controls.Add(this.btnImportFromCSV);
            this.pnlSave.Controls.Add(this.progressBarImport);
            this.pnlSave.Controls.Add(this.btnSave);
            this.pnlSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSave.Location = new System.Drawing.Point(0, 459);
            this.pnlSave.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(886, 30);
            // 
            // 
            // 
            this.pnlSave.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSave.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlSave.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSave.Style.GradientAngle = 90;
            this.pnlSave.TabIndex = 16;
            // 
            // btnImportFromCSV
            // 
            this.btnImportFromCSV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportFromCSV.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnImportFromCSV.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportFromCSV.Image = global::SelriVel.Office365AdminTool.Properties.Resources.ImportFromCSV;
            this.btnImportFromCSV.Location = new System.Drawing.Point(8, 5);
            this.btnImportFromCSV.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportFromCSV.Name = "btnImportFromCSV";
            this.btnImportFromCSV.Size = new System.Drawing.Size(120, 20);
            this.btnImportFromCSV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImportFromCSV.TabIndex = 3;
            this.btnImportFromCSV.Tag = "Import contacts from CSV";
            this.btnImportFromCSV.Text = "Import From CSV";
            this.btnImportFromCSV.Click += new System.EventHandler(this.btnImportFromCSV_Click);
            // 
            // progressBarImport
            // 
            this.progressBarImport.Location = new System.Drawing.Point(140, 7);
            this.progressBarImport.Name = "progressBarImport";
            this.progressBarImport.Size = new System.Drawing.Size(259, 16);
            this.progressBarImport.TabIndex = 6;
            this.progressBarImport.Visible = false;
            // 
            // openFileDialogCSV
            // 
            this.openFileDialogCSV.Filter = "CSV files (*.csv)|*.csv";
            this.openFileDialogCSV.Title = "Select the CSV file of contacts";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::SelriVel.Office365AdminTool.Properties.Resources.AddContacts;
            this.btnSave.Location = new System.Drawing.Point(809, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 20);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 2;
            this.btnSave.Tag = "Add the contact";
            this.btnSave.Text = "Add";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.lblContactName);
            this.panelEx2.Controls.Add(this.txtContactName);
            this.panelEx2.Controls.Add(this.lblExternalEmail);
            this.panelEx2.Controls.Add(this.txtExternalEmail);
            this.panelEx2.Controls.Add(this.lblAlias);
            this.panelEx2.Controls.Add(this.txtAlias);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 103);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.MarkupUsesStyleAlignment = true;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(886, 356);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.Silver;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.Silver;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 15;
            // 
            // lblContactName
            // 
            // 
            // 
            // 
            this.lblContactName.BackColor = System.Drawing.Color.Transparent;
            this.lblContactName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblContactName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblContactName.Location = new System.Drawing.Point(54, 40);
            this.lblContactName.Margin = new System.Windows.Forms.Padding(0);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(160, 26);
            this.lblContactName.TabIndex = 10;
            this.lblContactName.Text = "Contact Name";
            // 
            // txtContactName
            // 
            this.txtContactName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactName.Location = new System.Drawing.Point(230, 40);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(360, 26);
            this.txtContactName.TabIndex = 0;
            // 
            // lblExternalEmail
            // 
            // 
            // 
            // 
            this.lblExternalEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblExternalEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalEmail.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExternalEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblExternalEmail.Location = new System.Drawing.Point(54, 90);
            this.lblExternalEmail.Margin = new System.Windows.Forms.Padding(0);
            this.lblExternalEmail.Name = "lblExternalEmail";
            this.lblExternalEmail.Size = new System.Drawing.Size(160, 26);
            this.lblExternalEmail.TabIndex = 11;
            this.lblExternalEmail.Text = "External Email Id";
            // 
            // txtExternalEmail
            // 
            this.txtExternalEmail.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExternalEmail.Location = new System.Drawing.Point(230, 90);
            this.txtExternalEmail.Name = "txtExternalEmail";
            this.txtExternalEmail.Size = new System.Drawing.Size(360, 26);
            this.txtExternalEmail.TabIndex = 1;
            // 
            // lblAlias
            // 
            // 
            // 
            // 
            this.lblAlias.BackColor = System.Drawing.Color.Transparent;
            this.lblAlias.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlias.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblAlias.Location = new System.Drawing.Point(54, 140);
            this.lblAlias.Margin = new System.Windows.Forms.Padding(0);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(160, 26);
            this.lblAlias.TabIndex = 12;
            this.lblAlias.Text = "Alias";
            // 
            // txtAlias
            // 
            this.txtAlias.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlias.Location = new System.Drawing.Point(230, 140);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(360, 26);
            this.txtAlias.TabIndex = 2;
            // 
            // pnlTopForHeader
            // 
            this.pnlTopForHeader.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlTopForHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlTopForHeader.Controls.Add(this.pictureboxUser);
            this.pnlTopForHeader.Controls.Add(this.lblUserName);
            this.pnlTopForHeader.Controls.Add(this.pcitureboxToolName);
            this.pnlTopForHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopForHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlTopForHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopForHeader.Name = "pnlTopForHeader";
            this.pnlTopForHeader.Size = new System.Drawing.Size(886, 50);
            // 
            // 
            // 
            this.pnlTopForHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTopForHeader.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTopForHeader.Style.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.pnlOrangeHeader;
            this.pnlTopForHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTopForHeader.Style.GradientAngle = 90;
            this.pnlTopForHeader.TabIndex = 14;
            // 
            // pictureboxUser
            // 
            this.pictureboxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureboxUser.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.User3;
            this.pictureboxUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureboxUser.Location = new System.Drawing.Point(836, 0);
            this.pictureboxUser.Name = "pictureboxUser";
            this.pictureboxUser.Size = new System.Drawing.Size(43, 48);
            this.pictureboxUser.TabIndex = 13;
            this.pictureboxUser.TabStop = false;
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(738, 3);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(92, 44);
            this.lblUserName.TabIndex = 14;
            this.lblUserName.Text = "<div align=\"right\"><font size=\"+4\">Sample</font><br/>User</div>";
            // 
            // pcitureboxToolName
            // 
            this.pcitureboxToolName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pcitureboxToolName.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.header;
            this.pcitureboxToolName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcitureboxToolName.Location = new System.Drawing.Point(0, 3);
            this.pcitureboxToolName.Name = "pcitureboxToolName";
            this.pcitureboxToolName.Size = new System.Drawing.Size(732, 45);
            this.pcitureboxToolName.TabIndex = 12;
            this.pcitureboxToolName.TabStop = false;
            // 
            // AddExternalContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.BaseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AddExternalContact";
            this.Size = new System.Drawing.Size(886, 521);
            this.BaseTableLayoutPanel.ResumeLayout(false);
            this.pnlExternalContact.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).EndInit();
            this.pnlSave.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlTopForHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel BaseTableLayoutPanel;
        private DevComponents.DotNetBar.PanelEx pnlExternalContact;
        private DevComponents.DotNetBar.PanelEx pnlBottom;
        private DevComponents.DotNetBar.PanelEx pnlSave;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx pnlTopForHeader;
        private System.Windows.Forms.PictureBox pcitureboxToolName;
        private System.Windows.Forms.PictureBox pictureboxUser;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private System.Windows.Forms.PictureBox pictureBoxPrinovexPBLogo;
        private DevComponents.DotNetBar.ButtonX btnHome;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnImportFromCSV;
        private System.Windows.Forms.ProgressBar progressBarImport;
        private System.Windows.Forms.OpenFileDialog openFileDialogCSV;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX lblContactName;
        private System.Windows.Forms.TextBox txtContactName;
        private DevComponents.DotNetBar.LabelX lblExternalEmail;
        private System.Windows.Forms.TextBox txtExternalEmail;
        private DevComponents.DotNetBar.LabelX lblAlias;
        private System.Windows.Forms.TextBox txtAlias;
    }
}
