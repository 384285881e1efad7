/*
 * Sets up the DDA grid on the payment administration form and ties its focused row to the
 * installments grid beside it. FormatarListaDeDda builds every column from a Dda property, turns
 * code fields into lookup combos from the form's dictionaries, and adds footer sums, checkbox
 * multi-select, export and row highlighting. It also subscribes ViewDdaFocusedRowChanged, so the
 * detail grid only follows the selection after that method has run. Both methods read
 * _parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap, which decides which key identifies a
 * boleto and which SAP link columns appear.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System.Collections.Generic;
using System.Drawing;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Form
    {


        /// <summary>
        /// Builds the viewDDA layout. It reads _status, _filiais, _dicionarioDeTodosOsContratos,
        /// _tipoDeProtesto, _tipoDeDesconto, _tipoDeMulta, _tipoJuroMota and _parametroPagamento,
        /// so those fields must be set before it is called.
        /// </summary>
        private void FormatarListaDeDda()
        {
            // Each IncluirCampo call adds one column for a Dda property, and the modifier chained
            // after it applies to that column. ComoCombo shows the description for a stored code,
            // for example a branch as "Codigo - NomeDaEmpresa". Only the four columns marked
            // PermitirEdicao are editable. ValorNominalTitulo and ValorDaMulta are the only
            // columns totalled in the footer that ExibirRodape shows.
            viewDDA.DefinirColunasCom<Dda>()
                          .IncluirCampo(o => o.StatusId, "Status", false).ComoCombo(_status, c => c.Codigo, c => c.Descricao, null)
                          .IncluirCampo(o => o.ChaveBoleto, "Nº Pagamento", false)
                          .IncluirCampo(o => o.CodigoDoContasAPagar, "Conta a pagar SAP", false).ComSetaLaranja(BoLinkedObject.boLinkedObjects_Transactions)
                          .IncluirCampo(o => o.EmpresaInscricao, "Cnpj da Empresa", false).PermitirEdicao()
                          .IncluirCampo(o => o.CompanyId, "Filial", false).ComoCombo(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}", null)
                          .IncluirCampo(o => o.CodigoDoContrato, "Contrato", false).ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco, null)
                          .IncluirCampo(o => o.EmpresaCodigoBanco, "Nº Banco", false)
                          .IncluirCampo(o => o.CodigoParceiro, "Código do PN", false).ComSetaLaranja(BoLinkedObject.boLinkedObjects_Suppliers)
                          .IncluirCampo(o => o.CedenteNome, "Nome do Parceiro", false)
                          .IncluirCampo(o => o.CedenteNumeroInscricao, "Inscrição do Parceiro", false).PermitirEdicao()
                          .IncluirCampo(o => o.SacadorAvalistaNumeroInscricao, "Inscrição Beneficiário Final", false)
                          .IncluirCampo(o => o.ContratoVinculo, "Contrato Vínculo", false).ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco, null)
                          .IncluirCampo(o => o.SacadorAvalistaNome, "Beneficiário Final", false)
                          .IncluirCampo(o => o.NumeroTituloCobranca, "Documento", false).PermitirEdicao()
                          .IncluirCampo(o => o.EmissaoTitulo, "Data emissão", false)
                          .IncluirCampo(o => o.VencimentoTitulo, "Vencimento", false).ComoData()
                          .IncluirCampo(o => o.ValorNominalTitulo, "Valor documento", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                          .IncluirCampo(o => o.CobrancaBancoCodigo, "Banco da Cobrança", false)
                          .IncluirCampo(o => o.CodigoDeBarras, "Código de barras", false).PermitirEdicao()
                          .IncluirCampo(o => o.DataLimitePagamento, "Dt Para Protesto", false).ComoData()
                          .IncluirCampo(o => o.CodigoDeProtesto, "Tipo de Protesto", false).ComoCombo(_tipoDeProtesto, c => c.Key, c => c.Value, null)
                          .IncluirCampo(o => o.DiasProtesto, "Dias Para Protesto", false)
                          .IncluirCampo(o => o.Codigo1Desconto, "Tipo do 1º Desconto", false).ComoCombo(_tipoDeDesconto, c => c.Key, c => c.Value, null)
                          .IncluirCampo(o => o.Data1Desconto, "Data 1º Desconto", false)
                          .IncluirCampo(o => o.Percentual1Desconto, "% 1º Desconto", false).ComoDecimal(2)
                          .IncluirCampo(o => o.Valor1Desconto, "Valor 1º Desconto", false).ComoDecimal(2)
                          .IncluirCampo(o => o.Codigo2Desconto, "Tipo do 2º Desconto", false).ComoCombo(_tipoDeDesconto, c => c.Key, c => c.Value, null)
                          .IncluirCampo(o => o.Data2Desconto, "Data 2º Desconto", false)
                          .IncluirCampo(o => o.Percentual2Desconto, "% 2º Desconto", false).ComoDecimal(2)
                          .IncluirCampo(o => o.Valor2Desconto, "Valor 2º Desconto", false).ComoDecimal(2)
                          .IncluirCampo(o => o.Codigo3Desconto, "Tipo do 3º Desconto", false).ComoCombo(_tipoDeDesconto, c => c.Key, c => c.Value, null)
                          .IncluirCampo(o => o.Data3Desconto, "Data 3º Desconto", false)
                          .IncluirCampo(o => o.Percentual3Desconto, "% 3º Desconto", false).ComoDecimal(2)
                          .IncluirCampo(o => o.Valor3Desconto, "Valor 3º Desconto", false).ComoDecimal(2)
                          .IncluirCampo(o => o.CodigoMulta, "Tipo de Multa", false).ComoCombo(_tipoDeMulta, c => c.Key, c => c.Value, null)
                          .IncluirCampo(o => o.DataMulta, "Data da Multa", false)
                          .IncluirCampo(o => o.PercentualMulta, "% Multa", false).ComoDecimal(2)
                          .IncluirCampo(o => o.ValorDaMulta, "Valor da Multa", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                          .IncluirCampo(o => o.CodigoJurosMora, "Tipo de Juros", false).ComoCombo(_tipoJuroMota, c => c.Key, c => c.Value, null)
                          .IncluirCampo(o => o.PercentualJuroMora, "% de Juros", false).ComoDecimal(2)
                          .IncluirCampo(o => o.JurosMora, "Valor de Juros", false).ComoDecimal(2)
                          .IncluirCampo(o => o.NomeDoArquivo, "Arquivo de Origem", false)
                          .IncluirCampo(o => o.DataDoArquivo, "Data do Arquivo", false).ComoDataHora()
                          .IncluirCampo(o => o.UsuarioDoProcesso, "Usuário do Processo", false)
                          .IncluirCampo(o => o.DataDoProcesso, "Data do Processo", false).ComoDataHora()
                          .IncluirCampo(o => o.MotivoDeCancelamento, "Motivo do Cancelamento", false)
                          .IncluirCampo(o => o.VinculoAutomaticoServico, "Vínculo Automático Serviço", false).ComoBooleano()
                          .IncluirCampo(o => o.LogVinculo, "Log", false)
                          .IncluirCampo(o => o.ErroVinculoAutomatico, "Erro Vínculo Automático", false).ComoBooleano()
                          .MultiSelecaoComCheckBox().ExibirRodape();
            // Adds row numbering and the export menu after the columns exist, since both act on
            // the finished view.
            viewDDA.ImprimirNumeroDeLinhas();
            viewDDA.CreateMenuExport();
            // Hides the master-detail expand buttons. Related installments appear in
            // gridControlParcelasDDA rather than as nested rows.
            viewDDA.OptionsView.ShowDetailButtons = false;
            // The handler is subscribed here and nowhere else in this code. Calling this method
            // twice would subscribe it twice.
            viewDDA.FocusedRowChanged += ViewDdaFocusedRowChanged;

            // When SAP boleto use is on, the boleto key column links to SAP drafts. When it is
            // off, the SAP payable column is removed, leaving a layout with no SAP document links.
            // This matches the key choice in ViewDdaFocusedRowChanged.
            if (!_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                viewDDA.Columns["ChaveBoleto"].ComoSetaLaranja(BoLinkedObject.boLinkedObjects_Drafts);
            else
                viewDDA.Columns.Remove(viewDDA.Columns["CodigoDoContasAPagar"]);


            // The last argument, true, applies the condition to the whole row, so any DDA whose
            // ErroVinculoAutomatico value equals 1 is painted red.
            var formatConditionRless = new StyleFormatCondition(
               FormatConditionEnum.Equal,
               viewDDA.Columns["ErroVinculoAutomatico"], 1, 1, 1, true)
            {
                Appearance = { BackColor = Color.Red }
            }; viewDDA.FormatConditions.Add(formatConditionRless);


        }

        /// <summary>
        /// Fills the installments grid with the installments tied to the newly focused DDA's
        /// boleto. It runs on every focus change, including moves made in code.
        /// </summary>
        private void ViewDdaFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Stops when no row is focused, for example when the grid is empty. It also stops when
            // the row is not a Dda, which leaves the previous installment list on screen.
            if (!(viewDDA.GetFocusedRow() is Dda dda)) return;
            // Chooses the boleto key from the same flag that drives the columns. With SAP boletos
            // turned off it matches on ChaveBoleto; otherwise it matches on NumeroBoleto.
            int chaveBoleto = this._parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap ? dda.ChaveBoleto : dda.NumeroBoleto;
            // Searches _todasAsParcelas, the installments already held by the form, so no new load
            // happens on focus change.
            List<Parcela> list = this._todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(chaveBoleto);
            // Replaces the detail grid's data source with a new list on each call instead of
            // filtering the old one.
            this.gridControlParcelasDDA.DataSource = list;


        }
    }
}
