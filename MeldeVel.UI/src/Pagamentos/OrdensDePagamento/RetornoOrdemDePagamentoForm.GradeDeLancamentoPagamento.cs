/*
 * Colours the rows of the processed-occurrence grid and sets up the columns of the payment-entry
 * grid on the payment-order return form. The draw handler reads the row object behind each cell
 * and picks one back colour for it. Any exception during drawing is shown as an error message
 * instead of leaving the paint event. The column setup is one chained call that links three
 * identifier columns to business objects and shows the branch as a combo of all branches.
 */
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.UI.Pagamentos.Extensoes;
using Ninject;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using Obberel.Framework;
using MeldeVel.Infra.Tipos;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.Parceiros;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public partial class RetornoOrdemDePagamentoForm : Obberel.UI.Form
    {

        private void ViewOcorrenciasProcessadas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                // An invalid row handle skips colouring for that cell. A sender that isn't a
                // GridView bypasses this check and leaves the occurrence null, so the cell is
                // painted orange-red.
                if (view != null && !view.IsValidRowHandle(e.RowHandle))
                    return;

                var ocorrencia = view?
                    .GetRow(e.RowHandle) as OcorrenciaDoRetornoDeOrdemDePagamento;

                var colunaDescricao = ocorrencia?.Observacao ?? string.Empty;

                var valorLogProcessamento = ocorrencia?.LogDoProcessamento;

                // Comparisons on a null occurrence are false, so a null row goes to the else
                // branch. An Observacao with only whitespace counts as empty. Example: Boleto 5,
                // no observation, validated and an empty log give light green. The same row with a
                // log and CodigoContasAPagar 12 gives khaki. With a log and CodigoContasAPagar 0
                // it stays orange-red.
                if ((ocorrencia?.Boleto > 0 || ocorrencia?.TecId > 0) && (string.IsNullOrWhiteSpace(colunaDescricao) && ocorrencia.Validado))
                {
                    e.Appearance.BackColor =
                        string.IsNullOrEmpty(valorLogProcessamento) ? Color.LightGreen : Color.OrangeRed;

                    if (!string.IsNullOrEmpty(valorLogProcessamento) && ocorrencia.CodigoContasAPagar > 0)
                        e.Appearance.BackColor =
                            Color.Khaki;
                }
                else
                    e.Appearance.BackColor = Color.OrangeRed;
            }
            catch (Exception exception)
            {
                base.ShowMessageError(exception, false);
            }
        }

        private void FormataGridLancamentoPagamento(DevExpress.XtraGrid.Views.Grid.GridView viewLancamentoPagamento)
        {
            // Columns appear in chain order. The branch combo stores Codigo and displays "Codigo -
            // NomeDaEmpresa", for example "3 - " followed by that branch's company name.
            viewLancamentoPagamento
                .DefinirColunasCom<LancamentoPagamento>()
                .IncluirCampo(v => v.Codigo, "Código", false)
                .IncluirCampo(v => v.CodigoParcela, "N° da Parcela", false)
                .IncluirCampo(v => v.IdLancamentoContabil, "Lançamento Contábil", false).ComSetaLaranja(BoLinkedObject.lf_JournalPosting)
                .IncluirCampo(v => v.CodigoContasPagar, "Contas a Pagar", false).ComSetaLaranja(BoLinkedObject.lf_VendorPayment)
                .IncluirCampo(v => v.TipoLancamento, "Tipo", false)
                .IncluirCampo(v => v.NumeroPagamento, "N° do Pagamento", false)
                .IncluirCampo(v => v.CodigoRetorno, "N° do Retorno", false)
                .IncluirCampo(v => v.NumeroParceiro, "N° do Parceiro", false).ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(v => v.NomeParceiro, "Nome do Parceiro", false)
                .IncluirCampo(v => v.CodigoDaFilial, "Filial", false).ComoCombo(_todasAsFiliais.ObterTodas(), f => f.Codigo, f => $"{f.Codigo} - {f.NomeDaEmpresa}")
                .IncluirCampo(v => v.Observacao, "Observação", false);

            viewLancamentoPagamento.CreateMenuExport();
        }
    }
}
