using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Sandwichanker
    {
        /// <summary>
        /// Loads the text table and shows the splash screen with the terms of use and the language
        /// choice. Only OK goes on: Sandwichanker_Load closes the program for any other answer.
        /// </summary>
        public Sandwichanker()
        {
            str = TextTable.Load();
            sprachen = str[0];

            frmSplash splash = new frmSplash(str, spr, sprachen);
            splash.ShowDialog();
            startBedingungen = splash.button;
            spr = splash.spr;
            splash.Dispose();

            InitializeComponent();
            Initialize();

            // Die erste Position mit den Standardwerten
            Vorsatzschale2 = new Kontur2[1];
            Tragschale2 = new Kontur2[1];
            Vorsatzschale2[0] = new Kontur2(str, spr, vorsDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
            Tragschale2[0] = new Kontur2(str, spr, tragDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
            for (int i = 0; i < bemerkungen.Length; i++) bemerkungen[i] = "";
            tsCmbBeton.Text = "C30/37";
            cmbPosition.Items.Add("1");
            cmbPosition.SelectedIndex = 0;
            action = actions.n_kont_poly;
        }

        /// <summary>
        /// Shows the project name behind the program title that Initialize set.
        /// </summary>
        private void SetTitle(string title)
        {
            this.Text = str[626][spr] + " " + title;
        }

        /// <summary>
        /// Keeps digits, decimal separators and the minus sign, so that "-2,7 kN" becomes "-2,7".
        /// </summary>
        private string TextSanityCheck(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text, @"[^0-9.,-]", "");
        }

        private bool CheckTragschale()
        {
            return true;
        }

        private void Berechnung()
        {
        }

        private void GetAnchorValues()
        {
        }

        private void tsMnNeu_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnNewProject_Click(object sender, EventArgs e)
        {
        }

        private void tsMnOeffnen_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnOpenProject_Click(object sender, EventArgs e)
        {
        }

        private void tsMnSpeichern_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnSaveProject_Click(object sender, EventArgs e)
        {
        }

        private void tsMnSpeichernUnter_Click(object sender, EventArgs e)
        {
        }

        private void tsMnBeenden_Click(object sender, EventArgs e)
        {
        }

        private void tsMnAbout_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnPrintPreview_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

    }
}
