/*
 * Partial of the bank-contract form that handles editing, cancelling, removing and duplicating
 * payment contracts, plus the DDA online API panel. The focused grid row sets the shared
 * _contratoBancarioDePagamento field, and the edit, remove, duplicate and payment-form handlers
 * all act on that field. Payment forms are kept in the contract's FormasDePagamento list with a
 * StateRecord flag, and UpdateViewFormaDePagamento rebinds the grid to the entries not flagged
 * Excluir. In the DDA panel, changing the version or environment combo calls
 * CarregarApiDdaSelecionada, which looks up the API and lets ExibirEsconderParametrosDdaApi set
 * the labels, visibility and URIs from it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos;

public partial class ContratosBancariosForm : Obberel.UI.Form
{
    /// <summary>
    /// Switches the form into editable state: the generic contract controls are enabled, then the
    /// API, VAN and DDA controls one by one. Code, online sequence and creation date stay disabled
    /// even while editing.
    /// </summary>
    private void AtivarControles()
    {
        _formularioContrato.AtivarControles<ContratoBancarioDePagamento>();
        codigoEdit.Enabled = false;
        txtSequencialPagamentoOnline.Enabled = false;
        dataCriacaoEdit.Enabled = false;
        selecionarDiretorioEdit.Enabled = true;
        selecionarDiretorioRetornoButton.Enabled = true;
        cbVersaoApi.Enabled = true;
        cbVersaoWebHook.Enabled = true;
        cbTipoAmbienteApi.Enabled = true;
        cbCertificadoApi.Enabled = true;
        cmdTesteComunicacaoAPI.Enabled = true;
        chkIntegracaoVanApi.Enabled = true;
        cbVanApiCodigo.Enabled = true;
        chkVanApiNaoSalvarArquivoRemessaDiretorio.Enabled = true;
        cmdDefinirFiliais.Enabled = true;
        cmdParametroApi.Enabled = true;
        journalEntryHistButton.Enabled = true;

        cbDdaVersaoApi.Enabled = true;
        cbDdaTipoAmbienteApi.Enabled = true;
        cbDdaCertificadoApi.Enabled = true;
        cmdTesteComunicacaoDdaAPI.Enabled = true;
        AtivarFormaDePagamento(true);
        // The combo is enabled only when a parameter is selected and it has
        // DefinirItemDeFormulario set, so a null _parametroSelecionado leaves it disabled.
        itemDeFormularioCombo.Enabled = _parametroSelecionado is { DefinirItemDeFormulario: true };
        itemDeAprovacaoPagamentoCombo.Enabled = true;
        // These sections are shown or hidden from the current contract's stored values, not from
        // the checkbox state on screen.
        ExibirEsconderCreditoEmContaRealTime(_contratoBancarioDePagamento.CodigoDoBanco);
        ExibirEsconderValidarInscricaoDoTitularDaContaNoCadastroDoBanco(_contratoBancarioDePagamento.CodigoDoBanco);
        MostrarEsconderIntegracaoVanApi(_contratoBancarioDePagamento.IntegracaoVanApi);
        MostrarEsconderContaContabilRiscoSacado(_contratoBancarioDePagamento.SugerirRiscoSacadoPadraoNaPrevisaoPagamento);
    }
        
    private void selecionarDiretorioEdit_Click(object sender, EventArgs e)
    {
        try
        {
            // The dialog opens at the folder already typed, and a cancelled dialog leaves the text
            // unchanged.
            var folder = new FolderBrowserDialog {SelectedPath = diretorioRemessaEdit.Text};
            if(folder.ShowDialog(this) != DialogResult.OK) return;
            diretorioRemessaEdit.Text = folder.SelectedPath;
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void selecionarDiretorioRetornoButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Same pattern as the remessa folder, applied to the return folder field.
            var folder = new FolderBrowserDialog {SelectedPath = diretorioRetornoEdit.Text};
            if(folder.ShowDialog(this) != DialogResult.OK) return;
            diretorioRetornoEdit.Text = folder.SelectedPath;
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void editarButton_Click(object sender, EventArgs e)
    {
        try
        {
            // The return value is ignored, so this check only stops the edit if it throws; the
            // catch then shows the error.
            _permissao.TemPermisssao(Seguranca.PagamentoContratoUpdate,TipoDePermissaoEnum.Atualizar);
            ExibirContrato(_contratoBancarioDePagamento, BoFormMode.fm_EDIT_MODE);
            descricaoEdit.Focus();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    /// <summary>
    /// Each row change first clears and disables the form, so an invalid handle or a row that is
    /// not a contract leaves an empty, read-only form.
    /// </summary>
    private void viewContratos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        try
        {
            LimparControles();
            DesativarControles();
            if (!viewContratos.IsValidRowHandle(e.FocusedRowHandle)) return;
            ContratoBancarioDePagamento contratoSelecionado = viewContratos.GetRow(e.FocusedRowHandle) as ContratoBancarioDePagamento;
            if (contratoSelecionado == null) return;
            // Stores the selection in the shared field that the edit, remove, duplicate and
            // payment-form handlers read later.
            _contratoBancarioDePagamento = contratoSelecionado;
            ExibirContratoModoExibicao(contratoSelecionado);
            CarregaFormasDePagamentoDoContrato();
            AtivarFormaDePagamento(false);
            ExibirEsconderProjeto(contratoSelecionado.RestringirProjeto);
            MostrarEsconderIntegracaoVanApi(contratoSelecionado.IntegracaoVanApi);
            MostrarEsconderContaContabilRiscoSacado(contratoSelecionado.SugerirRiscoSacadoPadraoNaPrevisaoPagamento);
            cbVanApiCodigo.Select(contratoSelecionado.VanApiCodigo);
            MostrarEsconderIntegracaoVanApi(contratoSelecionado?.IntegracaoVanApi ?? false);
            MostrarEsconderContaContabilRiscoSacado(contratoSelecionado?.SugerirRiscoSacadoPadraoNaPrevisaoPagamento ?? false);
            PreencherComboVersaoApiSeNecessario();
            cbVanApiCodigo.Select(contratoSelecionado?.VanApiCodigo ?? 0);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }
        
    /// <summary>
    /// Reloads the payment forms of the current contract from the repository and replaces its list.
    /// Any pending Adicionar or Excluir flags on the old list are lost, and the grid is rebound
    /// afterwards.
    /// </summary>
    private void CarregaFormasDePagamentoDoContrato()
    {
        var formasDePagamento = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(_contratoBancarioDePagamento.Codigo).ToList();
        _contratoBancarioDePagamento.FormasDePagamento = formasDePagamento;
        UpdateViewFormaDePagamento();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        try
        {
            // While adding or editing, the user is asked before losing changes;
            // ConfirmeCloseFormCustomizado returns true when they do not answer Yes, and the
            // method then returns and keeps the edit open.
            if (FormMode == BoFormMode.fm_ADD_MODE || FormMode == BoFormMode.fm_EDIT_MODE)
            {
                if (ConfirmeCloseFormCustomizado()) return;
                LimparControles();
                DesativarControles();
                // The early returns here also skip reloading the payment forms below.
                if (!viewContratos.IsValidRowHandle(viewContratos.FocusedRowHandle)) return;
                ContratoBancarioDePagamento contratoSelecionado = viewContratos.GetRow(viewContratos.FocusedRowHandle) as ContratoBancarioDePagamento;
                if (contratoSelecionado == null) return;
                ExibirContratoModoExibicao(contratoSelecionado);
            }
            else
            {
                // Outside add and edit mode, the contract is fetched again by its code and shown
                // in view mode, discarding in-memory changes.
                _contratoBancarioDePagamento = _servicoDoContrato.ObterPorCodigo(_contratoBancarioDePagamento.Codigo,false);
                ExibirContrato(_contratoBancarioDePagamento,BoFormMode.fm_VIEW_MODE);
            }
            CarregaFormasDePagamentoDoContrato();
            AtivarFormaDePagamento(false);

        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }


    private void removeButton_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoContratoDelete,TipoDePermissaoEnum.Atualizar);
            // Jumps back to the first tab before validating and asking for confirmation.
            tabContrato.SelectedTabPageIndex = 0;
            VerificarContratoValidado();
            if (!this.ConfirmQuertion("Deseja remover o contrato corrente`?")) return;
            _servicoDoContrato.Remover(_contratoBancarioDePagamento.Codigo);
            LimparControles();
            // After removal the form is cleared and the contract list is filled again, so the
            // removed contract drops out of the grid.
            PreencheContratoBancario();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, true);
        }
            
    }

    /// <summary>
    /// Treats a contract whose Codigo is 0 as invalid and stops the caller with an exception.
    /// Remove and duplicate both call this before using the code.
    /// </summary>
    private void VerificarContratoValidado()
    {
        if (_contratoBancarioDePagamento.Codigo == 0)
        {
            throw new Exception("O contrato corrente selecionado é inválido");
        }
    }

    /// <summary>
    /// Builds a copy of the current contract from the stored record, its payment forms and its
    /// branches, then shows it in add mode.
    /// </summary>
    private void duplicarButton_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoContratoAdd,TipoDePermissaoEnum.Atualizar);
            VerificarContratoValidado();
            ContratoBancarioDePagamento contratoSelecionado = _servicoDoContrato.ObterPorCodigo(_contratoBancarioDePagamento.Codigo, false);
            contratoSelecionado.FormasDePagamento = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(_contratoBancarioDePagamento.Codigo).ToList();
            contratoSelecionado.Filiais = _todasAsFilialDoContratoDePagamento.ObterPor(_contratoBancarioDePagamento.Codigo);
            // Marking every copied payment form as Adicionar makes them count as new entries, so
            // removing one in RemoverFormabutton_Click drops it from the list instead of flagging
            // it Excluir.
            contratoSelecionado.FormasDePagamento.ForEach( x => x.StateRecord = EnumStateRecord.Adicionar);
            _contratoBancarioDePagamento = contratoSelecionado;
            ExibirContrato(contratoSelecionado, BoFormMode.fm_ADD_MODE);
            tabContrato.SelectedTabPageIndex = 0;
            UpdateViewFormaDePagamento();
            descricaoEdit.Focus();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void nomeDoArquivoEdit_Validated(object sender, EventArgs e)
    {
        try
        {
            MostreONomeDoProximoArquivo();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void MostreONomeDoProximoArquivo()
    {
        // Previews the next remessa file name: an empty sequence field counts as 1, the file
        // sequence is fixed at 1 and the type is ArquivoDiferenca, with the template taken from
        // the name field.
        var nomeArquivo = new NomeDeArquivoDeRemessa{
            SequenciaDaRemessa = Convert.ToInt32(sequencialDaRemessaEdit.EditValue ?? 1),
            SequenciaDoArquivo = 1,
            TeamplateDoArquivo = nomeDoArquivoEdit.Text,
            TipoDaRemessa = TipoDaOrdemDePagamentoEnum.ArquivoDiferenca
        };
        nomeDoProximoArquivoEdit.Text = nomeArquivo.ObternhaUmNomeValido();
    }

    private void ContratosBancariosForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is cancelled only in add or edit mode when the user does not confirm losing
        // unsaved data.
        e.Cancel = ConfirmeCloseFormCustomizado();
    }

    private bool ConfirmeCloseFormCustomizado()
    {
        // Short-circuit evaluation means the message box appears only in add or edit mode; in view
        // mode this returns false without asking.
        return (FormMode == BoFormMode.fm_ADD_MODE || FormMode == BoFormMode.fm_EDIT_MODE) && MessageBox("Dados não gravados serão perdidos, deseja continuar?", MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes;
    }

    private void RemoverFormabutton_Click(object sender, EventArgs e)
    {
        try
        {
            // Does nothing when no row is focused or the row is not a payment form.
            if (viewFormaDePagamento.GetFocusedRow() is not FormaDePagamentoDoContratoDePagamento formaSelecionada) return;
            switch (formaSelecionada.StateRecord)
            {
                // A form that was never stored is simply taken out of the list.
                case EnumStateRecord.Adicionar:
                    _contratoBancarioDePagamento.FormasDePagamento.Remove(formaSelecionada);
                    break;
                default: // Qualquer outra opção.
                    // A stored form stays in the list flagged Excluir, with every entry of the
                    // same Codigo flagged. The grid then hides it, because
                    // UpdateViewFormaDePagamento filters Excluir out.
                    _contratoBancarioDePagamento.FormasDePagamento.Where(x => x.Codigo == formaSelecionada.Codigo).ToList().ForEach(c => c.StateRecord = EnumStateRecord.Excluir);
                    break;
            }
            UpdateViewFormaDePagamento();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }

    }

    private void UpdateViewFormaDePagamento()
    {
        // The grid is bound to a new filtered copy, newest code first, so entries flagged Excluir
        // stay in the contract list but are not shown.
        grdFormaDePagamento.DataSource = null;
        grdFormaDePagamento.DataSource = _contratoBancarioDePagamento.FormasDePagamento.Where(x => x.StateRecord != EnumStateRecord.Excluir).OrderByDescending(z => z.Codigo).ToList();
        viewFormaDePagamento.RefreshData();
    }

    private void chkRestringirProjeto_CheckedChanged(object sender, EventArgs e)
    {
        // Ignores the event when the sender is not an Obberel checkbox.
        if (sender is not Obberel.UI.CheckBox checkbox) return;
        ExibirEsconderProjeto(checkbox.Checked);
    }

    private void ExibirEsconderProjeto(bool exibirEsconder)
    {
        // The chained assignment gives the project code and project name editors the same
        // visibility.
        projetoEdit.Visible = projetoNomeEdit.Visible = exibirEsconder;
    }

    private void CbDdaVersaoApi_EditValueChanged(object sender, EventArgs e)
    {
        try
        {
            if (sender is not Obberel.UI.ComboBox combo) return;

            // With nothing selected the code falls back to "0", which CarregarApiDdaSelecionada
            // treats as no API.
            string codigoVersaoApi = combo.Selected?.Value?.ToString() ?? "0";
            CarregarApiDdaSelecionada(codigoVersaoApi);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void CbDdaTipoAmbienteApi_EditValueChanged(object sender, EventArgs e)
    {
        try
        {
            if (sender is not Obberel.UI.ComboBox combo) return;

            // An environment change reloads the currently selected version so that the panel is
            // rebuilt for the new environment. A null version hides the panel.
            string codigoVersaoApi = cbDdaVersaoApi.Selected?.Value?.ToString();
            CarregarApiDdaSelecionada(codigoVersaoApi);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void CarregarApiDdaSelecionada(string codigo)
    {
        // decimal.Zero formatted with the invariant culture is "0", so both null and "0" clear the
        // URL fields and hide every DDA parameter.
        if (codigo == null || codigo == decimal.Zero.ToString(CultureInfo.InvariantCulture))
        {
            edDdaUrlTokenApi.EditValue = string.Empty;
            edDdaUrlProcessoApi.EditValue = string.Empty;
            ExibirEsconderParametrosDdaApi(null);
            return;
        }

        // When the lookup yields null, ExibirEsconderParametrosDdaApi hides the fields as well,
        // but the URL values are not cleared in that path.
        var apiSelecionada = _servicoApiDeDdaOnline.ObterPor(codigo);
        ExibirEsconderParametrosDdaApi(apiSelecionada);
    }

    private void ExibirEsconderParametrosDdaApi(IDdaOnlineApi apiSelecionada)
    {
        if (apiSelecionada == null)
        {
            // One chained assignment sets all listed labels, editors and the test button to false.
            lbDdaChaveAutenticacao1Api.Visible = edDdaChaveAutenticacao1Api.Visible = 
                lbDdaChaveAutenticacao2Api.Visible = edDdaChaveAutenticacao2Api.Visible = 
                    lbDdaUrlTokenApi.Visible = edDdaUrlTokenApi.Visible = 
                        lbDdaUrlProcessoApi.Visible = edDdaUrlProcessoApi.Visible = 
                           lbDdaTokenApi.Visible = edDdaTokenApi.Visible = 
                                  lbDdaValidadeTokenApi.Visible = edDdaValidadeTokenApi.Visible = 
                                         lbDdaCertificadoApi.Visible = cbDdaCertificadoApi.Visible = 
                                                 cmdTesteComunicacaoDdaAPI.Visible= 
                                                  lbDdaNrUltimoRegistroApi.Visible = edDdaNrUltimoRegistroApi.Visible = false;
            return;
        }

        // A null selection falls back to 0 before the conversion to int and the cast to the
        // environment enum.
        var tipoAmbiente = (EnumTipoAmbienteProcessoApi)(cbDdaTipoAmbienteApi.Selected?.Value ?? 0).To<int>();
        var ehProducao = tipoAmbiente == EnumTipoAmbienteProcessoApi.Teste;

        lbDdaChaveAutenticacao1Api.Text = apiSelecionada.LabelChaveAutenticacao1;
        // The chained assignment gives the editor's Visible and Enabled, and then the label's
        // Visible, the same HabilitaChaveAutenticacao1 value.
        var labelChaveAutenticacao1Visible = edDdaChaveAutenticacao1Api.Visible = edDdaChaveAutenticacao1Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao1;
        lbDdaChaveAutenticacao1Api.Visible = labelChaveAutenticacao1Visible;
        // Keys the API marks as passwords are typed with masked characters.
        edDdaChaveAutenticacao1Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao1EhSenha;

        lbDdaChaveAutenticacao2Api.Text = apiSelecionada.LabelChaveAutenticacao2;
        var labelChaveAutenticacao2Visible = edDdaChaveAutenticacao2Api.Visible = edDdaChaveAutenticacao2Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao2;
        lbDdaChaveAutenticacao2Api.Visible = labelChaveAutenticacao2Visible;
        edDdaChaveAutenticacao2Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao2EhSenha;

        lbDdaChaveAutenticacao3Api.Text = apiSelecionada.LabelChaveAutenticacao3;
        var labelChaveAutenticacao3Visible = edDdaChaveAutenticacao3Api.Visible = edDdaChaveAutenticacao3Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao3;
        lbDdaChaveAutenticacao3Api.Visible = labelChaveAutenticacao3Visible;
        edDdaChaveAutenticacao3Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao3EhSenha;

        // The URI fields follow the API's ExibirUriRegistro and ExibirUriToken flags. Their values
        // are chosen from the environment flag computed above.
        var labelUriRegistroVisible = edDdaUrlProcessoApi.Visible = apiSelecionada.ExibirUriRegistro;
        lbDdaUrlProcessoApi.Visible = labelUriRegistroVisible;
        edDdaUrlProcessoApi.EditValue = ehProducao ? apiSelecionada.UriRegistroTeste : apiSelecionada.UriRegistro;
        lbDdaUrlProcessoApi.Text = apiSelecionada.LabelUriRegistro;

        var labelUriTokenVisible = edDdaUrlTokenApi.Visible = apiSelecionada.ExibirUriToken;
        lbDdaUrlTokenApi.Visible = labelUriTokenVisible;
        edDdaUrlTokenApi.EditValue = ehProducao ? apiSelecionada.UriTokenTeste : apiSelecionada.UriToken;

        var labelTokenTokenVisible = edDdaTokenApi.Visible = apiSelecionada.ExibirToken;
        lbDdaTokenApi.Visible = labelTokenTokenVisible;
        lbDdaTokenApi.Text = apiSelecionada.LabelToken;

        var labelValidadeTokenVisible = edDdaValidadeTokenApi.Visible = apiSelecionada.ExibirGravarValidadeToken;
        lbDdaValidadeTokenApi.Visible = labelValidadeTokenVisible;

        // Once an API is selected, the test button and the last-record number field are always
        // shown, whatever the API's flags say.
        cmdTesteComunicacaoDdaAPI.Visible= true;
        var labelDdaNrUltimoRegistroApiVisible = edDdaNrUltimoRegistroApi.Visible = true;
        lbDdaNrUltimoRegistroApi.Visible = labelDdaNrUltimoRegistroApiVisible;
        
        // The certificate list is filled only when the API uses a certificate. The label text is
        // set in every case and the visibility follows HabilitaCertificado.
        if (apiSelecionada.HabilitaCertificado)
        {
            PreencherComboCertificadoDdaDaEmpresa();
        }
        lbDdaCertificadoApi.Text = apiSelecionada.LabelCertificado;
        var labelCertificadoApi = cbDdaCertificadoApi.Visible = apiSelecionada.HabilitaCertificado;
        lbDdaCertificadoApi.Visible = labelCertificadoApi;
    }

    private void PreencherComboCertificadoDdaDaEmpresa()
    {
        // Both the valid-value list and the editor's items are cleared so that repeated calls do
        // not pile up entries. The 0 entry then marks "not informed".
        cbDdaCertificadoApi.ValidValues.Clear();
        cbDdaCertificadoApi.Properties.Items.Clear();
        cbDdaCertificadoApi.ValidValues.Add(0, "Nao informada");
        // Only certificates of the current contract's branch are listed.
        var certificados = _servicoCertificado.ObterTodosPor(_contratoBancarioDePagamento.CodigoDaFilial, false);
        if (certificados.Any())
        {
            foreach (var certificado in certificados)
            {
                // Each entry shows the expiry date as dd/MM/yyyy followed by the description
                // passed through MaxLength(80).
                var descricao = $"Data Expiracao:{certificado.DataDeExpiracao:dd/MM/yyyy} - {certificado.Descricao.MaxLength(80)}";
                cbDdaCertificadoApi.ValidValues.Add(certificado.Codigo, descricao);
            }
        }
        // Reselects the certificate stored on the contract after the list is rebuilt.
        cbDdaCertificadoApi.Select(_contratoBancarioDePagamento?.DdaCertificadoApi);
    }
}
