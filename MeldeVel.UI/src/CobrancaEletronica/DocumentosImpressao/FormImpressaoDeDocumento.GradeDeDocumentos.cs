/*
 * Builds the column layout of the document grid (docView) for the print form and runs again each
 * time the grid is rebuilt. One fluent chain defines every column, and then the installment
 * checkbox decides which set of amount columns is removed. A green row highlight, a selection
 * handler, an export menu and checkbox multi-selection are added next. All of this runs between
 * BeginUpdate and EndUpdate, and the columns are best-fitted once the layout is final.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Ninject;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Formato = Obberel.UI.Helpers.Extentions.GridViewExtension;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;

public partial class FormImpressaoDeDocumento : Obberel.UI.Form
{
    /// <summary>
    /// Formata o grid dos documentos
    /// </summary>
    private void FormatarGridDocumento()
    {
        // There is no catch here, so any exception goes to the caller. The finally block still
        // runs EndUpdate and BestFitColumns on every exit path, including the company check below.
        try
        {
            // The grid can only be built after a local company has been chosen. Otherwise the
            // message "Selecione a Empresa" is thrown to the caller, and no columns are cleared or
            // added.
            if (_empresaLocalSelecionada is null)
                throw new Exception("Selecione a Empresa");

            // Column and format changes are batched from here until EndUpdate in the finally
            // block.
            docView.BeginUpdate();
            // Rebuilding starts from an empty column set, so running this method again does not
            // leave old or duplicate columns.
            docView.Columns.Clear();
            // Each IncluirCampo adds a column for one DocumentoImpressao property with a caption,
            // and the calls right after it modify that column. The number-like columns (internal
            // number, number, installment, serial) share ViewDocDocumentoIdLinkedClick. The
            // partner code and final-beneficiary code columns share
            // ViewDocParceiroCodigoLinkedClick. The partner-group combo shows Nome for each Codigo
            // taken from _listaGrupoDeParceiros, so that list should be filled before this runs.
            // Footer sums are set on TotalDaParcela, TotalDocumento and SaldoDocumento.
            docView
                .DefinirColunasCom<DocumentoImpressao>()
                .IncluirCampo<DocumentoImpressao, Boolean>(p => p.NfeImpresso, "NFe / NFSe Impressa")
                .IncluirCampo<DocumentoImpressao, Boolean>(p => p.BoletoImpresso, "Boleto Impresso")
                .IncluirCampo<DocumentoImpressao, Boolean>(p => p.NaoGeraBoleto, "Não gera boleto")

                .IncluirCampo<DocumentoImpressao, String>(p => p.Contrato, "Contrato Bancário")
                .IncluirCampo<DocumentoImpressao, int>(p => p.DocumentoId, "Número Interno")
                .ComSetaLaranja(ViewDocDocumentoIdLinkedClick).PermitirEdicao()

                .IncluirCampo<DocumentoImpressao, int>(p => p.Numero, "Número")
                .ComSetaLaranja(ViewDocDocumentoIdLinkedClick).PermitirEdicao()

                .IncluirCampo<DocumentoImpressao, int>(p => p.ParcelaId, "Nº da Parcela")
                .ComSetaLaranja(ViewDocDocumentoIdLinkedClick).PermitirEdicao()

                .IncluirCampo<DocumentoImpressao, int>(p => p.Parcelas, "Nº Parcelas")

                .IncluirCampo<DocumentoImpressao, int>(p => p.NumeroSerial, "Serial do Documento")
                .ComSetaLaranja(ViewDocDocumentoIdLinkedClick).PermitirEdicao()

                .IncluirCampo<DocumentoImpressao, string>(p => p.DocumentoTipoNome, "Tipo do Documento")

                .IncluirCampo<DocumentoImpressao, DateTime>(p => p.DataGeracaoBoleto, "Data da Geração do Boleto")
                .ComoDataHora()

                .IncluirCampo<DocumentoImpressao, DateTime>(p => p.DataDoDocumento, "Data do Documento")
                .ComoData()

                .IncluirCampo<DocumentoImpressao, DateTime>(p => p.DataLancamento, "Data do Lançamento")
                .ComoData()

                .IncluirCampo<DocumentoImpressao, DateTime>(p => p.DataVencimento, "Data de Vencimento")
                .ComoData()

                .IncluirCampo<DocumentoImpressao, string?>(p => p.FormaDePagamento, "Forma de Pagamento")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.NumeroDaRota, "Número da Rota")

                .IncluirCampo<DocumentoImpressao, int?>(p => p.QuantidadeDeBoleto, "Boletos")

                .IncluirCampo<DocumentoImpressao, string>(p => p.ParceiroCodigo, "Código")
                .ComSetaLaranja(ViewDocParceiroCodigoLinkedClick).PermitirEdicao()

                .IncluirCampo<DocumentoImpressao, string>(p => p.ParceiroNome, "Nome")

                .IncluirCampo<DocumentoImpressao, string>(p => p.ParceiroFantasia, "Nome Fantasia do Parceiro")

                .IncluirCampo<DocumentoImpressao, string>(p => p.GrupoDoParceiro, "Grupo do PN")
                .ComoCombo(_listaGrupoDeParceiros, p => p.Codigo.ToString(), p => p.Nome)

                .IncluirCampo<DocumentoImpressao, string>(p => p.InscricaoParceiro, "CNPJ/CPF do Parceiro")

                .IncluirCampo<DocumentoImpressao, string>(p => p.ParceiroEstado, "UF")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.TipoDeTransporteNome, "Tipo de Envio")

                .IncluirCampo<DocumentoImpressao, int>(p => p.NrImpressaoNfeNfse, "Nº Impressão da NFE / NFSe")

                .IncluirCampo<DocumentoImpressao, int>(p => p.QuantidadeDeBoletoImpresso, "Nº de Impressões do Boleto")

                .IncluirCampo<DocumentoImpressao, int>(p => p.QuantidadeEmailEnviado, "Nº de Emails enviados")

                .IncluirCampo<DocumentoImpressao, int>(p => p.QuantidadeBoletoEnviado, "Nº de Boletos enviados")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.ProjetoNome, "Projeto")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.Modelo, "Modelo")

                .IncluirCampo<DocumentoImpressao, decimal>(p => p.TotalDaParcela, "Total da Parcela")
                .SomarNoRodape("{0:N2}")

                .IncluirCampo<DocumentoImpressao, decimal>(p => p.SaldoDaParcela, "Saldo Parcela")
                .ComoNumerico()

                .IncluirCampo<DocumentoImpressao, decimal>(p => p.ImpostoRetidoNoPagamento, "Imposto Retido no Pagamento")
                .ComoDecimal(2)

                .IncluirCampo<DocumentoImpressao, decimal>(p => p.TotalDocumento, "Total do Documento")
                .SomarNoRodape("{0:N2}")

                .IncluirCampo<DocumentoImpressao, decimal>(p => p.SaldoDocumento, "Saldo Documento")
                .ComoNumerico()
                .SomarNoRodape("{0:N2}")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.NumeroRefCliente, "Nº de Referência do Cliente")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.StatusBoletoNome, "Status do Envio do Boleto")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.StatusDanfeNome, "Status do Envio do Danfe")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.StatusXmlNome, "Status do Envio do Xml")

                .IncluirCampo<DocumentoImpressao, bool>(p => p.BoletoSalvo, "Boleto Salvo no Disco")

                .IncluirCampo<DocumentoImpressao, int>(p => p.NrTentativaGerarBoleto, "Nr.Tent.Geração do Boleto")

                .IncluirCampo<DocumentoImpressao, bool>(p => p.GerarBoleto, "Gerar Boleto")

                .IncluirCampo<DocumentoImpressao, string>(p => p.FormaDePagamentoDaParcela, "Forma de Pagamento da Parcela")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.NumeroNfse, "Número da NFS-e")

                .IncluirCampo<DocumentoImpressao, DateTime?>(p => p.DataDeEnvio, "Data do último envio por e-mail")
                .ComoDataHora()

                .IncluirCampo<DocumentoImpressao, String>(p => p.EstadoEnderecoCobranca, "UF Cobrança")

                .IncluirCampo<DocumentoImpressao, String?>(p => p.MunicipioEnderecoCobranca, "Município Cobrança")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.BeneficiarioFinalCodigo, "Cod.Beneficiário Final")
                .ComSetaLaranja(ViewDocParceiroCodigoLinkedClick)

                .IncluirCampo<DocumentoImpressao, string?>(p => p.BeneficiarioFinalNome, "Beneficiário Final")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.Observacao, "Observação")

                .IncluirCampo<DocumentoImpressao, string?>(p => p.InformacaoCobranca, "Informação de Cobrança")
                .IncluirCampo<DocumentoImpressao, string?>(p => p.NumeroDaFatura, "Nº da Fatura")
                ;

            // When QuantidadeDeBoleto is greater than 0, the row text is painted green, because
            // the last argument applies the style to the whole row. The column is looked up by
            // property name, so the lookup depends on the columns being keyed that way.
            docView.FormatConditions.Add(new DevExpress.XtraGrid.StyleFormatCondition(
                DevExpress.XtraGrid.FormatConditionEnum.Greater, docView.Columns["QuantidadeDeBoleto"],
                                            null,
                                            0,
                                            0,
                                            true)
            { Appearance = { ForeColor = System.Drawing.Color.Green } });
            
            // Both the installment and the document amount columns are defined above, and one set
            // is removed here. This keeps a single column definition for both modes.
            if (!showInstallmentChecked.Checked)
            {
                // With installments hidden, the installment id, installment total, installment
                // balance and installment payment form are removed. The footer then sums only
                // TotalDocumento and SaldoDocumento.
                docView.Columns.Remove(docView.Columns["ParcelaId"]);
                docView.Columns.Remove(docView.Columns["SaldoDaParcela"]);
                docView.Columns.Remove(docView.Columns["TotalDaParcela"]);
                docView.Columns.Remove(docView.Columns["FormaDePagamentoDaParcela"]);
            }
            else
            {
                // With installments shown, the document total and balance are removed along with
                // their footer sums. Only the TotalDaParcela sum remains in the footer.
                docView.Columns.Remove(docView.Columns["TotalDocumento"]);
                docView.Columns.Remove(docView.Columns["SaldoDocumento"]);
            }

            // Selection changes are handled by DocView_SelectionChanged. This is added on every
            // call to this method.
            docView.SelectionChanged += DocView_SelectionChanged;

            // The export menu and checkbox multi-selection are set up only after the final columns
            // exist.
            docView.CreateMenuExport();
            docView.MultiSelecaoComCheckoBox();
        }
        finally
        {
            // EndUpdate applies all the batched changes at once. BestFitColumns comes after it so
            // that columns are sized against the finished layout, with the removed columns already
            // gone.
            docView.EndUpdate();
            docView.BestFitColumns();
        }
    }
}
