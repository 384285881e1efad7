/*
 * Picks a boleto's payment-method type from whichever radio option is checked, and fills the bank
 * combo with entries keyed by bank code.
 */
#nullable enable
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class ConfirmaBoletoEmLoteForm : Obberel.UI.Form
    {
        /// <summary>
        /// Returns 1 when the bank option is checked, otherwise the boleto's current type; the
        /// concessionaria variant below does the same with 2.
        /// </summary>
        private object TipoMeioPagamentoBancarioSeMarcado(Boleto c) => ((System.Windows.Forms.RadioButton)boletoBancarioOption).Checked ? 1 : c.TipoMeioPagamento;
        private object TipoMeioPagamentoConcessionariaSeMarcado(Boleto c) => ((System.Windows.Forms.RadioButton)boletoConcessionariaOption).Checked ? 2 : c.TipoMeioPagamento;
        private void AdicionarBancoNoCombo(Banco b)
        {
            // The code is the stored value; "code - name" is the displayed description.
            bancosCombo.ValidValues.Add((object)b.Codigo, b.Codigo + " - " + b.Nome);
        }
    }
}
