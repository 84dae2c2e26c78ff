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

        /// <summary>
        /// The load-bearing layer of the current position needs an outline before results are
        /// printed or calculated; otherwise the user is told so and the caller shows its tab.
        /// </summary>
        private bool CheckTragschale()
        {
            if (CheckComplete(Tragschale2[kontIndex])) return true;
            MessageBox.Show(str[176][spr], str[177][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Calculates the current position: writes the kernel input to %TEMP%\SWRES.a and starts
        /// SWRES.Exe. oeffnungenProcess_Exited reads its result, and timer1_Tick carries on once
        /// the process has ended. berechnung_laeuft keeps a second run from starting meanwhile.
        /// </summary>
        private void Berechnung()
        {
            if (berechnung_laeuft) return;
            if (!CheckComplete(Vorsatzschale2[kontIndex]))
            {
                MessageBox.Show(str[462][spr], str[463][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                action = actions.idle;
                return;
            }
            if (!CheckTragschale())
            {
                action = actions.idle;
                return;
            }
            berechnung_laeuft = true;
            try
            {
                string tempPath = Environment.ExpandEnvironmentVariables("%TEMP%");
                StreamWriter sw = new StreamWriter(tempPath + "\\SWRES.a", false, System.Text.Encoding.Default);
                SaveKontInfo(ref sw, kontIndex, true);
                sw.Close();
                for (int i = 0; i < bemerkungen.Length; i++) bemerkungen[i] = "";
                oeffnungenProcessIsAlive = true;
                oeffnungenProcess.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SWRES.Exe");
                oeffnungenProcess.EnableRaisingEvents = true;
                oeffnungenProcess.Start();
                timer1.Start();
            }
            catch (Exception ex)
            {
                oeffnungenProcessIsAlive = false;
                berechnung_laeuft = false;
                action = actions.idle;
                MessageBox.Show(str[669][spr] + "\n" + "(Modul SWRES.Exe)" + "\n\n" + ex.Message, str[669][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Waits for SWRES.Exe. After a good result the anchors are designed (CalcAnchor), handed
        /// to both layers with the kernel's outlines, openings and reinforcements, drawn, kept as
        /// a picture for printing, priced and saved automatically.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (oeffnungenProcessIsAlive) return;
            timer1.Stop();
            if (action == actions.berechnet)
            {
                Kontur2 vs = Vorsatzschale2[kontIndex];
                Kontur2 ts = Tragschale2[kontIndex];
                CalcAnchor();
                // Die vom Benutzer gesetzten Zusatznadeln bleiben bei jeder Berechnung erhalten.
                VBAONKs = vs.VBAONKs;
                vs.vors_sx = vors_sx; vs.vors_sy = vors_sy; vs.trags_sx = trags_sx; vs.trags_sy = trags_sy;
                vs.ges_sx = ges_sx; vs.ges_sy = ges_sy; vs.flaeche_vs = flaeche_vs; vs.flaeche_ts = flaeche_ts;
                vs.gew_vs = gew_vs; vs.gew_ts = gew_ts; vs.max_FHZEd = max_FHZEd; vs.max_FHDEd = max_FHDEd;
                vs.ankerraster_x = raster_x; vs.ankerraster_y = raster_y;
                vs.AddAnchorValues(anker, xVors, yVors, cuts_ber, reinf_ber, ankerCoord, ankerProps, d_Gewaehlt, FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs, APs);
                vs.berechnet = true;
                vs.SwitchView(true);
                if (ts.xCoordinates != null && xTrags != null)
                {
                    ts.AddAnchorValues(anker, xTrags, yTrags, ankerCoord, ankerProps, d_Gewaehlt, FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs, APs);
                    ts.berechnet = true;
                    ts.SwitchView(true);
                }
                PaintKontAnchors(kontIndex);
                txtBxPreis.Text = Math.Round(vs.preis, 2).ToString("0.00");
                AutoSave();
                panel1_TriggerPaintEvent();
            }
            berechnung_laeuft = false;
        }

        /// <summary>
        /// Builds the anchors of a position read from a project file from its stored anker rows,
        /// with the form showing that position's settings, as a calculation would.
        /// </summary>
        private void GetAnchorValues()
        {
            ChangeProperties();
            CalcAnchor();
        }

        private void tsMnNeu_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void tsBtnNewProject_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void tsMnOeffnen_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void tsBtnOpenProject_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void tsMnSpeichern_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void tsBtnSaveProject_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void tsMnSpeichernUnter_Click(object sender, EventArgs e)
        {
            SaveFileAs();
        }

        private void tsMnBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsMnAbout_Click(object sender, EventArgs e)
        {
            frmAbout about = new frmAbout(str, spr, version);
            about.ShowDialog();
            about.Dispose();
        }

        private void tsBtnPrintPreview_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }
    }
}
