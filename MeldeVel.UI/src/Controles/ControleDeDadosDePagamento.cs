/*
 * A user control whose whole layout comes from InitializeComponent: one auto-sized StaticText at
 * (15, 18) with placeholder text and no linked control. Dispose releases the components container
 * only when disposing is true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obberel.UI;

namespace MeldeVel.UI.Controles
{
    public class ControleDeDadosDePagamento : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ControleDeDadosDePagamento()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.staticText1 = new Obberel.UI.StaticText();
            this.SuspendLayout();
            // 
            // staticText1
            // 
            this.staticText1.AutoSize = true;
            this.staticText1.LinkedTo = (System.Windows.Forms.Control)null;
            this.staticText1.Location = new System.Drawing.Point(15, 18);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(59, 13);
            this.staticText1.TabIndex = 0;
            this.staticText1.Text = "staticText1";
            // 
            // ControleDeDadosDePagamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.staticText1);
            this.Name = "ControleDeDadosDePagamento";
            this.Size = new System.Drawing.Size(432, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private StaticText staticText1;
        #endregion
    }
}
