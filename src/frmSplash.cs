/*
 * Shows a start dialog with a logo, ten impressum lines, a conditions text, accept and cancel
 * buttons, a button that opens a PDF, and a language combo. Every text is read as str[row][spr],
 * with spr as the language column. The constructor sets the fixed texts, fills the combo, selects
 * the current language, and then builds the impressum labels on the logo. Callers read the chosen
 * outcome from the public field button after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Sandwichanker
{
    public partial class frmSplash : Form
    {
        string[][] str;

        public int spr = 1;
        public frmSplash(string[][] str, int spr, string[] sprachen)
        {
            InitializeComponent();
            this.Initialize(str, spr);

            // Entry 0 of sprachen is skipped, so combo index i stands for language column i + 1.
            // The entry of the language passed in is needed, or setting SelectedIndex below throws.
            object[] ob_sprachen = new object[sprachen.Length - 1];
            for (int i = 1; i < sprachen.Length; i++)
            {
                ob_sprachen[i - 1] = sprachen[i];
            }
            cmbSprachen.Items.Clear();
            cmbSprachen.Items.AddRange(ob_sprachen);
            // This raises SelectedIndexChanged, which keeps spr and reapplies the texts in the
            // language passed in.
            cmbSprachen.SelectedIndex = spr - 1;

            //Load impressum 
            strImpressum = new string[10];
            // Rows 197 to 206 must stay in step with the 197 + i lookup in
            // cmbSprachen_SelectedIndexChanged, or a language switch shows different lines than
            // the constructor.
            strImpressum[0] = str[197][spr];
            strImpressum[1] = str[198][spr];
            strImpressum[2] = str[199][spr];
            strImpressum[3] = str[200][spr];
            strImpressum[4] = str[201][spr];
            strImpressum[5] = str[202][spr];
            strImpressum[6] = str[203][spr];
            strImpressum[7] = str[204][spr];
            strImpressum[8] = str[205][spr];
            strImpressum[9] = str[206][spr];
            //Load Bedingungen
            strBedingungen = str[207][spr];

            lblImpressum = new Label[strImpressum.Length];
            int x = 20; int y = 100; int d = 0;

            lblBedingungen.Text = strBedingungen;
            for (int i = 0; i < lblImpressum.Length; i++)
            {
                lblImpressum[i] = new Label();
                lblImpressum[i].Text = strImpressum[i];
                lblImpressum[i].Location = new System.Drawing.Point(x, y);
                lblImpressum[i].AutoSize = true;
                lblImpressum[i].BackColor = System.Drawing.Color.Transparent;
                pctLogo.Controls.Add(lblImpressum[i]);
                // Labels stack downward by font height; with a height of 13, the lines sit at y
                // 100, 113, 126 and so on.
                d = lblImpressum[i].Font.Height; y += d;
            }
        }

        /// <summary>
        /// This stays DialogResult.None, the enum default, when the form is closed by clicking it
        /// or by the window frame instead of a button.
        /// </summary>
        public DialogResult button;
        string[] strImpressum;
        Label[] lblImpressum;
        string strBedingungen;
        private void Splash_Load(object sender, EventArgs e)
        {


        }

        private void Splash_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            button = DialogResult.OK;
            Close();
        }

        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            button = DialogResult.Cancel;
            Close();
        }

        private void btnLieferbed_Click(object sender, EventArgs e)
        {
            // OpenPDFLB runs on a separate thread; any thread from an earlier click is aborted
            // before a new one starts.
            if (pdf_lb == null)
            {
                pdf_lb = new Thread(new ThreadStart(OpenPDFLB));
                pdf_lb.Start();
            }
            else
            {
                pdf_lb.Abort();
                pdf_lb = new Thread(new ThreadStart(OpenPDFLB));
                pdf_lb.Start();
            }
        }

        Thread pdf_lb;
        private void OpenPDFLB()
        {
            try
            {
                String path =  System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                string datei = "Lieferbedingungen.pdf";
                // Opens the PDF next to the executable through its associated program; any
                // exception is caught and its message is shown.
                Process.Start(path + "\\" + datei);
                

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Called from the constructor and on each language change; it rewrites only the fixed
        /// control texts, not the impressum labels.
        /// </summary>
        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;

            lblBedingungen.Text = str[208][spr];
            btnAbbruch.Text = str[209][spr];
            btnOK.Text = str[210][spr];
            btnLieferbed.Text = str[211][spr];
            this.Text = str[212][spr];
        }

        private void cmbSprachen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverses the constructor's mapping, so combo index i selects language column i + 1.
            spr = cmbSprachen.SelectedIndex + 1;
            Initialize(str, spr);
            // The impressum is built in the constructor, after the first selection.
            for (int i = 0; lblImpressum != null && i < lblImpressum.Length; i++)
                lblImpressum[i].Text = str[197 + i][spr];
        }
    }
}
