/*
 * Fills the boleto payment control from the current payment and copies the control's values back
 * onto the boleto payment method. The barcode or digitable line is prefilled only when all
 * installments share a single value. The payment date comes from the form-level suggestion, then
 * the first installment's due date, then today. PreencherPropriedades needs a contract code on
 * screen, lets _controleDeFormulario fill the common fields, then sets the boleto type, bank
 * payment form and segment.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class DadosDoBoletoUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        private void PreencherCodigoDeBarras()
        {
            // Grouping by the value yields its distinct values, so installments with barcodes "A",
            // "A", "B" give two keys and the method returns without prefilling anything.
            var codigoDeBarrasOuLinhaDigitalOuDefaut = Pagamento.Parcelas.GroupBy(p => p.CodigoDeBarras).Select(p => p.Key).ToList();
            var codigosDeLinhaDigital = Pagamento.Parcelas.GroupBy(p => p.LinhaDigitavel).Select(p => p.Key).ToList();

            if (codigoDeBarrasOuLinhaDigitalOuDefaut.Count() != 1
                || codigosDeLinhaDigital.Count() != 1)
                return;

            var codigoDeBarras = codigoDeBarrasOuLinhaDigitalOuDefaut.FirstOrDefault();

            // Null and empty count as one shared value, so installments that all lack a barcode
            // fall through to the digitable line branch.
            if(!string.IsNullOrEmpty(codigoDeBarras))
            {
                ckbBarras.Checked = true;
                codigoDeBarrasEdit.EditValue = codigoDeBarras;

                // Sends a synthetic Enter to the barcode key handler, so the prefilled barcode is
                // handled as if the user had typed it and pressed Enter.
                CodigoDeBarrasEdit_KeyDown(codigoDeBarrasEdit, new KeyEventArgs(Keys.Enter));
            }
            else
            {
                linhaDigitavalEdit.EditValue = codigosDeLinhaDigital.FirstOrDefault();
                ckbLinha.Checked = true;
            }
        }

        public void FocarNoPrimeiroControle()
        { 
            // Focus follows the checked input mode; when neither is checked, the barcode field
            // gets focus.
            if(ckbLinha.Checked)
            {
                linhaDigitavalEdit.Focus();
            }
            else codigoDeBarrasEdit.Focus();
        }

        public void PreencherTela()
        {
            _controleDeFormulario.PreencherTela(_meioDePagamentoBoleto);
        }

        private void PreencherSugestaoData()
        {
            // DateTime.MinValue means no date was suggested.
            if(AdministracaoPagamentoForm.DataDePagamentoSugestao != DateTime.MinValue)
            {
                dataDoPagamentoEdit.DateTime = AdministracaoPagamentoForm.DataDePagamentoSugestao;
            }
            else
            {
                // A first installment that is missing, or has a null or MinValue due date, falls
                // to the else branch and gets today's date with the time cleared.
                if(Pagamento?.Parcelas?.FirstOrDefault()?.DataVencimento != null 
                    && Pagamento?.Parcelas?.FirstOrDefault()?.DataVencimento != DateTime.MinValue)
                {
                    var data = Pagamento.Parcelas.FirstOrDefault()?.DataVencimento;

                    if(data != null)
                        dataDoPagamentoEdit.DateTime = data.Value;
                }
                else dataDoPagamentoEdit.DateTime = DateTime.Now.Date;
            }
        }

        public void PreencherPropriedades()
        {
            // Throws before anything is written, so a failed call leaves _meioDePagamentoBoleto
            // unchanged.
            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text))
            {
                throw new Exception("Nenhum contrato foi selecionado!");
            }

            _controleDeFormulario.PreencherPropriedades(_meioDePagamentoBoleto);

            if (_meioDePagamentoBoleto == null)
                return;

            _meioDePagamentoBoleto.TiposDeMeioDePagamentoBoleto = _linhaDigitavelDoBoleto.TipoDeBoleto;
            // A combo code of 0 maps to the enum's zero value. This value can still be replaced by
            // the final assignment below.
            _meioDePagamentoBoleto.FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)(formaDePagamentoBancoCombo.ObterCodigo<int>() != 0 ? formaDePagamentoBancoCombo.ObterCodigo<int>() : 0);
            _meioDePagamentoBoleto.SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)(segmentoBoletoCombo.ObterCodigo<int>() != 0 ? segmentoBoletoCombo.ObterCodigo<int>() : 0);

            var bancoDaLinhaDigitavel = ObterBancoDaLinhaDigitavel(_linhaDigitavelDoBoleto);
            var contrato = ObterContratoSelecionado();
            // The result is null when the service finds no contract or the contract has no bank
            // code. A null never equals a non-null bank from the slip, so the bank comparison
            // below reports a mismatch.
            var bancoDoContrato = _servicoDoContrato.ObterPorCodigo(contrato.Codigo)?.CodigoDoBanco ?? null;

            _meioDePagamentoBoleto.Contrato = contrato;
            // When the slip's bank differs from the contract's bank and the slip is a bank
            // collection slip, the bank payment form is forced to Tornevio, overriding the combo
            // value set above.
            _meioDePagamentoBoleto.FormaDePagamentoBanco = bancoDaLinhaDigitavel != bancoDoContrato && _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoCobrancaBancaria ? TiposDeFormaDePagamentoBancoEnum.PagamentoDeTitulosDeOutrosBancos : _meioDePagamentoBoleto.FormaDePagamentoBanco;
        }

    }
}
