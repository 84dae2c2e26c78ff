/*
 * Dialog that edits rectangular cutouts given as position and size relative to xMin and yMin, and
 * turns the four text fields into the five-point closed outline of a Kontur2.Cut. One constructor
 * starts with a single default cut; the other works on new Cut objects built from the caller's
 * cuts and keeps the caller's own objects in cutsBackup. The combo box picks which cut the fields
 * show and change. Pressing Enter in a field, btnUebernehmen or OK writes into that cut, Löschen
 * removes it, and Cancel restores the backup. Results stay in the public fields cuts, werteNeu and
 * cutHighlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Sandwichanker
{
    public class frmEditCutout : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private Label lblXPos;
        private Label lblYPos;
        private Label lblWidth;
        private Label lblHeight;
        private TextBox txtXPos;
        private TextBox txtYPos;
        private TextBox txtWidth;
        private TextBox txtHeight;
        private ComboBox cmbOeffnung;
        private Label label1;
        private Button btnLoeschen;
        private Button btnUebernehmen;
        private System.ServiceProcess.ServiceController serviceController1;
        private PictureBox pictureBox1;

        /// <summary>
        /// Column index into str; every text the dialog shows is read as str[entry][spr].
        /// </summary>
        private int spr = 1;
        public double width;
        public double height;
        public double xpos;
        public double ypos;
        public double offsetX;
        public double offsetY;
        private double xMin;
        private double yMin;
        /// <summary>
        /// Index of the cut being edited, or int.MaxValue when none is, which is the case after OK,
        /// after Cancel, or once the last cut is deleted.
        /// </summary>
        public int cutHighlight = int.MaxValue;
        /// <summary>
        /// Set whenever a cut or the selection changes; nothing in this form clears it again.
        /// </summary>
        public bool werteNeu;
        public Kontur2.Cut[] cuts;
        /// <summary>
        /// Only the editing constructor fills this, so after the first constructor Cancel leaves
        /// cuts as they are.
        /// </summary>
        public Kontur2.Cut[] cutsBackup;
        private string[][] str;
        /// <summary>
        /// True while a constructor runs, so setting SelectedIndex there doesn't make the selection
        /// handler reload the fields or set werteNeu.
        /// </summary>
        private bool init = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires every event handler; the constructors must call it before
        /// they touch cmbOeffnung or the text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditCutout));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblXPos = new Label();
            this.lblYPos = new Label();
            this.lblWidth = new Label();
            this.lblHeight = new Label();
            this.txtXPos = new TextBox();
            this.txtYPos = new TextBox();
            this.txtWidth = new TextBox();
            this.txtHeight = new TextBox();
            this.cmbOeffnung = new ComboBox();
            this.label1 = new Label();
            this.btnLoeschen = new Button();
            this.btnUebernehmen = new Button();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblXPos
            // 
            resources.ApplyResources(this.lblXPos, "lblXPos");
            this.lblXPos.Name = "lblXPos";
            // 
            // lblYPos
            // 
            resources.ApplyResources(this.lblYPos, "lblYPos");
            this.lblYPos.Name = "lblYPos";
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            // 
            // lblHeight
            // 
            resources.ApplyResources(this.lblHeight, "lblHeight");
            this.lblHeight.Name = "lblHeight";
            // 
            // txtXPos
            // 
            resources.ApplyResources(this.txtXPos, "txtXPos");
            this.txtXPos.Name = "txtXPos";
            this.txtXPos.MouseClick += new MouseEventHandler(this.txtXPos_MouseClick);
            this.txtXPos.Enter += new EventHandler(this.txtXPos_Enter);
            this.txtXPos.KeyPress += new KeyPressEventHandler(this.txtXPos_KeyPress);
            // 
            // txtYPos
            // 
            resources.ApplyResources(this.txtYPos, "txtYPos");
            this.txtYPos.Name = "txtYPos";
            this.txtYPos.MouseClick += new MouseEventHandler(this.txtYPos_MouseClick);
            this.txtYPos.Enter += new EventHandler(this.txtYPos_Enter);
            this.txtYPos.KeyPress += new KeyPressEventHandler(this.txtYPos_KeyPress);
            // 
            // txtWidth
            // 
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.MouseClick += new MouseEventHandler(this.txtWidth_MouseClick);
            this.txtWidth.Enter += new EventHandler(this.txtWidth_Enter);
            this.txtWidth.KeyPress += new KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // txtHeight
            // 
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.MouseClick += new MouseEventHandler(this.txtHeight_MouseClick);
            this.txtHeight.Enter += new EventHandler(this.txtHeight_Enter);
            this.txtHeight.KeyPress += new KeyPressEventHandler(this.txtHeight_KeyPress);
            // 
            // cmbOeffnung
            // 
            this.cmbOeffnung.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOeffnung, "cmbOeffnung");
            this.cmbOeffnung.Name = "cmbOeffnung";
            this.cmbOeffnung.SelectedIndexChanged += new EventHandler(this.cmbOeffnung_SelectedIndexChanged);
            this.cmbOeffnung.TextUpdate += new EventHandler(this.cmbOeffnung_TextUpdate);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnLoeschen
            // 
            resources.ApplyResources(this.btnLoeschen, "btnLoeschen");
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new EventHandler(this.btnLoeschen_Click);
            // 
            // btnUebernehmen
            // 
            resources.ApplyResources(this.btnUebernehmen, "btnUebernehmen");
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new EventHandler(this.btnUebernehmen_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Sandwichanker.Properties.Resources.platte_oeffnung5;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmEditCutout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbOeffnung);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.txtYPos);
            this.Controls.Add(this.txtXPos);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.lblYPos);
            this.Controls.Add(this.lblXPos);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditCutout";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Starts with one 100 by 100 cut at 50,50 from xMin,yMin, the same values placed in the
        /// fields. dichte and dicke only pass through to the Cut, and cutsBackup stays null.
        /// </summary>
        public frmEditCutout(string[][] str, int spr, double xMin, double yMin, double dichte, double dicke)     //Aufruf wenn noch keine Aussparung angelegt ist
        {
            Initialize(str, spr);
            this.xMin = xMin;
            this.yMin = yMin;                
            this.InitializeComponent();
            this.cmbOeffnung.BeginUpdate();
            this.cmbOeffnung.Items.Add(str[81][spr]);
            this.cmbOeffnung.SelectedIndex = 0;
            this.cmbOeffnung.EndUpdate();
            txtXPos.Text = "50";
            txtYPos.Text = "50";
            txtWidth.Text = "100";
            txtHeight.Text = "100";
            txtXPos.Focus();
            txtXPos.Select(0, txtXPos.Text.Length);
            cuts = new Kontur2.Cut[1];
            // With xMin=0 and yMin=0 the outline is x 50,50,150,150,50 and y 150,50,50,150,150.
            // Point 1 is the corner the position fields measure from, and point 4 repeats point 0
            // to close it.
            cuts[0] = new Kontur2.Cut(str, spr, new double[5] { xMin + 50, xMin + 50, xMin + 150, xMin + 150, xMin + 50 }, new double[5] { yMin+150, yMin+50, yMin+50, yMin+150, yMin+150 }, dichte, dicke);
            init = false;
        }

        /// <summary>
        /// Edits the given cuts. Combo entries are str[82][spr] followed by a number starting at 1,
        /// and the fields start out showing the first cut.
        /// </summary>
        public frmEditCutout(string[][] str, int spr, ref Kontur2.Cut[] cuts, double xMin, double yMin)      //Aufruf bearbeiten
        {
            this.str = str;
            this.spr = spr;
            this.InitializeComponent();
            // Separate arrays, so deleting from cuts leaves cutsBackup's length and order intact
            // for Cancel to restore. The dialog edits copies; cutsBackup keeps the caller's cuts
            // unchanged.
            this.cuts = new Kontur2.Cut[cuts.Length];
            this.cutsBackup = new Kontur2.Cut[cuts.Length];
            for (int i = 0; i < cuts.Length; i++)
            {
                this.cuts[i] = new Kontur2.Cut(str, spr, cuts[i].xCoordinates, cuts[i].yCoordinates, cuts[i].dichte, cuts[i].dicke);
                this.cutsBackup[i] = cuts[i];
            }
            this.xMin = xMin;
            this.yMin = yMin;
            object[] cutList = new object[cuts.Length];
            for (int i = 0; i < cuts.Length; i++)
            {
                cutList[i] = str[82][spr] + " " + (i+1);
            }
            this.cmbOeffnung.BeginUpdate();
            this.cmbOeffnung.Items.AddRange(cutList);
            this.cmbOeffnung.SelectedIndex = 0;
            this.cmbOeffnung.EndUpdate();
            this.cutHighlight = this.cmbOeffnung.SelectedIndex;
            // Position is point 1 minus xMin or yMin. Size is the last entry of xCoordsSorted or
            // yCoordsSorted minus the first.
            this.txtXPos.Text = (cuts[0].xCoordinates[1] - xMin).ToString();
            this.txtYPos.Text = (cuts[0].yCoordinates[1] - yMin).ToString();
            this.txtWidth.Text = (cuts[0].xCoordsSorted[cuts[0].xCoordsSorted.Length-1] - cuts[0].xCoordsSorted[0]).ToString();
            this.txtHeight.Text = (cuts[0].yCoordsSorted[cuts[0].yCoordsSorted.Length - 1] - cuts[0].yCoordsSorted[0]).ToString();
            this.txtXPos.Focus();
            this.txtXPos.Select(0, this.txtXPos.Text.Length);
            // Cleared only after the fields are filled, so later selection changes reload them.
            init = false;
        }

        /// <summary>
        /// Writes the fields into the selected cut, then closes. Unlike btnUebernehmen it doesn't
        /// set werteNeu.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cuts != null)
            {
                this.txtXPos.Text = this.TextSanityCheck(this.txtXPos.Text);
                this.txtYPos.Text = this.TextSanityCheck(this.txtYPos.Text);
                this.txtWidth.Text = this.TextSanityCheck(this.txtWidth.Text);
                this.txtHeight.Text = this.TextSanityCheck(this.txtHeight.Text);
                // The selected cut is written only when all four fields hold a number after
                // stripping. Otherwise the dialog closes without changing it.
                double cutValue;
                if (double.TryParse(this.txtXPos.Text, out cutValue) && double.TryParse(this.txtYPos.Text, out cutValue) && double.TryParse(this.txtWidth.Text, out cutValue) && double.TryParse(this.txtHeight.Text, out cutValue))
                {
                    // Outline layout, e.g. xMin=10, yMin=20, fields 50/50/100/100: x =
                    // 60,60,160,160,60 and y = 170,70,70,170,170. Points 0, 1 and 4 share the left
                    // x, points 1 and 2 the position y, and points 0, 3 and 4 the y plus height.
                    this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[0] = this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[1] = this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[4] = this.xMin + Convert.ToDouble(this.txtXPos.Text);
                    this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[2] = this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[3] = this.xMin + Convert.ToDouble(this.txtXPos.Text) + Convert.ToDouble(this.txtWidth.Text);
                    this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[1] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[2] = this.yMin + Convert.ToDouble(this.txtYPos.Text);
                    this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[0] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[3] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[4] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[1] + Convert.ToDouble(this.txtHeight.Text);
                }
            }
            // Cleared whether or not the fields parsed.
            this.cutHighlight = int.MaxValue;
            System.Threading.Thread.Sleep(200);
            this.Close();
            base.Dispose();
        }

        /// <summary>
        /// With a backup, cuts becomes a new array of the caller's original Cut objects in their
        /// old order, which also undoes deletions; werteNeu is set because cuts was replaced.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.cutHighlight = int.MaxValue;
            if (this.cutsBackup != null)
            {
                this.cuts = new Kontur2.Cut[this.cutsBackup.Length];
                for (int i = 0; i < this.cutsBackup.Length; i++)
                {
                    this.cuts[i] = this.cutsBackup[i];
                }
                this.werteNeu = true;
            }
            System.Threading.Thread.Sleep(200);
            this.Close();
        }

        /// <summary>
        /// Copies the chosen cut into the fields using the same position and size rules as the
        /// editing constructor.
        /// </summary>
        private void cmbOeffnung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing the selected entry leaves no selection (-1) until Löschen selects the first.
            if (!this.init && this.cuts!=null && this.cmbOeffnung.SelectedIndex >= 0)
            {
                this.txtXPos.Text = (this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[1] - this.xMin).ToString();
                this.txtYPos.Text = (this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[1] - this.yMin).ToString();
                this.txtWidth.Text = (this.cuts[this.cmbOeffnung.SelectedIndex].xCoordsSorted[this.cuts[this.cmbOeffnung.SelectedIndex].xCoordsSorted.Length-1] - this.cuts[this.cmbOeffnung.SelectedIndex].xCoordsSorted[0]).ToString();
                this.txtHeight.Text = (this.cuts[this.cmbOeffnung.SelectedIndex].yCoordsSorted[this.cuts[this.cmbOeffnung.SelectedIndex].yCoordsSorted.Length - 1] - this.cuts[this.cmbOeffnung.SelectedIndex].yCoordsSorted[0]).ToString();
                // Marks the newly selected cut as the one being edited.
                this.cutHighlight = this.cmbOeffnung.SelectedIndex;
                this.werteNeu = true;
            }
            // Focus and select-all happen even when nothing was loaded, so typing replaces the X
            // value.
            this.txtXPos.Focus();
            this.txtXPos.Select(0, this.txtXPos.Text.Length);
        }

        /// <summary>
        /// Only Enter yields a value here, and it is applied to the selected cut at once; any other
        /// key only strips the text.
        /// </summary>
        private void txtXPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            double cutValue = this.ReadInputToDouble(ref this.txtXPos, ref e);
            if (cutValue != double.MinValue)
            {
                this.ChangeXPos(cutValue, this.cmbOeffnung.SelectedIndex);
                this.werteNeu = true;
            }
            if(e.KeyChar.ToString() == "("){
			cmbOeffnung.Focus();
}
if(e.KeyChar.ToString() == "("){
			txtYPos.Focus();
}
        }

        private void txtYPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            double cutValue = this.ReadInputToDouble(ref this.txtYPos, ref e);
            if (cutValue != double.MinValue)
            {
                this.ChangeYPos(cutValue, this.cmbOeffnung.SelectedIndex);
                this.werteNeu = true;
            }
        }

        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            double cutValue = this.ReadInputToDouble(ref this.txtWidth, ref e);
            if (cutValue != double.MinValue)
            {
                this.ChangeWidth(cutValue, this.cmbOeffnung.SelectedIndex);
                this.werteNeu = true;
            }
        }

        private void txtHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            double cutValue = this.ReadInputToDouble(ref this.txtHeight, ref e);
            if (cutValue != double.MinValue)
            {
                this.ChangeHeight(cutValue, this.cmbOeffnung.SelectedIndex);
                this.werteNeu = true;
            }
        }

        /// <summary>
        /// Returns the field's number when the key is Enter and the stripped text converts.
        /// Otherwise it returns double.MinValue, which the callers treat as no value. Empty text
        /// returns double.MinValue without a message; text that fails to convert shows the error
        /// texts str[83] and str[84] first.
        /// </summary>
        private double ReadInputToDouble(ref TextBox box, ref KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches Text, so this strips the text as
            // it stood before this key.
            box.Text = this.TextSanityCheck(box.Text);
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    if (box.Text.Length != 0)
                    {
                        return Convert.ToDouble(box.Text);
                    }
                }
                catch
                {
                    MessageBox.Show(this.str[83][this.spr], this.str[84][this.spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return double.MinValue;
        }

        /// <summary>
        /// Same write as OK, but the dialog stays open and werteNeu is set.
        /// </summary>
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            if (this.cuts != null)
            {
                this.txtXPos.Text = this.TextSanityCheck(this.txtXPos.Text);
                this.txtYPos.Text = this.TextSanityCheck(this.txtYPos.Text);
                this.txtWidth.Text = this.TextSanityCheck(this.txtWidth.Text);
                this.txtHeight.Text = this.TextSanityCheck(this.txtHeight.Text);
                double cutValue;
                if (double.TryParse(this.txtXPos.Text, out cutValue) && double.TryParse(this.txtYPos.Text, out cutValue) && double.TryParse(this.txtWidth.Text, out cutValue) && double.TryParse(this.txtHeight.Text, out cutValue))
                {
                    this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[0] = this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[1] = this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[4] = this.xMin + Convert.ToDouble(this.txtXPos.Text);
                    this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[2] = this.cuts[this.cmbOeffnung.SelectedIndex].xCoordinates[3] = this.xMin + Convert.ToDouble(this.txtXPos.Text) + Convert.ToDouble(this.txtWidth.Text);
                    this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[1] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[2] = this.yMin + Convert.ToDouble(this.txtYPos.Text);
                    this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[0] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[3] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[4] = this.cuts[this.cmbOeffnung.SelectedIndex].yCoordinates[1] + Convert.ToDouble(this.txtHeight.Text);
                    this.werteNeu = true;
                }
            }
        }

        /// <summary>
        /// Removes the selected cut. Example: three cuts with index 1 selected leaves a two-element
        /// array holding the old cuts 0 and 2.
        /// </summary>
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            if (this.cuts != null)
            {
                if (this.cuts.Length > 1)
                {
                    Kontur2.Cut[] tempCuts = new Kontur2.Cut[this.cuts.Length];
                    for (int i = 0; i < this.cuts.Length; i++)
                    {
                        tempCuts[i] = this.cuts[i];
                    }
                    this.cuts = new Kontur2.Cut[tempCuts.Length - 1];
                    int j = 0;
                    for (int i = 0; i < tempCuts.Length; i++)
                    {
                        if (i != this.cmbOeffnung.SelectedIndex)
                        {
                            this.cuts[j] = tempCuts[i];
                            j++;
                        }
                    }
                }
                else
                {
                    // Deleting the only cut leaves cuts null, which turns the write and reload
                    // handlers into no-ops.
                    this.cuts = null;
                }
                this.cmbOeffnung.BeginUpdate();
                // The remaining entries keep their text, so their numbers aren't renumbered.
                this.cmbOeffnung.Items.RemoveAt(this.cmbOeffnung.SelectedIndex);
                if (this.cuts == null)
                {
                    // A placeholder entry keeps the combo from being empty, so selecting index 0
                    // below stays valid.
                    this.cmbOeffnung.Items.Add(this.str[85][this.spr]);
                    this.cutHighlight = int.MaxValue;
                }
                // Fires the selection handler, which loads the first remaining cut into the fields
                // when cuts isn't null.
                this.cmbOeffnung.SelectedIndex = 0;
                this.cmbOeffnung.EndUpdate();
                this.werteNeu = true;
            }
        }

        /// <summary>
        /// Uses the width still shown in txtWidth, so moving keeps the size. ChangeYPos,
        /// ChangeWidth and ChangeHeight likewise read the other fields; while that text holds no
        /// number, the cut stays as it is.
        /// </summary>
        private void ChangeXPos(double xPos, int index)
        {
            double width;
            if (!double.TryParse(this.txtWidth.Text, out width)) return;
            this.cuts[index].xCoordinates[0] = this.cuts[index].xCoordinates[1] = this.cuts[index].xCoordinates[4] = this.xMin + xPos;
            this.cuts[index].xCoordinates[2] = this.cuts[index].xCoordinates[3] = this.xMin + xPos + width;
        }

        private void ChangeYPos(double yPos, int index)
        {
            double height;
            if (!double.TryParse(this.txtHeight.Text, out height)) return;
            this.cuts[index].yCoordinates[0] = this.cuts[index].yCoordinates[3] = this.cuts[index].yCoordinates[4] = this.yMin + yPos + height;
            this.cuts[index].yCoordinates[1] = this.cuts[index].yCoordinates[2] = this.yMin + yPos;
        }

        /// <summary>
        /// Moves only the right edge (points 2 and 3); the left edge stays.
        /// </summary>
        private void ChangeWidth(double width, int index)
        {
            double xPos;
            if (!double.TryParse(this.txtXPos.Text, out xPos)) return;
            this.cuts[index].xCoordinates[2] = this.cuts[index].xCoordinates[3] = this.xMin + xPos + width;
        }

        /// <summary>
        /// Moves only the edge at position plus height (points 0, 3 and 4).
        /// </summary>
        private void ChangeHeight(double height, int index)
        {
            double yPos;
            if (!double.TryParse(this.txtYPos.Text, out yPos)) return;
            this.cuts[index].yCoordinates[0] = this.cuts[index].yCoordinates[3] = this.cuts[index].yCoordinates[4] = this.yMin + yPos + height;
        }

        /// <summary>
        /// Selecting all text makes the next keystroke replace the value. The Enter and MouseClick
        /// handlers below do the same for each field.
        /// </summary>
        private void txtXPos_Enter(object sender, EventArgs e)
        {
            
            this.txtXPos.Select(0,this.txtXPos.Text.Length);
        }

        private void txtYPos_Enter(object sender, EventArgs e)
        {
            this.txtYPos.Select(0, this.txtYPos.Text.Length);
        }

        private void txtWidth_Enter(object sender, EventArgs e)
        {
            this.txtWidth.Select(0, this.txtWidth.Text.Length);
        }

        private void txtHeight_Enter(object sender, EventArgs e)
        {
            this.txtHeight.Select(0, this.txtHeight.Text.Length);
        }

        private void txtXPos_MouseClick(object sender, MouseEventArgs e)
        {
            this.txtXPos.Select(0, this.txtXPos.Text.Length);
        }

        private void txtYPos_MouseClick(object sender, MouseEventArgs e)
        {
            this.txtYPos.Select(0, this.txtYPos.Text.Length);
        }

        private void txtWidth_MouseClick(object sender, MouseEventArgs e)
        {
            this.txtWidth.Select(0, this.txtWidth.Text.Length);
        }

        private void txtHeight_MouseClick(object sender, MouseEventArgs e)
        {
            this.txtHeight.Select(0, this.txtHeight.Text.Length);
        }

        /// <summary>
        /// Typing into the combo can drop the selection to -1; selecting index 0 again keeps a cut
        /// chosen for the write handlers.
        /// </summary>
        private void cmbOeffnung_TextUpdate(object sender, EventArgs e)
        {
            if (this.cmbOeffnung.SelectedIndex == -1)
            {
                this.cmbOeffnung.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps only digits, '.', ',' and '-'. For example "12,5 mm" becomes "12,5", which then
        /// parses or not according to the current culture.
        /// </summary>
        private string TextSanityCheck(string text)
        {
            return Regex.Replace(text, @"[^0-9.,-]", "");
        }

        /// <summary>
        /// Stores the text table and column before any control reads from them.
        /// </summary>
        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
        }
    }
}
