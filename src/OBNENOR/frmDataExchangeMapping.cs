/*
 * An empty 811 by 350 window: InitializeComponent only sets its size, name and caption and hooks a
 * Load handler with no body, and Dispose releases the designer container when there is one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBNENOR
{
    public class frmDataExchangeMapping : Form
    {
        private IContainer components = null;
        public frmDataExchangeMapping()
        {
            InitializeComponent();
        }

        private void frmDataExchangeMapping_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDataExchangeMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 350);
            this.Name = "frmDataExchangeMapping";
            this.Text = "frmDataExchangeMapping";
            this.Load += new System.EventHandler(this.frmDataExchangeMapping_Load);
            this.ResumeLayout(false);


        }
    }
}
