namespace MuMuseApplication
{
    partial class ChannelDlg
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
            this.channelControl1 = new MuMuControlLibrary.ChannelControl();
            this.SuspendLayout();
            // 
            // channelControl1
            // 
            this.channelControl1.Border = false;
            this.channelControl1.CtrlColor = System.Drawing.Color.Empty;
            this.channelControl1.CtrlLocation = new System.Drawing.Point(13, 13);
            this.channelControl1.CtrlSize = new System.Drawing.Size(259, 239);
            this.channelControl1.HzMargin = 50;
            this.channelControl1.Location = new System.Drawing.Point(13, 13);
            this.channelControl1.Name = "channelControl1";
            this.channelControl1.Size = new System.Drawing.Size(259, 239);
            this.channelControl1.TabIndex = 0;
            this.channelControl1.Text = "channelControl1";
            this.channelControl1.Zoom = 1;
            this.channelControl1.Click += new System.EventHandler(this.channelControl1_Click);
            // 
            // ChannelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.channelControl1);
            this.Name = "ChannelGUI";
            this.Text = "ChannelGUI";
            this.Load += new System.EventHandler(this.ChannelGUI_Load);
            this.ResumeLayout(false);
        }

        private MuMuControlLibrary.ChannelControl channelControl1;
    }
}
