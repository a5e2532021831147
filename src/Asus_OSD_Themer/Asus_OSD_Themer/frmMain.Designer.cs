using System.Drawing;
using System.Windows.Forms;

namespace Asus_OSD_Themer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lstMain = new ListBox();
            this.picMain = new PictureBox();
            this.btnReplace = new Button();
            this.gpbResources = new GroupBox();
            this.gpbFile = new GroupBox();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.gpbResourceInfo = new GroupBox();
            this.lblHeight = new Label();
            this.lblWidth = new Label();
            this.lblName = new Label();
            this.gpbActions = new GroupBox();
            this.btnReplaceOther = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.gpbResources.SuspendLayout();
            this.gpbFile.SuspendLayout();
            this.gpbResourceInfo.SuspendLayout();
            this.gpbActions.SuspendLayout();
            SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lstMain.FormattingEnabled = true;
            this.lstMain.Location = new Point(6, 19);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(319, 355);
            this.lstMain.TabIndex = 0;
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            // 
            // picMain
            // 
            this.picMain.BorderStyle = BorderStyle.FixedSingle;
            this.picMain.Cursor = Cursors.Hand;
            this.picMain.Location = new Point(6, 19);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(300, 300);
            this.picMain.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picMain.TabIndex = 1;
            this.picMain.TabStop = false;
            this.picMain.Click += new System.EventHandler(this.picMain_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Enabled = false;
            this.btnReplace.Location = new Point(6, 19);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(139, 23);
            this.btnReplace.TabIndex = 2;
            this.btnReplace.Text = "Replace with blank PNG";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // gpbResources
            // 
            this.gpbResources.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)));
            this.gpbResources.Controls.Add(this.lstMain);
            this.gpbResources.Location = new Point(12, 65);
            this.gpbResources.Name = "gpbResources";
            this.gpbResources.Size = new Size(331, 381);
            this.gpbResources.TabIndex = 3;
            this.gpbResources.TabStop = false;
            this.gpbResources.Text = "PNG Resources";
            // 
            // gpbFile
            // 
            this.gpbFile.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gpbFile.Controls.Add(this.txtFile);
            this.gpbFile.Controls.Add(this.btnBrowse);
            this.gpbFile.Location = new Point(12, 12);
            this.gpbFile.Name = "gpbFile";
            this.gpbFile.Size = new Size(859, 47);
            this.gpbFile.TabIndex = 4;
            this.gpbFile.TabStop = false;
            this.gpbFile.Text = "File";
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.txtFile.Enabled = false;
            this.txtFile.Location = new Point(6, 19);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(766, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBrowse.Location = new Point(778, 17);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // gpbResourceInfo
            // 
            this.gpbResourceInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.gpbResourceInfo.Controls.Add(this.lblHeight);
            this.gpbResourceInfo.Controls.Add(this.lblWidth);
            this.gpbResourceInfo.Controls.Add(this.lblName);
            this.gpbResourceInfo.Controls.Add(this.picMain);
            this.gpbResourceInfo.Location = new Point(349, 65);
            this.gpbResourceInfo.Name = "gpbResourceInfo";
            this.gpbResourceInfo.Size = new Size(522, 326);
            this.gpbResourceInfo.TabIndex = 5;
            this.gpbResourceInfo.TabStop = false;
            this.gpbResourceInfo.Text = "Resource Info";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new Point(400, 79);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(41, 13);
            this.lblHeight.TabIndex = 4;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(312, 79);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(38, 13);
            this.lblWidth.TabIndex = 3;
            this.lblWidth.Text = "Width:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(312, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(38, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            // 
            // gpbActions
            // 
            this.gpbActions.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.gpbActions.Controls.Add(this.btnReplaceOther);
            this.gpbActions.Controls.Add(this.btnReplace);
            this.gpbActions.Location = new Point(349, 397);
            this.gpbActions.Name = "gpbActions";
            this.gpbActions.Size = new Size(519, 49);
            this.gpbActions.TabIndex = 6;
            this.gpbActions.TabStop = false;
            this.gpbActions.Text = "Actions";
            // 
            // btnReplaceOther
            // 
            this.btnReplaceOther.Enabled = false;
            this.btnReplaceOther.Location = new Point(151, 19);
            this.btnReplaceOther.Name = "btnReplaceOther";
            this.btnReplaceOther.Size = new Size(139, 23);
            this.btnReplaceOther.TabIndex = 3;
            this.btnReplaceOther.Text = "Replace with other PNG";
            this.btnReplaceOther.UseVisualStyleBackColor = true;
            this.btnReplaceOther.Click += new System.EventHandler(this.btnReplaceOther_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 458);
            this.Controls.Add(this.gpbActions);
            this.Controls.Add(this.gpbResourceInfo);
            this.Controls.Add(this.gpbFile);
            this.Controls.Add(this.gpbResources);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Asus OSD Themer";
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.gpbResources.ResumeLayout(false);
            this.gpbFile.ResumeLayout(false);
            this.gpbFile.PerformLayout();
            this.gpbResourceInfo.ResumeLayout(false);
            this.gpbResourceInfo.PerformLayout();
            this.gpbActions.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private ListBox lstMain;
        private PictureBox picMain;
        private Button btnReplace;
        private GroupBox gpbResources;
        private GroupBox gpbFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private GroupBox gpbResourceInfo;
        private GroupBox gpbActions;
        private Label lblName;
        private Label lblWidth;
        private Label lblHeight;
        private Button btnReplaceOther;
    }
}
