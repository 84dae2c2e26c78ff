using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Sandwichanker
    {
        private void Settings()
        {
        }

        private void LoadSettings(string file)
        {
        }

        private void SaveSettings(string file)
        {
        }

        private void ChangeDaemmschichtProperties()
        {
        }

        private void ChangeSchichtDicke()
        {
        }

        private void rdoFLA_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoSPA_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoMSAFLA_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoMSASPA_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxFLABreite15_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxFLABreite2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxFLABreite3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxFertigungslage_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxOrientierung_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoAnstecknadel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoVerbundnadel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoVerbundbuegel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cmbNadelraster_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbDaemmschichtDicke_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbDaemmschichtDicke_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tsCmbSchichtdicke_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbOrthogonalMass_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnNeuePosition_Click(object sender, EventArgs e)
        {
        }

        private void btnPositionLoeschen_Click(object sender, EventArgs e)
        {
        }

    }
}
