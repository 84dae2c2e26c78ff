namespace Sandwichanker
{
    partial class frmAbout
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
            this.btnOK = new System.Windows.Forms.Button();
            this.pictBxDALLETRO = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictBxDALLETRO)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(473, 418);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pictBxDALLETRO
            // 
            this.pictBxDALLETRO.Image = global::Sandwichanker.Properties.Resources.dalletro3;
            this.pictBxDALLETRO.Location = new System.Drawing.Point(12, 12);
            this.pictBxDALLETRO.Name = "pictBxDALLETRO";
            this.pictBxDALLETRO.Size = new System.Drawing.Size(230, 155);
            this.pictBxDALLETRO.TabIndex = 2;
            this.pictBxDALLETRO.TabStop = false;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 453);
            this.Controls.Add(this.pictBxDALLETRO);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Text = "Über dieses Programm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictBxDALLETRO)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox pictBxDALLETRO;
    }
}
