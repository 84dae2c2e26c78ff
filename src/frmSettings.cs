/*
 * Lets the user edit three layer thicknesses, an orthogonal snap measure and several flags. The
 * constructor fills the controls from the passed defaults, where a flag is true only when its int
 * is 1. It copies the same values into the public fields and centres the form over the given
 * parent rectangle. On OK the controls are read back into those fields, and a thickness keeps its
 * old value when its text doesn't parse or is out of range. Cancel only sets abbruch.
 */
using System;
using System.Windows.Forms;
namespace Sandwichanker
{
    /// <summary>
    /// Die Klasse kontrolliert die Einstellungen des Programms bezüglich:
    /// Ankerdicke, Plattendicke, Geometrie des Sandwichelements (Orthogonalität)
    /// </summary>
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Language table and column stored by Initialize.
        /// </summary>
        private string[][] str;
        private int spr = 1;

        /// <summary>
        /// These starting values are replaced in the constructor by the passed defaults.
        /// </summary>
        public double tragschaleDicke = 16;
        public double vorsatzschaleDicke = 8;
        public double daemmschichtDicke = 8;

        public bool transportdreh;
        public bool fertigung;
        public bool ergaenzungsnachweis;
        public bool orthogonalfangen;
        public double orthogonalmass = 5;
        public bool nadeld3;

        /// <summary>
        /// Set to true only by btnAbbruch_Click; OK closes with it unchanged.
        /// </summary>
        public bool abbruch;

