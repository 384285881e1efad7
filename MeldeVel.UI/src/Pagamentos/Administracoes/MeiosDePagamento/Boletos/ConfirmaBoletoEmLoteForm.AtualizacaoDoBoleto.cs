/*
 * Rebuilds the selected boleto's derived data from its barcode and refreshes the form to match. A
 * LinhaDigitavelDoBoleto is generated from CodigoBarras, and its due date, bank code, typeable
 * line and type are copied onto the boleto. When the generated line is invalid, the form switches
 * to manual barcode entry.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    using Obberel.UI;

    public partial class ConfirmaBoletoEmLoteForm : Form
    {
        private void AtualizarDadosBoleto()
        {
            _linhaDigitavelDoBoleto = new LinhaDigitavelDoBoleto() { CodigoDeBarras = _boletoSelecionado.CodigoBarras };
            // Generation runs before any of its results are read below.
            _linhaDigitavelDoBoleto.GeraLinhaDigitavel();

            // Only dates still at DateTime.MinValue take the barcode's due date, so dates already
            // set are kept.
            if (_boletoSelecionado.DataVencimento == DateTime.MinValue)
                _boletoSelecionado.DataVencimento = _linhaDigitavelDoBoleto.DataDeVencimento;

            if (_boletoSelecionado.PmntDate == DateTime.MinValue)
                _boletoSelecionado.PmntDate = _linhaDigitavelDoBoleto.DataDeVencimento;

            _boletoSelecionado.CodigoBanco = _linhaDigitavelDoBoleto.CodigoDoBanco;
            _boletoSelecionado.LinhaDigitavel = _linhaDigitavelDoBoleto.LinhaDigitavel;
            _boletoSelecionado.TipoBoleto = _linhaDigitavelDoBoleto.TipoDeBoleto.To<int>().ToString();

            // Exactly one option ends up checked. Concessionaria selects the collection option,
            // and every other type selects the bank option.
            boletoBancarioOption.Checked = _linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Concessionaria;

            boletoConcessionariaOption.Checked =
                _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Concessionaria;

            bancosCombo.EditValue = string.Empty;

            PreencherBeneficiario();
            PreparaControlesBoleto();
            PreparaControlesBoletoArrecadacao();

            // A valid line stops here. Otherwise the barcode field is unlocked and focused for
            // correction.
            if (_linhaDigitavelDoBoleto.LinhaEhValida) return;

            ckbBarras.Checked = true;
            codigoDeBarrasEdit.Properties.ReadOnly = false;
            codigoDeBarrasEdit.Enabled = true;

            ExibirOuOcultarControles(false);
            codigoDeBarrasEdit.Focus();
        }

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called, even when disposing is false.
            base.Dispose(disposing);
        }
    }
}
