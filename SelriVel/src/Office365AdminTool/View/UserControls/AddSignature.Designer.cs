namespace SelriVel.Office365AdminTool.View.UserControls
{
    partial class AddSignature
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
            this.pnlEmailSignature = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnHome = new DevComponents.DotNetBar.ButtonX();
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxPrinovexPBLogo = new System.Windows.Forms.PictureBox();
            this.pnlSave = new DevComponents.DotNetBar.PanelEx();
            this.radioButtonApplyToAll = new System.Windows.Forms.RadioButton();
            this.radioButtonApplytoCurrent = new System.Windows.Forms.RadioButton();
            this.pictureBoxApplySignature = new System.Windows.Forms.PictureBox();
            this.PictureBoxFetchUsersPleaseWait = new System.Windows.Forms.PictureBox();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.AddSinaturetableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SignatureRichTextBox = new RicherTextBox.RicherTextBox();
            this.pnlDetails = new DevComponents.DotNetBar.PanelEx();
            this.lblDetail = new DevComponents.DotNetBar.LabelX();
            this.pnlContactFields = new DevComponents.DotNetBar.PanelEx();
            this.lblInsertContactField = new DevComponents.DotNetBar.LabelX();
            this.listboxMacro = new System.Windows.Forms.ListBox();
            this.pnlTopForHeader = new DevComponents.DotNetBar.PanelEx();
            this.pictureboxUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.pcitureboxToolName = new System.Windows.Forms.PictureBox();
            this.BaseTableLayoutPanel.SuspendLayout();
            this.pnlEmailSignature.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).BeginInit();
            this.pnlSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplySignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxFetchUsersPleaseWait)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.AddSinaturetableLayoutPanel.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlContactFields.SuspendLayout();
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
            this.BaseTableLayoutPanel.Controls.Add(this.pnlEmailSignature, 0, 1);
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
            // pnlEmailSignature
            // 
            this.pnlEmailSignature.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlEmailSignature.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlEmailSignature.Controls.Add(this.labelX1);
            this.pnlEmailSignature.Controls.Add(this.btnHome);
            this.pnlEmailSignature.Location = new System.Drawing.Point(0, 50);
            this.pnlEmailSignature.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEmailSignature.Name = "pnlEmailSignature";
            this.pnlEmailSignature.Size = new System.Drawing.Size(886, 53);
            // 
            // 
            // 
            this.pnlEmailSignature.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlEmailSignature.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlEmailSignature.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlEmailSignature.Style.GradientAngle = 90;
            this.pnlEmailSignature.TabIndex = 18;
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
            this.labelX1.Size = new System.Drawing.Size(163, 33);
            this.labelX1.TabIndex = 12;
            this.labelX1.Text = "Add Signature";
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
            this.pnlSave.Controls.Add(this.radioButtonApplyToAll);
            this.pnlSave.Controls.Add(this.radioButtonApplytoCurrent);
            this.pnlSave.Controls.Add(this.pictureBoxApplySignature);
            this.pnlSave.Controls.Add(this.PictureBoxFetchUsersPleaseWait);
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
            // radioButtonApplyToAll
            // 
            this.radioButtonApplyToAll.AutoSize = true;
            this.radioButtonApplyToAll.Checked = true;
            this.radioButtonApplyToAll.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonApplyToAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.radioButtonApplyToAll.Location = new System.Drawing.Point(716, 8);
            this.radioButtonApplyToAll.Name = "radioButtonApplyToAll";
            this.radioButtonApplyToAll.Size = new System.Drawing.Size(77, 17);
            this.radioButtonApplyToAll.TabIndex = 8;
            this.radioButtonApplyToAll.TabStop = true;
            this.radioButtonApplyToAll.Text = "Apply to all";
            this.radioButtonApplyToAll.UseVisualStyleBackColor = true;
            // 
            // radioButtonApplytoCurrent
            // 
            this.radioButtonApplytoCurrent.AutoSize = true;
            this.radioButtonApplytoCurrent.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonApplytoCurrent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.radioButtonApplytoCurrent.Location = new System.Drawing.Point(607, 8);
            this.radioButtonApplytoCurrent.Name = "radioButtonApplytoCurrent";
            this.radioButtonApplytoCurrent.Size = new System.Drawing.Size(102, 17);
            this.radioButtonApplytoCurrent.TabIndex = 7;
            this.radioButtonApplytoCurrent.Text = "Apply to Current";
            this.radioButtonApplytoCurrent.UseVisualStyleBackColor = true;
            // 
            // pictureBoxApplySignature
            // 
            this.pictureBoxApplySignature.Image = global::SelriVel.Office365AdminTool.Properties.Resources.applying_signature;
            this.pictureBoxApplySignature.Location = new System.Drawing.Point(8, 4);
            this.pictureBoxApplySignature.Name = "pictureBoxApplySignature";
            this.pictureBoxApplySignature.Size = new System.Drawing.Size(259, 20);
            this.pictureBoxApplySignature.TabIndex = 6;
            this.pictureBoxApplySignature.TabStop = false;
            this.pictureBoxApplySignature.Visible = false;
            // 
            // PictureBoxFetchUsersPleaseWait
            // 
            this.PictureBoxFetchUsersPleaseWait.Image = global::SelriVel.Office365AdminTool.Properties.Resources.please_wait;
            this.PictureBoxFetchUsersPleaseWait.Location = new System.Drawing.Point(8, 5);
            this.PictureBoxFetchUsersPleaseWait.Name = "PictureBoxFetchUsersPleaseWait";
            this.PictureBoxFetchUsersPleaseWait.Size = new System.Drawing.Size(259, 23);
            this.PictureBoxFetchUsersPleaseWait.TabIndex = 5;
            this.PictureBoxFetchUsersPleaseWait.TabStop = false;
            this.PictureBoxFetchUsersPleaseWait.Visible = false;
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
            this.btnSave.Tag = "Export the result to CSV";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.AddSinaturetableLayoutPanel);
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
            // AddSinaturetableLayoutPanel
            // 
            this.AddSinaturetableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.AddSinaturetableLayoutPanel.ColumnCount = 2;
            this.AddSinaturetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.AddSinaturetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.AddSinaturetableLayoutPanel.Controls.Add(this.SignatureRichTextBox, 0, 1);
            this.AddSinaturetableLayoutPanel.Controls.Add(this.pnlDetails, 0, 0);
            this.AddSinaturetableLayoutPanel.Controls.Add(this.pnlContactFields, 1, 0);
            this.AddSinaturetableLayoutPanel.Controls.Add(this.listboxMacro, 1, 1);
            this.AddSinaturetableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddSinaturetableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.AddSinaturetableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.AddSinaturetableLayoutPanel.Name = "AddSinaturetableLayoutPanel";
            this.AddSinaturetableLayoutPanel.RowCount = 2;
            this.AddSinaturetableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.AddSinaturetableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.AddSinaturetableLayoutPanel.Size = new System.Drawing.Size(886, 356);
            this.AddSinaturetableLayoutPanel.TabIndex = 2;
            // 
            // SignatureRichTextBox
            // 
            this.SignatureRichTextBox.AlignCenterVisible = true;
            this.SignatureRichTextBox.AlignLeftVisible = true;
            this.SignatureRichTextBox.AlignRightVisible = true;
            this.SignatureRichTextBox.BoldVisible = true;
            this.SignatureRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SignatureRichTextBox.BulletsVisible = true;
            this.SignatureRichTextBox.ChooseFontVisible = true;
            this.SignatureRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignatureRichTextBox.FindReplaceVisible = true;
            this.SignatureRichTextBox.FontColorVisible = true;
            this.SignatureRichTextBox.FontFamilyVisible = true;
            this.SignatureRichTextBox.FontSizeVisible = true;
            this.SignatureRichTextBox.GroupAlignmentVisible = true;
            this.SignatureRichTextBox.GroupBoldUnderlineItalicVisible = true;
            this.SignatureRichTextBox.GroupFontColorVisible = true;
            this.SignatureRichTextBox.GroupFontNameAndSizeVisible = true;
            this.SignatureRichTextBox.GroupIndentationAndBulletsVisible = true;
            this.SignatureRichTextBox.GroupInsertVisible = true;
            this.SignatureRichTextBox.GroupSaveAndLoadVisible = false;
            this.SignatureRichTextBox.GroupZoomVisible = true;
            this.SignatureRichTextBox.INDENT = 10;
            this.SignatureRichTextBox.IndentVisible = true;
            this.SignatureRichTextBox.InsertPictureVisible = true;
            this.SignatureRichTextBox.ItalicVisible = true;
            this.SignatureRichTextBox.LoadVisible = false;
            this.SignatureRichTextBox.Location = new System.Drawing.Point(3, 40);
            this.SignatureRichTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SignatureRichTextBox.Name = "SignatureRichTextBox";
            this.SignatureRichTextBox.OutdentVisible = true;
            this.SignatureRichTextBox.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset204 Microso" +
    "ft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs18\\par\r\n}\r\n";
            this.SignatureRichTextBox.SaveVisible = false;
            this.SignatureRichTextBox.SeparatorAlignVisible = true;
            this.SignatureRichTextBox.SeparatorBoldUnderlineItalicVisible = true;
            this.SignatureRichTextBox.SeparatorFontColorVisible = true;
            this.SignatureRichTextBox.SeparatorFontVisible = true;
            this.SignatureRichTextBox.SeparatorIndentAndBulletsVisible = true;
            this.SignatureRichTextBox.SeparatorInsertVisible = true;
            this.SignatureRichTextBox.SeparatorSaveLoadVisible = false;
            this.SignatureRichTextBox.Size = new System.Drawing.Size(657, 313);
            this.SignatureRichTextBox.TabIndex = 0;
            this.SignatureRichTextBox.ToolStripVisible = true;
            this.SignatureRichTextBox.UnderlineVisible = true;
            this.SignatureRichTextBox.WordWrapVisible = true;
            this.SignatureRichTextBox.ZoomFactorTextVisible = true;
            this.SignatureRichTextBox.ZoomInVisible = true;
            this.SignatureRichTextBox.ZoomOutVisible = true;
            // 
            // pnlDetails
            // 
            this.pnlDetails.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlDetails.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlDetails.Controls.Add(this.lblDetail);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetails.Location = new System.Drawing.Point(3, 3);
            this.pnlDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(657, 34);
            // 
            // 
            // 
            this.pnlDetails.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDetails.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDetails.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDetails.Style.GradientAngle = 90;
            this.pnlDetails.TabIndex = 2;
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // 
            // 
            this.lblDetail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDetail.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblDetail.Location = new System.Drawing.Point(7, 5);
            this.lblDetail.Margin = new System.Windows.Forms.Padding(0);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(69, 26);
            this.lblDetail.TabIndex = 14;
            this.lblDetail.Text = "Details";
            // 
            // pnlContactFields
            // 
            this.pnlContactFields.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlContactFields.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlContactFields.Controls.Add(this.lblInsertContactField);
            this.pnlContactFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContactFields.Location = new System.Drawing.Point(663, 3);
            this.pnlContactFields.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContactFields.Name = "pnlContactFields";
            this.pnlContactFields.Size = new System.Drawing.Size(220, 34);
            // 
            // 
            // 
            this.pnlContactFields.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlContactFields.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlContactFields.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContactFields.Style.GradientAngle = 90;
            this.pnlContactFields.TabIndex = 3;
            // 
            // lblInsertContactField
            // 
            this.lblInsertContactField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // 
            // 
            this.lblInsertContactField.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInsertContactField.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertContactField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblInsertContactField.Location = new System.Drawing.Point(3, 5);
            this.lblInsertContactField.Margin = new System.Windows.Forms.Padding(0);
            this.lblInsertContactField.Name = "lblInsertContactField";
            this.lblInsertContactField.Size = new System.Drawing.Size(192, 26);
            this.lblInsertContactField.TabIndex = 15;
            this.lblInsertContactField.Text = "Insert Contact Fields";
            // 
            // listboxMacro
            // 
            this.listboxMacro.BackColor = System.Drawing.Color.White;
            this.listboxMacro.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listboxMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listboxMacro.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listboxMacro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.listboxMacro.FormattingEnabled = true;
            this.listboxMacro.ItemHeight = 18;
            this.listboxMacro.Items.AddRange(new object[] {
            "First Name",
            "Last Name",
            "Display Name",
            "Email Id",
            "Department",
            "Country"});
            this.listboxMacro.Location = new System.Drawing.Point(663, 40);
            this.listboxMacro.Margin = new System.Windows.Forms.Padding(0);
            this.listboxMacro.Name = "listboxMacro";
            this.listboxMacro.Size = new System.Drawing.Size(220, 306);
            this.listboxMacro.TabIndex = 4;
            this.listboxMacro.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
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
            // AddSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.BaseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AddSignature";
            this.Size = new System.Drawing.Size(886, 521);
            this.BaseTableLayoutPanel.ResumeLayout(false);
            this.pnlEmailSignature.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinovexPBLogo)).EndInit();
            this.pnlSave.ResumeLayout(false);
            this.pnlSave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplySignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxFetchUsersPleaseWait)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.AddSinaturetableLayoutPanel.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlContactFields.ResumeLayout(false);
            this.pnlTopForHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcitureboxToolName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel BaseTableLayoutPanel;
        private DevComponents.DotNetBar.PanelEx pnlEmailSignature;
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
        private System.Windows.Forms.PictureBox PictureBoxFetchUsersPleaseWait;
        private System.Windows.Forms.PictureBox pictureBoxApplySignature;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.RadioButton radioButtonApplyToAll;
        private System.Windows.Forms.RadioButton radioButtonApplytoCurrent;
        private System.Windows.Forms.TableLayoutPanel AddSinaturetableLayoutPanel;
        private RicherTextBox.RicherTextBox SignatureRichTextBox;
        private DevComponents.DotNetBar.PanelEx pnlDetails;
        private DevComponents.DotNetBar.LabelX lblDetail;
        private DevComponents.DotNetBar.PanelEx pnlContactFields;
        private DevComponents.DotNetBar.LabelX lblInsertContactField;
        private System.Windows.Forms.ListBox listboxMacro;
    }
}
