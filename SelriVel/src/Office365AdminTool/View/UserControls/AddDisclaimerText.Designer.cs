namespace SelriVel.Office365AdminTool.View.UserControls
{
    partial class AddDisclaimerText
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
            this.pnlDisclaimer = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnHome = new DevComponents.DotNetBar.ButtonX();
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxPrinovexPBLogo = new System.Windows.Forms.PictureBox();
            this.pnlSave = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxApplyDisclaimer = new System.Windows.Forms.PictureBox();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.AddDisclaimertableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.DisclaimerRichTextBox = new RicherTextBox.RicherTextBox();
            this.pnlRuleName = new DevComponents.DotNetBar.PanelEx();
            this.lblRuleName = new DevComponents.DotNetBar.LabelX();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.pnlTopForHeader = new DevComponents.DotNetBar.PanelEx();
            this.pictureboxUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.pcitureboxToolName = new System.Windows.Forms.PictureBox();
            this.BaseTableLayoutPanel.SuspendLayout();
            this.pnlDisclaimer.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).BeginInit();
            this.pnlSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplyDisclaimer)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.AddDisclaimertableLayoutPanel.SuspendLayout();
            this.pnlRuleName.SuspendLayout();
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
            this.BaseTableLayoutPanel.Controls.Add(this.pnlDisclaimer, 0, 1);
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
            // pnlDisclaimer
            // 
            this.pnlDisclaimer.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlDisclaimer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlDisclaimer.Controls.Add(this.labelX1);
            this.pnlDisclaimer.Controls.Add(this.btnHome);
            this.pnlDisclaimer.Location = new System.Drawing.Point(0, 50);
            this.pnlDisclaimer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDisclaimer.Name = "pnlDisclaimer";
            this.pnlDisclaimer.Size = new System.Drawing.Size(886, 53);
            // 
            // 
            // 
            this.pnlDisclaimer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDisclaimer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDisclaimer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDisclaimer.Style.GradientAngle = 90;
            this.pnlDisclaimer.TabIndex = 18;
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
            this.labelX1.Size = new System.Drawing.Size(200, 33);
            this.labelX1.TabIndex = 12;
            this.labelX1.Text = "Add Disclaimer";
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
            this.pnlSave.Controls.Add(this.pictureBoxApplyDisclaimer);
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
            // pictureBoxApplyDisclaimer
            // 
            this.pictureBoxApplyDisclaimer.Image = global::SelriVel.Office365AdminTool.Properties.Resources.applying_disclaimer_to_users;
            this.pictureBoxApplyDisclaimer.Location = new System.Drawing.Point(8, 4);
            this.pictureBoxApplyDisclaimer.Name = "pictureBoxApplyDisclaimer";
            this.pictureBoxApplyDisclaimer.Size = new System.Drawing.Size(259, 20);
            this.pictureBoxApplyDisclaimer.TabIndex = 6;
            this.pictureBoxApplyDisclaimer.TabStop = false;
            this.pictureBoxApplyDisclaimer.Visible = false;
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
            this.btnSave.TabIndex = 2;
            this.btnSave.Tag = "Add the disclaimer";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.AddDisclaimertableLayoutPanel);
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
            // AddDisclaimertableLayoutPanel
            // 
            this.AddDisclaimertableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.AddDisclaimertableLayoutPanel.ColumnCount = 1;
            this.AddDisclaimertableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AddDisclaimertableLayoutPanel.Controls.Add(this.pnlRuleName, 0, 0);
            this.AddDisclaimertableLayoutPanel.Controls.Add(this.DisclaimerRichTextBox, 0, 1);
            this.AddDisclaimertableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddDisclaimertableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.AddDisclaimertableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.AddDisclaimertableLayoutPanel.Name = "AddDisclaimertableLayoutPanel";
            this.AddDisclaimertableLayoutPanel.RowCount = 2;
            this.AddDisclaimertableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.AddDisclaimertableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.AddDisclaimertableLayoutPanel.Size = new System.Drawing.Size(886, 356);
            this.AddDisclaimertableLayoutPanel.TabIndex = 2;
            // 
            // pnlRuleName
            // 
            this.pnlRuleName.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlRuleName.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlRuleName.Controls.Add(this.lblRuleName);
            this.pnlRuleName.Controls.Add(this.txtRuleName);
            this.pnlRuleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRuleName.Location = new System.Drawing.Point(3, 3);
            this.pnlRuleName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRuleName.Name = "pnlRuleName";
            this.pnlRuleName.Size = new System.Drawing.Size(880, 34);
            // 
            // 
            // 
            this.pnlRuleName.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlRuleName.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlRuleName.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlRuleName.Style.GradientAngle = 90;
            this.pnlRuleName.TabIndex = 2;
            // 
            // lblRuleName
            // 
            this.lblRuleName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // 
            // 
            this.lblRuleName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRuleName.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRuleName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblRuleName.Location = new System.Drawing.Point(7, 5);
            this.lblRuleName.Margin = new System.Windows.Forms.Padding(0);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(110, 26);
            this.lblRuleName.TabIndex = 14;
            this.lblRuleName.Text = "Rule Name";
            // 
            // txtRuleName
            // 
            this.txtRuleName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRuleName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRuleName.Location = new System.Drawing.Point(125, 5);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(320, 26);
            this.txtRuleName.TabIndex = 0;
            // 
            // DisclaimerRichTextBox
            // 
            this.DisclaimerRichTextBox.AlignCenterVisible = true;
            this.DisclaimerRichTextBox.AlignLeftVisible = true;
            this.DisclaimerRichTextBox.AlignRightVisible = true;
            this.DisclaimerRichTextBox.BoldVisible = true;
            this.DisclaimerRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisclaimerRichTextBox.BulletsVisible = true;
            this.DisclaimerRichTextBox.ChooseFontVisible = true;
            this.DisclaimerRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisclaimerRichTextBox.FindReplaceVisible = true;
            this.DisclaimerRichTextBox.FontColorVisible = true;
            this.DisclaimerRichTextBox.FontFamilyVisible = true;
            this.DisclaimerRichTextBox.FontSizeVisible = true;
            this.DisclaimerRichTextBox.GroupAlignmentVisible = true;
            this.DisclaimerRichTextBox.GroupBoldUnderlineItalicVisible = true;
            this.DisclaimerRichTextBox.GroupFontColorVisible = true;
            this.DisclaimerRichTextBox.GroupFontNameAndSizeVisible = true;
            this.DisclaimerRichTextBox.GroupIndentationAndBulletsVisible = true;
            this.DisclaimerRichTextBox.GroupInsertVisible = true;
            this.DisclaimerRichTextBox.GroupSaveAndLoadVisible = false;
            this.DisclaimerRichTextBox.GroupZoomVisible = true;
            this.DisclaimerRichTextBox.INDENT = 10;
            this.DisclaimerRichTextBox.IndentVisible = true;
            this.DisclaimerRichTextBox.InsertPictureVisible = true;
            this.DisclaimerRichTextBox.ItalicVisible = true;
            this.DisclaimerRichTextBox.LoadVisible = false;
            this.DisclaimerRichTextBox.Location = new System.Drawing.Point(3, 40);
            this.DisclaimerRichTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.DisclaimerRichTextBox.Name = "DisclaimerRichTextBox";
            this.DisclaimerRichTextBox.OutdentVisible = true;
            this.DisclaimerRichTextBox.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset204 Microso" +
    "ft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs18\\par\r\n}\r\n";
            this.DisclaimerRichTextBox.SaveVisible = false;
            this.DisclaimerRichTextBox.SeparatorAlignVisible = true;
            this.DisclaimerRichTextBox.SeparatorBoldUnderlineItalicVisible = true;
            this.DisclaimerRichTextBox.SeparatorFontColorVisible = true;
            this.DisclaimerRichTextBox.SeparatorFontVisible = true;
            this.DisclaimerRichTextBox.SeparatorIndentAndBulletsVisible = true;
            this.DisclaimerRichTextBox.SeparatorInsertVisible = true;
            this.DisclaimerRichTextBox.SeparatorSaveLoadVisible = false;
            this.DisclaimerRichTextBox.Size = new System.Drawing.Size(880, 313);
            this.DisclaimerRichTextBox.TabIndex = 1;
            this.DisclaimerRichTextBox.ToolStripVisible = true;
            this.DisclaimerRichTextBox.UnderlineVisible = true;
            this.DisclaimerRichTextBox.WordWrapVisible = true;
            this.DisclaimerRichTextBox.ZoomFactorTextVisible = true;
            this.DisclaimerRichTextBox.ZoomInVisible = true;
            this.DisclaimerRichTextBox.ZoomOutVisible = true;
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
            // AddDisclaimerText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.BaseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AddDisclaimerText";
            this.Size = new System.Drawing.Size(886, 521);
            this.BaseTableLayoutPanel.ResumeLayout(false);
            this.pnlDisclaimer.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).EndInit();
            this.pnlSave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplyDisclaimer)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.AddDisclaimertableLayoutPanel.ResumeLayout(false);
            this.pnlRuleName.ResumeLayout(false);
            this.pnlRuleName.PerformLayout();
            this.pnlTopForHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel BaseTableLayoutPanel;
        private DevComponents.DotNetBar.PanelEx pnlDisclaimer;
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
        private System.Windows.Forms.PictureBox pictureBoxApplyDisclaimer;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.TableLayoutPanel AddDisclaimertableLayoutPanel;
        private RicherTextBox.RicherTextBox DisclaimerRichTextBox;
        private DevComponents.DotNetBar.PanelEx pnlRuleName;
        private DevComponents.DotNetBar.LabelX lblRuleName;
        private System.Windows.Forms.TextBox txtRuleName;
    }
}
