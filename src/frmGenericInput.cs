/*
 * Builds a dialog with one to six labelled text boxes, picked by which constructor is called. Each
 * constructor sets the title and the row count in inputs, gathers its label strings into an array
 * and passes it to InitFrm. InitFrm lays out one label and one text box per row, then places OK
 * and Cancel below the last row. The buttons set DialogResult, and the caller reads each typed
 * string through Value with an index from zero to inputs minus one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sandwichanker
{
    public class frmGenericInput : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label[] lblArray;
        private System.Windows.Forms.TextBox[] txtArray;
        /// <summary>
        /// Number of input rows. It sizes both control arrays and sets how far down the buttons go,
        /// so it must be set before InitFrm runs.
        /// </summary>
        public Int16 inputs;
        private System.ComponentModel.IContainer components;

        public frmGenericInput(string title, string label1)
        {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            this.Text = title;
            // Set before the label array is built, because that array and InitFrm both take their
            // length from inputs.
            this.inputs = 1;

            string[] strLabels = new string[this.inputs];

            strLabels[0] = label1;

            InitFrm(ref strLabels);
            this.ResumeLayout(false);
        }
        public frmGenericInput(string title, string label1, string label2)
        {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            this.Text = title;
            this.inputs = 2;

            string[] strLabels = new string[this.inputs];

            strLabels[0] = label1;
            strLabels[1] = label2;

            InitFrm(ref strLabels);
            // InitFrm has already created the buttons, so this call stops at the null check and
            // changes nothing.
            InitializeButtons(0,0);
            this.ResumeLayout(false);
        }
        public frmGenericInput(string title, string label1, string label2, string label3)
        {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            this.Text = title;
            this.inputs = 3;

            string[] strLabels = new string[this.inputs];

            strLabels[0] = label1;
            strLabels[1] = label2;
            strLabels[2] = label3;
            InitFrm(ref strLabels);
            InitializeButtons(0,0);
            this.ResumeLayout(false);
        }
        public frmGenericInput(string title, string label1, string label2, string label3, string label4)
        {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            this.Text = title;
            this.inputs = 4;

            string[] strLabels = new string[this.inputs];

            strLabels[0] = label1;
            strLabels[1] = label2;
            strLabels[2] = label3;
            strLabels[3] = label4;
            InitFrm(ref strLabels);
            InitializeButtons(0,0);
            this.ResumeLayout(false);
        }
        public frmGenericInput(string title, string label1, string label2, string label3, string label4, string label5)
        {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            this.Text = title;
            this.inputs = 5;

            string[] strLabels = new string[this.inputs];

            strLabels[0] = label1;
            strLabels[1] = label2;
            strLabels[2] = label3;
            strLabels[3] = label4;
            strLabels[4] = label5;
            InitFrm(ref strLabels);
            InitializeButtons(0,0);
            this.ResumeLayout(false);
        }
        public frmGenericInput(string title, string label1, string label2, string label3, string label4, string label5, string label6)
        {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            this.Text = title;
            this.inputs = 6;

            string[] strLabels = new string[this.inputs];

            strLabels[0] = label1;
            strLabels[1] = label2;
            strLabels[2] = label3;
            strLabels[3] = label4;
            strLabels[4] = label5;
            strLabels[5] = label6;
            InitFrm(ref strLabels);
            InitializeButtons(0,0);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Creates OK and Cancel once, below the input rows; a second call keeps them. Positions
		/// are offsets from (xPos, yPos).
		/// </summary>
		private void InitializeButtons(int xPos, int yPos)
		{
			// Keeps repeat calls from adding a second pair of buttons and a second set of Click
			// handlers.
			if (this.btnOK != null) return;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			// Buttons start one row pitch below the last text box. For example, with inputs = 3
			// the buttons sit at y = 20 + 90 = 110, and the client height becomes 150.
			yPos += 20 + 30 * this.inputs;

			this.btnOK.Location = new System.Drawing.Point(xPos + 150, yPos);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			// Text boxes take tab indexes from 0 up to inputs minus one, and these fixed values
			// come after them.
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(xPos + 240, yPos);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			// Pressing Enter clicks OK and pressing Escape clicks Cancel, wherever the focus is in
			// the form.
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			// Width stays at the designer's 336, and the height is recomputed so the form ends 40
			// pixels below the top of the buttons.
			this.ClientSize = new System.Drawing.Size(336, yPos + 40);
		}

		private void InitFrm(ref string[] strLabels)
		{
			this.lblArray = new System.Windows.Forms.Label[this.inputs];
			this.txtArray = new System.Windows.Forms.TextBox[this.inputs];

			for (int i = 0; i < this.inputs; i++)
			{
				this.lblArray[i] = new System.Windows.Forms.Label();
				this.txtArray[i] = new System.Windows.Forms.TextBox();
				this.lblArray[i].Text = strLabels[i];
				// Each label sits 3 pixels below the top of its text box on a 30-pixel row pitch.
				// For example, row 2 puts the label at y = 83 and the box at y = 80.
				this.lblArray[i].Location = new System.Drawing.Point(12, 23 + 30 * i);
				this.lblArray[i].Size = new System.Drawing.Size(180, 20);
				this.txtArray[i].Location = new System.Drawing.Point(200, 20 + 30 * i);
				this.txtArray[i].Size = new System.Drawing.Size(115, 20);
				// Tab order follows the rows from top to bottom.
				this.txtArray[i].TabIndex = i;
				this.Controls.Add(this.lblArray[i]);
				this.Controls.Add(this.txtArray[i]);
			}
			this.InitializeButtons(0, 0);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes the form and becomes
			// the value ShowDialog returns.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Text typed into input box i.
		/// </summary>
		public string Value(int i)
		{
			// Valid only for i from 0 to inputs minus one. Any other index throws
			// IndexOutOfRangeException. The text stays readable after the dialog closes, until the
			// form is disposed.
			return this.txtArray[i].Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on an explicit Dispose, not when disposal
			// comes from the finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Sets a fixed-size border with no minimize or maximize box, and centres the form on its
		/// parent. The starting height of 166 is replaced once InitializeButtons sizes the form to
		/// its row count.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// frmGenericInput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(336, 166);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGenericInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmGenericInput";
			this.ResumeLayout(false);

		}
    }
}
