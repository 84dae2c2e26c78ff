using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Sandwichanker
    {
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void dgvCoords_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvCoords_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvCoords_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void tabControl1_Deselected(object sender, TabControlEventArgs e)
        {
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void panel1_MouseHover(object sender, EventArgs e)
        {
        }

        private void dgvCoords_Leave(object sender, EventArgs e)
        {
        }

        private void tsBtnKontur_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnNewRect_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnPktVersch_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnPktNeu_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnPktDel_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnCutoutDefine_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnVerstDefine_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnBildVerschieben_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnBildEinzelnVerschieben_Click(object sender, EventArgs e)
        {
        }

        private void panel1_TriggerPaintEvent()
        {
        }

        private void ChangeDimensions()
        {
        }

        private void PopulateDataGridView(double[] x, double[] y)
        {
        }

        private void PopulateDataGridViewVors()
        {
        }

        private void PopulateDataGridViewTrags()
        {
        }

        private void Zusatznadel(ref Kontur2 schale)
        {
        }

        private void ZusatznadelDel(ref Kontur2 schale)
        {
        }

        private void PaintKontAnchors(int kontIndex)
        {
        }
    }
}
