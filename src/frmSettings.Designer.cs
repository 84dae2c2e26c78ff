namespace Sandwichanker
{
    partial class frmSettings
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
            this.cmbVorsDicke = new System.Windows.Forms.ComboBox();
            this.cmbDaemmDicke = new System.Windows.Forms.ComboBox();
            this.cmbTragDicke = new System.Windows.Forms.ComboBox();
            this.chkTransportdreh = new System.Windows.Forms.CheckBox();
            this.chkSchalungshaftung = new System.Windows.Forms.CheckBox();
            this.lblVorsDicke = new System.Windows.Forms.Label();
            this.lblDaemmDicke = new System.Windows.Forms.Label();
            this.lblTragDicke = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.cmbOrthogonalMass = new System.Windows.Forms.ComboBox();
            this.lblOrthogonalMass = new System.Windows.Forms.Label();
            this.chkbxOrthogonalFangen = new System.Windows.Forms.CheckBox();
            this.chkBxErgaenzung = new System.Windows.Forms.CheckBox();
            this.chkBxNadelD3 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbVorsDicke
            // 
            this.cmbVorsDicke.FormattingEnabled = true;
            this.cmbVorsDicke.Items.AddRange(new object[] {
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbVorsDicke.Location = new System.Drawing.Point(160, 12);
            this.cmbVorsDicke.Name = "cmbVorsDicke";
            this.cmbVorsDicke.Size = new System.Drawing.Size(60, 21);
            this.cmbVorsDicke.TabIndex = 0;
            // 
            // cmbDaemmDicke
            // 
            this.cmbDaemmDicke.FormattingEnabled = true;
            this.cmbDaemmDicke.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "12",
            "14"});
            this.cmbDaemmDicke.Location = new System.Drawing.Point(160, 39);
            this.cmbDaemmDicke.Name = "cmbDaemmDicke";
            this.cmbDaemmDicke.Size = new System.Drawing.Size(60, 21);
            this.cmbDaemmDicke.TabIndex = 1;
            // 
            // cmbTragDicke
            // 
            this.cmbTragDicke.FormattingEnabled = true;
            this.cmbTragDicke.Items.AddRange(new object[] {
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25"});
            this.cmbTragDicke.Location = new System.Drawing.Point(160, 66);
            this.cmbTragDicke.Name = "cmbTragDicke";
            this.cmbTragDicke.Size = new System.Drawing.Size(60, 21);
            this.cmbTragDicke.TabIndex = 2;
            // 
            // chkTransportdreh
            // 
            this.chkTransportdreh.AutoSize = true;
            this.chkTransportdreh.Location = new System.Drawing.Point(15, 102);
            this.chkTransportdreh.Name = "chkTransportdreh";
            this.chkTransportdreh.Size = new System.Drawing.Size(152, 17);
            this.chkTransportdreh.TabIndex = 3;
            this.chkTransportdreh.Text = "Transport um 90° gedreht?";
            this.chkTransportdreh.UseVisualStyleBackColor = true;
            // 
            // chkSchalungshaftung
            // 
            this.chkSchalungshaftung.AutoSize = true;
            this.chkSchalungshaftung.Checked = true;
            this.chkSchalungshaftung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSchalungshaftung.Location = new System.Drawing.Point(15, 125);
            this.chkSchalungshaftung.Name = "chkSchalungshaftung";
            this.chkSchalungshaftung.Size = new System.Drawing.Size(196, 17);
            this.chkSchalungshaftung.TabIndex = 4;
            this.chkSchalungshaftung.Text = "Schalungshaftung berücksichtigen?";
            this.chkSchalungshaftung.UseVisualStyleBackColor = true;
            // 
            // lblVorsDicke
            // 
            this.lblVorsDicke.AutoSize = true;
            this.lblVorsDicke.Location = new System.Drawing.Point(12, 15);
            this.lblVorsDicke.Name = "lblVorsDicke";
            this.lblVorsDicke.Size = new System.Drawing.Size(127, 13);
            this.lblVorsDicke.TabIndex = 5;
            this.lblVorsDicke.Text = "Dicke Vorsatzschale [cm]";
            // 
            // lblDaemmDicke
            // 
            this.lblDaemmDicke.AutoSize = true;
            this.lblDaemmDicke.Location = new System.Drawing.Point(12, 42);
            this.lblDaemmDicke.Name = "lblDaemmDicke";
            this.lblDaemmDicke.Size = new System.Drawing.Size(125, 13);
            this.lblDaemmDicke.TabIndex = 6;
            this.lblDaemmDicke.Text = "Dicke Dämmschicht [cm]";
            // 
            // lblTragDicke
            // 
            this.lblTragDicke.AutoSize = true;
            this.lblTragDicke.Location = new System.Drawing.Point(12, 69);
            this.lblTragDicke.Name = "lblTragDicke";
            this.lblTragDicke.Size = new System.Drawing.Size(117, 13);
            this.lblTragDicke.TabIndex = 7;
            this.lblTragDicke.Text = "Dicke Tragschicht [cm]";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(153, 279);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Speichern";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Location = new System.Drawing.Point(72, 279);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(75, 23);
            this.btnAbbruch.TabIndex = 9;
            this.btnAbbruch.Text = "Abbrechen";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // cmbOrthogonalMass
            // 
            this.cmbOrthogonalMass.FormattingEnabled = true;
            this.cmbOrthogonalMass.Items.AddRange(new object[] {
            "0",
            "3",
            "5",
            "7",
            "10"});
            this.cmbOrthogonalMass.Location = new System.Drawing.Point(160, 207);
            this.cmbOrthogonalMass.Name = "cmbOrthogonalMass";
            this.cmbOrthogonalMass.Size = new System.Drawing.Size(60, 21);
            this.cmbOrthogonalMass.TabIndex = 12;
            // 
            // lblOrthogonalMass
            // 
            this.lblOrthogonalMass.AutoSize = true;
            this.lblOrthogonalMass.Location = new System.Drawing.Point(10, 210);
            this.lblOrthogonalMass.Name = "lblOrthogonalMass";
            this.lblOrthogonalMass.Size = new System.Drawing.Size(140, 13);
            this.lblOrthogonalMass.TabIndex = 11;
            this.lblOrthogonalMass.Text = "Orthogonales Fangmaß [cm]";
            // 
            // chkbxOrthogonalFangen
            // 
            this.chkbxOrthogonalFangen.AutoSize = true;
            this.chkbxOrthogonalFangen.Checked = true;
            this.chkbxOrthogonalFangen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxOrthogonalFangen.Location = new System.Drawing.Point(15, 148);
            this.chkbxOrthogonalFangen.Name = "chkbxOrthogonalFangen";
            this.chkbxOrthogonalFangen.Size = new System.Drawing.Size(120, 17);
            this.chkbxOrthogonalFangen.TabIndex = 13;
            this.chkbxOrthogonalFangen.Text = "Orthogonal fangen?";
            this.chkbxOrthogonalFangen.UseVisualStyleBackColor = true;
            this.chkbxOrthogonalFangen.CheckedChanged += new System.EventHandler(this.chkbxOrthogonalFangen_CheckedChanged);
            // 
            // chkBxErgaenzung
            // 
            this.chkBxErgaenzung.AutoSize = true;
            this.chkBxErgaenzung.Location = new System.Drawing.Point(15, 239);
            this.chkBxErgaenzung.Name = "chkBxErgaenzung";
            this.chkBxErgaenzung.Size = new System.Drawing.Size(211, 17);
            this.chkBxErgaenzung.TabIndex = 14;
            this.chkBxErgaenzung.Tag = "Ergänzungsnachweis mit geringeren Ankerrandabständen";
            this.chkBxErgaenzung.Text = "Ergaenzungsnachweis berücksichtigen";
            this.chkBxErgaenzung.UseVisualStyleBackColor = true;
            this.chkBxErgaenzung.Visible = false;
            // 
            // chkBxNadelD3
            // 
            this.chkBxNadelD3.AutoSize = true;
            this.chkBxNadelD3.Checked = true;
            this.chkBxNadelD3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxNadelD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxNadelD3.Location = new System.Drawing.Point(15, 171);
            this.chkBxNadelD3.Name = "chkBxNadelD3";
            this.chkBxNadelD3.Size = new System.Drawing.Size(172, 17);
            this.chkBxNadelD3.TabIndex = 33;
            this.chkBxNadelD3.Text = "Nadel Ø3 mm nicht verwenden";
            this.chkBxNadelD3.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 312);
            this.Controls.Add(this.chkBxNadelD3);
            this.Controls.Add(this.chkBxErgaenzung);
            this.Controls.Add(this.chkbxOrthogonalFangen);
            this.Controls.Add(this.cmbOrthogonalMass);
            this.Controls.Add(this.lblOrthogonalMass);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTragDicke);
            this.Controls.Add(this.lblDaemmDicke);
            this.Controls.Add(this.lblVorsDicke);
            this.Controls.Add(this.chkSchalungshaftung);
            this.Controls.Add(this.chkTransportdreh);
            this.Controls.Add(this.cmbTragDicke);
            this.Controls.Add(this.cmbDaemmDicke);
            this.Controls.Add(this.cmbVorsDicke);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSettings";
            this.Text = "Standardeinstellungen";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbVorsDicke;
        private System.Windows.Forms.ComboBox cmbDaemmDicke;
        private System.Windows.Forms.ComboBox cmbTragDicke;
        private System.Windows.Forms.CheckBox chkTransportdreh;
        private System.Windows.Forms.CheckBox chkSchalungshaftung;
        private System.Windows.Forms.Label lblVorsDicke;
        private System.Windows.Forms.Label lblDaemmDicke;
        private System.Windows.Forms.Label lblTragDicke;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbruch;
        private System.Windows.Forms.ComboBox cmbOrthogonalMass;
        private System.Windows.Forms.Label lblOrthogonalMass;
        private System.Windows.Forms.CheckBox chkbxOrthogonalFangen;
        private System.Windows.Forms.CheckBox chkBxErgaenzung;
        private System.Windows.Forms.CheckBox chkBxNadelD3;
    }
}
