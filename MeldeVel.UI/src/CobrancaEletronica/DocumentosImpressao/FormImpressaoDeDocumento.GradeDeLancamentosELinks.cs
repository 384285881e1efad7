/*
 * Sets up and reacts to the two grids of printable documents on the print form, fills the model
 * combo and runs the listing. FormatarGridLancamento builds the lanView columns from
 * DocumentoImpressao properties and wires the orange-arrow cells to the handlers below. The
 * handlers read a row or editor value and ask the application to open the linked business partner
 * or document. They only proceed when the selected company's database equals the logged-in one.
 * Selection changes in docView and lanView recompute their totals, and cmdList_Click clears and
 * reloads the data.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;

public partial class FormImpressaoDeDocumento : Obberel.UI.Form
{
    /// <summary>
    /// Recomputes the docView totals whenever its selection changes. Errors are shown as a message
    /// instead of escaping the event.
    /// </summary>
    private void DocView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        try
        {
            SomarTotalizador();
        }
        catch (Exception error)
        {
            ShowMessageError(error, false);
        }
    }

    /// <summary>
    /// Rebuilds every lanView column from scratch. There is no catch here, so a failure in the
    /// column setup propagates to the caller.
    /// </summary>
    private void FormatarGridLancamento()
    {
        try
        {
            // BeginUpdate suspends redrawing while columns, format conditions and handlers change.
            // The matching EndUpdate sits in the finally block so the view is never left locked.
            lanView.BeginUpdate();
            // Clearing first keeps a repeated call from stacking duplicate columns.
            lanView.Columns.Clear();

            // The three identifier columns all use ViewLancamentoDocumentoIdLinkedClick, which
            // navigates by the focused row rather than by the clicked cell's value. Only the
            // partner code column passes the cell value, through ViewDocParceiroCodigoLinkedClick.
            // The group column is shown as a combo keyed by the group code as text and displaying
            // its name. The two total columns add a footer sum formatted as N2.
            lanView
                .DefinirColunasCom<DocumentoImpressao>()
                .IncluirCampo(p => p.BoletoImpresso, "Boleto Impresso")
                .IncluirCampo(p => p.NaoGeraBoleto, "Não gera boleto")
                .IncluirCampo(p => p.DocumentoId, "Número Transação", false).ComSetaLaranja(ViewLancamentoDocumentoIdLinkedClick).PermitirEdicao()
                .IncluirCampo(p => p.ParcelaId, "Nº da Linha", false).ComSetaLaranja(ViewLancamentoDocumentoIdLinkedClick).PermitirEdicao()
                .IncluirCampo(p => p.NumeroSerial, "Número", false).ComSetaLaranja(ViewLancamentoDocumentoIdLinkedClick).PermitirEdicao()
                .IncluirCampo(p => p.DocumentoTipoNome, "Tipo do Documento")
                .IncluirCampo(p => p.Ref1Lancamento, "Nº Ref. Lançamento")
                .IncluirCampo(p => p.DataGeracaoBoleto, "Data da Geração do Boleto").ComoDataHora()
                .IncluirCampo(p => p.DataDoDocumento, "Data do Documento").ComoData()
                .IncluirCampo(p => p.DataLancamento, "Data do Lançamento").ComoData()
                .IncluirCampo(p => p.DataVencimento, "Data de Vencimento").ComoData()
                .IncluirCampo(p => p.QuantidadeDeBoleto, "Boletos")
                .IncluirCampo(p => p.ParceiroCodigo, "Código", false).ComSetaLaranja(ViewDocParceiroCodigoLinkedClick).PermitirEdicao()
                .IncluirCampo(p => p.ParceiroNome, "Nome")
                .IncluirCampo(p => p.GrupoDoParceiro, "Grupo do PN")
                .ComoCombo(_listaGrupoDeParceiros, p => p.Codigo.ToString(), p => p.Nome)
                .IncluirCampo(p => p.InscricaoParceiro, "CNPJ/CPF do Parceiro")
                .IncluirCampo(p => p.ParceiroEstado, "UF")
                .IncluirCampo(p => p.QuantidadeDeBoletoImpresso, "Nº de Impressões do Boleto")
                .IncluirCampo(p => p.QuantidadeEmailEnviado, "Nº de Emails enviados")
                .IncluirCampo(p => p.QuantidadeBoletoEnviado, "Nº de Boletos enviados")
                .IncluirCampo(p => p.ProjetoNome, "Projeto")
                .IncluirCampo(p => p.TotalDaParcela, "Total da Parcela", false).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.TotalDocumento, "Total do Lançamento", false).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.NumeroRefCliente, "Nº de Referência do Cliente")
                .IncluirCampo(p => p.BoletoSalvo, "Boleto Salvo no Disco")
                .IncluirCampo(p => p.DataDeEnvio, "Data do último envio por e-mail").ComoDataHora()
                .IncluirCampo(p => p.NumeroDaFatura, "Nº da Fatura");

            // Colours the whole row green (the final true applies it to the row) when
            // QuantidadeDeBoleto is greater than 0. For example, a row with 2 boletos turns green,
            // while a row with 0 keeps the default colour.
            var styleFormat = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Greater, lanView.Columns["QuantidadeDeBoleto"], null, 0, 0, true);
            styleFormat.Appearance.ForeColor = Color.Green;
            lanView.FormatConditions.Add(styleFormat);

            // Each call of this method adds one more subscription to this handler.
            lanView.SelectionChanged += LanView_SelectionChanged;

            lanView.CreateMenuExport();
            lanView.MultiSelecaoComCheckoBox();
        }
        finally
        {
            lanView.EndUpdate();
            // BestFitColumns runs after EndUpdate so widths are measured against the rebuilt
            // columns.
            lanView.BestFitColumns();
        }
    }

    /// <summary>
    /// Recomputes the lanView totals when its checkbox selection changes.
    /// </summary>
    private void LanView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        try
        {
            SomarTotalizadorLc();
        }
        catch (Exception error)
        {
            ShowMessageError(error, false);
        }
    }

    /// <summary>
    /// Opens the business partner whose code is in the clicked editor. It uses OldEditValue, the
    /// value the cell held before any edit, and does nothing when that value is empty.
    /// </summary>
    private void ViewDocParceiroCodigoLinkedClick(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            // Navigation is refused when the selected company's database differs from the
            // logged-in one. The exception is caught below and shown to the user.
            if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                throw new Exception("A empresa do documento não é a empresa corrente!");

            var buttonEdit = (ButtonEdit)sender;
            var codigoDoParceiro = buttonEdit.OldEditValue?.ToString();

            if (string.IsNullOrEmpty(codigoDoParceiro))
                return;

            // The partner object type is converted to int and passed through Math.Abs, then cast
            // back, matching the handling of document types below.
            var tipoDeObjeto = BoLinkedObject.lf_BusinessPartner.To<int>();

            var ev = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDeObjeto),
                Values = new List<object> { codigoDoParceiro }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, ev);
        }
        catch (Exception error)
        {
            ShowMessageError(error, false);
        }
    }

    /// <summary>
    /// Opens the document of the focused docView row, using its DocumentoId and DocumentoTipo. It
    /// returns silently if no valid row is focused or the row is not a DocumentoImpressao.
    /// </summary>
    private void ViewDocDocumentoIdLinkedClick(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                throw new Exception("A empresa do documento não é a empresa corrente!");

            if (!docView.IsValidRowHandle(docView.FocusedRowHandle))
                return;

            if (docView.GetRow(docView.FocusedRowHandle) is not DocumentoImpressao doc)
                return;

            var documentoId = doc.DocumentoId;
            var tipoDeObjeto = doc.DocumentoTipo;

            var ev = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDeObjeto),
                Values = new List<object> { documentoId }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, ev);
        }
        catch (Exception error)
        {
            ShowMessageError(error, false);
        }
    }

    /// <summary>
    /// Same as the docView handler but reads the focused row of lanView, so any identifier cell in
    /// that row opens the same document.
    /// </summary>
    private void ViewLancamentoDocumentoIdLinkedClick(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                throw new Exception("A empresa do documento não é a empresa corrente!");

            if (!lanView.IsValidRowHandle(lanView.FocusedRowHandle))
                return;

            if (lanView.GetRow(lanView.FocusedRowHandle) is not DocumentoImpressao doc)
                return;

            var documentoId = doc.DocumentoId;
            var tipoDeObjeto = doc.DocumentoTipo;

            var ev = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDeObjeto),
                Values = new List<object> { documentoId }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, ev);
        }
        catch (Exception error)
        {
            ShowMessageError(error, false);
        }
    }

    /// <summary>
    /// Rebuilds the model combo for the logged-in company's database. A null company passes null to
    /// the lookup.
    /// </summary>
    private void PreencherComboModelo()
    {
        var listaModelos = _todosOsModeloDeDocumentoDoSap.ObterTodosPor(_empresaLocalLogada?.BancoDeDados);
        cboModel.ValidValues.Clear();
        // Key 0 is reserved for the undefined entry, which is added before the models from the
        // repository.
        cboModel.ValidValues.Add(0, "Não Definido");
        foreach (var item in listaModelos)
        {
            cboModel.ValidValues.Add(item.ModeloId.To<int>(), item.Nome);
        }
    }

    private void PreencherTipoDeObjeto()
    {
        // Fills the object grid with null as the argument.
        PreencherGridDeObjetos(null);
    }

    /// <summary>
    /// Reloads the list in a fixed order: clear, then set the default payment form, then load the
    /// documents. The inner catch reports errors, and the outer finally restores the cursor even if
    /// reporting fails.
    /// </summary>
    private void cmdList_Click(object sender, EventArgs e)
    {
        try
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                LimparLista();

                PreencherFormaDePagamentoPadrao();

                PreencherDocumentos();

            }
            catch (Exception error)
            {
                ShowMessageError(error, false);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }
}
