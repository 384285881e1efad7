/*
 * Sets up the two DevExpress grids of the renegotiation edit form. The proposal grid holds the
 * installments being offered, and some of its columns can be edited. The installments grid lists
 * the negotiated parcels with their charges. Columns are declared through a fluent builder keyed
 * by property expressions, and combo columns turn codes into text using lists held in form fields,
 * so those lists must be loaded before either Formatar method runs. The general setting
 * ProcessoAlternativoContabilizacaoRenegociacao decides which proposal columns stay editable and
 * whether the document column is kept. Installment rows that carry a final beneficiary name are
 * painted yellow.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    public partial class FormRenegociacaoEditar : Form
    {
        private void FormatarGridProposta()
        {
            // Options for the GerarBoleto combo. Each key is the int conversion of a boolean, so
            // the stored value is shown as Sim or Nao instead of a raw number.
            var descricaoSimNao = new List<KeyValuePair<int, string>>();
            descricaoSimNao.Add(new KeyValuePair<int, string>(true.To<int>(), "Sim"));
            descricaoSimNao.Add(new KeyValuePair<int, string>(false.To<int>(), "Nao"));

            viewPropostas
                .DefinirColunasCom<RenegociacaoProposta>()
                .IncluirCampo(c => c.ParcelaDesc, "Parcela")
                .NaoPermitirEdicao()

                .IncluirCampo(c => c.DataVencimento, "Vencimento")
                .ComoData()
                .PermitirEdicao()

                .IncluirCampo(c => c.ValorParcela, "Valor Parcela")
                .ComoDecimal(2)
                .PermitirEdicao()

                .IncluirCampo(c => c.DocumentoId, "Documento")
                .ComSetaLaranja(AposClicarSetaLaranjaDocumentoProposta)

                .IncluirCampo(c => c.GerarBoleto, "Permitir Gerar Boleto")
                .PermitirEdicao()
                .ComoCombo(descricaoSimNao, c => c.Key, c => c.Value)

                .IncluirCampo(c => c.CodigoFormaDePgto, "Forma de Pagamento")
                .PermitirEdicao()
                .ComoCombo(_formasDePagamento, c => c.Codigo, c => c.Codigo + " - " + c.Descricao)
                ;

            // SetEditable runs after the builder, so it overrides the PermitirEdicao calls made
            // above for these three columns.
            viewPropostas.CreateMenuExport();
            var campos = new List<string>{ nameof(RenegociacaoProposta.ValorParcela), nameof(RenegociacaoProposta.GerarBoleto), nameof(RenegociacaoProposta.CodigoFormaDePgto) };
            // The flag has to be exactly true to lock the columns. If _configuracoesGeral is null,
            // the null-conditional gives null, null != true is true, and the three columns stay
            // editable.
            var editavel = _configuracoesGeral?.ProcessoAlternativoContabilizacaoRenegociacao != true;
            viewPropostas.SetEditable(campos, editavel);

            // The same null-tolerant test decides the document column. It is kept only when the
            // alternative process is on, and its orange arrow opens the allocated parcels screen.
            // With null settings the column is removed.
            if (_configuracoesGeral?.ProcessoAlternativoContabilizacaoRenegociacao != true)
                viewPropostas.Columns.Remove(viewPropostas.Columns[nameof(RenegociacaoProposta.DocumentoId)]);
        }
        /// <summary>
        /// Opens the allocated-parcels screen for the focused proposal, passing the proposal object
        /// to its constructor.
        /// </summary>
        private void AposClicarSetaLaranjaDocumentoProposta(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var focusedRow = viewPropostas.GetFocusedRow() as RenegociacaoProposta;
            // Returns without doing anything when no row is focused or the focused row is not a
            // RenegociacaoProposta.
            if (focusedRow == null) return;

            var telaRenegociarParcelasRatiadas = new FormRenegociacaoParcelasRatiadas(focusedRow);
            // The screen is modal and owned by this form, so control comes back here only after
            // the user closes it.
            telaRenegociarParcelasRatiadas.ShowDialog(this);
        }

        /// <summary>
        /// Builds the parcels grid. Columns are read-only unless PermitirEdicao is called, which is
        /// done only for the interest, fine, fee and discount columns. Their percentages use 4
        /// decimal places and their values use 2.
        /// </summary>
        private void FormatarGridParcelas()
        {
            viewParcelas
                .DefinirColunasCom<RenegociacaoParcela>()
                .IncluirCampo(c => c.DocumentoId, "Documento")
                .ComSetaLaranja(ViewParcelaNegociadaDocumentoIdLinkedClick)

                .IncluirCampo(c => c.CodigoVendedor, "Vendedor")
                .ComoCombo(_vendedoresLista, c => c.Codigo, c => c.Nome)

                .IncluirCampo(c => c.BeneficiarioFinalNome, "Nome do PN Documento")
                .IncluirCampo(c => c.ContaControle, "Conta Controle")
                .ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
                .IncluirCampo(c => c.ContaControleNome, "Nome Conta Controle")
                .IncluirCampo(c => c.MoedaCodigo, "Moeda")
                .IncluirCampo(c => c.SerialDaNf, "Serial Documento")
                .IncluirCampo(c => c.ParcelaId, "Nº parcela")
                .ComoNumerico()

                .IncluirCampo(c => c.ValorParcela, "Valor Parcela")
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorTotalParcela, "Valor Total Parcela")
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorImpostoRetido, "Valor Imposto Retido no Pagamento")
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorTotal, "Total Atualizado")
                .ComoDecimal(2)
                .IncluirCampo(c => c.DataDocumento, "Data Documento")
                .ComoData()
                .IncluirCampo(c => c.DataVencimento, "Data Vencimento")
                .ComoData()
                .IncluirCampo(c => c.QuantidadeDiasAtraso, "Dias Atraso")
                .ComoNumerico()

                .IncluirCampo(c => c.ContratoId, "Contrato")
                .ComoCombo(_todosOsContratos, c => c.Codigo, c => c.Codigo + " - " + c.Descricao)
                .IncluirCampo(c => c.FormaDePagamento, "Forma de Pagamento")
                .ComoCombo(_formasDePagamento, c => c.Codigo, c => c.Descricao)
                .IncluirCampo(c => c.TipoDocumento, "Tipo Documento")
                .ComoCombo(_tiposDeDocumento, c => c.Key, c => c.Value)

                .IncluirCampo(x => x.NossoNumero, "Nosso Número")
                .IncluirCampo(x => x.LinhaDigitavel, "Linha Digitável")
                .IncluirCampo(c => c.EmpresaId, "Empresa")
                .ComoCombo(_empresasLocals, c => c.Codigo, c => c.NomeDaEmpresa)

                .IncluirCampo(c => c.PercentualJuros, "Juros %")
                .PermitirEdicao()
                .ComoDecimal(4)
                .IncluirCampo(c => c.PercentualMulta, "Multa %")
                .PermitirEdicao()
                .ComoDecimal(4)
                .IncluirCampo(c => c.PercentualTaxa, "Taxa %")
                .PermitirEdicao()
                .ComoDecimal(4)
                .IncluirCampo(c => c.PercentualDesconto, "Desconto %")
                .PermitirEdicao()
                .ComoDecimal(4)
                .IncluirCampo(c => c.ValorJuros, "Valor Juros")
                .PermitirEdicao()
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorMulta, "Valor Multa")
                .PermitirEdicao()
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorTaxa, "Valor Taxa")
                .PermitirEdicao()
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorDesconto, "Valor Desconto")
                .PermitirEdicao()
                .ComoDecimal(2)
                ;

            // Adds checkbox multi-row selection and an export menu, then turns on the footer that
            // shows the sum summaries added below.
            viewParcelas.MultiSelecaoComCheckoBox();
            viewParcelas.CreateMenuExport();
            viewParcelas.OptionsView.ShowFooter = true;
            // Each summary totals one value column with N2 format, so the footer shows two
            // decimals with group separators.
            viewParcelas.AddSumSummary(nameof(RenegociacaoParcela.ValorJuros), "{0:N2}");
            viewParcelas.AddSumSummary(nameof(RenegociacaoParcela.ValorMulta), "{0:N2}");
            viewParcelas.AddSumSummary(nameof(RenegociacaoParcela.ValorTaxa), "{0:N2}");
            viewParcelas.AddSumSummary(nameof(RenegociacaoParcela.ValorParcela), "{0:N2}");
            viewParcelas.AddSumSummary(nameof(RenegociacaoParcela.ValorDesconto), "{0:N2}");
            viewParcelas.AddSumSummary(nameof(RenegociacaoParcela.ValorTotal), "{0:N2}");

            // Optional column removal runs before BestFitColumns, so the widths are fitted only to
            // the columns that remain.
            RemoverColunasContasContabeisSeNecessario();
            viewParcelas.BestFitColumns();

            // The cell painter is attached only after every column is configured.
            viewParcelas.CustomDrawCell += ViewParcelas_CustomDrawCell;
        }

        /// <summary>
        /// Runs for each cell as it is drawn. When the row's BeneficiarioFinalNome is not empty,
        /// the background is set to yellow, so every cell of that row is highlighted.
        /// </summary>
        private void ViewParcelas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var view = sender as GridView;
                // Skips a sender that is not a GridView, and rows that are not RenegociacaoParcela
                // objects.
                if (view is null) return;
                var item = view.GetRow(e.RowHandle) as RenegociacaoParcela;
                if (item is null) return;

                if (!string.IsNullOrEmpty(item.BeneficiarioFinalNome))
                {
                    e.Appearance.BackColor = Color.Yellow;
                }
            }
            catch(Exception exception)
            {
                // Any error raised while drawing is caught here and shown as an error message on
                // the status bar.
                SetTextOnStatusBar(exception.Message, (BoMessageTime)TipoDeMensagem.Erro, BoStatusBarMessageType.smt_Error);
            }
        }
    }
}
