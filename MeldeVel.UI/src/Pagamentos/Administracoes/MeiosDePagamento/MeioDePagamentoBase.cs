/*
 * Acts as the base UserControl for payment-method panels. It logs the start and end of its
 * construction and sends error display to its owning AdministracaoPagamentoForm.
 */
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento
{
    using log4net;
    using System;

    public class MeioDePagamentoBase : UserControl
    {
        /// <summary>
        /// The logger is named after the type's short name, not its full name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(MeioDePagamentoBase).Name);
        private System.ComponentModel.IContainer components = null;

        public MeioDePagamentoBase()
        {
            Log.Info("[INICIO]");
            InitializeComponent();
            // UserControl points at the instance itself, so code holding only the base type can
            // reach the concrete control.
            UserControl = this;
            Log.Info("[FIM]");
        }

        public UserControl UserControl {get;set; }
        public AdministracaoPagamentoForm AdministracaoPagamentoForm { get; set; }
        public Boleto Pagamento { get; set; }

        /// <summary>
        /// AdministracaoPagamentoForm must be set before this is called; otherwise the call throws
        /// a NullReferenceException.
        /// </summary>
        public void ShowMessageError(Exception exception)
        {
            this.AdministracaoPagamentoForm.ShowMessageError(exception, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MeioDePagamentoBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MeioDePagamentoBase";
            this.Size = new System.Drawing.Size(691, 383);
            this.ResumeLayout(false);
        }
    }
}
