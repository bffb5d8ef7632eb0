namespace SelriVel.Office365AdminTool.View.UserControls
{
    partial class AddNewUserToGDL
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
            this.pnlAddNewUser = new DevComponents.DotNetBar.PanelEx();
            this.lblAddNewUser = new DevComponents.DotNetBar.LabelX();
            this.btnHome = new DevComponents.DotNetBar.ButtonX();
            this.pnlUserFields = new DevComponents.DotNetBar.PanelEx();
            this.lblUserPrincipalName = new DevComponents.DotNetBar.LabelX();
            this.txtUserPrincipalName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new DevComponents.DotNetBar.LabelX();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new DevComponents.DotNetBar.LabelX();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new DevComponents.DotNetBar.LabelX();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.lblDepartment = new DevComponents.DotNetBar.LabelX();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblCountry = new DevComponents.DotNetBar.LabelX();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.lblUsageLocation = new DevComponents.DotNetBar.LabelX();
            this.txtUsageLocation = new System.Windows.Forms.TextBox();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlSave = new DevComponents.DotNetBar.PanelEx();
            this.btnImportCSV = new DevComponents.DotNetBar.ButtonX();
            this.progressBarImportCSV = new System.Windows.Forms.ProgressBar();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxPrinovexPBLogo = new System.Windows.Forms.PictureBox();
            this.pnlTopForHeader = new DevComponents.DotNetBar.PanelEx();
            this.pictureboxUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.pcitureboxToolName = new System.Windows.Forms.PictureBox();
            this.openFileDialogCSV = new System.Windows.Forms.OpenFileDialog();
            this.BaseTableLayoutPanel.SuspendLayout();
            this.pnlAddNewUser.SuspendLayout();
            this.pnlUserFields.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).BeginInit();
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
            this.BaseTableLayoutPanel.Controls.Add(this.pnlTopForHeader, 0, 0);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlAddNewUser, 0, 1);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlUserFields, 0, 2);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlSave, 0, 3);
            this.BaseTableLayoutPanel.Controls.Add(this.pnlBottom, 0, 4);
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
            // pnlAddNewUser
            // 
            this.pnlAddNewUser.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlAddNewUser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlAddNewUser.Controls.Add(this.lblAddNewUser);
            this.pnlAddNewUser.Controls.Add(this.btnHome);
            this.pnlAddNewUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddNewUser.Location = new System.Drawing.Point(0, 50);
            this.pnlAddNewUser.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAddNewUser.Name = "pnlAddNewUser";
            this.pnlAddNewUser.Size = new System.Drawing.Size(886, 53);
            // 
            // 
            // 
            this.pnlAddNewUser.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlAddNewUser.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlAddNewUser.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlAddNewUser.Style.GradientAngle = 90;
            this.pnlAddNewUser.TabIndex = 18;
            // 
            // lblAddNewUser
            // 
            this.lblAddNewUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblAddNewUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddNewUser.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddNewUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblAddNewUser.Location = new System.Drawing.Point(54, 3);
            this.lblAddNewUser.Margin = new System.Windows.Forms.Padding(0);
            this.lblAddNewUser.Name = "lblAddNewUser";
            this.lblAddNewUser.Size = new System.Drawing.Size(300, 33);
            this.lblAddNewUser.TabIndex = 12;
            this.lblAddNewUser.Text = "Add New User";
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
            // pnlUserFields
            // 
            this.pnlUserFields.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlUserFields.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlUserFields.Controls.Add(this.lblUserPrincipalName);
            this.pnlUserFields.Controls.Add(this.txtUserPrincipalName);
            this.pnlUserFields.Controls.Add(this.lblFirstName);
            this.pnlUserFields.Controls.Add(this.txtFirstName);
            this.pnlUserFields.Controls.Add(this.lblLastName);
            this.pnlUserFields.Controls.Add(this.txtLastName);
            this.pnlUserFields.Controls.Add(this.lblDisplayName);
            this.pnlUserFields.Controls.Add(this.txtDisplayName);
            this.pnlUserFields.Controls.Add(this.lblDepartment);
            this.pnlUserFields.Controls.Add(this.txtDepartment);
            this.pnlUserFields.Controls.Add(this.lblCountry);
            this.pnlUserFields.Controls.Add(this.txtCountry);
            this.pnlUserFields.Controls.Add(this.lblUsageLocation);
            this.pnlUserFields.Controls.Add(this.txtUsageLocation);
            this.pnlUserFields.Controls.Add(this.lblPassword);
            this.pnlUserFields.Controls.Add(this.txtPassword);
            this.pnlUserFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUserFields.Location = new System.Drawing.Point(0, 103);
            this.pnlUserFields.Margin = new System.Windows.Forms.Padding(0);
            this.pnlUserFields.Name = "pnlUserFields";
            this.pnlUserFields.Size = new System.Drawing.Size(886, 356);
            // 
            // 
            // 
            this.pnlUserFields.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlUserFields.Style.BackColor1.Color = System.Drawing.Color.Silver;
            this.pnlUserFields.Style.BackColor2.Color = System.Drawing.Color.Silver;
            this.pnlUserFields.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlUserFields.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlUserFields.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlUserFields.Style.GradientAngle = 90;
            this.pnlUserFields.TabIndex = 15;
            // 
            // lblUserPrincipalName
            // 
            // 
            // 
            // 
            this.lblUserPrincipalName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserPrincipalName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserPrincipalName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserPrincipalName.Location = new System.Drawing.Point(160, 14);
            this.lblUserPrincipalName.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserPrincipalName.Name = "lblUserPrincipalName";
            this.lblUserPrincipalName.Size = new System.Drawing.Size(170, 24);
            this.lblUserPrincipalName.TabIndex = 20;
            this.lblUserPrincipalName.Text = "User Principal Name";
            // 
            // txtUserPrincipalName
            // 
            this.txtUserPrincipalName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserPrincipalName.Location = new System.Drawing.Point(340, 14);
            this.txtUserPrincipalName.Name = "txtUserPrincipalName";
            this.txtUserPrincipalName.Size = new System.Drawing.Size(360, 26);
            this.txtUserPrincipalName.TabIndex = 0;
            // 
            // lblFirstName
            // 
            // 
            // 
            // 
            this.lblFirstName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirstName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblFirstName.Location = new System.Drawing.Point(160, 48);
            this.lblFirstName.Margin = new System.Windows.Forms.Padding(0);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(170, 24);
            this.lblFirstName.TabIndex = 21;
            this.lblFirstName.Text = "First Name";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstName.Location = new System.Drawing.Point(340, 48);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(360, 26);
            this.txtFirstName.TabIndex = 1;
            // 
            // lblLastName
            // 
            // 
            // 
            // 
            this.lblLastName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLastName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLastName.Location = new System.Drawing.Point(160, 82);
            this.lblLastName.Margin = new System.Windows.Forms.Padding(0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(170, 24);
            this.lblLastName.TabIndex = 22;
            this.lblLastName.Text = "Last Name";
            // 
            // txtLastName
            // 
            this.txtLastName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastName.Location = new System.Drawing.Point(340, 82);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(360, 26);
            this.txtLastName.TabIndex = 2;
            // 
            // lblDisplayName
            // 
            // 
            // 
            // 
            this.lblDisplayName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDisplayName.Location = new System.Drawing.Point(160, 116);
            this.lblDisplayName.Margin = new System.Windows.Forms.Padding(0);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(170, 24);
            this.lblDisplayName.TabIndex = 23;
            this.lblDisplayName.Text = "Display Name";
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplayName.Location = new System.Drawing.Point(340, 116);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(360, 26);
            this.txtDisplayName.TabIndex = 3;
            // 
            // lblDepartment
            // 
            // 
            // 
            // 
            this.lblDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDepartment.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDepartment.Location = new System.Drawing.Point(160, 150);
            this.lblDepartment.Margin = new System.Windows.Forms.Padding(0);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(170, 24);
            this.lblDepartment.TabIndex = 24;
            this.lblDepartment.Text = "Department";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDepartment.Location = new System.Drawing.Point(340, 150);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(360, 26);
            this.txtDepartment.TabIndex = 4;
            // 
            // lblCountry
            // 
            // 
            // 
            // 
            this.lblCountry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCountry.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCountry.Location = new System.Drawing.Point(160, 184);
            this.lblCountry.Margin = new System.Windows.Forms.Padding(0);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(170, 24);
            this.lblCountry.TabIndex = 25;
            this.lblCountry.Text = "Country";
            // 
            // txtCountry
            // 
            this.txtCountry.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountry.Location = new System.Drawing.Point(340, 184);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(360, 26);
            this.txtCountry.TabIndex = 5;
            // 
            // lblUsageLocation
            // 
            // 
            // 
            // 
            this.lblUsageLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUsageLocation.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsageLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUsageLocation.Location = new System.Drawing.Point(160, 218);
            this.lblUsageLocation.Margin = new System.Windows.Forms.Padding(0);
            this.lblUsageLocation.Name = "lblUsageLocation";
            this.lblUsageLocation.Size = new System.Drawing.Size(170, 24);
            this.lblUsageLocation.TabIndex = 26;
            this.lblUsageLocation.Text = "Usage Location";
            // 
            // txtUsageLocation
            // 
            this.txtUsageLocation.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsageLocation.Location = new System.Drawing.Point(340, 218);
            this.txtUsageLocation.Name = "txtUsageLocation";
            this.txtUsageLocation.Size = new System.Drawing.Size(360, 26);
            this.txtUsageLocation.TabIndex = 6;
            // 
            // lblPassword
            // 
            // 
            // 
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPassword.Location = new System.Drawing.Point(160, 252);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(170, 24);
            this.lblPassword.TabIndex = 27;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(340, 252);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(360, 26);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.ReadOnly = true;
            // 
            // pnlSave
            // 
            this.pnlSave.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlSave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSave.Controls.Add(this.btnImportCSV);
            this.pnlSave.Controls.Add(this.progressBarImportCSV);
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
            // btnImportCSV
            // 
            this.btnImportCSV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCSV.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnImportCSV.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportCSV.Image = global::SelriVel.Office365AdminTool.Properties.Resources.ImportFromCSV;
            this.btnImportCSV.Location = new System.Drawing.Point(8, 5);
            this.btnImportCSV.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(120, 20);
            this.btnImportCSV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImportCSV.TabIndex = 9;
            this.btnImportCSV.Tag = "Add the users of a CSV file";
            this.btnImportCSV.Text = "Import From CSV";
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // 
            // progressBarImportCSV
            // 
            this.progressBarImportCSV.Location = new System.Drawing.Point(140, 7);
            this.progressBarImportCSV.Name = "progressBarImportCSV";
            this.progressBarImportCSV.Size = new System.Drawing.Size(259, 16);
            this.progressBarImportCSV.TabIndex = 10;
            this.progressBarImportCSV.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::SelriVel.Office365AdminTool.Properties.Resources.check_arrow;
            this.btnSave.Location = new System.Drawing.Point(809, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 20);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 8;
            this.btnSave.Tag = "Save the user";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // openFileDialogCSV
            // 
            this.openFileDialogCSV.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // AddNewUserToGDL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.BaseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AddNewUserToGDL";
            this.Size = new System.Drawing.Size(886, 521);
            this.BaseTableLayoutPanel.ResumeLayout(false);
            this.pnlAddNewUser.ResumeLayout(false);
            this.pnlUserFields.ResumeLayout(false);
            this.pnlUserFields.PerformLayout();
            this.pnlSave.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).EndInit();
            this.pnlTopForHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel BaseTableLayoutPanel;
        private DevComponents.DotNetBar.PanelEx pnlAddNewUser;
        private DevComponents.DotNetBar.LabelX lblAddNewUser;
        private DevComponents.DotNetBar.ButtonX btnHome;
        private DevComponents.DotNetBar.PanelEx pnlUserFields;
        private DevComponents.DotNetBar.LabelX lblUserPrincipalName;
        private System.Windows.Forms.TextBox txtUserPrincipalName;
        private DevComponents.DotNetBar.LabelX lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private DevComponents.DotNetBar.LabelX lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private DevComponents.DotNetBar.LabelX lblDisplayName;
        private System.Windows.Forms.TextBox txtDisplayName;
        private DevComponents.DotNetBar.LabelX lblDepartment;
        private System.Windows.Forms.TextBox txtDepartment;
        private DevComponents.DotNetBar.LabelX lblCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private DevComponents.DotNetBar.LabelX lblUsageLocation;
        private System.Windows.Forms.TextBox txtUsageLocation;
        private DevComponents.DotNetBar.LabelX lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private DevComponents.DotNetBar.PanelEx pnlSave;
        private DevComponents.DotNetBar.ButtonX btnImportCSV;
        private System.Windows.Forms.ProgressBar progressBarImportCSV;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.PanelEx pnlBottom;
        private System.Windows.Forms.PictureBox pictureBoxPrinovexPBLogo;
        private DevComponents.DotNetBar.PanelEx pnlTopForHeader;
        private System.Windows.Forms.PictureBox pcitureboxToolName;
        private System.Windows.Forms.PictureBox pictureboxUser;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private System.Windows.Forms.OpenFileDialog openFileDialogCSV;
    }
}
