using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sandwichanker
{
    /// <summary>
    /// Lets the user pick the support anchor (FLA or SPA) that is to be moved by hand after a
    /// calculation (tsBtnAnkerVerschieben_Click). The list shows number, type, x, y and whether the
    /// anchor was already moved. After OK the caller starts the move with moveAnchor and the user
    /// clicks the new anchor point in the drawing (AnkerVerschieben, Kontur2.MoveAnchorEnd).
    /// Results:
    /// - OK: moveAnchor = number of the chosen anchor (its FLA/SPA number), and its flag in changed
    ///   is set; loeschen = false.
    /// - "Alle Verschiebungen löschen": loeschen = true, all flags in changed cleared, moveAnchor =
    ///   0, DialogResult.OK; the caller then discards every manual move and recalculates.
    /// - Cancel or the close box: DialogResult.Cancel, nothing changed.
    /// Texts: rows 102, 103 and 106-119.
    /// </summary>
    public class frmMoveAnchor : Form
    {
        private string[][] str;
        private int spr = 1;

        /// <summary>
        /// True when the user chose to delete all manual moves.
        /// </summary>
        public bool loeschen;

        /// <summary>
        /// Number of the anchor to move (FLA.number / SPA.number, which the anchor points share);
        /// 0 when none was chosen.
        /// </summary>
        public int moveAnchor;

        /// <summary>
        /// Copy of the caller's flags, one per anchor by its position in the FLA or SPA list. The
        /// flags are only used for lists of fewer than four anchors (CalcAnchor), so only then is a
        /// flag set here. The caller copies them back element by element after OK.
        /// </summary>
        public bool[] changed;

        /// <summary>
        /// Per list row: the anchor number and its position in its FLA or SPA list.
        /// </summary>
        private int[] rowNumber;
        private int[] rowIndex;
        /// <summary>
        /// Length of the list the anchors come from; flags are set only when it is below 4.
        /// </summary>
        private int listLength;

        /// <summary>
        /// MoveAnchorEnd moves an anchor only when there are no MSAs and exactly one of FLAs and
        /// SPAs exists, so OK is offered only then.
        /// </summary>
        private bool canMove;

        private Label lblInfo;
        private ListView lvAnchors;
        private ColumnHeader colNumber;
        private ColumnHeader colType;
        private ColumnHeader colX;
        private ColumnHeader colY;
        private ColumnHeader colChanged;
        private Label lblHint;
        private Button btnLoeschen;
        private Button btnOK;
        private Button btnCancel;

        public frmMoveAnchor(string[][] str, int spr, bool[] changed, FLA[] FLAs, SPA[] SPAs, MSA[] MSAs)
        {
            InitializeComponent();
            Initialize(str, spr);

            // The caller's array stays untouched until it copies the flags back after OK.
            if (changed != null)
            {
                this.changed = new bool[changed.Length];
                Array.Copy(changed, this.changed, changed.Length);
            }
            else
            {
                this.changed = new bool[3];
            }

            bool hasFLAs = FLAs != null && FLAs.Length > 0;
            bool hasSPAs = SPAs != null && SPAs.Length > 0;
            canMove = MSAs == null && (hasFLAs ^ hasSPAs);

            FillList(FLAs, SPAs);

            if (!canMove || lvAnchors.Items.Count == 0)
            {
                canMove = false;
                lvAnchors.Enabled = false;
                btnOK.Enabled = false;
                lblHint.Visible = true;
                this.AcceptButton = null;
            }
            else
            {
                lvAnchors.Items[0].Selected = true;
                lvAnchors.Items[0].Focused = true;
            }

            // Without the hint the buttons move up into its place. (lblHint.Visible reads false until
            // the form is shown, so canMove decides.)
            int top = canMove ? lvAnchors.Bottom + 12 : lblHint.Bottom + 5;
            btnLoeschen.Top = btnOK.Top = btnCancel.Top = top;
            this.ClientSize = new Size(this.ClientSize.Width, top + btnOK.Height + 12);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lvAnchors = new ListView();
            this.colNumber = new ColumnHeader();
            this.colType = new ColumnHeader();
            this.colX = new ColumnHeader();
            this.colY = new ColumnHeader();
            this.colChanged = new ColumnHeader();
            this.lblHint = new Label();
            this.btnLoeschen = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(436, 32);
            this.lblInfo.TabIndex = 0;
            // 
            // lvAnchors
            // 
            this.colNumber.Width = 40;
            this.colType.Width = 160;
            this.colX.Width = 70;
            this.colX.TextAlign = HorizontalAlignment.Right;
            this.colY.Width = 70;
            this.colY.TextAlign = HorizontalAlignment.Right;
            this.colChanged.Width = 80;
            this.lvAnchors.Columns.AddRange(new ColumnHeader[] { this.colNumber, this.colType, this.colX, this.colY, this.colChanged });
            this.lvAnchors.FullRowSelect = true;
            this.lvAnchors.GridLines = true;
            this.lvAnchors.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvAnchors.HideSelection = false;
            this.lvAnchors.Location = new Point(12, 46);
            this.lvAnchors.MultiSelect = false;
            this.lvAnchors.Name = "lvAnchors";
            this.lvAnchors.Size = new Size(436, 130);
            this.lvAnchors.TabIndex = 1;
            this.lvAnchors.UseCompatibleStateImageBehavior = false;
            this.lvAnchors.View = View.Details;
            this.lvAnchors.DoubleClick += new EventHandler(this.lvAnchors_DoubleClick);
            // 
            // lblHint
            // 
            this.lblHint.ForeColor = Color.DarkRed;
            this.lblHint.Location = new Point(12, 181);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new Size(436, 30);
            this.lblHint.TabIndex = 2;
            this.lblHint.Visible = false;
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Location = new Point(12, 216);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new Size(180, 25);
            this.btnLoeschen.TabIndex = 5;
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new EventHandler(this.btnLoeschen_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(282, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            // DialogResult is set in the handler only after an anchor was taken over.
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(368, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmMoveAnchor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 253);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lvAnchors);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoeschen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmMoveAnchor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
            this.Text = str[106][spr];
            this.lblInfo.Text = str[107][spr];
            this.colNumber.Text = str[108][spr];
            this.colType.Text = str[109][spr];
            this.colX.Text = str[110][spr];
            this.colY.Text = str[111][spr];
            this.colChanged.Text = str[112][spr];
            this.btnLoeschen.Text = str[117][spr];
            this.lblHint.Text = str[118][spr];
            this.btnOK.Text = str[102][spr];
            this.btnCancel.Text = str[103][spr];

            // The delete button grows with its text, up to the space left of OK.
            int w = TextRenderer.MeasureText(btnLoeschen.Text, btnLoeschen.Font).Width + 20;
            btnLoeschen.Width = Math.Min(Math.Max(w, 120), btnOK.Left - 6 - btnLoeschen.Left);
        }

        /// <summary>
        /// One row per FLA, then one per SPA, in list order. Each row remembers the anchor's
        /// number and its position in its own list, which is the index of its changed flag.
        /// </summary>
        private void FillList(FLA[] FLAs, SPA[] SPAs)
        {
            int count = (FLAs != null ? FLAs.Length : 0) + (SPAs != null ? SPAs.Length : 0);
            rowNumber = new int[count];
            rowIndex = new int[count];
            int row = 0;

            lvAnchors.BeginUpdate();
            if (FLAs != null)
            {
                listLength = FLAs.Length;
                for (int i = 0; i < FLAs.Length; i++)
                {
                    AddRow(row++, i, FLAs[i].number, str[115][spr], FLAs[i].x, FLAs[i].y, FLAs[i].changed);
                }
            }
            if (SPAs != null)
            {
                listLength = Math.Max(listLength, SPAs.Length);
                for (int i = 0; i < SPAs.Length; i++)
                {
                    AddRow(row++, i, SPAs[i].number, str[116][spr], SPAs[i].x, SPAs[i].y, SPAs[i].changed);
                }
            }
            lvAnchors.EndUpdate();
        }

        private void AddRow(int row, int index, int number, string type, double x, double y, bool anchorChanged)
        {
            rowNumber[row] = number;
            rowIndex[row] = index;
            bool moved = anchorChanged || (FlagUsed(index) && changed[index]);
            ListViewItem item = new ListViewItem(number.ToString());
            item.SubItems.Add(type);
            item.SubItems.Add(Math.Round(x, 1).ToString());
            item.SubItems.Add(Math.Round(y, 1).ToString());
            item.SubItems.Add(moved ? str[113][spr] : str[114][spr]);
            lvAnchors.Items.Add(item);
        }

        /// <summary>
        /// A flag exists for the anchor at this list position only for lists of fewer than four
        /// anchors and within the length of changed.
        /// </summary>
        private bool FlagUsed(int index)
        {
            return listLength < 4 && index < changed.Length;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!canMove)
            {
                return;
            }
            if (lvAnchors.SelectedIndices.Count == 0)
            {
                MessageBox.Show(str[119][spr], str[106][spr], MessageBoxButtons.OK, MessageBoxIcon.Information);
                lvAnchors.Focus();
                return;
            }
            int row = lvAnchors.SelectedIndices[0];
            moveAnchor = rowNumber[row];
            if (FlagUsed(rowIndex[row]))
            {
                changed[rowIndex[row]] = true;
            }
            loeschen = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lvAnchors_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender, e);
        }

        /// <summary>
        /// Closes with OK, because the caller reads loeschen only when the result is not Cancel.
        /// </summary>
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            loeschen = true;
            moveAnchor = 0;
            for (int i = 0; i < changed.Length; i++)
            {
                changed[i] = false;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
