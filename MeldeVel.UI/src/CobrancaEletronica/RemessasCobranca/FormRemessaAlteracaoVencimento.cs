/*
 * Dialog that asks for a new due date for a given bank contract. OK converts the editor's value,
 * has the resolved IServicoDeBoletoDeCobranca validate it against the contract, and only then
 * closes with DialogResult.OK, leaving the date in DataVencimento for the caller to read.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using Obberel.Framework;
using System;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca
{
    public partial class FormRemessaAlteracaoVencimento : Obberel.UI.Form
    {
        /// <summary>
        /// Assigned before validation, so if ValidaDataDeVencimento throws, this still holds the
        /// rejected date while the dialog stays open.
        /// </summary>
        public DateTime DataVencimento { get; set; }
        private readonly ContratoBancario _contratoBancario;        
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;

        public FormRemessaAlteracaoVencimento(ContratoBancario contratoBancario)
        {
            // Checked before InitializeComponent, so a contract whose Codigo is 0 fails
            // construction and no controls are created.
            if (contratoBancario.Codigo == 0)
                throw new Exception("O Contrato não pode ser zero");

            _contratoBancario = contratoBancario;
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDueDate.EditValue == null)
                    throw new Exception("A data informada é inválida.");

                DataVencimento = txtDueDate.EditValue.To<DateTime>();
                // If this throws, the catch shows the message and skips DialogResult and Close,
                // leaving the user on the form to correct the date.
                _servicoDeBoletoDeCobranca.ValidaDataDeVencimento(DataVencimento, _contratoBancario);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }
    }
}
