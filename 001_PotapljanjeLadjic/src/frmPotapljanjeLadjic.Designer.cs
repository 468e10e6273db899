namespace PotapljanjeLadjic {
    partial class frmPotapljanjeLadjic {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPotapljanjeLadjic));
            this.gboRacunalnik = new System.Windows.Forms.GroupBox();
            this.pnlRacunalnik = new System.Windows.Forms.Panel();
            this.gboIgralec = new System.Windows.Forms.GroupBox();
            this.pnlIgralec = new System.Windows.Forms.Panel();
            this.lblStRac = new System.Windows.Forms.Label();
            this.lblStIgr = new System.Windows.Forms.Label();
            this.btnNovaIgra = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gboRacunalnik.SuspendLayout();
            this.gboIgralec.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboRacunalnik
            // 
            this.gboRacunalnik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboRacunalnik.Controls.Add(this.pnlRacunalnik);
            this.gboRacunalnik.Location = new System.Drawing.Point(12, 12);
            this.gboRacunalnik.Name = "gboRacunalnik";
            this.gboRacunalnik.Size = new System.Drawing.Size(336, 348);
            this.gboRacunalnik.TabIndex = 1;
            this.gboRacunalnik.TabStop = false;
            this.gboRacunalnik.Text = "Računalnikova flota";
            // 
            // pnlRacunalnik
            // 
            this.pnlRacunalnik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRacunalnik.Location = new System.Drawing.Point(8, 18);
            this.pnlRacunalnik.Name = "pnlRacunalnik";
            this.pnlRacunalnik.Size = new System.Drawing.Size(311, 311);
            this.pnlRacunalnik.TabIndex = 2;
            this.pnlRacunalnik.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRacunalnik_Paint);
            this.pnlRacunalnik.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRacunalnik_MouseClick);
            this.pnlRacunalnik.MouseLeave += new System.EventHandler(this.pnlRacunalnik_MouseLeave);
            this.pnlRacunalnik.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlRacunalnik_MouseMove);
            this.pnlRacunalnik.Resize += new System.EventHandler(this.pnlRacunalnik_Resize);
            // 
            // gboIgralec
            // 
            this.gboIgralec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboIgralec.Controls.Add(this.pnlIgralec);
            this.gboIgralec.Location = new System.Drawing.Point(376, 12);
            this.gboIgralec.Name = "gboIgralec";
            this.gboIgralec.Size = new System.Drawing.Size(186, 187);
            this.gboIgralec.TabIndex = 2;
            this.gboIgralec.TabStop = false;
            this.gboIgralec.Text = "Tvoja flota";
            // 
            // pnlIgralec
            // 
            this.pnlIgralec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlIgralec.Location = new System.Drawing.Point(18, 19);
            this.pnlIgralec.Name = "pnlIgralec";
            this.pnlIgralec.Size = new System.Drawing.Size(150, 150);
            this.pnlIgralec.TabIndex = 2;
            this.pnlIgralec.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIgralec_Paint);
            // 
            // lblStRac
            // 
            this.lblStRac.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStRac.AutoSize = true;
            this.lblStRac.Location = new System.Drawing.Point(364, 220);
            this.lblStRac.Name = "lblStRac";
            this.lblStRac.Size = new System.Drawing.Size(35, 13);
            this.lblStRac.TabIndex = 3;
            this.lblStRac.Text = "label1";
            // 
            // lblStIgr
            // 
            this.lblStIgr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStIgr.AutoSize = true;
            this.lblStIgr.Location = new System.Drawing.Point(364, 244);
            this.lblStIgr.Name = "lblStIgr";
            this.lblStIgr.Size = new System.Drawing.Size(35, 13);
            this.lblStIgr.TabIndex = 4;
            this.lblStIgr.Text = "label2";
            // 
            // btnNovaIgra
            // 
            this.btnNovaIgra.Location = new System.Drawing.Point(481, 330);
            this.btnNovaIgra.Name = "btnNovaIgra";
            this.btnNovaIgra.Size = new System.Drawing.Size(95, 28);
            this.btnNovaIgra.TabIndex = 5;
            this.btnNovaIgra.Text = "Nova igra";
            this.btnNovaIgra.UseVisualStyleBackColor = true;
            this.btnNovaIgra.Click += new System.EventHandler(this.btnNovaIgra_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(364, 299);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 15);
            this.lblStatus.TabIndex = 6;
            // 
            // frmPotapljanjeLadjic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 370);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnNovaIgra);
            this.Controls.Add(this.lblStIgr);
            this.Controls.Add(this.lblStRac);
            this.Controls.Add(this.gboIgralec);
            this.Controls.Add(this.gboRacunalnik);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(604, 408);
            this.MinimumSize = new System.Drawing.Size(604, 408);
            this.Name = "frmPotapljanjeLadjic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Potapljanje ladjic";
            this.Load += new System.EventHandler(this.frmPotapljanjeLadjic_Load);
            this.gboRacunalnik.ResumeLayout(false);
            this.gboIgralec.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gboRacunalnik;
        private System.Windows.Forms.Panel pnlRacunalnik;
        private System.Windows.Forms.GroupBox gboIgralec;
        private System.Windows.Forms.Panel pnlIgralec;
        private System.Windows.Forms.Label lblStRac;
        private System.Windows.Forms.Label lblStIgr;
        private System.Windows.Forms.Button btnNovaIgra;
        private System.Windows.Forms.Label lblStatus;
    }
}
