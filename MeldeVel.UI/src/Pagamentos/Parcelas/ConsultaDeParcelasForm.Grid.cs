/*
 * Sets up the DDA installments grid of the installments query screen: columns, summed footers and
 * links to related records, then handlers for selection, edited cells and mouse clicks. Columns
 * are defined first, so the removal by field name and the best-fit sizing below find them.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Parcelas
{
    public partial class ConsultaDeParcelasForm
    {
        /// <summary>
        /// The columns of the DDA installments grid (the same as the payment administration's DDA installments),
        /// multi-selection, and its handlers: selection total, recalculation on edit, double click to filter by
        /// the row's supplier.
        /// </summary>
        private void FormatarParcelasDda()
        {
            // Amounts get two decimals and a footer sum in N2 format. The percentage, discount,
            // fine, interest type, interest and total-to-pay columns are the ones given true as
            // third argument. Filial and Tipo de Juros show descriptions from their lists in place
            // of codes.
            gridViewParcelaDDA.DefinirColunasCom<Parcela>()
                .IncluirCampo(c => c.NumeroInterno, "N° Pagamento").ComoNumerico().QuantidadeNoRodape().ComSetaLaranja(BoLinkedObject.VendorPayment)
                .IncluirCampo(c => c.NumeroManual, "Nr. Documento").ComoNumerico()
                .IncluirCampo(c => c.NumeroNota, "N° da Nota").ComoNumerico()
                .IncluirCampo(c => c.CodigoFornecedor, "Código do PN").ComSetaLaranja(BoLinkedObject.BusinessPartner)
                .IncluirCampo(c => c.NomeFornecedor, "Nome do Parceiro")
                .IncluirCampo(c => c.DataLancamento, "Data de Lançamento").ComoData()
                .IncluirCampo(c => c.NumeroDaParcela, "N° da Parcela").ComoNumerico()
                .IncluirCampo(c => c.DataVencimento, "Data de Vencimento").ComoData()
                .IncluirCampo(c => c.CodigoDaFilial, "Filial").ComoCombo(_todasAsFiliais.ObterTodas(), c => c.Codigo, c => string.Format("{0}", c.NomeDaEmpresa))
                .IncluirCampo(c => c.Projeto, "Projeto").ComSetaLaranja(BoLinkedObject.Project)
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.SaldoParcela, "Saldo da Parcela", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemDesconto, "% de Desconto", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorDoDesconto, "Valor do Desconto", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalAPagar, "Total a Pagar", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemMulta, "% de Multa", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorMulta, "Valor da Multa", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TipoDeJurosId, "Tipo de Juros", true).ComoCombo(_tiposDeJuros, c => c.Value, c => c.Description)
                .IncluirCampo(c => c.PorcentagemJurosMora, "% de Juros", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorDoJurosMora, "Valor de Juros", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalDoPagamento, "Total do Pagamento", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.Observacao, "Observação").ExibirRodape()
                .MultiSelecaoComCheckBox();
            // Drops the internal payment number column when that option is set. The lookup by the
            // field name "NumeroInterno" needs the column defined, so this stays after the chain.
            if (_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                gridViewParcelaDDA.Columns.Remove(gridViewParcelaDDA.Columns["NumeroInterno"]);

            // Handlers are attached after the columns are final. Each call adds one subscription,
            // so running this method twice fires them twice.
            gridViewParcelaDDA.SelectionChanged += GridViewDeParcelas_SelectionChanged;
            gridViewParcelaDDA.CellValueChanged += GridViewParcelaDDA_CellValueChanged;
            gridViewParcelaDDA.MouseDown += gridViewParcelaDDA_MouseDown;
            // Best fit sizes the columns to their current headers and content, so it runs after
            // every column is in place.
            gridViewParcelaDDA.BestFitColumns();
            gridViewParcelaDDA.ImprimirNumeroDeLinhas();
        }
    }
}
