/*
 * Lets the user confirm a batch of boletos before payment. It loads the boletos into a grid, shows
 * the first one as the selected boleto, and sets the boleto controls from the parsed typed line
 * (_linhaDigitavelDoBoleto). A tributo line goes through PreparaControlesBoletoArrecadacao and any
 * other line through PreparaControlesBoleto. Both narrow the segment combo and the bank
 * payment-form combo through the filtered links and PreecherFormaDePagamentoBanco, which writes
 * the chosen form back into _boletoSelecionado. On OK, _listaDePrevisao is rebuilt from the
 * selected grid rows, so callers read the user's choice from that same list.
 */
#region

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using SAPbobsCOM;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;

#endregion

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    /// <summary>
    ///  Tela usada para confirmar o boleto antes de gera o pagamento automatico. Na maioria dos casos usada para preencher o segmento corretamente e trocar o banco para o que esta na conta do boleto
    /// </summary>
    public partial class ConfirmaBoletoEmLoteForm : Obberel.UI.Form
    {
        /// <summary>
        /// Regra aplicada somente para as GNREs com ISS
        /// </summary>
        private void SetaDataVencimentoCasoBoletosTributosGnre()
        {
            // Only tributo lines go on to the GNRE due-date rule; other boleto types keep whatever
            // due date is already set.
            if (_linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Tributo)
                return;

            SetarDataDeVencimentoComTributosGnre();
        }
        private void SetarDataDeVencimentoComTributosGnre()
        {
            // A due date already in the editor wins: a null value becomes DateTime.MinValue, so
            // only an empty editor goes on to be filled from the parcels.
            if ((vencimentoEdit.EditValue?.To<DateTime>() ?? DateTime.MinValue) != DateTime.MinValue)
                return;

            // The first parcel with TipoImposto 90 supplies the due date; when none match,
            // FirstOrDefault yields null and the editor stays empty.
            var listaDeParcela = _boletoSelecionado.Parcelas.Where(c => c.TipoImposto == 90);
            vencimentoEdit.EditValue = listaDeParcela?.FirstOrDefault()?.DataVencimento;
        }
        private void DefinirFormatacaoDaLinha(string newValue)
        {
            //para não entrar em loop como o controle o set da mascara para o controle podemos dar em stackflow
            if (linhaDigitavalEdit.Properties.Mask.EditMask == _linhaDigitavelDoBoleto.MascaraDeFormatacao)
                return;

            // The cursor position is read before the mask and text change and is put back
            // afterwards.
            var currentPos = linhaDigitavalEdit.SelectionStart;//lembra a posição do cursor

            linhaDigitavalEdit.Properties.Mask.EditMask = _linhaDigitavelDoBoleto.MascaraDeFormatacao;
            // Text is only reassigned when it differs, so an unchanged value is not written again.
            if (linhaDigitavalEdit.Text != newValue)
            {
                linhaDigitavalEdit.Text = newValue;
            }

            // The cursor comes back one place past its saved position, e.g. a saved position of 10
            // becomes 11.
            linhaDigitavalEdit.SelectionStart = currentPos + 1;//recoloca o cursoa na postion atual
        }
        private void OcultarControlesDeBoleto()
        {
            ExibirOuOcultarControles(false);
        }
        /// <summary>
        /// One flag sets visibility for the option buttons and the bank, contract, notes, due-date,
        /// payment-date, value and checkbox controls; the payment-form and segment combos are not
        /// in this set.
        /// </summary>
        private void ExibirOuOcultarControles(bool exibir)
        {
            boletoBancarioOption.Visible = boletoConcessionariaOption.Visible = exibir;
            bancoLabel.Visible = bancosCombo.Visible =
               contratoStatic.Visible = contratoCombo.Visible =
               obervacoesLabel.Visible = observacoesEdit.Visible =
               vencimentoEdit.Visible =
               vencimentoStatic.Visible = dataPagamentoLavel.Visible =
               dataDoPagamentoEdit.Visible = valorBoletoLabel.Visible =
               valorDoBoletoEdit.Visible = ckbDescontoPorInstrucao.Visible = chkPermitirPagaBoletoMultaJuros.Visible = exibir;
        }
        /// <summary>
        /// The option buttons follow the parsed type: Tributo checks the concessionária option, any
        /// other type checks the bank option, and non-tributo lines stop here.
        /// </summary>
        private void PreparaControlesBoletoArrecadacao()
        {
            boletoBancarioOption.Checked = _linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Tributo;
            boletoConcessionariaOption.Checked = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Tributo;

            if (_linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Tributo)
                return;


            // The segment combo is limited to the segment read from the typed line.
            PreencherSegmentoDoBoleto(_linhaDigitavelDoBoleto.SegmentoDoBoleto);

            var filtros = ContruaListaDeFiltro(TiposDeMeioPagamento.Tributo, _linhaDigitavelDoBoleto.SegmentoDoBoleto);

            // Links are keyed by FormaDePagamentoBanco as an int; ToDictionary throws if two links
            // share the same payment form.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento.ObterPor(filtros).ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            //busca todos os tipos de forma que tem os meios disponiveis
            var todosOsFormaDePagamentoFiltrado = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos().Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();

            // For any segment other than Concessionaria, Arrecadacao and DAE, a key-0 "Não
            // configurada" entry goes first, so the fallback branch of
            // PreecherFormaDePagamentoBanco, which selects index 0, picks it.
            var segmentoLista = new[] { TipoSegmentoDeBoletoEnum.Concessionaria, TipoSegmentoDeBoletoEnum.Arrecadacao, TipoSegmentoDeBoletoEnum.DAE };
            if (!segmentoLista.Contains(_linhaDigitavelDoBoleto.SegmentoDoBoleto))
                todosOsFormaDePagamentoFiltrado.Insert(0, new KeyValuePair<int, string>(0, "Não configurada"));

            PreecherFormaDePagamentoBanco(todosOsFormaDePagamentoFiltrado, _boletoSelecionado, _linhaDigitavelDoBoleto);

            // Since non-tributo lines returned earlier, this condition is true here and the
            // payment-form and segment combos are shown.
            formaDePagamentoBancoCombo.Visible = formaDePagamentoBancoStatic.Visible = segmentoBoletoCombo.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Tributo;
            boletoBancarioOption.Checked = _linhaDigitavelDoBoleto.TipoDeBoleto != TiposDeMeioDePagamentoBoleto.Tributo;
            boletoConcessionariaOption.Checked = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Tributo;

            //abaixo defino a determinação para exibir os controles coforme o combo,
            //entretanto a instancia do set do controle dispara o evento EditValueChanged fazendo assim executar os valor default e atualiza os controles
            vencimentoEdit.EditValue = _boletoSelecionado.Parcelas?.OrderByDescending(x => x.DataVencimento).FirstOrDefault()?.DataVencimento;
            // The payment date is copied from the selected boleto's MeioDePagamento after the due
            // date has been set.
            dataDoPagamentoEdit.EditValue = _boletoSelecionado.MeioDePagamento.DataDePagamento;
        }
        /// <summary>
        /// The choice depends on comparing the boleto's BPBankCod with the typed line's bank code.
        /// The same bank selects BoletoComCompensacao; a different, non-empty code selects Boleto;
        /// both lock the combo and store the code in the boleto. Otherwise the first entry is
        /// taken.
        /// </summary>
        private void PreecherFormaDePagamentoBanco(List<KeyValuePair<int, string>> todosOsTiposDeFormaDePagamento, Boleto boletoSelecionado, LinhaDigitavelDoBoleto linhaDigitavel)
        {
            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo.PreencherComboCom(todosOsTiposDeFormaDePagamento, c => c.Key, c => c.Value);

            if (boletoSelecionado != null && boletoSelecionado.BPBankCod == linhaDigitavel.CodigoDoBanco)
            {
                formaDePagamentoBancoCombo.EditValue = todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.BoletoComCompensacao.To<int>()).Value;
                // If BoletoComCompensacao is not in the list, FirstOrDefault returns a default
                // pair (key 0, null value) that matches no entry, so IndexOf gives -1.
                var posicao = todosOsTiposDeFormaDePagamento.IndexOf(todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.BoletoComCompensacao.To<int>()));
                formaDePagamentoBancoCombo.SelectedIndex = posicao;
                boletoSelecionado.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoComCompensacao.To<int>();

                formaDePagamentoBancoCombo.Enabled = false;
            }
            else if (boletoSelecionado != null && boletoSelecionado.BPBankCod != linhaDigitavel.CodigoDoBanco && !string.IsNullOrEmpty(linhaDigitavel.CodigoDoBanco))
            {
                formaDePagamentoBancoCombo.EditValue = todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.Boleto.To<int>()).Value;
                var posicao = todosOsTiposDeFormaDePagamento.IndexOf(todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.Boleto.To<int>()));
                formaDePagamentoBancoCombo.SelectedIndex = posicao;

                formaDePagamentoBancoCombo.Enabled = false;
                boletoSelecionado.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.Boleto.To<int>();
            }
            else
            {
                // In this branch the combo stays editable only when there is more than one choice.
                formaDePagamentoBancoCombo.EditValue = todosOsTiposDeFormaDePagamento.FirstOrDefault().Value;
                formaDePagamentoBancoCombo.SelectedIndex = 0;
                formaDePagamentoBancoCombo.Enabled = todosOsTiposDeFormaDePagamento.Count > 1;
            }
        }
        /// <summary>
        /// Builds two filters, one by payment means and one by segment; the helper reuses a filter
        /// of the same type, so each type appears once.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro(TiposDeMeioPagamento tipoMeioPagamento, TipoSegmentoDeBoletoEnum tipoSegmentoDeBoleto)
        {
            List<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();
            //define a consição de filtro apenas de forma de pagamento que tem vinculo a meio de pagamento
            IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento filtroPorMeio = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroPorMeio.MeioDePagamento = tipoMeioPagamento;

            //filtro de forma de pagamento banco conforme o segmento do boleto
            IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto filtroPorSegmento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroPorSegmento.SegmentoDoBoleto = tipoSegmentoDeBoleto;

            return filtros.ToArray();
        }
        /// <summary>
        /// Returns the first filter already of type TT, or resolves a new one through Resolve and
        /// appends it to the collection.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            var filtro = filtros.FirstOrDefault(c => c is TT);
            if (filtro != null)
                return (TT)filtro;

            TT novoFiltro = this.Resolve<TT>();
            filtros.Add(novoFiltro);
            return novoFiltro;
        }
        private void PreencherSegmentoDoBoleto(TipoSegmentoDeBoletoEnum segmentoDoBoleto)
        {
            // Only the segment whose key equals the given enum's int survives, so the list holds
            // at most one entry.
            var todosOsSegmentos = _todosTipoSegmentoDeBoleto.ObterTodos().Where(x => x.Key == segmentoDoBoleto.To<int>()).ToDictionary(c => c.Key, c => c.Value);
            var listaSegmento = todosOsSegmentos.Select(c => new KeyValuePair<int, string>(c.Key, c.Value)).ToList();

            segmentoBoletoCombo.Properties.Items.Clear();
            segmentoBoletoCombo.PreencherComboCom(listaSegmento, c => c.Key, c => c.Value);
            segmentoBoletoCombo.EditValue = listaSegmento.FirstOrDefault().Value;
            // With a single segment the combo is disabled; it is enabled only when more than one
            // entry exists.
            segmentoBoletoCombo.Enabled = listaSegmento.Count > 1;

            segmentoBoletoCombo.SelectedIndex = 0;//default é o boleto
        }
        private void ExibirControlesDoBoleto()
        {
            ExibirOuOcultarControles(true);
        }
        private void PreparaControlesBoleto()
        {
            // The payment-form and segment combos are shown only for tributo lines; for bank
            // boletos they are hidden.
            formaDePagamentoBancoCombo.Visible = formaDePagamentoBancoStatic.Visible = segmentoBoletoCombo.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Tributo;

            // The parsed type is stored on the boleto as its integer value in text form before any
            // early return, so tributo boletos get it too.
            _boletoSelecionado.TipoBoleto = _linhaDigitavelDoBoleto.TipoDeBoleto.To<int>().ToString();
            if (_linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Tributo)
                return;

            // For bank boletos the segment is fixed to Boleto, and the link filter uses the Boleto
            // payment means and segment.
            PreencherSegmentoDoBoleto(TipoSegmentoDeBoletoEnum.Boleto);

            //define a consição de filtro apenas de forma de pagamento que tem vinculo a meio de pagamento
            var filtros = ContruaListaDeFiltro(TiposDeMeioPagamento.Boleto, TipoSegmentoDeBoletoEnum.Boleto);

            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento.ObterPor(filtros).ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            //busca todos os tipos de forma que tem os meios disponiveis
            var todosOsFormaDePagamentoFiltrado = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos().Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();

            PreecherFormaDePagamentoBanco(todosOsFormaDePagamentoFiltrado, _boletoSelecionado, _linhaDigitavelDoBoleto);

            // The combo is disabled after filling, overriding the Enabled value the fallback
            // branch of PreecherFormaDePagamentoBanco may have set.
            formaDePagamentoBancoCombo.Enabled = false;
            dataDoPagamentoEdit.EditValue = _boletoSelecionado.MeioDePagamento.DataDePagamento;

        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves _listaDePrevisao as it was loaded.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows selected, the user is asked to confirm; answering Yes continues and
                // closes with OK and an empty list.
                if (gridViewBoletos.SelectedRowsCount <= 0)
                {
                    if (MessageBox("Não foi selecionada nenhuma previsão de pagamento para ser gerada!\nDeseja continuar mesmo assim?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // The grid was bound to a ToList copy in PreencherDaddos, so clearing this list
                // does not empty the grid rows being read below.
                _listaDePrevisao.Clear();

                for (int i = 0; i < gridViewBoletos.SelectedRowsCount; i++)
                {
                    var rowHandle = gridViewBoletos.GetSelectedRows()[i];

                    // Rows whose object is not a Boleto come back null from the cast and are
                    // skipped.
                    var itemLinha = gridViewBoletos.GetRow(rowHandle) as Boleto;

                    if (itemLinha != null)
                    {
                        _listaDePrevisao.Add(itemLinha);
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                // Errors are shown to the user without closing the form.
                ShowMessageError(exception, false);
            }
        }
        private void PreencherDaddos()
        {

            // The form items are filled before the grid is bound and before the first boleto
            // becomes the selected one.
            PreencherItensDeFormulario();
            gridBoletos.DataSource = _listaDePrevisao.ToList();
            gridViewBoletos.BestFitColumns();

            // The first boleto becomes the selected one, or null when the list is empty, and
            // PreencherTela receives it as is.
            _boletoSelecionado = _listaDePrevisao.FirstOrDefault();

            PreencherTela();

            // All rows start selected, so pressing OK without changes confirms the whole batch.
            gridViewBoletos.SelectAll();
        }

        public void PreencherTela()
        {
            // The selected boleto goes to _formularioControle first, and then the beneficiary
            // fields are filled.
            _formularioControle.PreencherTela(_boletoSelecionado);
            PreencherBeneficiario();
        }
    }

}
