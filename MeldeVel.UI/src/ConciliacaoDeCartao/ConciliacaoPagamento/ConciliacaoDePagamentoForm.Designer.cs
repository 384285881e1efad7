namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Obberel.UI;
    using Obberel.UI.Helpers.Extentions;
    using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
    using static MeldeVel.UI.Pagamentos.Extensoes.ExtensoesDaGridParaClassesDaUI;

    public partial class ConciliacaoDePagamentoForm : Form
    {
        private void FormataGridComprovanteCartao()
        {
            var numerico = new Dictionary<int, string> {
                {0, "Não" }, {1, "Sim"}
            }.ToList();

            var tiposDePagamentos = AppExtentions.Resolve<Dominio.Filiais.ITodasAsFiliais>(this).ObterTodas();

            ViewComprovanteCartao
                .DefinirColunasCom<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ComprovanteDeCartaoSap>()
                .IncluirCampo(o => o.DocNumero, "Nº Interno")

                .IncluirCampo(o => o.ReceberNum, "Contas Receber")
                .ComSetaLaranja(AoClicarNaSetaLaranjaContasReceber)
                .PermitirEdicao()

                .IncluirCampo(o => o.FilialId, "Filial")
                .ComoCombo(tiposDePagamentos, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")

                .IncluirCampo(o => o.DataDoDocumento, "Data da Transação")
                .PermitirEdicao()

                .IncluirCampo(o => o.DataDeVencimentoSap, "Data de Vencimento")
                .PermitirEdicao()

                .IncluirCampo(o => o.Parcelado, "Parcelado")
                .ComoCombo(numerico, p => p.Key, p => p.Value)

                .IncluirCampo(o => o.NumeroDeParcelas, "Nº Parcelas")

                .IncluirCampo(o => o.Comprovante, "Nº Comprovante")
                .PermitirEdicao()

                .IncluirCampo(o => o.Parcela, "Nº da Parcela")
                .IncluirCampo(o => o.ParcelaLegado, "Nº da Parcela Legado")
                .IncluirCampo(o => o.NumeroDoResumoDeVenda, "Nº Resumo")
                .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela")
                .ComoDecimal(2)
                .IncluirCampo(o => o.Operadora, "Operadora")
                .IncluirCampo(o => o.Produto, "Produto")
                .IncluirCampo(o => o.CodigoDoParceiro, "Código do Parceiro")
                .ComSetaLaranja(BoLinkedObject.dLinkedObjectsBusinessPartner)
                .IncluirCampo(o => o.NomeDoParceiro, "Nome do Parceiro")
                .IncluirCampo(o => o.NumeroComprovanteCartao, "N° Comprovante BankPlus")
                .PermitirCopiar();

            ViewComprovanteCartao.CreateMenuExport();
            ViewComprovanteCartao.IncluirMenuItem("Visualizar Log", VisualizarLogComprovanteDeCartao_Click, Properties.Resources.PrintPreviewHS);
        }

        private void AoClicarNaSetaLaranjaContasReceber(object sender, ButtonPressedEventArgs e)
        {
            var gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            var gridViewBase = gridControl?.Views[0] as GridView;

            try
            {
                ExibirTelaDoContasAReceber(gridViewBase);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ExibirTelaDoContasAReceber(GridView gridViewBase)
        {
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle))
                return;

            Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ComprovanteDeCartaoSap comprovanteDeCartaoRow = gridViewBase.GetFocusedRow() as Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ComprovanteDeCartaoSap;
            decimal? recebiveisSapId = comprovanteDeCartaoRow?.ReceberNum;

            if (recebiveisSapId == 0)
            {
                return;
            }

            LinkedButtonEventArgs args;
            args = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.dLinkedObjectsIncomingPayments,
                Values = new List<object> { comprovanteDeCartaoRow?.ReceberNum! }
            };

            Application.GetInstance().PeformLinkedButton(this, args);
        }

        private void VisualizarLogComprovanteDeCartao_Click(object sender, EventArgs e)
        {
            Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ComprovanteDeCartaoSap? comprovanteDeCartaoRow = ViewComprovanteCartao.GetRow(ViewComprovanteCartao.FocusedRowHandle) as Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ComprovanteDeCartaoSap;
            
            if (comprovanteDeCartaoRow == null) return;

            ConciliacaoVenda.ComprovanteLogsForm formLog = AppExtentions.Resolve<ConciliacaoVenda.ComprovanteLogsForm>(this, new KeyValuePair<string, object?>("comprovanteSelecionado", comprovanteDeCartaoRow));
            formLog.ShowDialog(this);
        }
    }
}
