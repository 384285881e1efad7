/*
 * Binds a ConvenioAdminCredito to the form's edit controls, sets up two grids (remessa layouts and
 * filiais), and saves the edited convenio through the convenio service. PrepararFormulario builds
 * the control-to-property binding. Salvar uses that binding to copy control values into the shared
 * _convenioAdminCredito, then attaches the lists behind both grids and hands the whole entity to
 * the service. The online-API checkbox shows or hides the API parameter controls and rebuilds the
 * environment and API-version combos. The button and checkbox handlers catch exceptions and report
 * them through ShowMessageError.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
namespace MeldeVel.UI.AdministracoesDeCredito.Configuracoes
    {
    public partial class FormAdminCreditoConvenio : Obberel.UI.Form
        {
        private void PrepararFormulario()
            {
            // The binding is kept in _formularioContratoConvenioAdminCredito because Salvar later
            // calls PreencherPropriedades on it. That call pushes each control's value back into
            // the property it is paired with here.
            _formularioContratoConvenioAdminCredito = this
                .DefinirControlesPara<ConvenioAdminCredito>()
                .Para(p => p.Codigo, txtID)
                    .Para(p => p.Descricao, txtDescricao)
                    .Para(p => p.DataConvenio, txtDataConvenio)
                    .Para(p => p.Inativo, ckbInativo)
                    .Para(p => p.DataInativacao, txtDataInativacao)
                    .Para(p => p.EntidadeId, cbEntidade)
                    .Para(p => p.Convenio, txtCodigoConvenio)
                    .Para(p => p.DiasBoletosVencidos, txtDiasVencidos)
                    .Para(p => p.OutrasInformacoes1, txtOutrasInfo1)
                    .Para(p => p.OutrasInformacoes2, txtOutrasInfo2)
                    .Para(p => p.OutrasInformacoes3, txtOutrasInfo3)
                    .Para(p => p.HabilitaOnlineApi, chkHabilitaOnlineApi)
                    .Para(p => p.VersaoApi, cbVersaoApi)
                    .Para(p => p.ChaveAutenticacao1Api, edChaveAutenticacao1Api)
                    .Para(p => p.ChaveAutenticacao2Api, edChaveAutenticacao2Api)
                    .Para(p => p.ChaveAutenticacao3Api, edChaveAutenticacao3Api)
                    .Para(p => p.UrlTokenApi, edUrlTokenApi)
                    .Para(p => p.UrlProcessoApi, edUrlRegistroApi)
                    .Para(p => p.TokenApi, edTokenApi)
                    .Para(p => p.ValidadeTokenApi, edValidadeTokenApi)
                    .Para(p => p.TipoAmbienteApi, cbTipoAmbienteApi)
                    .Para(p => p.CertificadoApi, cbCertificadoApi)
                    .Para(p => p.CadastrarPnDaConsulta, cb)
                    .Para(p => p.EnderecoDeEntrega, txtEnderecoEntrega)
                    .Para(p => p.EnderecoDeCobranca, txtEnderecoCobranca)
                    .Para(p => p.SerieDoCliente, cbSerieDoCliente);
            }

        private void FormatarGridConvenioLayout()
            {
            // Each PermitirEdicao or NaoPermitirEdicao call follows the field it concerns.
            // NomeDoProximoArquivoDeRemessa is marked non-editable because
            // PreencherProximoNomeDeArquivo fills it. ComChoose hooks PreencherDiretorioRemessa to
            // the button of the remessa directory column.
            ViewLayout
                .DefinirColunasCom<ConvenioAdminCreditoLayout>()
                .IncluirCampo(a => a.Ativo, "Ativo")
                .PermitirEdicao()
                .IncluirCampo(a => a.Layout, "Layout")
                .IncluirCampo(a => a.Descricao, "Descrição")
                .IncluirCampo(a => a.TipoPeriodoEnum, "Tipo Periodo")
                .PermitirEdicao()
                .IncluirCampo(a => a.GerarRegistroComplementar, "Informações Complementares")
                .PermitirEdicao()
                .IncluirCampo(a => a.DiretorioParaRemessa, "Diretório de Remessas")
                .PermitirEdicao()
                .ComChoose(new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(PreencherDiretorioRemessa))
                .IncluirCampo(a => a.NomeDoArquivoDeRemessa, "Nome do Arquivo")
                .PermitirEdicao()
                .IncluirCampo(a => a.NomeDoProximoArquivoDeRemessa, "Nome do Próximo Arquivo")
                .NaoPermitirEdicao()
                .IncluirCampo(a => a.SequenciaRemessa, "Sequência da Remessa")
                .PermitirEdicao();

            AtualizarStatusFormulario();

            // The next file name is recomputed only when the NomeDoArquivoDeRemessa column
            // changes. An edit to SequenciaRemessa alone does not refresh it here.
            ViewLayout.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName != "NomeDoArquivoDeRemessa")
                    return;

                if (s is not GridView g)
                    return;

                // The focused row is used as the edited row, and anything that is not a
                // ConvenioAdminCreditoLayout is skipped.
                if (g.GetRow(g.FocusedRowHandle) is ConvenioAdminCreditoLayout c)
                {
                    PreencherProximoNomeDeArquivo(c);
                }

                // This runs even when no layout row was found, so the grid redraws and the
                // recomputed read-only column shows its new value.
                g.RefreshData();
            };
        }

        private void PreencherProximoNomeDeArquivo(ConvenioAdminCreditoLayout layoutSelecionado)
        {
            try
            {
                // The service receives the typed file name, a fixed 1, the sequence converted to
                // int, and a fixed string. The assignment happens only after the call returns, so
                // any exception leaves the previous next-name in place and is shown to the user.
                layoutSelecionado.NomeDoProximoArquivoDeRemessa = _servicoAdminCreditoRemessa.ObterNomeDoArquivo(layoutSelecionado.NomeDoArquivoDeRemessa, 1, layoutSelecionado.SequenciaRemessa.To<int>(), "12.123.123/0001-99");

            }
            catch (Exception error)
            {
                ShowMessageError(error);
            }

        }

        private void PreencherDiretorioRemessa(object sender, EventArgs e)
        {
            try
            {
                // If no row is focused, or the focused row is not a layout, the method does
                // nothing.
                var convenioAdminCreditoLayout = ViewLayout.GetRow(ViewLayout.FocusedRowHandle) as ConvenioAdminCreditoLayout;

                if (convenioAdminCreditoLayout != null)
                {
                    var dialogoDeDiretorio = new System.Windows.Forms.FolderBrowserDialog();
                    // A directory separator is appended so the stored path ends with one. For
                    // example, C:\Remessas is stored as C:\Remessas\ on Windows, ready to prefix a
                    // file name.
                    if (dialogoDeDiretorio.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        convenioAdminCreditoLayout.DiretorioParaRemessa = dialogoDeDiretorio.SelectedPath + System.IO.Path.DirectorySeparatorChar;

                    // This runs whether or not the dialog was confirmed, and commits the focused
                    // row's current values to the grid.
                    ViewLayout.UpdateCurrentRow();
                }
            }
            catch (Exception error)
            {
                ShowMessageError(error);
            }
        }

        private void FormatarGridEmpresas()
            {
            // MultiSelecaoComCheckBox provides the row selection that btnRemover_Click deletes
            // with DeleteSelectedRows. FilialPadrao is the only column opened for editing.
            ViewEmpresas
                .DefinirColunasCom<ConvenioAdminCreditoFilial>()
                .IncluirCampo(a => a.FilialCodigo, "Codigo")
                .IncluirCampo(a => a.EmpresaNome, "Empresa")
                .IncluirCampo(a => a.FilialPadrao, "Empresa Padrão")
                .PermitirEdicao()
                .MultiSelecaoComCheckBox();

            AtualizarStatusFormulario();
            }

        private void cmdCancelar_Click(object sender, EventArgs e)
            {
            try
                {
                // Setting Cancel before Close lets the caller that opened the form tell a
                // cancellation apart from the OK result that Salvar sets.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                }
            catch (Exception error)
                {
                ShowMessageError(error);
                }
            }

        private void cmdOK_Click(object sender, EventArgs e)
            {
            try
                {
                Salvar();
                }
            catch (Exception error)
                {
                ShowMessageError(error);
                }
            }

        private void Salvar()
            {
            // The permission check comes first, so if it throws, nothing is copied into the entity
            // and nothing is saved.
            _permissao.TemPermisssao(Seguranca.AdminCreditoConfiguracaoConvenioAtualizar);

            _formularioContratoConvenioAdminCredito.PreencherPropriedades(_convenioAdminCredito);
            // Both lists are read back through the grids' DataSource. Row edits, removals and
            // imported filiais therefore reach the entity only here. If a DataSource is not a list
            // of the expected type, the property is set to null.
            _convenioAdminCredito.LayoutsDoConvenio = grdLayout.DataSource as List<ConvenioAdminCreditoLayout>;
            _convenioAdminCredito.FiliaisDoConvenio = grdEmpresas.DataSource as List<ConvenioAdminCreditoFilial>;

            // If the service throws, the steps below are skipped. cmdOK_Click then shows the
            // error, and the form stays open with the edited values.
            _servicoDeConvenioAdminCredito.Salvar(_convenioAdminCredito);

            UpdateFormMode(cmdOK, Obberel.UI.BoFormMode.ffmOK);
            ShowSucessfullMessage("Operação realizada com sucesso.");
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
            }

        private void btnImportarFiliais_Click(object sender, EventArgs e)
            {
            try
                {
                var formularioDeFiliais = new FormSelecaoFilial();

                // Any result other than OK from the selection dialog leaves the current filiais
                // untouched.
                if (!(formularioDeFiliais.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                List<Filial> filiais = formularioDeFiliais.Filiais;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // The service builds the convenio's filial list from the chosen filiais and
                // replaces the whole list, which is then rebound to the grid.
                _convenioAdminCredito.FiliaisDoConvenio = _servicoDeConvenioAdminCredito.ObterPor(filiais, _convenioAdminCredito);
                ViewEmpresas.GridControl.DataSource = _convenioAdminCredito.FiliaisDoConvenio;
                ViewEmpresas.BestFitColumns();
                }
            catch (Exception error)
                {
                ShowMessageError(error);
                }
            finally
                {
                // The cursor is reset in finally, so it returns to normal even when the service
                // call throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }

        private void btnRemover_Click(object sender, EventArgs e)
            {
            try
                {
                // Permission is checked before the confirmation is asked.
                _permissao.TemPermisssao(Seguranca.AdminCreditoConfiguracaoConvenioRemover);

                if (!(MessageBox("Deseja remover as filiais selecionadas?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                    return;

                // Only the grid's selected rows are removed here. The convenio changes when Salvar
                // reads the grid's list back.
                ViewEmpresas.DeleteSelectedRows();
                }
            catch (Exception error)
                {
                ShowMessageError(error);
                }
            }

        private void chkHabilitaOnlineApi_CheckStateChanged(object sender, EventArgs e)
            {
            try
                {
                // A sender of any other type is ignored.
                var chk = sender as Obberel.UI.CheckBox;

                if (chk == null)
                    return;

                ExibirEsconderGrupoDeParametroApi(chk.Checked);

                PreencherComboVersaoApiSeNecessario();
                }
            catch (Exception error)
                {
                ShowMessageError(error);
                }
            }

        private void ExibirEsconderGrupoDeParametroApi(bool exibir)
            {
            // The chained assignment gives the group box, the environment combo, the version combo
            // and both labels the same visibility.
            gbParamApi.Visible = lbTipoAmbienteApi.Visible = cbTipoAmbienteApi.Visible = cbVersaoApi.Visible = lbVersaoApi.Visible = exibir;            
            }

        private void PreencherComboVersaoApiSeNecessario()
            {
            // The environment combo is rebuilt from the enumeration every time, even when the
            // checkbox is cleared. The item IDs are converted to int as keys, and the stored
            // TipoAmbienteApi is reselected.
            var todosOsTiposDeAmbiente = _todosOsEnumeradores.ObterTodos<EnumTipoAmbienteProcessoApi>();
            cbTipoAmbienteApi.ValidValues.Clear();
            cbTipoAmbienteApi.Properties.Items.Clear();
            foreach (var item in todosOsTiposDeAmbiente)
                {
                cbTipoAmbienteApi.ValidValues.Add(item.ID.To<int>(), item.Description);
                }
            cbTipoAmbienteApi.Select(_convenioAdminCredito.TipoAmbienteApi);

            // With no entity informed, the method stops early, and the version combo keeps
            // whatever items it already had.
            if (_entidadeEnum == EntidadeAdminEnum.NaoInformada)
                return;

            cbVersaoApi.ValidValues.Clear();
            cbVersaoApi.Properties.Items.Clear();
            // The "0" entry is always present once the list is rebuilt, so a convenio without a
            // version, or with API disabled, still has a value to select.
            cbVersaoApi.ValidValues.Add("0", "Nao informada");

            if (chkHabilitaOnlineApi.Checked)
                {
                // API versions offered for the current entity are listed only while the checkbox
                // is checked. When it is unchecked, only the "0" entry remains.
                List<IIntegracaoAdminCreditoOnlineApi> lista = _servicoDeAdminCreditoLayout.ObterApisPor(_entidadeEnum);

                if (lista.Any())
                    {
                    foreach (var api in lista)
                        {
                        cbVersaoApi.ValidValues.Add(api.CodigoApi, api.DescricaoApi);
                        }
                    }
                }

            // A null VersaoApi falls back to "0", so the "Nao informada" entry is selected.
            cbVersaoApi.Select(_convenioAdminCredito.VersaoApi ?? "0");
            }
        }
    }
