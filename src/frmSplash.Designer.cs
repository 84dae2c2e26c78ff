using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sandwichanker
{
    partial class frmSplash : Form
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
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.lblBedingungen = new System.Windows.Forms.Label();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLieferbed = new System.Windows.Forms.Button();
            this.cmbSprachen = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pctLogo
            // 
            this.pctLogo.BackgroundImage = global::Sandwichanker.Properties.Resources.gallaren_logo;
            this.pctLogo.Location = new System.Drawing.Point(1, 0);
            this.pctLogo.Margin = new System.Windows.Forms.Padding(4);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(1025, 405);
            this.pctLogo.TabIndex = 0;
            this.pctLogo.TabStop = false;
            // 
            // lblBedingungen
            // 
            this.lblBedingungen.AutoSize = true;
            this.lblBedingungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBedingungen.Location = new System.Drawing.Point(16, 425);
            this.lblBedingungen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBedingungen.Name = "lblBedingungen";
            this.lblBedingungen.Size = new System.Drawing.Size(106, 20);
            this.lblBedingungen.TabIndex = 1;
            this.lblBedingungen.Text = "Bedingungen";
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Location = new System.Drawing.Point(783, 473);
            this.btnAbbruch.Margin = new System.Windows.Forms.Padding(4);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(100, 28);
            this.btnAbbruch.TabIndex = 2;
            this.btnAbbruch.Text = "Abbrechen";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(891, 473);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Einverstanden";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnLieferbed
            // 
            this.btnLieferbed.Location = new System.Drawing.Point(16, 473);
            this.btnLieferbed.Margin = new System.Windows.Forms.Padding(4);
            this.btnLieferbed.Name = "btnLieferbed";
            this.btnLieferbed.Size = new System.Drawing.Size(475, 28);
            this.btnLieferbed.TabIndex = 4;
            this.btnLieferbed.Text = "Verkaufs- und Lieferbedingungen der Firma DALLETRO-Gallaren GmbH ansehen";
            this.btnLieferbed.UseVisualStyleBackColor = true;
            this.btnLieferbed.Click += new System.EventHandler(this.btnLieferbed_Click);
            // 
            // cmbSprachen
            // 
            this.cmbSprachen.FormattingEnabled = true;
            this.cmbSprachen.ItemHeight = 16;
            this.cmbSprachen.Items.AddRange(new object[] {
            "Deutsch",
            "Englisch",
            "中国的"});
            this.cmbSprachen.Location = new System.Drawing.Point(655, 477);
            this.cmbSprachen.Name = "cmbSprachen";
            this.cmbSprachen.Size = new System.Drawing.Size(121, 24);
            this.cmbSprachen.TabIndex = 5;
            this.cmbSprachen.SelectedIndexChanged += new System.EventHandler(this.cmbSprachen_SelectedIndexChanged);
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 516);
            this.Controls.Add(this.cmbSprachen);
            this.Controls.Add(this.btnLieferbed);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.lblBedingungen);
            this.Controls.Add(this.pctLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Software zur Ermittlung von DALLETRO Sandwichplattenankern";
            this.Load += new System.EventHandler(this.Splash_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Splash_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pctLogo;
        private Label lblBedingungen;
        private Button btnAbbruch;
        private Button btnOK;
        private Button btnLieferbed;
        private ComboBox cmbSprachen;

    }
}
