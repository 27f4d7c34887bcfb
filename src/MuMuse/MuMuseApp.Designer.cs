namespace MuMuseApplication
{
    partial class TheApp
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
            this.BtnOpenView = new System.Windows.Forms.Button();
            this.tCAppTopLevelUIs = new System.Windows.Forms.TabControl();
            this.tabTesting = new System.Windows.Forms.TabPage();
            this.btnDraw = new System.Windows.Forms.Button();
            this.btnDeleteConfigFiles = new System.Windows.Forms.Button();
            this.btnDefaultConfig = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tCAppTopLevelUIs.SuspendLayout();
            this.tabTesting.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOpenView
            // 
            this.BtnOpenView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOpenView.Location = new System.Drawing.Point(6, 6);
            this.BtnOpenView.Name = "BtnOpenView";
            this.BtnOpenView.Size = new System.Drawing.Size(48, 48);
            this.BtnOpenView.TabIndex = 0;
            this.BtnOpenView.Text = "open view";
            this.BtnOpenView.UseVisualStyleBackColor = true;
            this.BtnOpenView.Click += new System.EventHandler(this.BtnOpenView_Click);
            // 
            // tCAppTopLevelUIs
            // 
            this.tCAppTopLevelUIs.Controls.Add(this.tabTesting);
            this.tCAppTopLevelUIs.Controls.Add(this.tabPage2);
            this.tCAppTopLevelUIs.Location = new System.Drawing.Point(11, 11);
            this.tCAppTopLevelUIs.Name = "tCAppTopLevelUIs";
            this.tCAppTopLevelUIs.SelectedIndex = 0;
            this.tCAppTopLevelUIs.Size = new System.Drawing.Size(976, 135);
            this.tCAppTopLevelUIs.TabIndex = 1;
            // 
            // tabTesting
            // 
            this.tabTesting.BackColor = System.Drawing.Color.Transparent;
            this.tabTesting.Controls.Add(this.btnDraw);
            this.tabTesting.Controls.Add(this.btnDeleteConfigFiles);
            this.tabTesting.Controls.Add(this.btnDefaultConfig);
            this.tabTesting.Controls.Add(this.BtnClose);
            this.tabTesting.Controls.Add(this.BtnOpenView);
            this.tabTesting.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabTesting.Location = new System.Drawing.Point(4, 22);
            this.tabTesting.Name = "tabTesting";
            this.tabTesting.Padding = new System.Windows.Forms.Padding(3);
            this.tabTesting.Size = new System.Drawing.Size(968, 109);
            this.tabTesting.TabIndex = 0;
            this.tabTesting.Text = "TESTS+";
            this.tabTesting.Click += new System.EventHandler(this.tabTesting_Click);
            // 
            // btnDraw
            // 
            this.btnDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnDraw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDraw.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDraw.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDraw.Location = new System.Drawing.Point(372, 30);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(48, 48);
            this.btnDraw.TabIndex = 4;
            this.btnDraw.Text = "draw";
            this.btnDraw.UseVisualStyleBackColor = false;
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // btnDeleteConfigFiles
            // 
            this.btnDeleteConfigFiles.AllowDrop = true;
            this.btnDeleteConfigFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnDeleteConfigFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteConfigFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteConfigFiles.Location = new System.Drawing.Point(914, 57);
            this.btnDeleteConfigFiles.Name = "btnDeleteConfigFiles";
            this.btnDeleteConfigFiles.Size = new System.Drawing.Size(48, 48);
            this.btnDeleteConfigFiles.TabIndex = 3;
            this.btnDeleteConfigFiles.Text = "Delete Config Files ";
            this.btnDeleteConfigFiles.UseVisualStyleBackColor = false;
            this.btnDeleteConfigFiles.Click += new System.EventHandler(this.btnDeleteConfigFiles_Click);
            // 
            // btnDefaultConfig
            // 
            this.btnDefaultConfig.BackColor = System.Drawing.Color.GreenYellow;
            this.btnDefaultConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDefaultConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDefaultConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDefaultConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultConfig.Location = new System.Drawing.Point(914, 6);
            this.btnDefaultConfig.Name = "btnDefaultConfig";
            this.btnDefaultConfig.Size = new System.Drawing.Size(48, 48);
            this.btnDefaultConfig.TabIndex = 2;
            this.btnDefaultConfig.Text = "default config";
            this.btnDefaultConfig.UseVisualStyleBackColor = false;
            this.btnDefaultConfig.Click += new System.EventHandler(this.btnDefaultConfig_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Fuchsia;
            this.BtnClose.Location = new System.Drawing.Point(6, 57);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(48, 48);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(968, 109);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TheApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 161);
            this.Controls.Add(this.tCAppTopLevelUIs);
            this.Name = "MuMuseApp";
            this.Text = "No Music Loaded";
            this.Load += new System.EventHandler(this.MuMuseApp_Load);
            this.tCAppTopLevelUIs.ResumeLayout(false);
            this.tabTesting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button BtnOpenView;
        private System.Windows.Forms.TabControl tCAppTopLevelUIs;
        private System.Windows.Forms.TabPage tabTesting;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Button btnDefaultConfig;
        private System.Windows.Forms.Button btnDeleteConfigFiles;
        private System.Windows.Forms.Button btnDraw;
    }
}
