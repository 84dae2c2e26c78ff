using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sandwichanker
{
    /// <summary>
    /// Asks for the thickness (dicke, cm) of a reinforced area that was just drawn with the mouse
    /// (NeueVerstaerkung). OK writes the value into the reinforcement and closes with
    /// DialogResult.OK; Cancel or the close box leave it unchanged and close with
    /// DialogResult.Cancel, after which the caller deletes the new area. Texts: rows 100-105.
    /// </summary>
    public class frmReinfDepth : Form
    {
        private string[][] str;
        private int spr = 1;

        /// <summary>
        /// The area being edited. Reinforcement is a class, so writing to this object changes the
        /// element the caller passed by ref.
        /// </summary>
        private Kontur2.Reinforcement reinf;

        private Label lblDepth;
        private TextBox txtDepth;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The box starts with the area's current thickness, which DefineReinf sets to insulation
        /// plus load-bearing layer.
        /// </summary>
        public frmReinfDepth(string[][] str, int spr, ref Kontur2.Reinforcement reinf)
        {
            InitializeComponent();

            this.reinf = reinf;
            Initialize(str, spr);

            if (reinf != null)
            {
                txtDepth.Text = reinf.dicke.ToString();
            }
        }

        private void InitializeComponent()
        {
            this.lblDepth = new Label();
            this.txtDepth = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblDepth
            // 
            this.lblDepth.AutoSize = true;
            this.lblDepth.Location = new Point(12, 19);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.TabIndex = 0;
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new Point(200, 16);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Size = new Size(70, 20);
            this.txtDepth.TabIndex = 1;
            this.txtDepth.TextAlign = HorizontalAlignment.Right;
            this.txtDepth.Enter += new EventHandler(this.txtDepth_Enter);
            this.txtDepth.MouseClick += new MouseEventHandler(this.txtDepth_MouseClick);
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            // DialogResult is set in the handler only after the entry was accepted, so a rejected
            // entry keeps the dialog open.
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmReinfDepth
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 90);
            this.Controls.Add(this.lblDepth);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmReinfDepth";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the texts and then places the box after the label and the buttons under it, so
        /// both languages fit.
        /// </summary>
        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
            this.Text = str[100][spr];
            this.lblDepth.Text = str[101][spr];
            this.btnOK.Text = str[102][spr];
            this.btnCancel.Text = str[103][spr];

            int labelWidth = TextRenderer.MeasureText(lblDepth.Text, lblDepth.Font).Width;
            txtDepth.Left = lblDepth.Left + labelWidth + 8;
            int width = Math.Max(txtDepth.Right + 12, 2 * btnOK.Width + 30);
            btnCancel.Location = new Point(width - 12 - btnCancel.Width, txtDepth.Bottom + 18);
            btnOK.Location = new Point(btnCancel.Left - 6 - btnOK.Width, btnCancel.Top);
            this.ClientSize = new Size(width, btnCancel.Bottom + 12);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double dicke = ReadDepth(txtDepth.Text);
            if (double.IsNaN(dicke))
            {
                // Like frmEditReinf, a bad entry gets an error box; here the dialog stays open
                // instead of closing without a value.
                MessageBox.Show(str[104][spr], str[105][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDepth.Focus();
                txtDepth.SelectAll();
                return;
            }

            if (reinf != null)
            {
                reinf.dicke = dicke;
                // The weight (force) of the area is area × dicke × dichte, computed in
                // RefreshProperties, so it must be refreshed after dicke changed. The shell's
                // totals follow on its next RefreshProperties.
                reinf.RefreshProperties();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns the thickness in cm, or NaN when the entry is not a number greater than 0. As
        /// in frmEditReinf, everything but digits, '.', ',' and '-' is dropped first ("20 cm"
        /// gives 20). Both '.' and ',' count as the decimal separator, so "12.5" does not become
        /// 125 under a German culture.
        /// </summary>
        private static double ReadDepth(string text)
        {
            string sane = Regex.Replace(text, @"[^0-9.,-]", "");
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            sane = sane.Replace(".", sep).Replace(",", sep);
            double value;
            if (sane.Length == 0 || !double.TryParse(sane, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out value))
            {
                return double.NaN;
            }
            if (value <= 0 || double.IsInfinity(value))
            {
                return double.NaN;
            }
            return value;
        }

        private void txtDepth_Enter(object sender, EventArgs e)
        {
            txtDepth.Select(0, txtDepth.Text.Length);
        }

        private void txtDepth_MouseClick(object sender, MouseEventArgs e)
        {
            txtDepth.Select(0, txtDepth.Text.Length);
        }
    }
}
