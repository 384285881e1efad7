/*
 * Handles the API and layout part of a bank statement configuration form. It reacts to grid focus
 * changes, cell edits, selection-list lookups and the online-API checkbox and combos. When focus
 * moves in a grid, the values on screen are first written back into the previously focused object,
 * then the current reference (_configuracaoDeExtratoCorrente or
 * _configuracaoCategoriaDeExtratoCorrente) is replaced and the screen refilled, so that order must
 * be kept. The environment, API version and certificate combos are rebuilt from services, and
 * CarregarApiSelecionada with ExibirEsconderParametrosApi then shows or hides the credential, URL,
 * token and certificate fields from the selected API's flags. Every handler catches exceptions and
 * reports them through ShowMessageError instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FluentValidation;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.CodigosTransacao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Empresas;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.Framework;
using Obberel.UI;
using NLog;
using Form = System.Windows.Forms.Form;
using ObberelForm = Obberel.UI.Form;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class ExtratoConfiguracaoForm : ObberelForm
    {
        /// <summary>
        /// Selection-list callback that copies the chosen transaction code into the category
        /// focused in the categories grid.
        /// </summary>
        private void AposSelecionarCategoriaCodigoTransacao(
            object arg1,
            ListaDeSelecaoEventArg<CodigoTransacao> centroDeCustoArg)
        {
            try
            {
                // An empty selection returns without touching the grid.
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                var categoriaAtualDeExtrato =
                    viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                // The as-cast yields null when no category row is focused, so nothing is written
                // and, unlike the account lookups below, no new category is created.
                if (categoriaAtualDeExtrato == null) return;

                categoriaAtualDeExtrato.CodigoTransacao = centroDeCustoArg.ObjetoSelecionado.Codigo;

                // The value was set directly on the bound object, so RefreshData is needed for the
                // grid to display it.
                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Selection-list callback that writes the chosen cost center code into Dimensao1 of the
        /// focused account row.
        /// </summary>
        private void AposSelecionarCCustoContaBancariaDimensao1(
            object arg1,
            ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                // A direct cast is used, so a focused row of another type throws
                // InvalidCastException, which the catch below reports; a null row casts to null
                // and falls through to the creation branch.
                var contaAtualDeExtrato =
                    (ExtratoConfiguracaoCategoriaConta)viewDeContas.GetFocusedRow();

                // With no focused account, a new one is appended to the current category's Contas
                // so the selection is not lost. This needs _configuracaoCategoriaDeExtratoCorrente
                // to have been set by ViewDeCategoria_FocusedRowChanged.
                if (contaAtualDeExtrato == null)
                {
                    contaAtualDeExtrato = new ExtratoConfiguracaoCategoriaConta();
                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(contaAtualDeExtrato);
                }

                contaAtualDeExtrato.Dimensao1 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeContas.RefreshData();
                // RefreshEditor(true) reloads an open in-place editor so it shows the new value,
                // not the one it held before the lookup.
                viewDeContas.RefreshEditor(true);

                // Puts the form into update mode so the changed configuration can be saved.
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same pattern as the cost center lookup, copying agency and account number of the chosen
        /// company bank account into the focused account row, or into a new row when none is
        /// focused.
        /// </summary>
        private void AposSelecionarContaBancariaDaEmpresa(
            object arg1,
            ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaBancariaArg)
        {
            try
            {
                if (contaBancariaArg.ObjetoSelecionado == null) return;

                var contaAtualDeExtrato =
                    (ExtratoConfiguracaoCategoriaConta) viewDeContas.GetFocusedRow();

                if (contaAtualDeExtrato == null)
                {
                    contaAtualDeExtrato = new ExtratoConfiguracaoCategoriaConta();
                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(contaAtualDeExtrato);
                }

                contaAtualDeExtrato.Agencia = contaBancariaArg.ObjetoSelecionado.NumeroDaAgencia;
                contaAtualDeExtrato.ContaBancaria = contaBancariaArg.ObjetoSelecionado.NumeroDaConta;

                viewDeContas.RefreshData();
                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Any edit in the categories grid flags the whole current configuration as edited, not
        /// only the category.
        /// </summary>
        private void ViewDeCategorias_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                _configuracaoDeExtratoCorrente.FoiEditado = true;
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Account edits are flagged on the configuration as well, so one FoiEditado covers
        /// configuration, categories and accounts.
        /// </summary>
        private void ViewDeContas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                _configuracaoDeExtratoCorrente.FoiEditado = true;
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Focus change in the categories grid: screen fields go back into the category that was
        /// current before the current reference moves. Swapping first would write the previous
        /// row's screen values into the new row.
        /// </summary>
        private void ViewDeCategoria_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (viewDeCategorias.IsValidRowHandle(e.PrevFocusedRowHandle))
                {
                    PreencherPropriedadesCategoria(
                        _configuracaoCategoriaDeExtratoCorrente);
                }

                // When focus moves to an invalid handle, the previous category stays current and
                // the screen is not refilled.
                if (!viewDeCategorias.IsValidRowHandle(e.FocusedRowHandle))
                {
                    return;
                }

                _configuracaoCategoriaDeExtratoCorrente =
                    viewDeCategorias.GetRow(e.FocusedRowHandle) as ExtratoConfiguracaoCategoria;

                PreencherTelaCategorias(e.FocusedRowHandle);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Selection-list callback that stores both the code and the name of the chosen ledger
        /// account on the focused category.
        /// </summary>
        private void AposSelecionarContaContabil(
            object sender,
            ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
        {
            try
            {
                if (sboContaContabilArg.ObjetoSelecionado == null) return;

                var categoriaAtualDeExtrato =
                    viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (categoriaAtualDeExtrato == null) return;

                categoriaAtualDeExtrato.ContaContabil = sboContaContabilArg.ObjetoSelecionado.Codigo;
                categoriaAtualDeExtrato.ContaContabilDescricao = sboContaContabilArg.ObjetoSelecionado.Nome;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Fills the layout combo. With a bank code, only that bank's layouts are used, keyed by
        /// CodigoDoLayout; a repeated layout code would make ToDictionary throw. Without a bank,
        /// every layout from ObterLayouties is listed.
        /// </summary>
        private void DefineEscolhasParaLayouts(string banco = null)
        {
            var layouts = banco != null
                ? _servicoDeExtratoBancario.ObterLayoutsDoBanco(banco).ToDictionary(x => x.CodigoDoLayout, x => x.DescricaoDoLayout)
                : _servicoDeExtratoBancario.ObterLayouties();

            cbLayout.ValidValues.Clear();
            // A single-space key labelled "Nao informado" comes first and the text is cleared, so
            // no layout appears chosen until one is selected or restored below.
            cbLayout.ValidValues.Add(" ", "Nao informado");
            cbLayout.Text = "";

            foreach (var layout in layouts)
            {
                cbLayout.ValidValues.Add(layout.Key, layout.Value);
            }

            // The stored layout is reselected only when there is a current configuration with a
            // layout.
            if (_configuracaoDeExtratoCorrente?.Layout == null) return;

            cbLayout.Select(
                _configuracaoDeExtratoCorrente.Layout);
        }

        /// <summary>
        /// Fills the bank combo with the banks that have layouts, keyed by code and shown as "code
        /// - name".
        /// </summary>
        private void DefineEscolhasParaBancos()
        {
            cbBancos.PreencherComboCom(
                _servicoDeExtratoBancario.ObterBancosComLayouties(),
                s => s.Codigo,
                s => s.Codigo + " - " + s.Nome);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Main focus handler of the configuration grid; it saves the previous configuration and
        /// then loads the newly focused one into every section of the screen.
        /// </summary>
        private void ViewDeConfiguracao_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // The flag stays set while the screen is being refilled and is cleared at the end
                // of the try block.
                _extratoConfiguracaoOnFocus = true;

                // Writes general, API and VAN API values from the screen into the configuration
                // that was current before the focus moved.
                if (viewDeConfiguracao.IsValidRowHandle(e.PrevFocusedRowHandle))
                {
                    PreencherPropriedades(_configuracaoDeExtratoCorrente);
                    PreencherPropriedadesApi();
                    PreencherPropriedadesVanApi();
                }

                // An invalid new handle leaves the previous configuration current and the screen
                // unchanged.
                if (!viewDeConfiguracao.IsValidRowHandle(e.FocusedRowHandle)) return;

                _configuracaoDeExtratoCorrente =
                    viewDeConfiguracao.GetRow(e.FocusedRowHandle) as ExtratoConfiguracao;

                // The API parameter group is shown only for configurations marked
                // ExtratoOnlineApi.
                ExibirEsconderGrupoDeParametroApi(
                    _configuracaoDeExtratoCorrente != null && _configuracaoDeExtratoCorrente.ExtratoOnlineApi);

                // A null, empty or blank VersaoApi becomes "0", the code meaning no API; for
                // example "  " trims to "" and yields "0".
                var codigoApi = !string.IsNullOrEmpty(_configuracaoDeExtratoCorrente?.VersaoApi?.Trim())
                    ? _configuracaoDeExtratoCorrente.VersaoApi?.Trim()
                    : "0";

                // Rebuilds the environment and version combos for the new configuration before its
                // API is loaded below.
                PreencherComboVersaoApiSeNecessario();

                // Loads the API so the parameter fields match the stored version, also when the
                // combo rebuild above returned early for a configuration without a bank.
                CarregarApiSelecionada(codigoApi);


                ExibirConciliacaoAutomatica(
                    _configuracaoDeExtratoCorrente != null &&
                    _configuracaoDeExtratoCorrente.ProcessarPeloServico);

                // Layouts are filtered by the configuration's bank; a null bank code lists all
                // layouts.
                DefineEscolhasParaLayouts(
                    _configuracaoDeExtratoCorrente?.BancoCodigo);

                PreencherTela(e.FocusedRowHandle);

                _extratoConfiguracaoOnFocus = false;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Shows the parameter fields of the API with the given code. Null or "0" (the invariant
        /// text of decimal.Zero) means no API: both URL fields are cleared and the parameter
        /// controls hidden.
        /// </summary>
        private void CarregarApiSelecionada(string codigo)
        {
            if (codigo == null || codigo == decimal.Zero.ToString(CultureInfo.InvariantCulture))
            {
                edUrlTokenApi.EditValue = string.Empty;
                edUrlProcessoApi.EditValue = string.Empty;
                ExibirEsconderParametrosApi(null);
                return;
            }

            // Any other code is looked up in the online statement API service and its flags decide
            // which fields appear.
            var api = _servicoApiDeExtratoBancarioOnline.ObterPor(codigo);

            ExibirEsconderParametrosApi(api);
        }

        /// <summary>
        /// Toggling the online-API checkbox shows or hides the API group, rebuilds the environment
        /// and version combos and refills the certificate list.
        /// </summary>
        private void chkExtratoOnlineApi_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.CheckBox chkExtratoOnlineApi)) return;

                ExibirEsconderGrupoDeParametroApi(chkExtratoOnlineApi.Checked);
                PreencherComboVersaoApiSeNecessario();

                PreencherComboCertificadoDaEmpresa();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// A new API version reloads the parameter fields; with nothing selected the code falls
        /// back to "0", which hides them.
        /// </summary>
        private void CbVersaoApiOnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.ComboBox cbVersaoApiOnSelectedValueChanged)) return;

                var codigo =  cbVersaoApiOnSelectedValueChanged.Selected?.Value?.ToString() ?? "0";

                CarregarApiSelecionada(codigo);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Changing the environment reloads the API chosen in the version combo, because production
        /// and test use different URIs. A null code here clears and hides the fields.
        /// </summary>
        private void CbTipoAmbienteApi_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.ComboBox cbTipoAmbienteApi)) return;

                var codigo =  cbVersaoApi.Selected?.Value?.ToString();

                CarregarApiSelecionada(codigo);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// API parameters and file-based import are exclusive: showing the API group disables the
        /// return directory, file filter and VAN integration controls, and hiding it enables them
        /// again.
        /// </summary>
        private void ExibirEsconderGrupoDeParametroApi(bool exibir)
        {
            gbParamApi.Visible = 
            lbTipoAmbienteApi.Visible =
            cbTipoAmbienteApi.Visible =
                lbVersaoApi.Visible = cbVersaoApi.Visible = exibir;

            diretorioRetornoEdit.Enabled = !exibir;
            filtroParaArquivoEdit.Enabled = !exibir;

            chkIntegracaoVanApi.Enabled = 
                cbVanApiCodigo.Enabled = !exibir;
        }

        /// <summary>
        /// Shows the controls the selected API needs. With no API or the checkbox unchecked, the
        /// credential, URL, token, certificate and command controls in this list are hidden.
        /// </summary>
        private void ExibirEsconderParametrosApi(IExtratoBancarioOnlineApi apiSelecionada)
        {
            if (apiSelecionada == null || !chkExtratoOnlineApi.Checked)
            {
                lbChaveAutenticacao1Api.Visible =
                edChaveAutenticacao1Api.Visible =
                lbChaveAutenticacao2Api.Visible =
                edChaveAutenticacao2Api.Visible =
                lbUrlToken.Visible =
                edUrlTokenApi.Visible =
                lbUrlProcessoApi.Visible =
                edUrlProcessoApi.Visible =
                lbToken.Visible =
                edTokenApi.Visible =
                lbValidadeToken.Visible =
                edValidadeTokenApi.Visible =
                lbCertificado.Visible =
                cbCertificadoApi.Visible =
                cmdParametroApi.Visible =
                cmdTesteComunicacaoAPI.Visible = false;
            }
            else
            {
                // The environment falls back to 0 when none is selected; only Producao selects the
                // production URIs, any other value the test ones.
                var tipoAmbienteApi =
                    (EnumTipoAmbienteProcessoApi)(cbTipoAmbienteApi.Selected?.Value ?? 0).To<int>();

                var ehAmbienteProducao = tipoAmbienteApi == EnumTipoAmbienteProcessoApi.Producao;

                lbChaveAutenticacao1Api.Text = apiSelecionada.LabelChaveAutenticacao1;
                lbChaveAutenticacao1Api.Visible = 
                edChaveAutenticacao1Api.Visible = 
                edChaveAutenticacao1Api.Enabled = 
                    apiSelecionada.HabilitaChaveAutenticacao1;

                // Each key field masks its input when the API marks that key as a password.
                edChaveAutenticacao1Api.Properties.UseSystemPasswordChar =
                    apiSelecionada.ChaveAutenticacao1EhSenha;

                lbChaveAutenticacao2Api.Text = apiSelecionada.LabelChaveAutenticacao2;
                lbChaveAutenticacao2Api.Visible =
                edChaveAutenticacao2Api.Visible =
                edChaveAutenticacao2Api.Enabled =
                    apiSelecionada.HabilitaChaveAutenticacao2;

                edChaveAutenticacao2Api.Properties.UseSystemPasswordChar =
                    apiSelecionada.ChaveAutenticacao2EhSenha;

                lbChaveAutenticacao3Api.Text = apiSelecionada.LabelChaveAutenticacao3;
                lbChaveAutenticacao3Api.Visible =
                edChaveAutenticacao3Api.Visible =
                edChaveAutenticacao3Api.Enabled =
                    apiSelecionada.HabilitaChaveAutenticacao3;

                edChaveAutenticacao3Api.Properties.UseSystemPasswordChar =
                    apiSelecionada.ChaveAutenticacao3EhSenha;

                // Each URI field is shown by its own API flag, while its value is set anyway from
                // the environment.
                lbUrlProcessoApi.Visible =
                edUrlProcessoApi.Visible =
                    apiSelecionada.ExibirUriRegistro;

                edUrlProcessoApi.EditValue =
                    ehAmbienteProducao ? apiSelecionada.UriRegistro : apiSelecionada.UriRegistroTeste;

                lbUrlProcessoApi.Text = apiSelecionada.LabelUriRegistro;

                lbUrlToken.Visible =
                edUrlTokenApi.Visible =
                    apiSelecionada.ExibirUriToken;

                edUrlTokenApi.EditValue = 
                    ehAmbienteProducao ? apiSelecionada.UriToken : apiSelecionada.UriTokenTeste;

                lbUrlToken.Text = apiSelecionada.LabelUriToken;

                lbToken.Text = apiSelecionada.LabelToken;
                lbToken.Visible =
                edTokenApi.Visible =
                    apiSelecionada.ExibirToken;

                lbValidadeToken.Visible =
                edValidadeTokenApi.Visible =
                    apiSelecionada.ExibirGravarValidadeToken;

                // With an API loaded, the communication test and accounts buttons are shown and
                // the parameter button hidden.
                cmdTesteComunicacaoAPI.Visible = true;
                cmdParametroApi.Visible = false;
                cmdContas.Visible = true;

                // The certificate list is rebuilt only for APIs that use a certificate; otherwise
                // its controls are just hidden.
                if (apiSelecionada.HabilitaCertificado)
                {
                    PreencherComboCertificadoDaEmpresa();
                }

                lbCertificado.Text = apiSelecionada.LabelCertificado;

                lbCertificado.Visible =
                cbCertificadoApi.Visible =
                    apiSelecionada.HabilitaCertificado;
            }
        }

        /// <summary>
        /// Rebuilds the certificate combo with 0 labelled "Nao informada" as first entry. A nonzero
        /// branch code on the logged company limits the list to that branch's certificates,
        /// otherwise all certificates are listed.
        /// </summary>
        private void PreencherComboCertificadoDaEmpresa()
        {
            cbCertificadoApi.ValidValues.Clear();
            cbCertificadoApi.Properties.Items.Clear();
            
            cbCertificadoApi.ValidValues.Add(0, "Nao informada");

            var certificados = _empresaLogada.CodigoDaFilial != decimal.Zero
                ? _servicoCertificado.ObterTodosPor(_empresaLogada.CodigoDaFilial, false)
                : _servicoCertificado.ObterTodos(false);

            if (certificados.Any())
            {
                foreach (Certificado certificado in certificados)
                {
                    // Each entry shows the expiry date as dd/MM/yyyy followed by the description
                    // cut by MaxLength(80).
                    var descricao = $"Data Expiracao:{certificado.DataDeExpiracao:dd/MM/yyyy} - {certificado.Descricao.MaxLength(80)}";

                    cbCertificadoApi.ValidValues.Add(certificado.Codigo, descricao);
                }
            }

            // Restores the certificate stored on the current configuration, which may be null when
            // there is none.
            cbCertificadoApi.Select(_configuracaoDeExtratoCorrente?.CertificadoApi);
        }

        /// <summary>
        /// Resolves the enumerations and API service from the container on each call. The
        /// environment combo is always rebuilt, while the version combo is rebuilt and selected
        /// only when the current configuration has a bank code.
        /// </summary>
        private void PreencherComboVersaoApiSeNecessario()
        {
            var todosEnumeradores = AppExtentions.Resolve<ITodosOsEnumeradores>(this);

            var todosTiposAmbientes = todosEnumeradores.ObterTodos<EnumTipoAmbienteProcessoApi>();

            cbTipoAmbienteApi.ValidValues.Clear();
            cbTipoAmbienteApi.Properties.Items.Clear();

            foreach (var tipoAmbiente in todosTiposAmbientes)
            {
                cbTipoAmbienteApi.ValidValues.Add(tipoAmbiente.ID.To<int>(), tipoAmbiente.Description);
            }

            var servicoApi = AppExtentions.Resolve<IServicoApiDeExtratoBancarioOnline>(this);

            // Returning here leaves the version combo with the entries of the configuration shown
            // before.
            if (string.IsNullOrEmpty(_configuracaoDeExtratoCorrente.BancoCodigo)) return;

            cbVersaoApi.ValidValues.Clear();
            cbVersaoApi.Properties.Items.Clear();

            // "0" labelled "Nao informada" is the no-API entry that CarregarApiSelecionada and
            // PreencherPropriedadesApi test for.
            cbVersaoApi.ValidValues.Add("0", "Nao informada");

            var todasApis = servicoApi.ObterTodosPor(_configuracaoDeExtratoCorrente.BancoCodigo);

            if (todasApis.Any())
            {
                foreach (var api in todasApis)
                {
                    cbVersaoApi.ValidValues.Add(api.CodigoApi, api.DescricaoApi);
                }
            }

            // Same blank-to-"0" rule as the focus handler, so a configuration without a version
            // selects the no-API entry.
            var codigoApi = !string.IsNullOrEmpty(_configuracaoDeExtratoCorrente.VersaoApi?.Trim())
                ? _configuracaoDeExtratoCorrente.VersaoApi?.Trim()
                : "0";

            cbVersaoApi.Select(codigoApi);

            cbTipoAmbienteApi.Select(_configuracaoDeExtratoCorrente.TipoAmbienteApi);

            CarregarApiSelecionada(codigoApi);
        }

        /// <summary>
        /// Writes the API combos back into the current configuration. Unselected environment and
        /// certificate become 0 through Convert.ToInt32.
        /// </summary>
        private void PreencherPropriedadesApi()
        {
            var codigoApi = cbVersaoApi?.Selected?.Value?.ToString() ?? string.Empty;
            var tipoAmbiente = Convert.ToInt32(cbTipoAmbienteApi.Selected?.Value ?? 0);
            var certificado = Convert.ToInt32(cbCertificadoApi.Selected?.Value ?? 0);

            // A missing or "0" version means no API: only ExtratoOnlineApi is cleared, and the
            // stored version, environment and certificate are kept as they were.
            var temApi = !string.IsNullOrEmpty(codigoApi) && codigoApi != "0";

            if (temApi)
            {
                _configuracaoDeExtratoCorrente.VersaoApi = codigoApi;
                _configuracaoDeExtratoCorrente.TipoAmbienteApi = tipoAmbiente;
                _configuracaoDeExtratoCorrente.CertificadoApi = certificado;
            }
            else
            {
                _configuracaoDeExtratoCorrente.ExtratoOnlineApi = false;
            }
        }

        /// <summary>
        /// Saves the API combos into the configuration first, so the parameter dialog receives the
        /// values shown on screen.
        /// </summary>
        private void cmdParametroApi_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherPropriedadesApi();

                // The configuration is handed to the dialog under the name extratoConfiguracao;
                // the dialog works on that same object reference.
                var form = AppExtentions.Resolve<ExtratoConfiguracaoParametrosApiForm>(
                    this, 
                    new KeyValuePair<string, object>("extratoConfiguracao", _configuracaoDeExtratoCorrente));

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
