using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sandwichanker
{
    public class frmResult : Form
    {
        private System.ComponentModel.IContainer components;
        string[][] str;
        private System.Windows.Forms.GroupBox[] grpBxAnker;
        private System.Windows.Forms.GroupBox[] grpBxKraft;
        private System.Windows.Forms.Label[][] lblAnker;
        private System.Windows.Forms.Label[] lblKraft;
        FLA[] FLAs;
        MSA[] MSAs;
        SPA[] SPAs;
        VBA[] VBAs;
        string[] bem_l;
        string[] bem_r;
        string[] bem_l_vals;
        string[] bem_r_vals;

        int spr = 1;
        public frmResult(string[][] str, int spr,
            FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs)
        {
            InitializeComponent();
            this.Initialize(str, spr);

            bem_l = new string[5];
            bem_l[0] = "";
            bem_l[1] = str[144][spr] + " "; //HEd 
            bem_l[2] = str[145][spr] + " "; //HEd,total 
            bem_l[3] = str[146][spr] + " "; //VEd 
            bem_l[4] = str[147][spr] + " "; // e 

            bem_r = new string[5];
            bem_r[0] = "";
            bem_r[1] = str[148][spr] + " "; //HRd 
            bem_r[2] = str[149][spr] + " "; //HRd,total 
            bem_r[3] = str[150][spr] + " "; //VRd 
            bem_r[4] = str[151][spr] + " "; // e_max 

            this.FLAs = FLAs;
            this.MSAs = MSAs;
            this.SPAs = SPAs;
            this.VBAs = VBAs;
            this.InitializeCustom((FLAs != null ? FLAs.Length : 0) +
                                  (MSAs != null ? MSAs.Length : 0) +
                                  (SPAs != null ? SPAs.Length : 0) +
                                  (VBAs != null ? VBAs.Length : 0));
        }

        private void InitializeCustom(int boxes)
        {
            bem_l_vals = new string[bem_l.Length];
            bem_r_vals = new string[bem_r.Length];
            int cols = 1;
            int x = 10, y = 10;

            int bx_w = 80;
            int[] bx_x = new int[boxes];
            int[] bx_y = new int[boxes];

            int grp_w = 150, grp_h = 200;

            int offset_h = 10, offset_v = 10;
            int dx = x + offset_h + bx_w, dy = 10;
            bx_x[0] = dx;
            bx_y[0] = dy;
            for (int b = 1; b < boxes; b++)
            {
                dx += grp_w + offset_h;
                bx_x[b] = dx;
                bx_y[b] = dy;
                if ((b + 1) % 3 == 0 && b + 1 < boxes)
                {
                    dy += grp_h + offset_v;
                    dx = x + offset_h + bx_w;
                    b++; cols++;
                    bx_x[b] = dx;
                    bx_y[b] = dy;
                }
            }

            int notice = 6;
            int lbls = bem_l.Length + bem_r.Length + notice;
            int lbl_left = 10, lbl_top = 20;
            int[] lbl_x = new int[lbls];
            int[] lbl_y = new int[lbls];
            int lbl_v_off = 10, lbl_h_off = 10;
            int lb_w = grp_w / 2 - lbl_v_off, lb_h = 13;
            lbl_x[0] = lbl_left;
            lbl_y[0] = lbl_top;
            for (int l = 1; l < lbls; l++)
            {
                lbl_left += lb_w + lbl_v_off;
                lbl_x[l] = lbl_left;
                lbl_y[l] = lbl_top;
                if ((l + 1) % 2 == 0 && l + 1 < lbls) //stop at last odd
                {
                    lbl_top += lb_h + lbl_h_off;
                    lbl_left = 10;
                    l++;
                    lbl_x[l] = lbl_left;
                    lbl_y[l] = lbl_top;
                }
            }

            int[] grp_x_r = new int[cols];
            int[] grp_y_r = new int[cols];
            for (int c = 0; c < cols; c++)
            {
                grp_x_r[c] = x;
                grp_y_r[c] = y;
                y += grp_h + offset_v;
            }

            grpBxAnker = new System.Windows.Forms.GroupBox[boxes];
            lblAnker = new System.Windows.Forms.Label[boxes][];
            grpBxKraft = new System.Windows.Forms.GroupBox[cols];
            lblKraft = new System.Windows.Forms.Label[bem_l.Length];
            for (int b = 0; b < grpBxAnker.Length; b++)
            {
                grpBxAnker[b] = new System.Windows.Forms.GroupBox();
            }
            for (int b = 0; b < lblAnker.Length; b++)
            {
                lblAnker[b] = new System.Windows.Forms.Label[lbls];
                for (int l = 0; l < lblAnker[b].Length; l++)
                {
                    lblAnker[b][l] = new System.Windows.Forms.Label();
                }
            }
            for (int gr = 0; gr < grpBxKraft.Length; gr++)
            {
                grpBxKraft[gr] = new System.Windows.Forms.GroupBox();
            }
            for (int b = 0; b < lblKraft.Length; b++)
            {
                lblKraft[b] = new System.Windows.Forms.Label();
            }

            this.SuspendLayout();
            // 
            // grpBxKraft
            //
            for (int gr = 0; gr < grpBxKraft.Length; gr++)
            {
                grpBxKraft[gr].Location = new System.Drawing.Point(grp_x_r[gr], grp_y_r[gr]);
                grpBxKraft[gr].Name = this.str[152][spr]; //Einwirkung
                grpBxKraft[gr].Size = new System.Drawing.Size(grp_w, grp_h);
                grpBxKraft[gr].TabIndex = 0;
                grpBxKraft[gr].TabStop = false;
                grpBxKraft[gr].Text = this.str[153][spr];
            }
            //
            // lblKraft
            //
            for (int gr = 0; gr < grpBxKraft.Length; gr++)
            {
                for (int b = 0; b < lblKraft.Length; b++)
                {
                    // Each group box gets its own labels; caption b sits in row b, left column,
                    // beside the anchor boxes' row b.
                    this.lblKraft[b] = new System.Windows.Forms.Label();
                    grpBxKraft[gr].Controls.Add(this.lblKraft[b]);
                    // 
                    // lblKraft
                    //
                    this.lblKraft[b].AutoSize = true;
                    this.lblKraft[b].Location = new System.Drawing.Point(lbl_x[2 * b], lbl_y[2 * b]);
                    this.lblKraft[b].Name = bem_l[b];
                    this.lblKraft[b].Text = bem_l[b];
                    this.lblKraft[b].Size = new System.Drawing.Size(lb_w, lb_h);
                    this.lblKraft[b].TabIndex = 0;

                }
            }
            // 
            // grpBxAnker
            //
            int FLA_i = 0; int k = 0;
            if (FLAs != null)
            {
                do
                {
                    for (int l = 0; l < lblAnker[k + FLA_i].Length; l++)
                    {
                        this.grpBxAnker[k + FLA_i].Controls.Add(this.lblAnker[k + FLA_i][l]);
                    }
                    this.grpBxAnker[k + FLA_i].Location = new System.Drawing.Point(bx_x[k + FLA_i], bx_y[k + FLA_i]);
                    this.grpBxAnker[k + FLA_i].Name = this.str[154][spr] + FLAs[FLA_i].number.ToString();
                    this.grpBxAnker[k + FLA_i].Size = new System.Drawing.Size(grp_w, grp_h);
                    this.grpBxAnker[k + FLA_i].TabIndex = k + FLA_i;
                    this.grpBxAnker[k + FLA_i].TabStop = false;
                    this.grpBxAnker[k + FLA_i].Text = str[155][spr] + " " + FLAs[FLA_i].number.ToString();
                    bem_l_vals[0] = str[156][spr];
                    bem_l_vals[1] = FLAs[FLA_i].F_HEd.ToString();
                    bem_l_vals[2] = FLAs[FLA_i].F_HEd.ToString();
                    bem_l_vals[3] = FLAs[FLA_i].F_VEd.ToString();
                    bem_l_vals[4] = FLAs[FLA_i].e.ToString();
                    bem_r_vals[0] = str[157][spr];
                    bem_r_vals[1] = FLAs[FLA_i].F_HRd.ToString();
                    bem_r_vals[2] = FLAs[FLA_i].F_HRd.ToString();
                    bem_r_vals[3] = FLAs[FLA_i].F_VRd.ToString();
                    bem_r_vals[4] = FLAs[FLA_i].e_max.ToString();
                    for (int l = 0; l < lblAnker[k + FLA_i].Length; l++)
                    {
                        this.lblAnker[k + FLA_i][l].AutoSize = true;
                        this.lblAnker[k + FLA_i][l].Location = new System.Drawing.Point(lbl_x[l], lbl_y[l]);
                        if (l < lblAnker[k + FLA_i].Length - notice)
                        {
                            if ((l + 1) % 2 != 0)
                            {
                                this.lblAnker[k + FLA_i][l].Name = bem_l[l / 2];
                                this.lblAnker[k + FLA_i][l].Text = bem_l_vals[l / 2];
                            }
                            else
                            {
                                this.lblAnker[k + FLA_i][l].Name = bem_r[l / 2];
                                this.lblAnker[k + FLA_i][l].Text = bem_r_vals[l / 2];
                            }
                        }
                        this.lblAnker[k + FLA_i][l].Size = new System.Drawing.Size(lb_w, lb_h);
                        this.lblAnker[k + FLA_i][l].TabIndex = 0;
                    }
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 0].Name = str[158][spr];
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 0].Text = str[159][spr] + " " + FLAs[FLA_i].ankerbreite.ToString();
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 1].Name = "";
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 1].Text = "";
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 2].Name = str[160][spr];
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 2].Text = str[161][spr] + " " + FLAs[FLA_i].blechstaerke.ToString();
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 3].Name = "";
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 3].Text = "";
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 4].Name = str[162][spr];
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 4].Text = str[163][spr] + " " + FLAs[FLA_i].length.ToString();
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 5].Name = "";
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 5].Text = "";
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 1].Enabled = false;
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 3].Enabled = false;
                    this.lblAnker[k + FLA_i][lblAnker[k + FLA_i].Length - notice + 5].Enabled = false;
                    FLA_i++;
                } while (FLA_i < FLAs.Length);
                k += FLA_i; FLA_i = 0;
            }

            int MSA_i = 0;
            if (MSAs != null)
            {
                do
                {
                    for (int l = 0; l < lblAnker[k + MSA_i].Length; l++)
                    {
                        this.grpBxAnker[k + MSA_i].Controls.Add(this.lblAnker[k + MSA_i][l]);
                    }
                    this.grpBxAnker[k + MSA_i].Location = new System.Drawing.Point(bx_x[k + MSA_i], bx_y[k + MSA_i]);
                    this.grpBxAnker[k + MSA_i].Name = this.str[164][spr] + MSAs[MSA_i].number.ToString();
                    this.grpBxAnker[k + MSA_i].Size = new System.Drawing.Size(grp_w, grp_h);
                    this.grpBxAnker[k + MSA_i].TabIndex = k + MSA_i;
                    this.grpBxAnker[k + MSA_i].TabStop = false;
                    this.grpBxAnker[k + MSA_i].Text = str[165][spr] + " " + MSAs[MSA_i].number.ToString();
                    bem_l_vals[0] = str[156][spr];
                    bem_l_vals[1] = MSAs[MSA_i].F_HZEd.ToString();
                    bem_l_vals[2] = MSAs[MSA_i].F_HDEd.ToString();
                    bem_l_vals[3] = MSAs[MSA_i].F_VEd.ToString();
                    bem_l_vals[4] = MSAs[MSA_i].e.ToString();
                    bem_r_vals[0] = str[157][spr];
                    bem_r_vals[1] = MSAs[MSA_i].F_HRd.ToString();
                    bem_r_vals[2] = MSAs[MSA_i].F_HRd.ToString();
                    bem_r_vals[3] = MSAs[MSA_i].F_VRd.ToString();
                    bem_r_vals[4] = MSAs[MSA_i].e_max.ToString();
                    for (int l = 0; l < lblAnker[k + MSA_i].Length; l++)
                    {

                        this.lblAnker[k + MSA_i][l].AutoSize = true;
                        this.lblAnker[k + MSA_i][l].Location = new System.Drawing.Point(lbl_x[l], lbl_y[l]);
                        if (l < lblAnker[k + MSA_i].Length - notice)
                        {
                            if ((l + 1) % 2 != 0)
                            {
                                this.lblAnker[k + MSA_i][l].Name = bem_l[l / 2];
                                this.lblAnker[k + MSA_i][l].Text = bem_l[l / 2] + bem_l_vals[l / 2];
                            }
                            else
                            {
                                this.lblAnker[k + MSA_i][l].Name = bem_r[l / 2];
                                this.lblAnker[k + MSA_i][l].Text = bem_r[l / 2] + bem_r_vals[l / 2];
                            }
                        }
                        this.lblAnker[k + MSA_i][l].Size = new System.Drawing.Size(lb_w, lb_h);
                        this.lblAnker[k + MSA_i][l].TabIndex = 0;
                    }
                    MSA_i++;
                } while (MSA_i < MSAs.Length);
                k += MSA_i; MSA_i = 0;
            }

            int SPA_i = 0;
            if (SPAs != null)
            {
                do
                {

                    for (int l = 0; l < lblAnker[k + SPA_i].Length; l++)
                    {
                        this.grpBxAnker[k + SPA_i].Controls.Add(this.lblAnker[k + SPA_i][l]);
                    }
                    this.grpBxAnker[k + SPA_i].Location = new System.Drawing.Point(bx_x[k + SPA_i], bx_y[k + SPA_i]);
                    this.grpBxAnker[k + SPA_i].Name = this.str[166][spr] + SPAs[SPA_i].number.ToString();
                    this.grpBxAnker[k + SPA_i].Size = new System.Drawing.Size(grp_w, grp_h);
                    this.grpBxAnker[k + SPA_i].TabIndex = k + SPA_i;
                    this.grpBxAnker[k + SPA_i].TabStop = false;
                    this.grpBxAnker[k + SPA_i].Text = str[167][spr] + " " + SPAs[SPA_i].number.ToString();
                    bem_l_vals[0] = str[156][spr];
                    bem_l_vals[1] = SPAs[SPA_i].F_HZEd.ToString();
                    bem_l_vals[2] = SPAs[SPA_i].F_HDEd.ToString();
                    bem_l_vals[3] = SPAs[SPA_i].F_VEd.ToString();
                    bem_l_vals[4] = SPAs[SPA_i].e.ToString();
                    bem_r_vals[0] = str[157][spr];
                    bem_r_vals[1] = SPAs[SPA_i].F_HZRd.ToString();
                    bem_r_vals[2] = SPAs[SPA_i].F_HDRd.ToString();
                    bem_r_vals[3] = SPAs[SPA_i].F_VRd.ToString();
                    bem_r_vals[4] = SPAs[SPA_i].e_max.ToString();
                    for (int l = 0; l < lblAnker[k + SPA_i].Length; l++)
                    {

                        this.lblAnker[k + SPA_i][l].AutoSize = true;
                        this.lblAnker[k + SPA_i][l].Location = new System.Drawing.Point(lbl_x[l], lbl_y[l]);
                        if (l < lblAnker[k + SPA_i].Length - notice)
                        {
                            if ((l + 1) % 2 != 0)
                            {
                                this.lblAnker[k + SPA_i][l].Name = bem_l[l / 2];
                                this.lblAnker[k + SPA_i][l].Text = bem_l[l / 2] + bem_l_vals[l / 2];
                            }
                            else
                            {
                                this.lblAnker[k + SPA_i][l].Name = bem_r[l / 2];
                                this.lblAnker[k + SPA_i][l].Text = bem_r[l / 2] + bem_r_vals[l / 2];
                            }
                        }
                        this.lblAnker[k + SPA_i][l].Size = new System.Drawing.Size(lb_w, lb_h);
                        this.lblAnker[k + SPA_i][l].TabIndex = 0;
                    }
                    SPA_i++;
                } while (SPA_i < SPAs.Length);
                k += SPA_i; SPA_i = 0;
            }

            int VBA_i = 0;
            if (VBAs != null)
            {
                do
                {

                    for (int l = 0; l < lblAnker[k + VBA_i].Length; l++)
                    {
                        this.grpBxAnker[k + VBA_i].Controls.Add(this.lblAnker[k + VBA_i][l]);
                    }
                    this.grpBxAnker[k + VBA_i].Location = new System.Drawing.Point(bx_x[k + VBA_i], bx_y[k + VBA_i]);
                    this.grpBxAnker[k + VBA_i].Name = this.str[168][spr] + VBAs[VBA_i].number.ToString();
                    this.grpBxAnker[k + VBA_i].Size = new System.Drawing.Size(grp_w, grp_h);
                    this.grpBxAnker[k + VBA_i].TabIndex = k + VBA_i;
                    this.grpBxAnker[k + VBA_i].TabStop = false;
                    this.grpBxAnker[k + VBA_i].Text = str[169][spr];
                    bem_l_vals[0] = str[156][spr];
                    bem_l_vals[1] = VBAs[VBA_i].maxFHDd.ToString();
                    bem_l_vals[2] = VBAs[VBA_i].maxFHZd.ToString();
                    bem_l_vals[3] = 0.ToString();
                    bem_l_vals[4] = VBAs[VBA_i].e.ToString();
                    bem_r_vals[0] = str[157][spr];
                    bem_r_vals[1] = VBAs[VBA_i].F_HRdGewaehlt.ToString();
                    bem_r_vals[2] = VBAs[VBA_i].F_HRdGewaehlt.ToString();
                    bem_r_vals[3] = 0.ToString();
                    bem_r_vals[4] = VBAs[VBA_i].e_max.ToString();
                    for (int l = 0; l < lblAnker[k + VBA_i].Length; l++)
                    {

                        this.lblAnker[k + VBA_i][l].AutoSize = true;
                        this.lblAnker[k + VBA_i][l].Location = new System.Drawing.Point(lbl_x[l], lbl_y[l]);
                        if (l < lblAnker[k + VBA_i].Length - notice)
                        {
                            if ((l + 1) % 2 != 0)
                            {
                                this.lblAnker[k + VBA_i][l].Name = bem_l[l / 2];
                                this.lblAnker[k + VBA_i][l].Text = bem_l[l / 2] + bem_l_vals[l / 2];
                            }
                            else
                            {
                                this.lblAnker[k + VBA_i][l].Name = bem_r[l / 2];
                                this.lblAnker[k + VBA_i][l].Text = bem_r[l / 2] + bem_r_vals[l / 2];
                            }
                            this.lblAnker[k + VBA_i][l].Size = new System.Drawing.Size(lb_w, lb_h);
                            this.lblAnker[k + VBA_i][l].TabIndex = 0;
                        }
                    }
                    VBA_i++;
                } while (VBA_i < VBAs.Length);
                k += VBA_i; VBA_i = 0;
            }


            for (int b = 0; b < grpBxAnker.Length; b++)
            {
                this.Controls.Add(this.grpBxAnker[b]);
                this.grpBxAnker[b].ResumeLayout(false);
                this.grpBxAnker[b].PerformLayout();
            }
            for (int b = 0; b < grpBxKraft.Length; b++)
            {
                this.Controls.Add(this.grpBxKraft[b]);
                this.grpBxKraft[b].ResumeLayout(false);
                this.grpBxKraft[b].PerformLayout();
            }
            this.ResumeLayout(false);

        }
        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;

            this.Text = str[170][spr];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmResult
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 442);
            this.Name = "frmResult";
            this.Text = "Bemessungsergebnisse";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
