namespace SelriVel.Office365AdminTool.View.UserControls
{
    partial class CMDLetsSupport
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
            this.pnlTopForHeader = new DevComponents.DotNetBar.PanelEx();
            this.pictureboxUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.pcitureboxToolName = new System.Windows.Forms.PictureBox();
            this.pnlFeatures = new DevComponents.DotNetBar.PanelEx();
            this.btnAddUser = new DevComponents.DotNetBar.ButtonX();
            this.btnMailBoxes = new DevComponents.DotNetBar.ButtonX();
            this.btnSignature = new DevComponents.DotNetBar.ButtonX();
            this.btnGlobalAddressBook = new DevComponents.DotNetBar.ButtonX();
            this.btnDisclaimer = new DevComponents.DotNetBar.ButtonX();
            this.btnExternalContact = new DevComponents.DotNetBar.ButtonX();
            this.progressBarFetch = new System.Windows.Forms.ProgressBar();
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxPrinovexPBLogo = new System.Windows.Forms.PictureBox();
            this.pnlTopForHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).BeginInit();
            this.pnlFeatures.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTopForHeader
            // 
            this.pnlTopForHeader.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlTopForHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlTopForHeader.Controls.Add(this.pictureboxUser);
            this.pnlTopForHeader.Controls.Add(this.lblUserName);
            this.pnlTopForHeader.Controls.Add(this.pcitureboxToolName);
            this.pnlTopForHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopForHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlTopForHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopForHeader.Name = "pnlTopForHeader";
            this.pnlTopForHeader.Size = new System.Drawing.Size(886, 50);
            this.pnlTopForHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTopForHeader.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTopForHeader.Style.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.pnlOrangeHeader;
            this.pnlTopForHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTopForHeader.Style.GradientAngle = 90;
            this.pnlTopForHeader.TabIndex = 0;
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
            // pnlFeatures
            // 
            this.pnlFeatures.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlFeatures.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlFeatures.Controls.Add(this.btnAddUser);
            this.pnlFeatures.Controls.Add(this.btnMailBoxes);
            this.pnlFeatures.Controls.Add(this.btnSignature);
            this.pnlFeatures.Controls.Add(this.btnGlobalAddressBook);
            this.pnlFeatures.Controls.Add(this.btnDisclaimer);
            this.pnlFeatures.Controls.Add(this.btnExternalContact);
            this.pnlFeatures.Controls.Add(this.progressBarFetch);
            this.pnlFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeatures.Location = new System.Drawing.Point(0, 50);
            this.pnlFeatures.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFeatures.Name = "pnlFeatures";
            this.pnlFeatures.Size = new System.Drawing.Size(886, 439);
            this.pnlFeatures.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlFeatures.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlFeatures.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlFeatures.Style.GradientAngle = 90;
            this.pnlFeatures.TabIndex = 1;
            // 
            // btnAddUser
            // 
            this.btnAddUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddUser.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAddUser.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Image = global::SelriVel.Office365AdminTool.Properties.Resources.manage_users;
            this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddUser.Location = new System.Drawing.Point(60, 40);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(230, 140);
            this.btnAddUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddUser.TabIndex = 0;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnMailBoxes
            // 
            this.btnMailBoxes.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMailBoxes.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnMailBoxes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMailBoxes.Image = global::SelriVel.Office365AdminTool.Properties.Resources.m_mailboxes;
            this.btnMailBoxes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMailBoxes.Location = new System.Drawing.Point(330, 40);
            this.btnMailBoxes.Name = "btnMailBoxes";
            this.btnMailBoxes.Size = new System.Drawing.Size(230, 140);
            this.btnMailBoxes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMailBoxes.TabIndex = 1;
            this.btnMailBoxes.Text = "Mailboxes";
            this.btnMailBoxes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMailBoxes.Click += new System.EventHandler(this.btnMailBoxes_Click);
            // 
            // btnSignature
            // 
            this.btnSignature.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSignature.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnSignature.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignature.Image = global::SelriVel.Office365AdminTool.Properties.Resources.m_signature;
            this.btnSignature.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSignature.Location = new System.Drawing.Point(600, 40);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(230, 140);
            this.btnSignature.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSignature.TabIndex = 2;
            this.btnSignature.Text = "Signature";
            this.btnSignature.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btnGlobalAddressBook
            // 
            this.btnGlobalAddressBook.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGlobalAddressBook.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnGlobalAddressBook.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGlobalAddressBook.Image = global::SelriVel.Office365AdminTool.Properties.Resources.m_address_list;
            this.btnGlobalAddressBook.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGlobalAddressBook.Location = new System.Drawing.Point(60, 210);
            this.btnGlobalAddressBook.Name = "btnGlobalAddressBook";
            this.btnGlobalAddressBook.Size = new System.Drawing.Size(230, 140);
            this.btnGlobalAddressBook.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGlobalAddressBook.TabIndex = 3;
            this.btnGlobalAddressBook.Text = "Address Book";
            this.btnGlobalAddressBook.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGlobalAddressBook.Click += new System.EventHandler(this.btnGlobalAddressBook_Click);
            // 
            // btnDisclaimer
            // 
            this.btnDisclaimer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisclaimer.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnDisclaimer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisclaimer.Image = global::SelriVel.Office365AdminTool.Properties.Resources.m_disclaimer;
            this.btnDisclaimer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDisclaimer.Location = new System.Drawing.Point(330, 210);
            this.btnDisclaimer.Name = "btnDisclaimer";
            this.btnDisclaimer.Size = new System.Drawing.Size(230, 140);
            this.btnDisclaimer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisclaimer.TabIndex = 4;
            this.btnDisclaimer.Text = "Disclaimer";
            this.btnDisclaimer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDisclaimer.Click += new System.EventHandler(this.btnDisclaimer_Click);
            // 
            // btnExternalContact
            // 
            this.btnExternalContact.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExternalContact.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnExternalContact.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExternalContact.Image = global::SelriVel.Office365AdminTool.Properties.Resources.AddContacts;
            this.btnExternalContact.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExternalContact.Location = new System.Drawing.Point(600, 210);
            this.btnExternalContact.Name = "btnExternalContact";
            this.btnExternalContact.Size = new System.Drawing.Size(230, 140);
            this.btnExternalContact.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExternalContact.TabIndex = 5;
            this.btnExternalContact.Text = "External Contact";
            this.btnExternalContact.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExternalContact.Click += new System.EventHandler(this.btnExternalContact_Click);
            // 
            // progressBarFetch
            // 
            this.progressBarFetch.Location = new System.Drawing.Point(60, 395);
            this.progressBarFetch.MarqueeAnimationSpeed = 30;
            this.progressBarFetch.Name = "progressBarFetch";
            this.progressBarFetch.Size = new System.Drawing.Size(770, 18);
            this.progressBarFetch.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarFetch.TabIndex = 6;
            this.progressBarFetch.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlBottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlBottom.Controls.Add(this.pictureBoxPrinovexPBLogo);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 489);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(886, 32);
            this.pnlBottom.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottom.Style.GradientAngle = 90;
            this.pnlBottom.TabIndex = 2;
            // 
            // pictureBoxPrinovexPBLogo
            // 
            this.pictureBoxPrinovexPBLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPrinovexPBLogo.BackgroundImage = global::SelriVel.Office365AdminTool.Properties.Resources.logo_prinovex;
            this.pictureBoxPrinovexPBLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPrinovexPBLogo.Location = new System.Drawing.Point(9, 5);
            this.pictureBoxPrinovexPBLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPrinovexPBLogo.Name = "pictureBoxPrinovexPBLogo";
            this.pictureBoxPrinovexPBLogo.Size = new System.Drawing.Size(94, 23);
            this.pictureBoxPrinovexPBLogo.TabIndex = 0;
            this.pictureBoxPrinovexPBLogo.TabStop = false;
            // 
            // CMDLetsSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlFeatures);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTopForHeader);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CMDLetsSupport";
            this.Size = new System.Drawing.Size(886, 521);
            this.pnlTopForHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).EndInit();
            this.pnlFeatures.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlTopForHeader;
        private System.Windows.Forms.PictureBox pictureboxUser;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private System.Windows.Forms.PictureBox pcitureboxToolName;
        private DevComponents.DotNetBar.PanelEx pnlFeatures;
        private DevComponents.DotNetBar.ButtonX btnAddUser;
        private DevComponents.DotNetBar.ButtonX btnMailBoxes;
        private DevComponents.DotNetBar.ButtonX btnSignature;
        private DevComponents.DotNetBar.ButtonX btnGlobalAddressBook;
        private DevComponents.DotNetBar.ButtonX btnDisclaimer;
        private DevComponents.DotNetBar.ButtonX btnExternalContact;
        private System.Windows.Forms.ProgressBar progressBarFetch;
        private DevComponents.DotNetBar.PanelEx pnlBottom;
        private System.Windows.Forms.PictureBox pictureBoxPrinovexPBLogo;
    }
}
