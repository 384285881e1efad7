/*
 * Sets up two DevExpress grid views for transfers to clients: a master list of transfers and a
 * detail grid of their installments. Both use the same fluent chain, where DefinirColunasCom<T>
 * starts a column set and each IncluirCampo binds one property to a caption, followed by
 * formatting, combo lookups or link arrows. The master view's focused-row event refills the
 * installment and occurrence grids, so selecting a transfer drives what the detail grids show.
 */
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.UI.Pagamentos.Extensoes;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes {
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form {

        private void FormatarParcelasTransferenciaParaCliente() {
            // CodigoDaFilial is bound twice: once as the raw code, and once as a combo that
            // matches the code against Codigo in _filiais and displays NomeDaEmpresa. The orange
            // arrows open the linked document, business partner or project for that row.
            viewTransferenciaClienteParcelas.DefinirColunasCom<TransferenciaParaClienteParcela>()
                .IncluirCampo(c => c.NumeroInterno, "Número Interno").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.NumeroDocumento, "Nr. Documento").ComoNumerico()
                .IncluirCampo(c => c.CodigoDoTipoDeDocumento, "Tipo Documento").ComoNumerico()
                .IncluirCampo(c => c.DescricaoTipoDeDocumento, "Desc. Tipo Documento")
                .IncluirCampo(c => c.NumeroDaParcela, "N° da Parcela").ComoNumerico()
                .IncluirCampo(c => c.CodigoDoStatusDaParcela, "Status Parcela").ComoNumerico()
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela").ComoDecimal(2)
                .IncluirCampo(c => c.SaldoParcela, "Saldo da Parcela").ComoDecimal(2)
                .IncluirCampo(c => c.TotalAPagar, "Total a Pagar").ComoDecimal(2)
                .IncluirCampo(c => c.DataVencimento, "Data de Vencimento").ComoData()
                .IncluirCampo(c => c.NumeroNota, "N° da Nota").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.DataDocumento, "Data do Documento").ComoData()
                .IncluirCampo(c => c.CodigoCliente, "Código do PN").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.NomeCliente, "Nome do Parceiro")
                .IncluirCampo(c => c.DataLancamento, "Data de Lançamento").ComoData()
                .IncluirCampo(c => c.CodigoDaFilial, "Código da Filial")
                .IncluirCampo(c => c.CodigoDaFilial, "Filial").ComoCombo(_filiais, c => c.Codigo, c => string.Format("{0}", c.NomeDaEmpresa))
                .IncluirCampo(c => c.Projeto, "Projeto").ComSetaLaranja(BoLinkedObject.lf_Project)
                .IncluirCampo(c => c.Moeda, "Moeda")
                .IncluirCampo(c => c.Observacao, "Observação");
            // Runs only after the columns are defined, so the best fit sizes the new columns
            // rather than an empty view.
            viewTransferenciaClienteParcelas.BestFitColumns();
            viewTransferenciaClienteParcelas.ImprimirNumeroDeLinhas();
        }

        /// <summary>
        /// Combo columns store keys but display the matching text from their lookup collections,
        /// e.g. Status shows the value that _todoOsStatusDasTransferencias maps to its key. Fields
        /// marked NaoPermitirEdicao stay read-only while the other columns remain editable.
        /// </summary>
        private void FormatarListaDeTransferenciaParaCliente() {
            viewTransferenciaCliente.DefinirColunasCom<TransferenciaParaCliente>()
                .IncluirCampo(c => c.Id, "Código")
                .IncluirCampo(c => c.NrTransferencia, "Nº Transferência").NaoPermitirEdicao()
                .IncluirCampo(c => c.ContratoOrigem, "Conta Origem").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco)
                .IncluirCampo(c => c.Usuario, "Usuário").NaoPermitirEdicao()
                .IncluirCampo(c => c.CodigoCliente, "Código Cliente").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.NomeCliente, "Nome Cliente")
                .IncluirCampo(c => c.Status, "Status").ComoCombo(_todoOsStatusDasTransferencias, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Situacao, "Situação").ComoCombo(_todasSituacaoBoleto, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.DataTransferencia, "Vencimento").ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.DataLancamento, "Lançamento").ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.DataDoPagamento, "Data Pagamento").ComoData()
                .IncluirCampo(c => c.ValorDaTransferencia, "Valor da Transferência").ComoDecimal(2).SomarNoRodape("{0:N2}").NaoPermitirEdicao()
                .IncluirCampo(c => c.TipoDeTransfrencia, "Tipo de Transferência").ComoCombo(_todosTiposDeTransferencia, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento Banco").ComoCombo(_todasFormaDePagamentoBanco, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.CodigoTransferenciaSap, "Código Transferência SAP").ComSetaLaranja(BoLinkedObject.lf_VendorPayment)
                .IncluirCampo(c => c.ProtocoloPagamentoOnline, "Protocolo Pagamento Online")
                .IncluirCampo(c => c.Observacao, "Observação")
                .IncluirCampo(c => c.AutenticacaoDoPagamento, "Autenticação")
                .MultiSelecaoComCheckBox()
                .ExibirRodape();
            viewTransferenciaCliente.CreateMenuExport();
            viewTransferenciaCliente.ImprimirNumeroDeLinhas();
            // Handlers are attached here, after the columns exist, so they only fire against a
            // fully configured view.
            viewTransferenciaCliente.RowClick += ViewTransferenciaCliente_RowClick;
            viewTransferenciaCliente.FocusedRowChanged += ViewTransferenciaCliente_FocusedRowChanged;
        }

        /// <summary>
        /// Fires on any change of the focused row, whether from a click, the keyboard or a reload.
        /// It refills the installment grid first and the occurrence grid second, keeping both
        /// detail grids tied to the focused transfer.
        /// </summary>
        private void ViewTransferenciaCliente_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            PreencherGridTransferenciaParaClienteParcelas();
            PreencherGridOcorrenciaTransferenciaCliente();
        }
    }
}
