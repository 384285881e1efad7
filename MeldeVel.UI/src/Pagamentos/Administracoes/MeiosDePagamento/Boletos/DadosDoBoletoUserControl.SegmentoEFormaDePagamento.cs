/*
 * Sets up the boleto payment screen. It fills the concession-boleto segment and bank payment-form
 * combos, keeps the digitable-line editor's mask in step with the parsed line, shows or hides the
 * boleto editors, and binds the boleto model to its controls. For a concession boleto,
 * PreparaControlesBoletoArrecadacao fills the segment combo and looks up which bank payment forms
 * are linked to the collection-boleto method and that segment. It then offers only those forms,
 * with an optional placeholder first. PreecherFormaDePagamentoBanco selects the first option, and
 * SetaTiposDeFormaDePagamento may then pick the one matching the parcels' tax type. All of these
 * read the shared _linhaDigitavelDoBoleto, whose TipoDeBoleto gates the concession-only work.
 */
using DevExpress.XtraEditors;

using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;

using Obberel.UI;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class DadosDoBoletoUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        private void PreencherSegmentoDoBoleto(TipoSegmentoDeBoletoEnum segmentoDeBoleto)
        {
            // Keeps only the entry whose key equals the segment's int value, so the list holds at
            // most one pair. If nothing matches, FirstOrDefault below yields a default pair.
            var filtroTiposSegmentosDeBoleto = _todosTipoSegmentoDeBoleto.ObterTodos().Where(x =>
              x.Key == segmentoDeBoleto.To<int>()).ToDictionary(c => c.Key, c => c.Value).ToList();

            segmentoBoletoCombo.Properties.Items.Clear();
            segmentoBoletoCombo
            .PreencherComboCom(filtroTiposSegmentosDeBoleto, c => c.Key, c => c.Value);
            segmentoBoletoCombo.EditValue = filtroTiposSegmentosDeBoleto.FirstOrDefault().Value;

            // With the single-key filter above, Count never exceeds one, so this leaves the combo
            // disabled.
            segmentoBoletoCombo.Enabled = filtroTiposSegmentosDeBoleto.Count > 1;
            segmentoBoletoCombo.SelectedIndex = 0;
        }

        #region métodos privados
        private void PreparaControlesBoletoArrecadacao()
        {
            // Everything below applies only to concession boletos. Bank boletos leave these combos
            // untouched.
            if (_linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Concessionaria) return;
            
            PreencherSegmentoDoBoleto(_linhaDigitavelDoBoleto.SegmentoDoBoleto);

            var filtro = ContruaListaDeFiltro(
                TiposDeMeioPagamento.BoletoDeArrecadacao,
                _linhaDigitavelDoBoleto.SegmentoDoBoleto);

            // Maps each link's bank payment form, as int, to its code. ToDictionary throws if two
            // links share the same payment form.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento.ObterPor(filtro)
                  .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            // Only payment-form types that have a link for this method and segment survive, in the
            // order ObterTodos returns them.
            var todosOsTiposDeFormaDePagamento = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos().Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();

            // Defaults the due date to the latest parcel due date. It becomes null when Pagamento
            // or its Parcelas is null or there are no parcels.
            vencimentoEdit.EditValue = Pagamento?.Parcelas?
                .OrderByDescending(x => x.DataVencimento)
                .FirstOrDefault()
                ?.DataVencimento;

            // Runs after the due date above has been set.
            PreencherSugestaoData();
            List<TipoSegmentoDeBoletoEnum> segmentos = [TipoSegmentoDeBoletoEnum.Arrecadacao, TipoSegmentoDeBoletoEnum.Prefeituras, TipoSegmentoDeBoletoEnum.Saneamento];
            // For other segments a (0, "Não configurada") option is put first and becomes the
            // default. For example, one linked form gives two options, so the combo is enabled.
            // Under Arrecadacao the same case gives one option and a disabled combo.
            if (!segmentos.Contains(_linhaDigitavelDoBoleto.SegmentoDoBoleto))
                todosOsTiposDeFormaDePagamento.Insert(0, new KeyValuePair<int, string>(0, "Não configurada"));

            PreecherFormaDePagamentoBanco(todosOsTiposDeFormaDePagamento);
            // The early return above means this comparison is true here, so the three controls are
            // always shown.
            formaDePagamentoBancoCombo.Visible = formaDePagamentoBancoStatic.Visible = segmentoBoletoCombo.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Concessionaria;
        }

        private void PreecherFormaDePagamentoBanco(List<KeyValuePair<int, string>> todosOsTiposDeFormaDePagamento)
        {
            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo
           .PreencherComboCom(todosOsTiposDeFormaDePagamento, c => c.Key, c => c.Value);
            formaDePagamentoBancoCombo.EditValue = todosOsTiposDeFormaDePagamento.FirstOrDefault().Value;

            // The first option is the default. SetaTiposDeFormaDePagamento may then replace it, so
            // it must run after this.
            formaDePagamentoBancoCombo.SelectedIndex = 0;
            formaDePagamentoBancoCombo.Enabled = todosOsTiposDeFormaDePagamento.Count > 1;

            SetaTiposDeFormaDePagamento(todosOsTiposDeFormaDePagamento);
        }

        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro(TiposDeMeioPagamento tipoMeioPagamento, TipoSegmentoDeBoletoEnum tipoSegmentoDeBoleto)
        {
            // Builds one method filter and one segment filter, each created through
            // AdicionaFiltroVinculoFormaPagtoBanco, so the array holds two filters.
            List<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros = [];

            var filtroMeioDePagamento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroMeioDePagamento.MeioDePagamento = tipoMeioPagamento;

            var filtroSegmentoDeBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroSegmentoDeBoleto.SegmentoDoBoleto = tipoSegmentoDeBoleto;

            return filtros.ToArray();
        }

        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            // Reuses a filter of type TT already in the collection, so each filter type appears at
            // most once.
            var filtroExistente = filtros.FirstOrDefault(c => c is TT);
            if (filtroExistente != null)
                return (TT)filtroExistente;

            // A missing filter is resolved through this.Resolve and appended before it is
            // returned, so callers set its properties on the instance held in the list.
            var novoFiltro = this.Resolve<TT>();
            filtros.Add(novoFiltro);

            return novoFiltro;
        }

        private void DefinirFormatacaoDaLinha(string newValue)
        {
            // Does nothing when the editor already uses the mask of the parsed line.
            if (linhaDigitavalEdit.Properties.Mask.EditMask == _linhaDigitavelDoBoleto.MascaraDeFormatacao)
                return;

            // Saves the caret because changing the mask and text resets it. For example, a caret
            // at 5 is restored to 6.
            var startSelection = linhaDigitavalEdit.SelectionStart;
            linhaDigitavalEdit.Properties.Mask.EditMask = _linhaDigitavelDoBoleto.MascaraDeFormatacao;
            if (linhaDigitavalEdit.Text != newValue)
            {
                linhaDigitavalEdit.Text = newValue;
            }
            linhaDigitavalEdit.SelectionStart = startSelection + 1;
        }

        #endregion

        #region OcultarExibirControlesDoBoleto

        private void ExibirControlesDoBoleto()
        {
            ExibirOuOcultarControles(true);
        }

        private void OcultarControlesDeBoleto()
        {
            ExibirOuOcultarControles(false);
        }

        private void ExibirOuOcultarControles(bool exibir)
        {
            // Covers the type options and the bank, contract, notes, due-date, payment-date, value
            // and two checkbox editors. The segment and payment-form combos, the barcode editor
            // and the digitable-line editor are not toggled here.
            boletoBancarioOption.Visible = exibir;
            boletoConcessionariaOption.Visible = exibir;
            bancoLabel.Visible = bancoEdit.Visible = nomeDoBancoEdit.Visible = contratoStatic.Visible = codigoDoContratoEdit.Visible = nomeDoContratoEdit.Visible = obervacoesLabel.Visible = oberservacoesEdit.Visible = vencimentoEdit.Visible =
              vencimentoStatic.Visible = dataPagamentoLavel.Visible = dataDoPagamentoEdit.Visible = valorBoletoLabel.Visible = valorDoBoletoEdit.Visible = chkPermitirPagaBoletoMultaJuros.Visible = ckbDescontoPorInstrucao.Visible = exibir;
        }
        #endregion

        #region metodos publicos (interface)

        public void IniciarComportamentoDaTela()
        {
            // The boleto editors start hidden before the bindings are set up.
            OcultarControlesDeBoleto();

            // Binds each MeioDePagamentoBoleto property to its editor.
            // TiposDeMeioDePagamentoBoleto is bound to both radio options.
            _controleDeFormulario = AdministracaoPagamentoForm.DefinirControlesPara<MeioDePagamentoBoleto>()
            .Para(c => c.LinhaDigitavel, linhaDigitavalEdit)
            .Para(c => c.CodigoBarras, codigoDeBarrasEdit)
            .Para(c => c.CodigoDoBanco, bancoEdit)
            .Para(c => c.TiposDeMeioDePagamentoBoleto, boletoBancarioOption)
            .ValorParaControle(c => c.TiposDeMeioDePagamentoBoleto == TiposDeMeioDePagamentoBoleto.Bancario)
            .ValorParaClasse(c => boletoBancarioOption.Checked ? TiposDeMeioDePagamentoBoleto.Bancario : c.TiposDeMeioDePagamentoBoleto)
            .Para(c => c.TiposDeMeioDePagamentoBoleto, boletoConcessionariaOption)
            .ValorParaControle(c => c.TiposDeMeioDePagamentoBoleto == TiposDeMeioDePagamentoBoleto.Concessionaria)
            .ValorParaClasse(c => boletoConcessionariaOption.Checked ? TiposDeMeioDePagamentoBoleto.Concessionaria : c.TiposDeMeioDePagamentoBoleto)
            .Para(c => c.Vencimento, vencimentoEdit)
            .Para(c => c.CodigoDoContrato, codigoDoContratoEdit)
            .Para(c => c.Observacao, oberservacoesEdit)
            .Para(c => c.DataDePagamento, dataDoPagamentoEdit)
            .Para(c => c.ValorDoBoleto, valorDoBoletoEdit)
            .Para(c => c.CodigoDaReceita, codigoDaReceitaEdit)
            .Para(c => c.IdentificadorFgts, identificadorFgtsEdit)
            .Para(c => c.DescontoPorInstrucao, ckbDescontoPorInstrucao)
            .Para(c => c.PermitirPagaBoletoMultaJuros, chkPermitirPagaBoletoMultaJuros)
            .Para(c => c.ItemDeFormulario, ItemFormularioCombo)
            .Para(c => c.BeneficiarioDePagamento, cbBeneficiario)
            .Para(c => c.NaoValidarCredito, chkNaoValidarCredito);
            
            // After the bindings, fills barcode, contract list and default, date suggestion,
            // beneficiary, form items and revenue/FGTS fields in that order.
            PreencherCodigoDeBarras();
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            PreencherSugestaoData();
            PreencherBeneficiario();
            PreencherItensDeFormulario();
            PreencherCodigoDaReceitaEIdentificadorFgts();
        }

        private void SetaTiposDeFormaDePagamento(List<KeyValuePair<int, string>> todosOsTiposDeFormaDePagamento)
        {
            if (_linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Concessionaria)
            {
                return;
            }

            // Collects the nonzero tax types of the parcels, or an empty list when Pagamento or
            // Parcelas is null.
            List<int> tributos = Pagamento?.Parcelas?.Where(c => c.TipoImposto != 0).Select(c => c.TipoImposto).ToList() ?? new List<int>();

            if (tributos.Any())
            {
                // Looks for the option whose key is the first tax type. If none has it,
                // FirstOrDefault gives the default pair and IndexOf returns -1 unless the list
                // holds that pair.
                var pair = todosOsTiposDeFormaDePagamento.FirstOrDefault(c => c.Key == tributos.FirstOrDefault());
                int indice = todosOsTiposDeFormaDePagamento.IndexOf(pair);
                formaDePagamentoBancoCombo.SelectedIndex = indice;

                // Reaching this branch means Pagamento and Parcelas are non-null. For tax type 90
                // on the first parcel, the due date becomes that parcel's date instead of the
                // latest.
                if (Pagamento.Parcelas.FirstOrDefault()?.TipoImposto == 90)
                    vencimentoEdit.EditValue = Pagamento.Parcelas.FirstOrDefault()?.DataVencimento;

            }

        }
        #endregion

    }
}
