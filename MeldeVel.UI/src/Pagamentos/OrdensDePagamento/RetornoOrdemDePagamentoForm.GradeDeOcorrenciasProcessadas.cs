/*
 * Sets up the grid of processed payment-order return occurrences: each column is bound to a
 * property of the occurrence type with a caption and an editor, and some columns get orange-arrow
 * links to related business objects. Combo lookups for boleto situations, payment forms, contracts
 * and branches are read from form fields when the method runs. Moving focus to another row refills
 * the payment-entry grid from that occurrence, and cell painting goes to a separate handler.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Tipos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Microsoft.Extensions.DependencyInjection;
using Obberel.DI;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Linq;
using static MeldeVel.Dominio.Pagamentos.Parametros.Parametro;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public partial class RetornoOrdemDePagamentoForm : Form
    {
        /// <summary>
        /// Call this once per view. Each call subscribes FocusedRowChanged and CustomDrawCell
        /// again, so a second call would run the refill and the cell drawing twice.
        /// </summary>
        private void FormataGridOcorrenciaProcessadas(GridView viewOcorrenciasProcessadas)
        {
            // One situation dictionary feeds both the current-status and new-situation combos, so
            // a given key shows the same description in both columns.
            var dicionarioSituacoesDoBoleto = _todasAsSituacoesDoBoleto.ObterTodos();
            // The payment forms are turned into a list once here and reused as the combo's
            // key/value source.
            var dicionarioFormaDePagamentoRetorno = FormaDePagamentoRetorno.GetFormaDePagamentoRetorno().ToList();

            // Each call in the chain binds a column to the named property. Amount columns use two
            // decimals with N2 formatting, and only the paid-value column gets a footer.
            viewOcorrenciasProcessadas.DefinirColunasCom<OcorrenciaDoRetornoDeOrdemDePagamento>()
              .ComoCombo(o => o.Status, "Situação Atual", dicionarioSituacoesDoBoleto, k => k.Key, v => v.Value)
              .ComoCombo(o => o.Situacao, "Nova Situação", dicionarioSituacoesDoBoleto, k => k.Key, v => v.Value)
              .IncluirCampo(o => o.Ocorrencia, "Ocorrência")
              .ComoData(o => o.Data, "Data")
              .ComoBooleano(o => o.Identificado, "Identificado?")
              .ComoNumerico(o => o.Agencia, "Agência")
              .ComoNumerico(o => o.Boleto, "Nº Pagamento")
              .IncluirCampo(o => o.ParceiroCodigo, "Nº do Parceiro").ComSetaLaranja(BoLinkedObject.BusinessPartner)
              .IncluirCampo(o => o.ParceiroNome, "Nome do Parceiro")
              .ComoCombo(o => o.ContratoOrigem, "Conta Origem", _dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
              .ComoCombo(o => o.ContratoDestino, "Conta Destino", _dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
              .IncluirCampo(o => o.NrTransferencia, "Nr.Transferência")
              .IncluirCampo(o => o.CodigoContasAPagar, "Contas a pagar").ComSetaLaranja(BoLinkedObject.ContasAPagar)
              .IncluirCampo(o => o.LancamentoAgrupadoId, "Lançamento").ComSetaLaranja(BoLinkedObject.Registro)
              .ComoBooleano(o => o.Pago, "Pago")
              .ComoNumerico(o => o.CodigoCedente, "Código cedente")
              .IncluirCampo(o => o.Carteira, "Carteira")
              .ComoNumerico(o => o.ContaBancaria, "Conta bancária")
              .IncluirCampo(o => o.Documento, "Documento")
              .ComoDecimal(o => o.Juros, "Juros", 2, "{0:N2}")
              .ComoDecimal(o => o.Multa, "Multa", 2, "{0:N2}")
              .ComoDecimal(o => o.OutrasTaxas, "Outras taxas", 2, "{0:N2}")
              .ComoDecimal(o => o.ValorPago, "Valor pago", 2, "{0:N2}").ExibirRodape()
              .ComoDecimal(o => o.TaxaBancaria, "Taxa bancária", 2, "{0:N2}")
              .ComoDecimal(o => o.ValorLancamento, "Valor do lançamento", 2, "{0:N2}")
              .ComoDecimal(o => o.JurosDeDesconto, "Juros de desconto", 2, "{0:N2}")
              .ComoDecimal(o => o.IofDeDesconto, "IOF de desconto", 2, "{0:N2}")
              .ComoBooleano(o => o.Manual, "Manual")
              .ComoCombo(o => o.FormaDePagamento, "Forma de Pagamento", dicionarioFormaDePagamentoRetorno, f => f.Key, f => f.Value)
              .ComoBooleano(o => o.ParcelaFechada, "Parcela fechadas?")
              .IncluirCampo(o => o.Documento, "Nº do documento")
              .IncluirCampo(o => o.NossoNumero, "Nosso Nº no Banco")
              .ComoNumerico(o => o.SerialDaNf, "Serial da NF")
              .IncluirCampo(o => o.TipoDoDocumento, "Tipo do documento")
              .ComoNumerico(o => o.ParcelasAgrupadas, "Parcelas agrupadas")
              .IncluirCampo(o => o.AutenticacaoDoPagamento, "Autenticação do Pagamento")               
              .IncluirCampo(o => o.DescricaoDaOcorrencia, "Descrição da ocorrência")
              .IncluirCampo(o => o.Observacao, "Observação")
              .ComoCombo(o => o.CodigoDaFilial, "Filial", _todasAsFiliais.ObterTodas(), f => f.Codigo, f => $"{f.Codigo} - {f.NomeDaEmpresa}")              
              .IncluirCampo(o => o.LogDoProcessamento, "Log do Processamento");

            // The flag is negated, so the payment link is added when the boleto functionality is
            // in use (flag false) and left off when it is switched off.
            if (!_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                // The column is looked up by its field name "Boleto". This is the property
                // captioned "Nº Pagamento" above, so renaming that property would break this
                // lookup.
                GridColumn colunaPagamento = viewOcorrenciasProcessadas.Columns["Boleto"];
                colunaPagamento.ComoSetaLaranja(BoLinkedObject.Pagamento);
            }

            // Every focus change rebuilds the payment-entry detail grid from the row that now has
            // focus.
            viewOcorrenciasProcessadas.FocusedRowChanged += (s, e) =>
            {
                try
                {
                    PreencheGridLancamentoPagamento(viewOcorrenciasProcessadas, ViewLancamentoPagamento);
                }
                catch (Exception ex)
                {
                    // A failing refill is shown to the user instead of escaping from the grid's
                    // event handler.
                    ShowMessageError(ex, false);
                }
            };

            // Adds an export option to the view's menu.
            viewOcorrenciasProcessadas.CreateMenuExport();
            // Cell appearance is decided per cell in a separate handler, after all columns exist.
            viewOcorrenciasProcessadas.CustomDrawCell += ViewOcorrenciasProcessadas_CustomDrawCell;
        }
    }
}
