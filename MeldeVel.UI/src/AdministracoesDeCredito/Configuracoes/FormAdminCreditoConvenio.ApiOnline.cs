/*
 * Configures the online API part of the credit administrator agreement form. Changing the
 * environment combo or the API version combo reloads the selected version through the layout
 * service. The API description it returns controls which credential, URL, token and certificate
 * fields are shown, their labels, whether keys are masked, and whether the test or production URLs
 * are filled in. The certificate combo is refilled from the certificates of the agreement's
 * default branch. Button handlers test communication with the agreement's current values and
 * create user fields, and every handler shows exceptions as error messages.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis;
using System.Globalization;

namespace MeldeVel.UI.AdministracoesDeCredito.Configuracoes
{
    public partial class FormAdminCreditoConvenio : Obberel.UI.Form
    {
        private void CbTipoAmbienteApi_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The environment handler only checks that the sender is a combo; the API is
                // always looked up by the version combo's value, so changing the environment
                // reruns the same load to switch URLs between test and production.
                if (sender is not Obberel.UI.ComboBox)
                    return;

                string codigo = cbVersaoApi.Selected?.Value?.ToString();

                CarregarApiSelecionada(codigo);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void CbVersaoApi_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is not Obberel.UI.ComboBox comboBox)
                    return;

                string codigo = comboBox.Selected?.Value?.ToString();

                CarregarApiSelecionada(codigo);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void CarregarApiSelecionada(string codigo)
        {
            // A null code or the text "0" (decimal zero formatted with the invariant culture)
            // means no version is chosen, so both URLs are cleared and every API field is hidden.
            if (codigo == null || codigo == 0m.ToString(CultureInfo.InvariantCulture))
            {
                edUrlTokenApi.EditValue = string.Empty;
                edUrlRegistroApi.EditValue = string.Empty;

                ExibirEsconderParametrosApi(null);

                return;
            }

            // The lookup uses both this form's entity enum and the version code, and the result,
            // possibly null, goes straight to the visibility logic.
            var apiSelecionada = _servicoDeAdminCreditoLayout.ObterApiPor(_entidadeEnum, codigo);
            ExibirEsconderParametrosApi(apiSelecionada);
        }

        private void ExibirEsconderParametrosApi(IIntegracaoAdminCreditoOnlineApi apiSelecionada)
        {
            if (apiSelecionada == null)
            {
                // The chained assignment runs right to left, so this single statement sets every
                // listed label and editor to hidden.
                lbCertificado.
                    Visible = cbCertificadoApi.Visible =
                    edValidadeTokenApi.Visible =
                    lbValidadeToken.Visible =
                    edTokenApi.Visible =
                    lbToken.Visible =
                    edUrlRegistroApi.Visible =
                    lbUrlRegistroApi.Visible =
                    edUrlTokenApi.Visible =
                    lbUrlToken.Visible =
                    edChaveAutenticacao3Api.Visible =
                    lbChaveAutenticacao3Api.Visible =
                    edChaveAutenticacao2Api.Visible =
                    lbChaveAutenticacao2Api.Visible =
                    edChaveAutenticacao1Api.Visible =
                    lbChaveAutenticacao1Api.Visible =
                false;
            }
            else
            {
                // With nothing selected the value falls back to 0, is converted to int and cast to
                // the enum; only Teste picks the test URLs, so any other value, 0 included, picks
                // production.
                var tipoAmbienteApi = (EnumTipoAmbienteProcessoApi)(cbTipoAmbienteApi.Selected?.Value ?? 0).To<int>();
                bool ambienteTeste = tipoAmbienteApi == EnumTipoAmbienteProcessoApi.Teste;

                lbChaveAutenticacao1Api.Text = apiSelecionada.LabelChaveAutenticacao1;
                // One flag sets the label's visibility and the editor's visibility and enabled
                // state together; keys flagged as passwords are masked in the next line.
                lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Enabled = edChaveAutenticacao1Api.Visible = apiSelecionada.HabilitaChaveAutenticacao1;
                edChaveAutenticacao1Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao1EhSenha;
                lbChaveAutenticacao2Api.Text = apiSelecionada.LabelChaveAutenticacao2;
                lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Enabled = edChaveAutenticacao2Api.Visible = apiSelecionada.HabilitaChaveAutenticacao2;
                edChaveAutenticacao2Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao2EhSenha;
                lbChaveAutenticacao3Api.Text = apiSelecionada.LabelChaveAutenticacao3;
                lbChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Enabled = edChaveAutenticacao3Api.Visible = apiSelecionada.HabilitaChaveAutenticacao3;
                edChaveAutenticacao3Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao3EhSenha;

                lbUrlRegistroApi.Visible = edUrlRegistroApi.Visible = apiSelecionada.ExibirUriRegistro;
                // URLs are overwritten on every reload, so switching environment replaces anything
                // typed into these editors.
                edUrlRegistroApi.EditValue = ambienteTeste ? apiSelecionada.UriRegistroTeste : apiSelecionada.UriRegistro;
                lbUrlToken.Visible = edUrlTokenApi.Visible = apiSelecionada.ExibirUriToken;
                edUrlTokenApi.EditValue = ambienteTeste ? apiSelecionada.UriTokenTeste : apiSelecionada.UriToken;

                lbToken.Text = apiSelecionada.LabelToken;
                lbToken.Visible = edTokenApi.Visible = apiSelecionada.ExibirToken;

                lbValidadeToken.Visible = edValidadeTokenApi.Visible = apiSelecionada.ExibirGravarValidadeToken;

                // The certificate list is rebuilt only when the API uses a certificate; otherwise
                // the combo keeps its old items and is hidden below.
                if (apiSelecionada.HabilitaCertificado)
                    PreencherComboCertificadoDaEmpresa();

                lbCertificado.Text = apiSelecionada.LabelCertificado;
                lbCertificado.Visible = cbCertificadoApi.Visible = apiSelecionada.HabilitaCertificado;
            }
        }

        private void PreencherComboCertificadoDaEmpresa()
        {
            // Clearing both collections before adding keeps repeated reloads from duplicating
            // entries; the placeholder with key 0 always comes first.
            cbCertificadoApi.ValidValues.Clear();
            cbCertificadoApi.Properties.Items.Clear();
            cbCertificadoApi.ValidValues.Add(0, "Nao informada");
            // Certificates come from the branch flagged as default; with no branches or no
            // default, branch 0 is used. Example: branches 3 and 7 with 7 as default give 7.
            var filialPadrao = _convenioAdminCredito.FiliaisDoConvenio?.FirstOrDefault(x => x.FilialPadrao)?.FilialCodigo;
            var filialCodigo = filialPadrao ?? 0;
            var certificados = _servicoCertificado.ObterTodosPor(filialCodigo);
            if(certificados.Any())
            {
                foreach (var certificado in certificados)
                {
                    // Each entry shows the expiry date as dd/MM/yyyy followed by the description
                    // cut to at most 80 characters.
                    var descricaoCertificado = $"Data Expiracao:{certificado.DataDeExpiracao:dd/MM/yyyy} - {certificado.Descricao.MaxLength(80)}";
                    cbCertificadoApi.ValidValues.Add(certificado.Codigo, descricaoCertificado);
                }
            }
            // After filling, the certificate stored on the agreement is selected again.
            cbCertificadoApi.Select(_convenioAdminCredito?.CertificadoApi);
        }

        private void cmdTesteComunicacaoApi_Click(object sender, EventArgs e)
        {
            try
            {
                // Form values are first copied into the agreement entity, so the test uses the
                // current, possibly unsaved, edits.
                _formularioContratoConvenioAdminCredito.PreencherPropriedades(_convenioAdminCredito);

                var retorno = _servicoAdministracaoCreditoScore.TestarComunicacao(_convenioAdminCredito);
                // Any result containing "Erro:" counts as a failure and is wrapped in an exception
                // so it shows as an error; any other text is shown as success.
                if (retorno.Contains("Erro:"))
                    this.ShowMessageError(new Exception(retorno));
                else
                {
                    this.ShowSucessfullMessage(retorno);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void btnCriarCamposUsuario_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit permission is checked first, before the cursor changes or any user fields
                // are created.
                _permissao.TemPermisssao(Seguranca.AdminCreditoConfiguracaoConvenioAtualizar, TipoDePermissaoEnum.Editar);
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeConvenioAdminCredito.CriacaoCamposDeUsuario();
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the wait cursor never stays after the
                // operation.
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base form is
            // always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
