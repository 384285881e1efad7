/*
 * Edits the billing parameters of one company and user. The private constructor resolves services,
 * checks the base permission and prepares the grid columns, printers, models and selection lists;
 * the public constructor then loads a parameter into the controls. Picking a company through the
 * selection list swaps in that company's parameter for the connected user, or a new one, and
 * switches the OK button between add and alter modes. OK, and also Replicar, copies the controls
 * back into `_parametroCobranca`, checks the add or alter permission by Id, and saves through the
 * service. The Adicionar and Remover buttons edit the parameter's document-type list in memory,
 * and that list is saved with the rest.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.Usuarios;
using Obberel.Framework;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    public partial class FormParametroCobranca : Obberel.UI.Form
    {
        /// <summary>
        /// The parameter being edited. It is replaced entirely whenever a company is picked, and
        /// its Objetos list is edited in memory by the add and remove buttons until Save.
        /// </summary>
        private ParametroCobranca _parametroCobranca;
        /// <summary>
        /// Set by company selection, or loaded on demand from EmpresaId in PreencherControles. Its
        /// BancoDeDados scopes project lookups, and while it is null the project name list and the
        /// payment-mean button refuse to open.
        /// </summary>
        private EmpresaLocal _empresaSelecionada;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeParametroDeCobranca _servicoDeParametroDeCobranca;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsParametroCobrancaObjeto _todosOsParametroCobrancaObjeto;
        private readonly ITodosOsSboProjeto _todosOsSboProjeto;
        private readonly ITodosOsModeloDeDocumentoDoSap _todosOsModeloDeDocumentoDoSap;
        private readonly IPermissao _permissao;

        /// <summary>
        /// InitializeComponent must run first because every later step here reads or fills the
        /// controls it creates.
        /// </summary>
        private FormParametroCobranca()
        {
            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();

            _permissao.TemPermisssao(Seguranca.CentroImpressaoParam, TipoDePermissaoEnum.Execucao, true);

            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _servicoDeParametroDeCobranca = this.Resolve<IServicoDeParametroDeCobranca>();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _todosOsParametroCobrancaObjeto = this.Resolve<ITodosOsParametroCobrancaObjeto>();
            _todosOsSboProjeto = this.Resolve<ITodosOsSboProjeto>();
            _todosOsModeloDeDocumentoDoSap = this.Resolve<ITodosOsModeloDeDocumentoDoSap>();

            FormatarTipoDeObjeto();
            PreencherImpressoras();
            PreencherModelos();
            FormatarListaDeSelecao();
        }

        /// <summary>
        /// Chaining to the private constructor means the lists, grid columns and printers exist
        /// before PreencherControles selects values in them. A null parameter is replaced by a
        /// fresh one, and pCanChangeCompany decides whether the company fields and cmdUserName can
        /// be edited.
        /// </summary>
        public FormParametroCobranca(ParametroCobranca parametroCobranca, BoFormMode pMode, bool pCanChangeCompany) : this()
        {
            FormMode = pMode;
            _parametroCobranca = parametroCobranca ?? new ParametroCobranca();
            PreencherControles();
            SetEnableControls(pCanChangeCompany);
            SetTextButton(cmdOk, FormMode);
        }

        /// <summary>
        /// Both company fields share one source and one after-selection handler, so picking by code
        /// or by name does the same thing. Of the project fields, only txtPrjName has a
        /// before-selection handler, which requires a company.
        /// </summary>
        private void FormatarListaDeSelecao()
        {
            var todosSboEmpresa = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();
            var listaDeSelecaoCodigo =
                new ListaDeSelecaoParametroEmpresaLocal(nameof(MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal.Codigo));
            var listaDeSelecaoNomeDoLicenciado =
                new ListaDeSelecaoParametroEmpresaLocal(nameof(MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal.NomeDaEmpresa));

            txtCompany.CriarListaDeSelecaoPara(this, todosSboEmpresa, listaDeSelecaoCodigo, null,
                AposSelecionarSboEmpresa);

            txtCompanyName.CriarListaDeSelecaoPara(this, todosSboEmpresa, listaDeSelecaoNomeDoLicenciado, null,
                AposSelecionarSboEmpresa);

            var todosSboProjeccto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();
            var listaDeSelecaoPrjCode =
                new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjCode));
            var listaDeSelecaoNome =
                new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjName));

            txtPrjCode.CriarListaDeSelecaoPara(this, todosSboProjeccto, listaDeSelecaoPrjCode, null,
                AposSelecionarSboProjeto);
            txtPrjName.CriarListaDeSelecaoPara(this, todosSboProjeccto, listaDeSelecaoNome, AntesDeSelecionarSboProjeto,
                AposSelecionarSboProjeto);
        }

        /// <summary>
        /// A null selection, such as a list closed without a choice, leaves the parameter and both
        /// project fields as they were.
        /// </summary>
        private void AposSelecionarSboProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                if (sboProjetoArg.ObjetoSelecionado == null)
                    return;

                _parametroCobranca.Projeto = sboProjetoArg.ObjetoSelecionado.PrjCode;
                txtPrjCode.EditValue = sboProjetoArg.ObjetoSelecionado.PrjCode;
                txtPrjName.EditValue = sboProjetoArg.ObjetoSelecionado.PrjName;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// PararExecucao is set before throwing, so the list stays closed even though the catch
        /// below swallows the exception after showing it. The selected company's database is passed
        /// on, so the projects listed come from that company.
        /// </summary>
        private void AntesDeSelecionarSboProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                if (_empresaSelecionada == null)
                {
                    sboProjetoArg.PararExecucao = true;
                    throw new Exception("Selecione uma empresa!");
                }

                sboProjetoArg.BancoDeDados = _empresaSelecionada.BancoDeDados;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// Loads the full company by code, then the stored parameter for that company and the
        /// connected user. When none exists, a new one is built for this machine and user and the
        /// form goes to add mode. Otherwise it goes to alter mode. Either way, PreencherControles
        /// then redraws every control from the new parameter.
        /// </summary>
        private void AposSelecionarSboEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> sboEmpresaArg)
        {
            try
            {
                if (sboEmpresaArg.ObjetoSelecionado == null)
                    return;

                _empresaSelecionada = _servicoDeEmpresaLocal.ObterPor(sboEmpresaArg.ObjetoSelecionado.Codigo);

                _parametroCobranca = _servicoDeParametroDeCobranca.ObterPor(_empresaSelecionada.Codigo,
                    _usuarioConectado.UserName);

                if (_parametroCobranca == null)
                {
                    _parametroCobranca = new ParametroCobranca
                    {
                        EmpresaId = _empresaSelecionada.Codigo,
                        Computador = Environment.MachineName,
                        Usuario = _usuarioConectado.UserName, 
                        ParametroBoleto =
                        {
                            EmpresaId = _empresaSelecionada.Codigo,
                            UsuarioNome = _usuarioConectado.UserName,
                            Computador = Environment.MachineName,
                            Data = DateTime.Today
                        }
                    };

                    UpdateFormMode(cmdOk, BoFormMode.Adicionar);
                }
                else
                {
                    _parametroCobranca.EmpresaId = sboEmpresaArg.ObjetoSelecionado.Codigo;
                    UpdateFormMode(cmdOk, BoFormMode.Alterar);
                }

                txtCompany.EditValue = sboEmpresaArg.ObjetoSelecionado.Codigo;
                txtCompanyName.EditValue = sboEmpresaArg.ObjetoSelecionado.NomeDaEmpresa;
                PreencherControles();
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// The company is loaded here only when none is selected and EmpresaId is positive. For
        /// example, a new parameter with EmpresaId 0 leaves the company null and the name blank.
        /// This must come before PreencherFormaDePagamento, which reads the company's code.
        /// </summary>
        private void PreencherControles()
        {
            if (_empresaSelecionada == null && _parametroCobranca.EmpresaId > 0)
                _empresaSelecionada = _servicoDeEmpresaLocal.ObterPor(_parametroCobranca.EmpresaId);
            
            txtCompany.EditValue = _parametroCobranca.EmpresaId;
            txtComputer.Text = _parametroCobranca.Computador;
            txtCompanyName.Text = _empresaSelecionada?.NomeDaEmpresa ?? "";
            txtUserName.Text = _parametroCobranca.Usuario;

            // The project name is looked up only when a project code is stored. With no code,
            // txtPrjName keeps whatever text it already had.
            if (!string.IsNullOrEmpty(_parametroCobranca.Projeto))
            {
                var projetoSelecioando = _todosOsSboProjeto.ObterPor(_empresaSelecionada?.BancoDeDados, _parametroCobranca.Projeto);
                txtPrjName.EditValue = projetoSelecioando.PrjName ?? "";
            }

            txtPrjCode.EditValue = _parametroCobranca.Projeto ?? "";
            chkNaoExibirParcelaNaoGeraBoleto.Checked = _parametroCobranca.NaoExibirParcelaNaoGeradaBoleto;
            chkNoPrint.Checked = _parametroCobranca.NaoExibirJanelaDeImpressao;
            chkNaoExigirNomeArquivoExportacaoEmLote.Checked = _parametroCobranca.NaoExigirNomeArquivoExportacaoEmLote ;
            chkListarSomenteNotasFormaDePagamentoBoleto.Checked = _parametroCobranca.ListarSomenteNotasFormaDePagamentoBoleto; 
            
            nrPrintBoeEd.Text = _parametroCobranca.NumeroCopiaBoleto.To<string>();
            nrPrintDanfeEd.Text = _parametroCobranca.NumeroCopiaDanfe.To<string>();

            chkExibirParcelas.Checked = _parametroCobranca.ExibirParcelas;

            PreencherFormaDePagamento();

            cboModelID.Select(_parametroCobranca.ModeloId);
            cboPrintBill.Text = _parametroCobranca.ImpressoraDeBoleto; 

            SetVisiblePrintDanfeCheckbox(_parametroCobranca);
            
            PreencherParametroDeCobrancaObjeto();
        }

        /// <summary>
        /// Both checkboxes are enabled only when at least one local company is returned. If the
        /// list is empty, a stored true is shown unchecked, so the next save writes false.
        /// </summary>
        private void SetVisiblePrintDanfeCheckbox(ParametroCobranca parametroCobranca) 
        {
            var empresasLocal = _servicoDeEmpresaLocal.ObterTodasPorTaxNfeOuTaxNfse();

            chkPrintDanfe.Enabled = empresasLocal.Count > 0;
            chkPrintDanfe.Checked = parametroCobranca.ImprimirDanfeJuntoComBoleto && empresasLocal.Count > 0;
            
            chkEnviarWhatsAppNfeNfse.Enabled = empresasLocal.Count > 0;
            chkEnviarWhatsAppNfeNfse.Checked = parametroCobranca.EnviarWhatsAppNfeNfse && empresasLocal.Count > 0;
        }

        /// <summary>
        /// txtComputer is disabled whatever pCanChangeCompany is, so the machine name can only come
        /// from the stored parameter.
        /// </summary>
        private void SetEnableControls(bool pCanChangeCompany)
        {
            txtCompany.Enabled = pCanChangeCompany;
            txtCompanyName.Enabled = pCanChangeCompany;
            cmdUserName.Enabled = pCanChangeCompany;
            txtComputer.Enabled = false;
        }

        /// <summary>
        /// Copies every control into the parameter before saving. Usuario is assigned twice, and
        /// the value written last comes from Program.GetCurrentUserName. The company check runs
        /// after all the assignments, so a failure leaves the object already changed.
        /// </summary>
        private void PreencherClasse()
        {
            _parametroCobranca.Computador = txtComputer.Text ?? Environment.MachineName;
            _parametroCobranca.EmpresaId = txtCompany.Text.To<int>();
            _parametroCobranca.Usuario = txtUserName.Text ?? _usuarioConectado.UserName;
            _parametroCobranca.GerarBoletoAutomaticamente = chkNaoExibirParcelaNaoGeraBoleto.Checked;
            _parametroCobranca.NaoExibirJanelaDeImpressao = chkNoPrint.Checked;
            _parametroCobranca.Projeto = txtPrjCode.Text;
            _parametroCobranca.NumeroCopiaBoleto = nrPrintBoeEd.Text.To<int>();
            _parametroCobranca.NumeroCopiaDanfe = nrPrintDanfeEd.Text.To<int>();
            _parametroCobranca.NaoExibirParcelaNaoGeradaBoleto = chkNaoExibirParcelaNaoGeraBoleto.Checked;
            _parametroCobranca.NaoExigirNomeArquivoExportacaoEmLote = chkNaoExigirNomeArquivoExportacaoEmLote.Checked;
            _parametroCobranca.ListarSomenteNotasFormaDePagamentoBoleto = chkListarSomenteNotasFormaDePagamentoBoleto.Checked;
            // cboSeriesStr is hidden in the layout, so Serie is only overwritten when something
            // was selected in it.
            if (cboSeriesStr.Selected != null)
                _parametroCobranca.Serie = cboSeriesStr.Selected.Value.ToString();

            _parametroCobranca.ModeloId = cboModelID.Selected.Value.To<int>();

            _parametroCobranca.ImpressoraDeBoleto = cboPrintBill.Text;
            _parametroCobranca.ImprimirDanfeJuntoComBoleto = chkPrintDanfe.Checked;
            _parametroCobranca.EnviarWhatsAppNfeNfse = chkEnviarWhatsAppNfeNfse.Checked;
            _parametroCobranca.Usuario = Program.GetCurrentUserName();

            _parametroCobranca.ExibirParcelas = chkExibirParcelas.Checked;
            
            // The exception reaches cmdOk_Click or cmdReplicar_Click, which show it and keep the
            // form open without saving.
            if (_parametroCobranca.EmpresaId == 0)
            {
                throw new Exception("Selecione a empresa!");
            }
        }

        /// <summary>
        /// Objects already held in memory are bound as they are. An empty list falls back to the
        /// stored objects for the parameter's Id, so a new parameter with Id 0 asks the repository
        /// for that Id.
        /// </summary>
        private void PreencherParametroDeCobrancaObjeto()
        {
            var parametroDeCobrancaObjetos = _parametroCobranca.Objetos;
            if (!parametroDeCobrancaObjetos.Any())
                parametroDeCobrancaObjetos = _todosOsParametroCobrancaObjeto.ObterPor(_parametroCobranca.Id);

            grdObjectType.DataSource = parametroDeCobrancaObjetos;
            ViewObjectType.BestFitColumns();
        }

        private void PreencherFormaDePagamento()
        {
            // Without a company, code 0 is passed, and a null result is shown as "Não definido"
            // instead of a payment form.
            var formaDePagamentoBoleto = _servicoDeParametroDeCobranca.ObterParametroBoletoPor((_empresaSelecionada?.Codigo ?? 0), _usuarioConectado.UserName); 

            txtPaymentDlt.Text = formaDePagamentoBoleto == null ? "Não definido" : formaDePagamentoBoleto.FormaDePagamento;
        }

        private void PreencherModelos()
        {
            var modelosDeDocumnetoSap = _todosOsModeloDeDocumentoDoSap.ObterTodosPor(_empresaSelecionada?.BancoDeDados);
            cboModelID.ValidValues.Clear();
            // Key 0 is always added first, so a parameter with ModeloId 0 selects "Não Informado"
            // in PreencherControles.
            cboModelID.ValidValues.Add(0, "Não Informado");

            foreach (var modeloDoDocumentoSap in modelosDeDocumnetoSap)
                cboModelID.ValidValues.Add(modeloDoDocumentoSap.ModeloId, modeloDoDocumentoSap.Nome);
        }

        private void PreencherImpressoras()
        {
            // The list is rebuilt from the printers installed on this machine. The saved printer
            // name is then applied to it as text in PreencherControles.
            cboPrintBill.Items.Clear(); 
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cboPrintBill.Items.Add(printer);
            }
        }

        private void FormatarTipoDeObjeto()
        {
            // The grid shows two read-only columns, code and object name, for
            // ParametroCobrancaObjeto rows.
            ViewObjectType
                .DefinirColunasCom<ParametroCobrancaObjeto>()
                .IncluirCampo(c => c.ObjetoCodigo, "Código", false)
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.ObjetoNome, "Nome do Objeto", false)
                .NaoPermitirEdicao();
        }

        /// <summary>
        /// The dialog result is set and the form closed only after Save returns. Any exception from
        /// filling, the permission check or saving keeps the form open with the message shown.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                Save();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// The permission is chosen by Id: a positive Id means the stored parameter is being
        /// altered, otherwise a new one is being added. Filling the class first means a missing
        /// company is reported before the permission check.
        /// </summary>
        private void Save()
        {
            PreencherClasse();
            _permissao.TemPermisssao(_parametroCobranca.Id > 0
                                         ? Seguranca.CentroImpressaoParamAlterar
                                         : Seguranca.CentroImpressaoParamNovo, TipoDePermissaoEnum.Execucao,
                                     true);
            _servicoDeParametroDeCobranca.Salvar(_parametroCobranca);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void cmdAdicionar_Click(object sender, EventArgs e)
        {
            try
            {
                AddNewObject();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// A cancelled dialog or no selected row does nothing. A code already in Objetos raises an
        /// error instead of adding a duplicate. On success the grid is rebound so the new row
        /// shows.
        /// </summary>
        private void AddNewObject()
        {
            var form = new FormListaDeSelecaoDeObjetoDeDocumento();
            if (form.ShowDialog(this) == DialogResult.Cancel || form.LinhaSelecionada == null)
                return;

            if (_parametroCobranca.Objetos.Count(o => o.ObjetoCodigo == form.LinhaSelecionada?.Codigo) > 0)
                throw new Exception("O item selecionado ja existente na lista.");

            _parametroCobranca.Objetos.Add(new ParametroCobrancaObjeto()
            {
                ObjetoCodigo = form.LinhaSelecionada.Codigo,
                ObjetoNome = form.LinhaSelecionada.Descricao
            });

            PreencherParametroDeCobrancaObjeto();
        }

        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                // The remove permission is checked before the focused row is read, so a user
                // without it is stopped even when no row is focused.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoParamRemover, TipoDePermissaoEnum.Execucao, true);
                var focusedRow = ViewObjectType.GetFocusedRow();

                // Anything other than a ParametroCobrancaObjeto, such as no focused row, ends the
                // handler without changes.
                if (!(focusedRow is ParametroCobrancaObjeto objetoSelecionado))
                    return;

                // A new list replaces Objetos, dropping every entry with the focused row's code,
                // and the grid is rebound to it.
                _parametroCobranca.Objetos =
                    _parametroCobranca.Objetos.Where(p => p.ObjetoCodigo != objetoSelecionado.ObjetoCodigo).ToList();
                ViewObjectType.GridControl.DataSource = _parametroCobranca.Objetos;
                ViewObjectType.RefreshData();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void cmdPaymentMean_Click(object sender, EventArgs e)
        {
            try
            {
                // The payment dialog needs a company whose code is not zero, so this check runs
                // before anything else.
                if (_empresaSelecionada == null || _empresaSelecionada.Codigo == 0)
                    throw new Exception("Selecione uma empresa!");

                // The dialog edits ParametroBoleto in place, so one is created when it is missing,
                // and on OK the text box simply shows its updated FormaDePagamento.
                if (_parametroCobranca.ParametroBoleto == null)
                    _parametroCobranca.ParametroBoleto = new ParametroCobrancaBoleto();

                var form = new FormMeioDePagamentoPadrao(_empresaSelecionada, _parametroCobranca.ParametroBoleto);

                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                txtPaymentDlt.Text = _parametroCobranca.ParametroBoleto.FormaDePagamento;

                // The mode is left in Adicionar while a new parameter is being added, so the
                // button keeps its add wording.
                if (FormMode != BoFormMode.Adicionar)
                    UpdateFormMode(cmdOk, BoFormMode.Alterar);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void cmdReplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving first makes the stored parameter match the screen before it is copied.
                // Cancelling the user list afterwards still leaves that save in place, and the
                // form stays open.
                Save();

                var form = new FormListaDeSelecaodeUsuario();
                if (form.ShowDialog(this) == DialogResult.Cancel)
                    return;

                var usuarios = form.UsuariosSelecionados;
                var replicarApenasParaEmpresaAtual = form.ReplicarSomenteParaEmpresaAtual;

                // The selected users and the flag for replicating only to the current company are
                // handed to the service with the saved parameter, then the form closes with OK.
                _servicoDeParametroDeCobranca.ReplicarParametros(usuarios, _parametroCobranca, replicarApenasParaEmpresaAtual);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
    }
}
