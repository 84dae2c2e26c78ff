/*
 * Builds the about dialog from a language table. The constructor copies one column of that table
 * into three fixed-size string blocks, runs the designer setup, and then adds one auto-sized label
 * per string in code. The first block sits to the right of the picture box. The other two stack
 * below the picture in the left column, and each row moves down by its label's font height.
 * Initialize stores the table and column and sets the button and title texts. The OK button closes
 * the dialog.
 */
using System;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class frmAbout : Form
    {
        /// <summary>
        /// Table indexed first by a textField entry cast to int, then by the column spr; Initialize
        /// stores it.
        /// </summary>
        private string[][] str;
        private int spr = 1;
        private string version;

        /// <summary>
        /// These sizes equal the number of textField entries the constructor copies into each
        /// block, and the label arrays and loops take their lengths from them.
        /// </summary>
        string[] strGallaren = new string[14];
        string[] strBelbelix = new string[9];
        string[] strZenbevan = new string[8];

        Label[] lblGallaren;
        Label[] lblBelbelix;
        Label[] lblZenbevan;
        LinkLabel[] lnkLbls;

        /// <summary>
        /// str must hold a row for every textField entry read here, each with more than spr
        /// columns, or the indexing throws before any control exists.
        /// </summary>
        public frmAbout(string[][] str, int spr, string version)
        {
            strGallaren[0] = str[(int)textField.frmAboutstrGallaren1][spr];
            strGallaren[1] = str[(int)textField.frmAboutstrGallaren2][spr];
            strGallaren[2] = str[(int)textField.frmAboutstrGallaren3][spr];
            strGallaren[3] = str[(int)textField.frmAboutstrGallaren4][spr];
            strGallaren[4] = str[(int)textField.frmAboutstrGallaren5][spr];
            strGallaren[5] = str[(int)textField.frmAboutstrGallaren6][spr];
            strGallaren[6] = str[(int)textField.frmAboutstrGallaren7][spr];
            strGallaren[7] = str[(int)textField.frmAboutstrGallaren8][spr];
            strGallaren[8] = str[(int)textField.frmAboutstrGallaren9][spr];
            strGallaren[9] = str[(int)textField.frmAboutstrGallaren10][spr];
            strGallaren[10] = str[(int)textField.frmAboutstrGallaren11][spr];
            strGallaren[11] = str[(int)textField.frmAboutstrGallaren12][spr];
            strGallaren[12] = str[(int)textField.frmAboutstrGallaren13][spr];
            strGallaren[13] = str[(int)textField.frmAboutstrGallaren14][spr];

            strBelbelix[0] = str[(int)textField.frmAboutstrBelbelix1][spr];
            strBelbelix[1] = str[(int)textField.frmAboutstrBelbelix2][spr];
            strBelbelix[2] = str[(int)textField.frmAboutstrBelbelix3][spr];
            strBelbelix[3] = str[(int)textField.frmAboutstrBelbelix4][spr];
            strBelbelix[4] = str[(int)textField.frmAboutstrBelbelix5][spr];
            strBelbelix[5] = str[(int)textField.frmAboutstrBelbelix6][spr];
            strBelbelix[6] = str[(int)textField.frmAboutstrBelbelix7][spr];
            strBelbelix[7] = str[(int)textField.frmAboutstrBelbelix8][spr];
            strBelbelix[8] = str[(int)textField.frmAboutstrBelbelix9][spr];

            strZenbevan[0] = str[(int)textField.frmAboutstrZenbevan1][spr];
            strZenbevan[1] = str[(int)textField.frmAboutstrZenbevan2][spr];
            strZenbevan[2] = str[(int)textField.frmAboutstrZenbevan3][spr];
            strZenbevan[3] = str[(int)textField.frmAboutstrZenbevan4][spr];
            strZenbevan[4] = str[(int)textField.frmAboutstrZenbevan5][spr];
            strZenbevan[5] = str[(int)textField.frmAboutstrZenbevan6][spr];
            strZenbevan[6] = str[(int)textField.frmAboutstrZenbevan7][spr];
            strZenbevan[7] = str[(int)textField.frmAboutstrZenbevan8][spr];

            this.version = version;

            int x = 10; // Label X-Position
            int y = 10; // Label Y-Position
            int fontY = 0; // Höhe Zeile

            // Must run before the layout code below, which derives positions from pictBxDALLETRO's
            // location and size.
            InitializeComponent();

            Initialize(str, spr);

            lblGallaren = new Label[strGallaren.Length];
            lblBelbelix = new Label[strBelbelix.Length];
            lblZenbevan = new Label[strZenbevan.Length];

            // Four slots; no code fills them.
            lnkLbls = new LinkLabel[4];

            // With the picture at X 12 and width 230, x = 252, so the first block starts 10 pixels
            // right of the image.
            x = pictBxDALLETRO.Location.X + pictBxDALLETRO.Width + 10;
            y = 10;

            // AutoSize lets each label take its text width; y steps by one font height, giving one
            // row per string with no extra spacing.
            for (int i = 0; i < lblGallaren.Length; i++)
            {
                lblGallaren[i] = new Label();
                lblGallaren[i].Text = strGallaren[i];
                lblGallaren[i].Location = new System.Drawing.Point(x, y);
                lblGallaren[i].AutoSize = true;
                this.Controls.Add(lblGallaren[i]);
                fontY = lblGallaren[i].Font.Height;
                y = y + fontY;
            }

            x = 10;
            // Starts two text lines below the picture's bottom edge (12 + 155 = 167), using the
            // last font height measured in the first loop; with a height of 13 this gives y = 193.
            y = pictBxDALLETRO.Location.Y + pictBxDALLETRO.Height + 2 * fontY;

            for (int i = 0; i < lblZenbevan.Length; i++)
            {
                lblZenbevan[i] = new Label();
                lblZenbevan[i].Text = strZenbevan[i];
                lblZenbevan[i].Location = new System.Drawing.Point(x, y);
                lblZenbevan[i].AutoSize = true;
                this.Controls.Add(lblZenbevan[i]);
                fontY = lblZenbevan[i].Font.Height;
                y = y + fontY;
            }

            // Two-line gap between the Zenbevan and Belbelix blocks, both in the same column.
            y = y + 2 * fontY;

            // Keeps x = 10 and continues from the y left after the gap.
            for (int i = 0; i < lblBelbelix.Length; i++)
            {
                lblBelbelix[i] = new Label();
                lblBelbelix[i].Text = strBelbelix[i];
                lblBelbelix[i].Location = new System.Drawing.Point(x, y);
                lblBelbelix[i].AutoSize = true;
                this.Controls.Add(lblBelbelix[i]);
                fontY = lblBelbelix[i].Font.Height;
                y = y + fontY;
            }
        }
        /// <summary>
        /// Öffnet das Linkziel des angeklickten LinkLabels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkLbls_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the clicked link's LinkData text to the shell to open; LinkData must be
            // non-null, since ToString is called on it.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Lädt allgemeine Texte der GUI und übergibt Text in der Array-Variablen str
        /// </summary>
        /// <param name="str">Übergabe Text aus Array-Variablen</param>
        /// <param name="spr">Sprache</param>
        private void Initialize(string[][] str, int spr)
        {
            // Kept for later use; the constructor has already read its own parameter directly
            // before this call.
            this.str = str;
            this.spr = spr;

            this.btnOK.Text = str[(int)textField.frmAboutbtnOK][spr];
            this.Text = str[(int)textField.frmAboutThis][spr];

        }
    }
}