        public frmSettings(string[][] str, int spr, double vorsDickeStd, double tragDickeStd, double daemmDickeStd, double orthogonalmassStd, int transportdrehStd, int fertigungStd, int ergaenzungsnachweisStd, int orthogonalfangenStd, System.Drawing.Point parentLocation, System.Drawing.Size parentSize)
        {
            // The designer controls must exist before their texts and values are assigned below.
            InitializeComponent();

            Initialize(str, spr);

            if (transportdrehStd == 1)
            {
                this.transportdreh = true;
            }
            else
            {
                this.transportdreh = false;
            }

            chkTransportdreh.Checked = this.transportdreh;

            if (fertigungStd == 1)
            {
                this.fertigung = true;
            }
            else
            {
                this.fertigung = false;
            }

            chkSchalungshaftung.Checked = this.fertigung;

            if (ergaenzungsnachweisStd == 1)
            {
                this.ergaenzungsnachweis = true;
            }
            else
            {
                this.ergaenzungsnachweis = false;
            }

            chkBxErgaenzung.Checked = this.ergaenzungsnachweis;

            // The box stays hidden and disabled, so its Checked value, and thus
            // ergaenzungsnachweis on OK, is the passed default.
            chkBxErgaenzung.Enabled = false;
            chkBxErgaenzung.Visible = false;

            if (orthogonalfangenStd == 1)
            {
                this.orthogonalfangen = true;
            }
            else
            {
                this.orthogonalfangen = false;
            }

            chkbxOrthogonalFangen.Checked = this.orthogonalfangen;

            System.Windows.Forms.ToolTip tolltipp = new System.Windows.Forms.ToolTip();

            // Times are in milliseconds: the tip appears after 1 s and stays for 5 s. ShowAlways
            // shows it even while the form is inactive.
            tolltipp.AutoPopDelay = 5000;
            tolltipp.InitialDelay = 1000;
            tolltipp.ReshowDelay = 500;

            tolltipp.ShowAlways = true;


            tolltipp.SetToolTip(this.chkBxErgaenzung, str[(int)textField.checkboxTIPPchkErgaenzung][spr]);

            // The combo boxes keep the default editable style, so a value that isn't in the item
            // list still shows as text.
            cmbVorsDicke.Text = vorsDickeStd.ToString();
            cmbTragDicke.Text = tragDickeStd.ToString();
            cmbDaemmDicke.Text = daemmDickeStd.ToString();
            cmbOrthogonalMass.Text = orthogonalmassStd.ToString();
            // Mirroring the defaults here is what lets a rejected entry on OK fall back to them.
            this.vorsatzschaleDicke = vorsDickeStd;
            this.tragschaleDicke = tragDickeStd;
            this.daemmschichtDicke = daemmDickeStd;
            this.orthogonalmass = orthogonalmassStd;

            // Without Manual, the Location set below would be ignored when the form is shown.
            this.StartPosition = FormStartPosition.Manual;

            // For example, a parent at X 100 and width 800 with this form 250 wide gives 100 + 400
            // - 125 = 375.
            int xPoint = parentLocation.X + (parentSize.Width / 2 - this.Width / 2);
            int yPoint = parentLocation.Y + (parentSize.Height / 2 - this.Height / 2);
            this.Location = new System.Drawing.Point(xPoint, yPoint);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty, unreadable or out-of-range entry leaves the field at its current value,
            // which is the value passed in.
            double temp = 0;

            transportdreh = chkTransportdreh.Checked;
            fertigung = chkSchalungshaftung.Checked;
            ergaenzungsnachweis = chkBxErgaenzung.Checked;
            orthogonalfangen = chkbxOrthogonalFangen.Checked;
            nadeld3 = chkBxNadelD3.Checked;

            // Math.Round rounds half to even, so 12.5 becomes 12 and 24.5 becomes 24; whether '.'
            // or ',' is the decimal separator depends on the current culture.
            if (double.TryParse(TextSanityCheck(cmbTragDicke.Text), out temp))
            {
                temp = System.Math.Round(temp, 0);
                // The inclusive range 12 to 25 matches the item list of cmbTragDicke.
                if (temp <= 25 && temp >= 12)
                {
                    this.tragschaleDicke = temp;
                }
            }

            if (double.TryParse(TextSanityCheck(cmbVorsDicke.Text), out temp))
            {
                temp = System.Math.Round(temp, 0);
                if (temp >= 7 && temp <= 12)
                {
                    this.vorsatzschaleDicke = temp;
                }
            }

            if (double.TryParse(TextSanityCheck(cmbDaemmDicke.Text), out temp))
            {
                temp = System.Math.Round(temp, 0);
                if (temp >= 3 && temp <= 14)
                {
                    this.daemmschichtDicke = temp;
                }
            }

            // No range check applies here, and the value is read even while the combo is disabled;
            // the stripped minus sign means it is never negative.
            if (double.TryParse(TextSanityCheck(cmbOrthogonalMass.Text), out temp))
            {
                temp = System.Math.Round(temp, 0);
                this.orthogonalmass = temp;
            }

            // Closing this way leaves abbruch false.
            this.Close();
        }

        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            abbruch = true;
            this.Close();
        }

        private string TextSanityCheck(string text)
        {
            // Keeps only digits, '.' and ','. For example, "16 cm" becomes "16" and "-5" becomes
            // "5", while text with no digits becomes empty and fails TryParse.
            return System.Text.RegularExpressions.Regex.Replace(text, "[^0-9.,]", "");
        }

        private void chkbxOrthogonalFangen_CheckedChanged(object sender, EventArgs e)
        {
            // The designer checks this box, so when the constructor sets it to false, this handler
            // fires and disables the measure combo.
            if (chkbxOrthogonalFangen.Checked == true)
            {
                cmbOrthogonalMass.Enabled = true;
            }
            else
            {
                cmbOrthogonalMass.Enabled = false;
            }
        }
        /// <summary>
        /// Lädt allgemeine Texte der GUI und übergibt Text in der Array-Variablen str
        /// </summary>
        /// <param name="str">Übergabe Text aus Array-Variablen</param>
        /// <param name="spr">Sprache</param>
        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
            this.chkTransportdreh.Text = str[(int)textField.frmSettingschkTransportdreh][spr];
            this.chkSchalungshaftung.Text = str[(int)textField.frmSettingschkSchalungshaftung][spr];
            this.lblVorsDicke.Text = str[(int)textField.frmSettingslblVorsDicke][spr];
            this.lblDaemmDicke.Text = str[(int)textField.frmSettingslblDaemmDicke][spr];
            this.lblTragDicke.Text = str[(int)textField.frmSettingslblTragDicke][spr];
            this.btnOK.Text = str[(int)textField.frmSettingsbtnOK][spr];
            this.btnAbbruch.Text = str[(int)textField.frmSettingsbtnAbbruch][spr];
            this.lblOrthogonalMass.Text = str[(int)textField.frmSettingslblOrthogonalMass][spr];
            this.chkbxOrthogonalFangen.Text = str[(int)textField.frmSettingschkbxOrthogonalFangen][spr];
            this.chkBxErgaenzung.Text = str[(int)textField.frmSettingschkBxErgaenzung][spr];
            this.chkBxNadelD3.Text = str[(int)textField.frmSettingschkBxNadelD3][spr];
            this.Text = str[(int)textField.frmSettingsThis][spr];
        }
    }
}
