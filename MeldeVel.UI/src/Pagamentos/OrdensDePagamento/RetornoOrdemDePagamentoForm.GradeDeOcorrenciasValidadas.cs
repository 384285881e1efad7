/*
 * Sets up the grid of validated payment-order return occurrences and colours each of its cells by
 * whether the row is settled. FormataGridOcorrenciaValidadas binds columns to
 * OcorrenciaDoRetornoDeOrdemDePagamento properties, using lookup data held by the form:
 * situations, contracts, branches and the payment parameter. It then adds an export menu and
 * subscribes viewOcorrenciasValidadas_CustomDrawCell. The colouring only happens once that
 * subscription has been made, after which the handler runs for each cell painted.
 */
using System;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parametros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento;

public partial class RetornoOrdemDePagamentoForm : Form
{
    private void FormataGridOcorrenciaValidadas(GridView viewOcorrenciasValidadas)
    {
        // The same situation dictionary feeds both the current and the new situation combos, so
        // both columns show the same labels for a given key.
        var dicSituacao = _todasAsSituacoesDoBoleto.ObterTodos();
        var listaDispFormaDePagamento = FormaDePagamentoRetorno.GetFormaDePagamentoRetorno().ToList();

        // Each monetary column uses two decimals and a footer sum formatted with "{0:N2}", so a
        // column total of 1234.5 is shown as 1,234.50 under an en-US culture.
        viewOcorrenciasValidadas
            .DefinirColunasCom<OcorrenciaDoRetornoDeOrdemDePagamento>()
            .IncluirCampo(o => o.Status, "Situação Atual").ComoCombo(dicSituacao, k => k.Key, v => v.Value)
            .IncluirCampo(o => o.Situacao, "Nova Situação").ComoCombo(dicSituacao, k => k.Key, v => v.Value)
            .IncluirCampo(o => o.Data, "Data").ComoData()
            .IncluirCampo(o => o.Identificado, "Identificado?").ComoBooleano()
            .IncluirCampo(o => o.Boleto, "Nº Pagamento")
            .IncluirCampo(o => o.ParceiroCodigo, "Nº do Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
            .IncluirCampo(o => o.ParceiroNome, "Nome do Parceiro")
            .IncluirCampo(c => c.ContratoOrigem, "Conta Origem").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.ContratoDestino, "Conta Destino").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.NrTransferencia, "Nr.Transferência")
            .IncluirCampo(o => o.Pago, "Pago").ComoBooleano()
            .IncluirCampo(o => o.Documento, "Documento")
            .IncluirCampo(o => o.NossoNumero, "Nosso Nº no Banco")
            .IncluirCampo(o => o.Juros, "Juros").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.Multa, "Multa").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.OutrasTaxas, "Outras taxas").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.ValorPago, "Valor pago").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.TaxaBancaria, "Taxa bancária").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.ValorLancamento, "Valor do lançamento").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.JurosDeDesconto, "Juros de desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.IofDeDesconto, "IOF de desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.Manual, "Manual")
            .IncluirCampo(o => o.FormaDePagamento, "Forma de Pagamento").ComoCombo(listaDispFormaDePagamento, f => f.Key, f => f.Value)
            .IncluirCampo(o => o.ParcelaFechada, "Parcelas fechadas").ComoNumerico()
            .IncluirCampo(o => o.SerialDaNf, "Serial da NF").ComoNumerico()
            .IncluirCampo(o => o.TipoDoDocumento, "Tipo do documento")
            .IncluirCampo(o => o.ParcelasAgrupadas, "Parcelas agrupadas").ComoBooleano()
            .IncluirCampo(o => o.Ocorrencia, "Ocorrência")
            .IncluirCampo(o => o.AutenticacaoDoPagamento, "Autenticação do Pagamento")
            .IncluirCampo(o => o.DescricaoDaOcorrencia, "Descrição da ocorrência")
            .IncluirCampo(o => o.Observacao, "Observação")
            .IncluirCampo(o => o.CodigoDaFilial, "Filial").ComoCombo(_todasAsFiliais.ObterTodas(), f => f.Codigo, f => $"{f.Codigo} - {f.NomeDaEmpresa}");

        // The Boleto column becomes a link to the payment detail only when the SAP payment feature
        // is in use, that is, when the "do not use" flag is false.
        if (!_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
        {
            // The lookup by field name "Boleto" depends on the column created above for the Boleto
            // property.
            GridColumn colObjetoBaseLigado = viewOcorrenciasValidadas.Columns["Boleto"];
            colObjetoBaseLigado.ComoSetaLaranja(BoLinkedObject.pagamentos_Boletos_Detalhe);
        }

        viewOcorrenciasValidadas.CreateMenuExport();

        // Subscribing here ties the row colouring to this setup step.
        viewOcorrenciasValidadas.CustomDrawCell += viewOcorrenciasValidadas_CustomDrawCell;
    }

    private void viewOcorrenciasValidadas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            var view = sender as GridView;
            // A row handle that the view reports as invalid is left with its default appearance.
            // If the sender is not a GridView, execution continues with a null row and ends in the
            // OrangeRed branch.
            if (view != null && !view.IsValidRowHandle(e.RowHandle))
                return;
            var ocorrencia = view?.GetRow(e.RowHandle) as OcorrenciaDoRetornoDeOrdemDePagamento;

            var observacao = ocorrencia?.Observacao;

            // A row is green only if it has a positive Boleto or TecId, has a blank observation
            // and is Validado. For example, Boleto 0, TecId 15, an empty observation and Validado
            // true gives green, while the same row with observation "x" gives OrangeRed. The
            // null-forgiving operator holds because a null row makes both lifted comparisons
            // false.
            if ((ocorrencia?.Boleto > 0 || ocorrencia?.TecId > 0) && string.IsNullOrWhiteSpace(observacao) &&
                ocorrencia!.Validado)
            {
                e.Appearance.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                // This branch covers every other case, including rows that cannot be read as an
                // occurrence.
                e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            }
        }
        catch (Exception ex)
        {
            // An exception raised while painting is shown to the user instead of escaping the
            // grid's draw event.
            ShowMessageError(ex);
        }
    }
}
