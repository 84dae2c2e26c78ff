using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Sandwichanker
    {
        public Sandwichanker()
        {
            InitializeComponent();
        }

        private void SetTitle(string title)
        {
        }

        private string TextSanityCheck(string text)
        {
            return text;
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
