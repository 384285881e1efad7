/*
 * Drives the online-API part of the bank payment contract form, for both the payment API and the
 * DDA API. It fills the environment and API-version combos from an enumerator list and from
 * services that list the APIs of the contract's bank. The chosen API definition then decides which
 * credential, URL, token, certificate and webhook controls show, and which test or production URIs
 * are filled in. The shared `_contratoBancarioDePagamento` holds the stored selections that the
 * combos start from. `PreencherClasse` copies the on-screen values back into it before it is
 * handed to the filiais or API-parameter dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using FastReport;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.LogsCadastro;
using MeldeVel.UI.Pagamentos.Extensoes;
using LinqToDB.Common;
using NLog;
using Obberel.UI;
using SAPbobsCOM;

using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;

namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Form
    {
        /// <summary>
        /// Fills the DDA environment combo on every call, but fills the DDA version list only when
        /// the contract has a bank code. It then selects the stored version and environment and
        /// passes that version code to `CarregarApiDdaSelecionada`.
        /// </summary>
        private void PreencherComboVersaoApiDdaSeNecessario()
        {
            var items = this.Resolve<ITodosOsEnumeradores>().ObterTodos<EnumTipoAmbienteProcessoApi>();

            // Both the value list and the editor items are cleared, because this runs on each
            // checkbox toggle and `Add` would otherwise pile up entries.
            cbDdaTipoAmbienteApi.ValidValues.Clear();
            cbDdaTipoAmbienteApi.Properties.Items.Clear();

            foreach (var i in items)
                cbDdaTipoAmbienteApi.ValidValues.Add(i.ID.To<int>(), i.Description);

            // With no bank code there is nothing to look up, so the version combo keeps whatever
            // items it already had and nothing is selected.
            if (string.IsNullOrEmpty(_contratoBancarioDePagamento.CodigoDoBanco)) return;

            cbDdaVersaoApi.ValidValues.Clear();
            cbDdaVersaoApi.Properties.Items.Clear();
            // The "0" entry is the "not informed" choice. The stored-version fallback below
            // selects it.
            cbDdaVersaoApi.ValidValues.Add("0", "Nao informada");

            var apisDaInstituicaoDeDda = _servicoApiDeDdaOnline.ObterTodosPor(_contratoBancarioDePagamento.CodigoDoBanco);

            if (apisDaInstituicaoDeDda.Any())
            {
                foreach (var versao in apisDaInstituicaoDeDda)
                    cbDdaVersaoApi.ValidValues.Add(versao.CodigoApi, versao.DescricaoApi);
            }

            // A null, empty or blank stored version becomes "0". For example, " v2 " is trimmed to
            // "v2", while "  " falls back to "0".
            var ddaVersaoApi = !string.IsNullOrEmpty(_contratoBancarioDePagamento.DdaVersaoApi?.Trim()) ? _contratoBancarioDePagamento.DdaVersaoApi?.Trim() : "0";
            cbDdaVersaoApi.Select(ddaVersaoApi);

            cbDdaTipoAmbienteApi.Select(_contratoBancarioDePagamento.DdaTipoAmbienteApi);

            CarregarApiDdaSelecionada(ddaVersaoApi);
        }
        private void ExibirEsconderGrupoDeParametroDdaApi(bool exibir)
        {
            gbDdaParamApi.Visible = lbDdaTipoAmbienteApi.Visible = cbDdaTipoAmbienteApi.Visible = lbDdaVersaoApi.Visible = cbDdaVersaoApi.Visible = exibir;
        }

        /// <summary>
        /// Runs the same fill steps whether the box is checked or unchecked. Only the visibility of
        /// the DDA group follows the check state.
        /// </summary>
        private void chkDdaOnlineApi_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                var controle = sender as CheckBox;
                // Ignores events raised by anything that is not a `CheckBox`.
                if (controle == null) return;

                ExibirEsconderGrupoDeParametroDdaApi(controle.Checked);

                PreencherComboVersaoApiDdaSeNecessario();

                PreencherComboCertificadoDdaDaEmpresa();
            }

            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void cmdLog_Click(object sender, EventArgs e)
        {
            try
            {
                // A form with no contract loaded has no log to show.
                if (_contratoBancarioDePagamento == null) return;

                VisualizarLog(_contratoBancarioDePagamento);
            }
            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void VisualizarLog(ContratoBancarioDePagamento contrato)
        {
            // Log entries are matched by company database, a fixed class name and the contract
            // code as text. `Origem` is only the caption shown to the user.
            var filtro = new FiltroLogCadastro
            {
                Ambiente = _empresaLogada.CompanyDb,
                Classe = "ContratoBancarioDePagamento",
                Objeto = contrato.Codigo.ToString(),
                Origem = $"Contrato de Pagamento: {contrato.Codigo} - {contrato.Descricao}"
            };

            var form = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>("filtroLogCadastro", filtro));
            form.ShowDialog(this);
        }
        private void CbVersaoApi_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Fires when the API version changes. It re-evaluates which parameter controls
                // apply.
                if (sender is ComboBox controle)
                {
                    // When nothing is selected, "0" is used, which clears the URLs and hides the
                    // parameters.
                    var codigo = controle.Selected?.Value.ToString() ?? "0";

                    CarregarApiSelecionada(codigo);
                }
            }
            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        /// <summary>
        /// A change of environment reloads the current API, so the URL editors switch between test
        /// and production URIs. If no version is selected, the code is null and is treated like
        /// "0".
        /// </summary>
        private void CbTipoAmbienteApi_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is ComboBox comboBox)
                {
                    var codigo = cbVersaoApi.Selected?.Value?.ToString();

                    CarregarApiSelecionada(codigo);
                }

            }
            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void CarregarApiSelecionada(string codigo)
        {
            // Both "0" and null mean no API. The URL editors are emptied so no stale endpoint
            // stays on screen, and the parameter controls are hidden.
            if (codigo is "0" or null)
            {
                edUrlTokenApi.EditValue = string.Empty;
                edUrlProcessoApi.EditValue = string.Empty;
                ExibirEsconderParametrosApi(null);
            }
            else
            {
                // Looks up the API definition by its code. The definition then drives every label,
                // visibility flag and URI below.
                var apiSelecionada = _servicoApiDePagamentoOnline.ObterPor(codigo);
                ExibirEsconderParametrosApi(apiSelecionada);
            }
        }
        /// <summary>
        /// Lays out the API parameter controls from the definition. A null definition hides the
        /// credential, URL, token, certificate, sequence, parameter-button and webhook controls and
        /// stops there.
        /// </summary>
        private void ExibirEsconderParametrosApi(IPagamentoOnlineApi apiSelecionada)
        {
            if (apiSelecionada is null)
            {
                lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Visible = lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Visible = lbUrlToken.Visible = edUrlTokenApi.Visible = lbUrlProcessoApi.Visible = edUrlProcessoApi.Visible = lbToken.Visible = edTokenApi.Visible = lbValidadeToken.Visible = edValidadeTokenApi.Visible = lbCertificado.Visible = cbCertificadoApi.Visible = cmdTesteComunicacaoAPI.Visible = lbSequencialPagamentoOnline.Visible = txtSequencialPagamentoOnline.Visible = cmdParametroApi.Visible = chkHabilitarWebHook.Visible = lbVersaoWebHook.Visible = cbVersaoWebHook.Visible= false;

                return;
            }

            // With no environment selected, 0 is cast to the enum. Test URIs are used only when
            // the result equals `Teste`; any other value picks the production URIs.
            var tipoAmbienteSelecionado = (EnumTipoAmbienteProcessoApi)(cbTipoAmbienteApi.Selected?.Value ?? 0).To<int>(); ;
            var tipoAmbienteIsTeste = tipoAmbienteSelecionado == EnumTipoAmbienteProcessoApi.Teste;

            lbChaveAutenticacao1Api.Text = apiSelecionada.LabelChaveAutenticacao1;
            // One flag sets the label visibility, the editor visibility and the editor's enabled
            // state together.
            lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao1;
            // Masks the typed key when the API marks this credential as a password.
            edChaveAutenticacao1Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao1EhSenha;

            lbChaveAutenticacao2Api.Text = apiSelecionada.LabelChaveAutenticacao2;
            lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao2;
            edChaveAutenticacao2Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao2EhSenha;

            lbChaveAutenticacao3Api.Text = apiSelecionada.LabelChaveAutenticacao3;
            lbChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao3;
            edChaveAutenticacao3Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao3EhSenha;

            lbUrlProcessoApi.Visible = edUrlProcessoApi.Visible = apiSelecionada.ExibirUriRegistro;
            // Fills the endpoint from the definition for the selected environment. This overwrites
            // anything the user had typed in the editor.
            edUrlProcessoApi.EditValue = tipoAmbienteIsTeste ? apiSelecionada.UriRegistroTeste : apiSelecionada.UriRegistro;
            lbUrlProcessoApi.Text = apiSelecionada.LabelUriRegistro;

            lbUrlToken.Visible = edUrlTokenApi.Visible = apiSelecionada.ExibirUriToken;
            edUrlTokenApi.EditValue = tipoAmbienteIsTeste ? apiSelecionada.UriTokenTeste : apiSelecionada.UriToken;
            lbToken.Text = apiSelecionada.LabelToken;
            lbToken.Visible = edTokenApi.Visible = apiSelecionada.ExibirToken;
            lbValidadeToken.Visible = edValidadeTokenApi.Visible = apiSelecionada.ExibirGravarValidadeToken;

            // These controls show for any selected API, whatever its flags.
            cmdTesteComunicacaoAPI.Visible = true;
            cmdParametroApi.Visible = true;
            chkHabilitarWebHook.Visible = true;


            // The webhook version combo follows the webhook checkbox's current state, so reloading
            // an API does not reset it.
            ExibirEsconderComboVersaoWebHook(chkHabilitarWebHook.Checked);

           

            lbSequencialPagamentoOnline.Visible = txtSequencialPagamentoOnline.Visible = true;


            // The certificate list is refilled only for APIs that use a certificate. Its
            // visibility is set afterwards from the same flag.
            if (apiSelecionada.HabilitaCertificado)
            {
                PreencherComboCertificadoDaEmpresa();
            }
            lbCertificado.Text = apiSelecionada.LabelCertificado;
            lbCertificado.Visible = cbCertificadoApi.Visible = apiSelecionada.HabilitaCertificado;
        }
        /// <summary>
        /// Rebuilds the certificate combo with a placeholder keyed 0, then adds the certificates of
        /// the contract's filial. Each is shown as its expiry date plus a description capped with
        /// `MaxLength(80)`, for example "Data Expiracao:31/12/2025 - ...".
        /// </summary>
        private void PreencherComboCertificadoDaEmpresa()
        {
            cbCertificadoApi.ValidValues.Clear();
            cbCertificadoApi.Properties.Items.Clear();
            cbCertificadoApi.ValidValues.Add(0, "Nao informada");

            var certificados = _servicoCertificado.ObterTodosPor(_contratoBancarioDePagamento.CodigoDaFilial, false);

            if (certificados.Any())
            {
                foreach (var certificado in certificados)
                {

                    var certificadoDescricao = $"Data Expiracao:{certificado.DataDeExpiracao:dd/MM/yyyy} - {certificado.Descricao.MaxLength(80)}";
                    cbCertificadoApi.ValidValues.Add(certificado.Codigo, certificadoDescricao);
                }
            }

            // Reselects the certificate stored on the contract after the list is rebuilt.
            cbCertificadoApi.Select(_contratoBancarioDePagamento?.CertificadoApi);

        }
        /// <summary>
        /// Fills the payment-API combos the same way as the DDA version. Unlike the DDA version, it
        /// also refreshes the webhook version list, but only when the contract has a bank code.
        /// </summary>
        private void PreencherComboVersaoApiSeNecessario()
        {
            var items = this.Resolve<ITodosOsEnumeradores>().ObterTodos<EnumTipoAmbienteProcessoApi>();

            cbTipoAmbienteApi.ValidValues.Clear();
            cbTipoAmbienteApi.Properties.Items.Clear();

            foreach (var i in items)
                cbTipoAmbienteApi.ValidValues.Add(i.ID.To<int>(), i.Description);

            var servicoApiPagamentoOnline = this.Resolve<IServicoApiDePagamentoOnline>();

            // The service is resolved before this check, but it is only used when a bank code
            // exists.
            if (string.IsNullOrEmpty(_contratoBancarioDePagamento.CodigoDoBanco)) return;

            cbVersaoApi.ValidValues.Clear();
            cbVersaoApi.Properties.Items.Clear();
            cbVersaoApi.ValidValues.Add("0", "Nao informada");

            var apisDaInstituicao = servicoApiPagamentoOnline.ObterTodosPor(_contratoBancarioDePagamento.CodigoDoBanco);

            if (apisDaInstituicao.Any())
            {
                foreach (var versao in apisDaInstituicao)
                    cbVersaoApi.ValidValues.Add(versao.CodigoApi, versao.DescricaoApi);
            }

            // Blank or missing stored versions fall back to "0". For example, null becomes "0" and
            // " x " becomes "x".
            var versaoApi = !string.IsNullOrEmpty(_contratoBancarioDePagamento.VersaoApi?.Trim()) ? _contratoBancarioDePagamento.VersaoApi?.Trim() : "0";
            cbVersaoApi.Select(versaoApi);

            cbTipoAmbienteApi.Select(_contratoBancarioDePagamento.TipoAmbienteApi);

            // Lays out the parameter controls for the selected version before the webhook versions
            // are filled.
            CarregarApiSelecionada(versaoApi);
            PreencherComboVersaoWebHookSeNecessario();
        }
        private void ExibirEsconderGrupoDeParametroApi(bool exibir)
        {
            gbParamApi.Visible = lbTipoAmbienteApi.Visible = cbTipoAmbienteApi.Visible = lbVersaoApi.Visible = cbVersaoApi.Visible = exibir;
        }
        /// <summary>
        /// Shows or hides the payment-API group, then refills the combos and certificates on every
        /// toggle.
        /// </summary>
        private void chkPagamentoOnlineApi_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                var controle = sender as CheckBox;
                if (controle is null) return;

                ExibirEsconderGrupoDeParametroApi(controle.Checked);

                PreencherComboVersaoApiSeNecessario();

                // Fills the certificate combo even when the selected API does not use a
                // certificate. The combo's visibility is set elsewhere.
                PreencherComboCertificadoDaEmpresa();

                // Runs after the fills, which may already have shown the webhook combo. It shows
                // the combo only if webhooks are checked, the webhook box is visible and the API
                // box is checked, so unchecking the API box hides it.
                ExibirEsconderComboVersaoWebHook(chkHabilitarWebHook.Checked && chkHabilitarWebHook.Visible && controle.Checked);
            }

            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        /// <summary>
        /// Copies the general form fields and then the payment, VAN and DDA API fields into the
        /// contract. Dialogs that receive the contract therefore see unsaved edits.
        /// </summary>
        private void PreencherClasse()
        {
            _formularioContrato.PreencherPropriedades(_contratoBancarioDePagamento);

            PreencherPropriedadesApi();
            PreencherPropriedadesVanApi();
            PreencherPropriedadesDdaApi();
        }
        private void cmdDefinirFiliais_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();

                // Loads the filiais from storage only when the in-memory list is empty, so
                // selections made earlier in this session are kept.
                _contratoBancarioDePagamento.Filiais = _contratoBancarioDePagamento.Filiais.Any() ? _contratoBancarioDePagamento.Filiais : _todasAsFilialDoContratoDePagamento.ObterPor(_contratoBancarioDePagamento.Codigo);

                var formularioFiliaisDoContratoDePagamento = this.Resolve<FormFiliaisDoContratoDePagamento>(
                new KeyValuePair<string, object>("contratoBancarioDePagamento", _contratoBancarioDePagamento),
                new KeyValuePair<string, object>("parametroSelecionado", _parametroSelecionado));

                // The dialog works on the same contract instance, so its changes stay on the
                // contract after it closes.
                formularioFiliaisDoContratoDePagamento.ShowDialog(this);
            }

            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void journalEntryHistButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds sample records with fixed values. Only their field/value lists are passed
                // to the template editor.
                var parcelaTemp = new Parcela
                {
                    CodigoFornecedor = "F1",
                    NomeFornecedor = "Nome do Fornecedor",
                    NumeroNota = 123444,
                    NumeroManual = 1234,
                    TipoDeDocumento = TiposDeDocumentosDaParcelaEnum.CH,
                    CodigoDaFilial = 1,
                    Projeto = "Projeto 1"
                };

                var camposParcela = _servicoDePagamento.ObterCamposDaParcelaEValor(parcelaTemp);

                var transferenciaParaClienteTemp = new TransferenciaParaCliente
                {
                    Id = 1,
                    CodigoCliente = "1",
                    NomeCliente = "Nome do Cliente",
                    Observacao = "Observação",
                    FavorecidoConta = "12345-6",
                    DataDoPagamento = DateTime.Now
                };

                var camposTransferenciaParaCliente = _servicoDeTransferenciaParaCliente.ObterCamposDaTransferenciaParaClienteEValor(transferenciaParaClienteTemp);

                var transferenciaEntreContaTemp = new TransferenciaEntreConta
                {
                    Id = 1,
                    Status = 1,
                    Observacao = "Observação",
                    ProjetoDestino = "Projeto",
                    DataDoPagamento = DateTime.Now
                };

                var camposTransferenciaEntreConta = _servicoDeTransferenciaEntreConta.ObterCamposDaTransferenciaEntreContaEValor(transferenciaEntreContaTemp);

                var formDiario = new FormObservacaoDiario(
                    camposParcela,
                    camposTransferenciaEntreConta,
                    camposTransferenciaParaCliente,
                    _contratoBancarioDePagamento.TemplateObservacaoDiario,
                    _contratoBancarioDePagamento.TemplateTransferenciaEntreContasObservacaoDiario,
                    _contratoBancarioDePagamento.TemplateTransferenciaParaClienteObservacaoDiario,
        
                    "Observação Diário");

                // The templates are written back only on OK. Cancelling leaves the contract's
                // existing templates unchanged.
                if (formDiario.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

                _contratoBancarioDePagamento.TemplateObservacaoDiario = formDiario.Template;
                _contratoBancarioDePagamento.TemplateTransferenciaEntreContasObservacaoDiario = formDiario.TemplateTransfEntreContas;
                _contratoBancarioDePagamento.TemplateTransferenciaParaClienteObservacaoDiario = formDiario.TemplateTransfParaCliente;

            }
            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void cmdParametroApi_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the contract from the screen first, so the parameter dialog starts
                // from what the user currently sees.
                PreencherClasse();

                var formulario = this.Resolve<ContratosBancariosParametrosApiForm>(new KeyValuePair<string, object>("contratoBancarioDePagamento", _contratoBancarioDePagamento));

                formulario.ShowDialog(this);
            }

            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        /// <summary>
        /// Shows or hides the webhook version combo to match the box, then refreshes its list.
        /// Exceptions from either step are shown as an error message.
        /// </summary>
        private void chkHabilitarWebHook_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    var controle = sender as CheckBox;
                    if (controle is null) return;

                    ExibirEsconderComboVersaoWebHook(controle.Checked);

                    PreencherComboVersaoWebHookSeNecessario();

                }
                catch (Exception exe) { this.ShowMessageError(exe, false); }
            }
            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void ExibirEsconderComboVersaoWebHook(bool visivel)
        {
            cbVersaoWebHook.Visible = lbVersaoWebHook.Visible = visivel;
        }
        /// <summary>
        /// Shows the risk-sacado account fields only while suggesting risk sacado for payment
        /// forecasts is checked.
        /// </summary>
        private void chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var check = sender as CheckBox;
                if (check == null) return;

                MostrarEsconderContaContabilRiscoSacado(check.Checked);
            }
            catch (Exception exe) { this.ShowMessageError(exe, false); }
        }
        private void MostrarEsconderContaContabilRiscoSacado(bool exibir)
        {
            // Both the code editor and the description editor of the account follow the same flag.
            contaRiscoSacadoCodigoEdit.Visible = contaRiscoSacadoDescricaoEdit.Visible = exibir;
        }
        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists.
        /// The base dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
