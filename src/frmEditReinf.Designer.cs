namespace Sandwichanker
{
    partial class frmEditReinf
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditReinf));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblXPos = new System.Windows.Forms.Label();
            this.lblYPos = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.txtXPos = new System.Windows.Forms.TextBox();
            this.txtYPos = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.cmbVerstaerkung = new System.Windows.Forms.ComboBox();
            this.lvlReinfNumber = new System.Windows.Forms.Label();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.lblDepth = new System.Windows.Forms.Label();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblXPos
            // 
            resources.ApplyResources(this.lblXPos, "lblXPos");
            this.lblXPos.Name = "lblXPos";
            // 
            // lblYPos
            // 
            resources.ApplyResources(this.lblYPos, "lblYPos");
            this.lblYPos.Name = "lblYPos";
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            // 
            // lblHeight
            // 
            resources.ApplyResources(this.lblHeight, "lblHeight");
            this.lblHeight.Name = "lblHeight";
            // 
            // txtXPos
            // 
            resources.ApplyResources(this.txtXPos, "txtXPos");
            this.txtXPos.Name = "txtXPos";
            this.txtXPos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtXPos_MouseClick);
            this.txtXPos.Enter += new System.EventHandler(this.txtXPos_Enter);
            this.txtXPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXPos_KeyPress);
            // 
            // txtYPos
            // 
            resources.ApplyResources(this.txtYPos, "txtYPos");
            this.txtYPos.Name = "txtYPos";
            this.txtYPos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtYPos_MouseClick);
            this.txtYPos.Enter += new System.EventHandler(this.txtYPos_Enter);
            this.txtYPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYPos_KeyPress);
            // 
            // txtWidth
            // 
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtWidth_MouseClick);
            this.txtWidth.Enter += new System.EventHandler(this.txtWidth_Enter);
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // txtHeight
            // 
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeight_MouseClick);
            this.txtHeight.Enter += new System.EventHandler(this.txtHeight_Enter);
            this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeight_KeyPress);
            // 
            // cmbVerstaerkung
            // 
            this.cmbVerstaerkung.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVerstaerkung, "cmbVerstaerkung");
            this.cmbVerstaerkung.Name = "cmbVerstaerkung";
            this.cmbVerstaerkung.SelectedIndexChanged += new System.EventHandler(this.cmbVerstaerkung_SelectedIndexChanged);
            this.cmbVerstaerkung.TextChanged += new System.EventHandler(this.cmbVerstaerkung_TextChanged);
            // 
            // lvlReinfNumber
            // 
            resources.ApplyResources(this.lvlReinfNumber, "lvlReinfNumber");
            this.lvlReinfNumber.Name = "lvlReinfNumber";
            // 
            // btnLoeschen
            // 
            resources.ApplyResources(this.btnLoeschen, "btnLoeschen");
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // btnUebernehmen
            // 
            resources.ApplyResources(this.btnUebernehmen, "btnUebernehmen");
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // lblDepth
            // 
            resources.ApplyResources(this.lblDepth, "lblDepth");
            this.lblDepth.Name = "lblDepth";
            // 
            // txtDepth
            // 
            resources.ApplyResources(this.txtDepth, "txtDepth");
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtDepth_MouseClick);
            this.txtDepth.Enter += new System.EventHandler(this.txtDepth_Enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Sandwichanker.Properties.Resources.platte_verstaerkung1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmEditReinf
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.lblDepth);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.lvlReinfNumber);
            this.Controls.Add(this.cmbVerstaerkung);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.txtYPos);
            this.Controls.Add(this.txtXPos);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.lblYPos);
            this.Controls.Add(this.lblXPos);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditReinf";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblXPos;
        private System.Windows.Forms.Label lblYPos;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.TextBox txtXPos;
        private System.Windows.Forms.TextBox txtYPos;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.ComboBox cmbVerstaerkung;
        private System.Windows.Forms.Label lvlReinfNumber;
        private System.Windows.Forms.Button btnLoeschen;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.ServiceProcess.ServiceController serviceController1;
        private System.Windows.Forms.Label lblDepth;
        private System.Windows.Forms.TextBox txtDepth;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
