/*
 * Shows the local company records from IServicoDeEmpresaLocal in an editable DevExpress grid, and
 * saves, imports or refreshes them through the same service. The constructor checks permission,
 * builds the controls, defines the columns and lookups, loads the data and then puts the form in
 * Find mode. Any cell edit or row deletion switches the form to OK mode, and the Ok button uses
 * that mode to choose between just closing and saving the grid's whole list. The grid's DataSource
 * list is the state every handler shares: new rows are appended to it, lookups write into its
 * objects, and PreencherGrid replaces it after each save, import or dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Castle.Components.DictionaryAdapter;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Empresas;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.LogsCadastro;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;
using DataGrid = Obberel.UI.DataGrid;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    /// <summary>
    /// Uses FormMode, UpdateFormMode, ShowMessageError and ShowSucessfullMessage from the base
    /// Form. Each event handler catches its own exceptions and shows them, so an error never leaves
    /// a handler.
    /// </summary>
    public class FormEmpresaLocalLista : Form
    {
        /// <summary>
        /// Used only to ask whether the focused row's database has multi-branch enabled before the
        /// branch lookup opens.
        /// </summary>
        private readonly IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// AmbienteCloud controls whether the Atualizar BD button is visible and whether the
        /// company lookup is replaced by a fixed fill.
        /// </summary>
        private readonly ITipoDeAmbiente _tipoDeAmbiente;
        /// <summary>
        /// Its BancoDeDados is the only database the company lookup accepts in the cloud
        /// environment.
        /// </summary>
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// Its BancoDeDados becomes the Ambiente of the log filter.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Resolved from the container rather than injected, and reused by cmdOk_Click for its own
        /// permission check.
        /// </summary>
        private readonly IPermissao _permissao;
		private Button cmdCancel;
		private Button cmdOk;
		private Button cmdConfig;
		private Button cmdCertificado;
		private DataGrid grdComp;
		private GridView viewComp;
		private Button cmdImportar;
		private Button cmdLog;
		private Button botaoAtualizar;
        private System.ComponentModel.IContainer components = null;

        public FormEmpresaLocalLista(IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap, 
            IServicoDeEmpresaLocal servicoDeEmpresaLocal, 
            ITipoDeAmbiente tipoDeAmbiente, IEmpresaLocalLogada empresaLocalLogada, IBancoDeDadosAddon bancoDeDadosAddon)
        {
            _servicoDeConfiguracoesDoSap = servicoDeConfiguracoesDoSap;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _tipoDeAmbiente = tipoDeAmbiente;
            _empresaLocalLogada = empresaLocalLogada;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _permissao = this.Resolve<IPermissao>();
            // Runs before any control exists, so the check happens ahead of building the window or
            // loading data.
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoEmpresa, TipoDePermissaoEnum.Atualizacao, true);
			// Must come first: PrepararTela and PreencherGrid use grdComp, viewComp and
			// botaoAtualizar, which are created here.
			InitializeComponent();
            
            PrepararTela();

            // Columns are defined before data is bound, so BestFitColumns in PreencherGrid sizes
            // the configured columns.
            PreencherGrid();

            // Find mode means nothing is pending, so Ok just closes the form until an edit
            // happens.
            UpdateFormMode(cmdOk, BoFormMode.Find);

			// cmdLog gets no Click handler in InitializeComponent, so it is wired here.
			cmdLog.Click += CmdLogOnClick;
        }

        private void PrepararTela()
        {
            FormatarGrid();

            // Same environment test that AntesDeSelecionarSboEmpresa uses to decide between the
            // lookup list and the fixed fill.
            botaoAtualizar.Visible = _tipoDeAmbiente.AmbienteCloud;
        }

        private void PreencherGrid()
        {
            // Each call swaps in a fresh list from the service, so unsaved edits and appended rows
            // in the previous list are dropped.
            List<Dominio.CobrancaBancaria.Empresa.EmpresaLocal> lista = _servicoDeEmpresaLocal.ObterTodas();
            grdComp.DataSource = lista;
            viewComp.BestFitColumns();
        }

        private void FormatarGrid()
        {
			// Adds one editable column per EmpresaLocal property, each with a caption. Later code
			// finds columns by property name (viewComp.Columns[nameof(...)]) and
			// ViewComp_CellValueChanged maps e.Column.FieldName back to a property, so a field
			// added here must keep its property name.
			viewComp.DefinirColunasCom<EmpresaLocal>().IncluirCampo<EmpresaLocal, int>((c) => c.Codigo, "Código").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.BancoDeDados, "Banco de Dados").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.NomeDaEmpresa, "Nome da Empresa").PermitirEdicao().IncluirCampo<EmpresaLocal, int>((c) => c.CodigoDaFilial, "Multi-filial").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarEmail, "Enviar E-mail").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarEmailParceiro, "Enviar e-mail para o cliente").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarEmailContato, "Enviar E-mail para os contatos do parceiro").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailSmtp, "Endereço do Servidor SMTP").PermitirEdicao().IncluirCampo<EmpresaLocal, int>((c) => c.EmailPorta, "Porta Smtp").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.Email, "E-mail").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EmailHabilitaTls, "Ativar TLS").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailUsuario, "Usuário do Email").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailCc, "Email com Cópia para").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailTeste, "Endereço E-mail teste").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EmailCustomizaMensagem, "Customizar Mensagem ?").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailMensagemCustomizada, "Mensagem Customizada").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EmailCustomizaAssunto, "Customizar Assunto ?").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailAssuntoCustomizado, "Assunto Customizado").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarBoleto, "Enviar Boleto por e-mail ").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarXml, "Enviar Xml do documento por e-mail").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarDanfe, "Enviar DANFE do documento por e-mail").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioDanfe, "Diretório DANFE").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioXml, "Diretório Xml").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.Impressora, "End.da Impressora").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.ServicoHabilitado, "Permitir a execução do serviço de integração de notas e boletos").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.ImpressaoBoleto, "Imprimir Boletos Automaticamente").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.ImpressaoDeDanfe, "Imprimir Danfe Automaticamente").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioParaBoleto, "Diretório para salvar boletos").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.SalvarBoleto, "Salvar boletos no diretório especificado").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.UsaTaxNfe, "Usa TaxOne NFE").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.UsaTaxNfse, "Usa TaxOne NFSE").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.GerarBoletoAposAutorizacaoNf, "Gerar boleto somente para notas Autorizadas").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.FormaDePagamento, "Meio de Pagamento").PermitirEdicao().IncluirCampo<EmpresaLocal, int>((c) => c.TentativaGeracaoBoleto, "Limite de tentativas de geração de boletos").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioDanfeNfse, "Diretório Xml da NFS-e").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioXmlNfse, "Diretório da NFS-e").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioNfModel21, "Dirétorio da NF-Modelo 21").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.DiretorioNfModel22, "Dirétorio da NF-Modelo 22").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EmailNaoEnviarDocumentoEmAnexo, "Não enviar Anexo no Email").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EnviarEmailProjeto, "Enviar e-mail para o projeto").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.NomeDoPdfDoBoleto, "Nome do Arquivo de Boleto para Salvar").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.OrganizarDiretorioPorData, "Organizar Dirotório por Data").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.OrganizarDiretorioPorContrato, "Organizar Dirotório por Contrato").PermitirEdicao().IncluirCampo<EmpresaLocal, bool>((c) => c.EmailCustomizarQuery, "Enviar e-mail para lista customizada").PermitirEdicao().IncluirCampo<EmpresaLocal, string>((c) => c.EmailQueryCustomizada, "Query para enviar e-mail para lista customizada").PermitirEdicao().IncluirCampo<EmpresaLocal, int>((c) => c.DiaBuscaDocumento, "Dias para busca de documentos").PermitirEdicao();

            // Has to run after the chain above, because it refers to columns that chain created.
            RemoverColunasDesnecessarias();

			// Multicast handlers run in subscription order, so a row created by this handler is
			// already in the list when the next handler switches the mode.
			viewComp.CellValueChanged += ViewComp_CellValueChanged;

            // Any cell edit, on an existing or a new row, enables saving through Ok.
            viewComp.CellValueChanged += (s, e) => AlteraParaUpdateSeNecessario();

            viewComp.CreateMenuExport();

			// The deletion menu's callback also switches to OK mode, so a deletion alone is enough
			// to let Ok save the remaining list.
			viewComp.IncluirMenuDeExclusao((s, e) => AlteraParaUpdateSeNecessario());

			// Opens the same log as the Log button, through VisualizarLog.
			viewComp.IncluirMenuItem("Visualizar Log", mnuViewLog_Click);
            
            // Both lookups attach to columns by name, so they run only after FormatarGrid has
            // defined those columns.
            FormatarListaDeSelecaoSboEmpresa();

            FormatarListaDeSelecaoMultiFilial();
        }

        private void FormatarListaDeSelecaoMultiFilial()
        {
            ITodasListaDeSelecao<Filial> dominioTodasFilial = this.Resolve<ITodasListaDeSelecao<Filial>>();
            // The branch list is searched by Filial.Codigo.
            ListaDeSelecaoParametroFilial codigo = new ListaDeSelecaoParametroFilial(nameof(Filial.Codigo));

            var colunaCodDaFilial = viewComp.Columns[nameof(EmpresaLocal.CodigoDaFilial)];
            // Attaches the branch lookup to the Multi-filial column; AntesDeSelecionarFilial can
            // cancel it and AposSelecionarFilial copies the pick into the row.
            colunaCodDaFilial.CriarListaDeSelecaoPara<Filial>(viewComp, this, dominioTodasFilial, codigo, AntesDeSelecionarFilial, AposSelecionarFilial);
        }

        private void AposSelecionarFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
        {
            try
            {
                // Leaves the row untouched when the list closes without a pick.
                if (filialArg.ObjetoSelecionado == null)
                    return;

                // The pattern match skips the update when the focused row has no EmpresaLocal
                // behind it.
                if (!(viewComp.GetFocusedRow() is EmpresaLocal empresaLocal))
                    return;

                empresaLocal.CodigoDaFilial = filialArg.ObjetoSelecionado.Codigo;
                // Choosing a branch also overwrites the row's company name with the branch's
                // NomeDaEmpresa.
                empresaLocal.NomeDaEmpresa = filialArg.ObjetoSelecionado.NomeDaEmpresa;


                // The values were set on the object directly, so the view is refreshed to show
                // them.
                viewComp.RefreshData();
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }

        }

        private void AntesDeSelecionarFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
        {
            try
            {
                // Each failed precondition sets PararExecucao before throwing, so the list is
                // stopped and the catch shows the text. For example, a row with Codigo 0 shows "É
                // necessário informar o código." and no list opens.
                if (!(viewComp.GetRow(viewComp.FocusedRowHandle) is EmpresaLocal empresaLocal) || empresaLocal.Codigo == 0)
                {
                    filialArg.PararExecucao = true;

                    throw new Exception("É necessário informar o código.");
                }

                if (string.IsNullOrEmpty(empresaLocal.BancoDeDados))
                {
                    filialArg.PararExecucao = true;

                    throw new Exception("Selecione o banco de dados!");
                }


                // Multi-branch is checked for the row's own database, not for the logged company's
                // database.
                bool multiFilialEmpresaLocal = _servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado(empresaLocal.BancoDeDados);

                if (!multiFilialEmpresaLocal)
                {
                    // Resets the branch to 0 so a row whose database is not multi-branch cannot
                    // keep an old branch code.
                    empresaLocal.CodigoDaFilial = 0;

                    filialArg.PararExecucao = true;

                    throw new Exception("A empresa não é multi filial!");
                }

                // Hands the row's database to the selection list through the argument when every
                // check passes.
                filialArg.BancoDeDados = empresaLocal.BancoDeDados;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        private void FormatarListaDeSelecaoSboEmpresa()
        {
            ITodasListaDeSelecao<SboEmpresa> dominioSboEmpresa = this.Resolve<ITodasListaDeSelecao<SboEmpresa>>();
            
            // Two parameters for the same SboEmpresa list: one searches by BancoDeDados and the
            // other by NomeDaEmpresa.
            ListaDeSelecaoParametroSboEmpresa bancoDeDados = new ListaDeSelecaoParametroSboEmpresa(nameof(SboEmpresa.BancoDeDados));
            ListaDeSelecaoParametroSboEmpresa nomeDaEmpresa = new ListaDeSelecaoParametroSboEmpresa(nameof(SboEmpresa.NomeDaEmpresa));

            var colunaBancoDeDados = viewComp.Columns[nameof(EmpresaLocal.BancoDeDados)];
	        colunaBancoDeDados.CriarListaDeSelecaoPara<SboEmpresa>(viewComp, this, dominioSboEmpresa, bancoDeDados, AntesDeSelecionarSboEmpresa, AposSelecionarSboEmpesa);

			var colunaNomeDaEmpresa = viewComp.Columns[nameof(EmpresaLocal.NomeDaEmpresa)];
            // Both columns share the same before and after handlers, so a pick from either column
            // fills both BancoDeDados and NomeDaEmpresa.
            colunaNomeDaEmpresa.CriarListaDeSelecaoPara<SboEmpresa>(viewComp, this, dominioSboEmpresa, nomeDaEmpresa, AntesDeSelecionarSboEmpresa, AposSelecionarSboEmpesa);
        }

        private void AntesDeSelecionarSboEmpresa(object arg1, ListaDeSelecaoEventArg<SboEmpresa> argEmpresa)
        {
            try
            {
	            // Same code check as the branch lookup: a row without a code cannot have its
	            // company chosen.
	            if (!(viewComp.GetRow(viewComp.FocusedRowHandle) is EmpresaLocal empresaLocal) || empresaLocal.Codigo == 0)
                {
                    argEmpresa.PararExecucao = true;

                    throw new Exception("É necessário informar o código.");
                }

	            // Outside the cloud this returns with PararExecucao still false, so the normal
	            // selection list opens.
	            if (!_tipoDeAmbiente.AmbienteCloud)
		            return;

	            ITodasListaDeSelecao<SboEmpresa> dominioSboEmpresa = this.Resolve<ITodasListaDeSelecao<SboEmpresa>>();
				
	            // nameof(EmpresaLocal.BancoDeDados) yields "BancoDeDados", the same text as the
	            // SboEmpresa property, so the condition filters companies on the logged database.
	            var condicoes = new EditableList<CondicaoListaDeSelecao>
	            { new CondicaoListaDeSelecao {ValorDaPropriedade = _empresaLocalLogada.BancoDeDados,Propriedade = nameof(EmpresaLocal.BancoDeDados), Operacao = CondicaoOperacaoEnum.Igual}	            };
	            var empresasDoAddon = dominioSboEmpresa.ObterPor(nameof(SboEmpresa.BancoDeDados),
		            _empresaLocalLogada.BancoDeDados, condicoes, _empresaLocalLogada.BancoDeDados);

	            // Takes the first match; with no match both fields below become null.
	            var empresa = empresasDoAddon.FirstOrDefault();
	            empresaLocal.BancoDeDados = empresa?.BancoDeDados;
	            empresaLocal.NomeDaEmpresa = empresa?.NomeDaEmpresa;

				viewComp.RefreshData();
	            // Set after filling the row, so in the cloud the list never opens and the row is
	            // always bound to the logged company.
	            argEmpresa.PararExecucao = true;

			}
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        private void AposSelecionarSboEmpesa(object arg1, ListaDeSelecaoEventArg<SboEmpresa> sboEmpresaArg)
        {
            try
            {
                // An empty pick leaves the row as it was.
                if (sboEmpresaArg.ObjetoSelecionado == null)
                    return;

                if (!(viewComp.GetFocusedRow() is EmpresaLocal empresaLocal))
	                return;

				// The database and the company name are copied together, so they always come from
				// the same SboEmpresa.
				empresaLocal.BancoDeDados = sboEmpresaArg.ObjetoSelecionado.BancoDeDados;
                empresaLocal.NomeDaEmpresa = sboEmpresaArg.ObjetoSelecionado.NomeDaEmpresa;
                viewComp.RefreshData();
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
            
        }

        private void RemoverColunasDesnecessarias()
        {
            // Lists every column defined after CodigoDaFilial in FormatarGrid, which leaves
            // Código, Banco de Dados, Nome da Empresa and Multi-filial showing. These settings are
            // still loaded and saved with each object.
            List<string> colunas = new List<string> {nameof(EmpresaLocal.EnviarEmail), 
                nameof(EmpresaLocal.EnviarEmailParceiro),
                nameof(EmpresaLocal.EnviarEmailContato),
                nameof(EmpresaLocal.EmailSmtp),
                nameof(EmpresaLocal.EmailPorta),
                nameof(EmpresaLocal.Email),
                nameof(EmpresaLocal.EmailHabilitaTls),
                nameof(EmpresaLocal.EmailUsuario),
                nameof(EmpresaLocal.EmailCc),
                nameof(EmpresaLocal.EmailTeste),
                nameof(EmpresaLocal.EmailCustomizaMensagem),
                nameof(EmpresaLocal.EmailMensagemCustomizada),
                nameof(EmpresaLocal.EmailCustomizaAssunto),
                nameof(EmpresaLocal.EmailAssuntoCustomizado),
                nameof(EmpresaLocal.EnviarBoleto),
                nameof(EmpresaLocal.EnviarXml),
                nameof(EmpresaLocal.EnviarDanfe),
                nameof(EmpresaLocal.DiretorioDanfe),
                nameof(EmpresaLocal.DiretorioXml),
                nameof(EmpresaLocal.Impressora),
                nameof(EmpresaLocal.ServicoHabilitado),
                nameof(EmpresaLocal.ImpressaoBoleto),
                nameof(EmpresaLocal.ImpressaoDeDanfe),
                nameof(EmpresaLocal.DiretorioParaBoleto),
                nameof(EmpresaLocal.SalvarBoleto),
                nameof(EmpresaLocal.UsaTaxNfe),
                nameof(EmpresaLocal.UsaTaxNfse),
                nameof(EmpresaLocal.GerarBoletoAposAutorizacaoNf),
                nameof(EmpresaLocal.FormaDePagamento),
                nameof(EmpresaLocal.TentativaGeracaoBoleto),
                nameof(EmpresaLocal.DiretorioDanfeNfse),
                nameof(EmpresaLocal.DiretorioXmlNfse),
                nameof(EmpresaLocal.DiretorioNfModel21),
                nameof(EmpresaLocal.DiretorioNfModel22),
                nameof(EmpresaLocal.EmailNaoEnviarDocumentoEmAnexo),
                nameof(EmpresaLocal.EnviarEmailProjeto),
                nameof(EmpresaLocal.NomeDoPdfDoBoleto),
                nameof(EmpresaLocal.OrganizarDiretorioPorData),
                nameof(EmpresaLocal.OrganizarDiretorioPorContrato),
                nameof(EmpresaLocal.EmailCustomizarQuery),
                nameof(EmpresaLocal.EmailQueryCustomizada),
                nameof(EmpresaLocal.DiaBuscaDocumento)
            };

            viewComp.SetVisible(colunas, false);
        }

        /// <summary>
        /// Turns a typed value on a row with no EmpresaLocal behind it into a new object. The grid
        /// places its new-item row at the bottom.
        /// </summary>
        private void ViewComp_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Rows already backed by an object are edited in place by the grid binding, so
                // nothing more is needed for them.
                if (viewComp.GetRow(e.RowHandle) is EmpresaLocal)
                    return;

                // The value is read from the active editor, not from e.Value.
                var editor = (sender as GridView)?.ActiveEditor;

                var objeto = new EmpresaLocal();
                var lista = (List<EmpresaLocal>)grdComp.DataSource;
                // Appending to the DataSource list itself puts the new object in the same list
                // that ObterListaDeEmpresaLocal returns, so Ok saves it.
                lista.Add(objeto);

                // Maps the column's FieldName to the EmpresaLocal property of that name. The
                // object was already added, so it stays in the list even when the return below is
                // taken.
                var prop = objeto.GetType().GetProperty(e.Column.FieldName);

                if (prop == null)
                    return;

                prop.SetPropertyValue(objeto, editor?.EditValue);

                viewComp.RefreshData();
                // The appended object is last in the list. For example, after adding to five rows
                // it is at index 5, which is its row handle while the view is not sorted or
                // filtered.
                viewComp.FocusedRowHandle = lista.Count - 1;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void AlteraParaUpdateSeNecessario()
        {
            // Calls UpdateFormMode only on the first change, not again for each later edit.
            if (FormMode != BoFormMode.OK)
                UpdateFormMode(cmdOk, BoFormMode.OK);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without saving; edits exist only in the grid list, so they are dropped.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a separate, save-specific permission, checked on every click before
                // either branch runs.
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoEmpresaAtualizar, TipoDePermissaoEnum.Atualizacao, true);

                // In Find mode nothing has changed since the last load or save, so Ok only
                // confirms and closes.
                if (FormMode == BoFormMode.Find)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Sends the whole grid list, unchanged rows included. An empty list skips the
                    // service call but still reloads and shows the success message.
                    List<EmpresaLocal> listaEmpresaLocal = ObterListaDeEmpresaLocal();

                    if (listaEmpresaLocal.Any())
                    {
                        _servicoDeEmpresaLocal.Salvar(listaEmpresaLocal);
                    }

                    // Reloading shows what the service now holds, and Find mode makes the next Ok
                    // close again until another edit.
                    PreencherGrid();
                    UpdateFormMode(cmdOk, BoFormMode.Find);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }

        }

        private List<EmpresaLocal> ObterListaDeEmpresaLocal()
        {
            // PreencherGrid and ViewComp_CellValueChanged both work on a List<EmpresaLocal>, so
            // this returns that same list object.
            return grdComp.DataSource as List<EmpresaLocal>;
        }

        private void cmdConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first selected row. With no row selected the indexing throws and the
                // catch shows the error.
                var objeto = viewComp.GetRow(viewComp.GetSelectedRows()[0]) as EmpresaLocal;

                if (objeto == null)
                    return;

                // A row with code 0 has not been given a code yet, so its settings dialog is
                // refused.
                if (objeto.Codigo == 0)
                    throw new Exception("Selecione uma empresa para a configuração de e-mail.");

                FormEmpresaLocal formEmpresaLocal = new FormEmpresaLocal(objeto);
                // Only an OK result reloads the grid; cancelling leaves the current list, with any
                // unsaved edits, as it is.
                if (formEmpresaLocal.ShowDialog(this) != DialogResult.OK)
                    return;

                PreencherGrid();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            
        }

        private void cmdCertificado_Click(object sender, EventArgs e)
        {
            try
            {


                // Same row selection and code rule as cmdConfig_Click.
                var objeto = viewComp.GetRow(viewComp.GetSelectedRows()[0]) as EmpresaLocal;

                if (objeto == null)
                    return;

                if (objeto.Codigo == 0)
                    throw new Exception("Selecione uma empresa para a configuração de certificado.");

                FormEmpresaLocalCertificadoLista form = new FormEmpresaLocalCertificadoLista(objeto);
                // The grid is not reloaded afterwards.
                form.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void CmdLogOnClick(object sender, EventArgs e)
        {
            try
            {
                // DevExpress uses negative row handles for no focus, group rows and the new-item
                // row, so only a data row gets past this check.
                var rowHandle = viewComp.FocusedRowHandle;

                if (rowHandle < 0)
                    throw new Exception("Não há linha selecionada");

                // A direct cast: a null row stays null and returns below.
                var GetSelectedRow = (EmpresaLocal)viewComp.GetRow(rowHandle);


                if (GetSelectedRow == null) return;

                VisualizarLog(GetSelectedRow);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Same steps as CmdLogOnClick, reached from the grid's context menu.
        /// </summary>
        private void mnuViewLog_Click(object sender, EventArgs e)
        {
            try
            {
                var rowHandle = viewComp.FocusedRowHandle;

                if (rowHandle < 0)
                    throw new Exception("Não há linha selecionada");

                var GetSelectedRow = (EmpresaLocal)viewComp.GetRow(rowHandle);


                if (GetSelectedRow == null) return;

                VisualizarLog(GetSelectedRow);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void VisualizarLog(EmpresaLocal empresaLocal)
        {
            // Filters the log by the add-on database, the class name and the company code. For
            // code 12 named "Matriz", Objeto is "12" and Origem is "Empresa: 12 - Matriz".
            FiltroLogCadastro filtroLogCadastro = new FiltroLogCadastro
            {
                Ambiente = _bancoDeDadosAddon.BancoDeDados
                , Classe = nameof(EmpresaLocal)
                , Objeto = empresaLocal.Codigo.ToString()
                , Origem = $"Empresa: {empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}"
            };

            // The filter is passed to the resolved form as the named argument "filtroLogCadastro".
            FormLogCadastroList formLogCadastroList = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>("filtroLogCadastro", filtroLogCadastro));
            formLogCadastroList.ShowDialog(this);
        }

        private void cmdImportar_Click(object sender, EventArgs e)
        {
            try
            {
                FormEmpresaLocalImportacaoFilial formEmpresaLocalImportacaoFilial = new FormEmpresaLocalImportacaoFilial();
                // Imports only when the dialog returns OK; otherwise nothing changes.
                if (formEmpresaLocalImportacaoFilial.ShowDialog() != DialogResult.OK)
                    return;

                List<EmpresaLocal> lista = formEmpresaLocalImportacaoFilial.EmpresasLocais;

                // The imported list goes straight to the service, and the reload then shows it
                // without going through Ok.
                _servicoDeEmpresaLocal.Importar(lista);

                PreencherGrid();
            }
            catch(Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        
        private void AoClicarNoBotaoAtualizarBD(object sender, EventArgs e)
        {
            try
            {
                // Works on a fresh list from the service, not the grid's list, so unsaved grid
                // edits are not sent, and the reload below drops them.
                List<EmpresaLocal> lista = _servicoDeEmpresaLocal.ObterTodas();

                _servicoDeEmpresaLocal.AtualizarBancoDeDadosCCC(lista);

                PreencherGrid();
            }
            catch(Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

		/// Clean up any resources being used.
		protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and only when it was created.
            if (disposing && (components != null))
			{
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        
		/// <summary>
		/// Creates the grid, its view and the buttons, with the new-item row at the bottom that
		/// feeds ViewComp_CellValueChanged. Every button except cmdLog gets its Click handler here.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.cmdConfig = new Obberel.UI.Button();
            this.cmdCertificado = new Obberel.UI.Button();
            this.grdComp = new Obberel.UI.DataGrid();
            this.viewComp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdImportar = new Obberel.UI.Button();
            this.cmdLog = new Obberel.UI.Button();
            this.botaoAtualizar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewComp)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(99, 355);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 23);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(13, 355);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 23);
            this.cmdOk.TabIndex = 12;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdConfig
            // 
            this.cmdConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdConfig.Location = new System.Drawing.Point(402, 355);
            this.cmdConfig.Name = "cmdConfig";
            this.cmdConfig.Size = new System.Drawing.Size(80, 23);
            this.cmdConfig.TabIndex = 14;
            this.cmdConfig.Text = "Configurações";
            this.cmdConfig.Click += new System.EventHandler(this.cmdConfig_Click);
            // 
            // cmdCertificado
            // 
            this.cmdCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCertificado.Location = new System.Drawing.Point(485, 355);
            this.cmdCertificado.Name = "cmdCertificado";
            this.cmdCertificado.Size = new System.Drawing.Size(80, 23);
            this.cmdCertificado.TabIndex = 14;
            this.cmdCertificado.Text = "Certificado";
            this.cmdCertificado.Click += new System.EventHandler(this.cmdCertificado_Click);
            // 
            // grdComp
            // 
            this.grdComp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdComp.DontSavePosition = false;
            this.grdComp.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdComp.Location = new System.Drawing.Point(8, 8);
            this.grdComp.MainView = this.viewComp;
            this.grdComp.Name = "grdComp";
            this.grdComp.Size = new System.Drawing.Size(880, 329);
            this.grdComp.TabIndex = 91;
            this.grdComp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewComp});
            // 
            // viewComp
            // 
            this.viewComp.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewComp.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewComp.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewComp.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewComp.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewComp.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewComp.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewComp.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewComp.GridControl = this.grdComp;
            this.viewComp.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewComp.Name = "viewComp";
            this.viewComp.OptionsView.ColumnAutoWidth = false;
            this.viewComp.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewComp.OptionsView.ShowDetailButtons = false;
            this.viewComp.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewComp.OptionsView.ShowGroupPanel = false;
            // 
            // cmdImportar
            // 
            this.cmdImportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImportar.Location = new System.Drawing.Point(319, 355);
            this.cmdImportar.Name = "cmdImportar";
            this.cmdImportar.Size = new System.Drawing.Size(80, 23);
            this.cmdImportar.TabIndex = 14;
            this.cmdImportar.Text = "Importar";
            this.cmdImportar.Click += new System.EventHandler(this.cmdImportar_Click);
            // 
            // cmdLog
            // 
            this.cmdLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLog.Location = new System.Drawing.Point(238, 355);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new System.Drawing.Size(75, 23);
            this.cmdLog.TabIndex = 92;
            this.cmdLog.Text = "Log";
            // 
            // botaoAtualizar
            // 
            this.botaoAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.botaoAtualizar.Location = new System.Drawing.Point(571, 355);
            this.botaoAtualizar.Name = "botaoAtualizar";
            this.botaoAtualizar.Size = new System.Drawing.Size(80, 23);
            this.botaoAtualizar.TabIndex = 93;
            this.botaoAtualizar.Text = "Atualizar BD";
            this.botaoAtualizar.Click += new System.EventHandler(this.AoClicarNoBotaoAtualizarBD);
            // 
            // FormEmpresaLocalLista
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 390);
            this.Controls.Add(this.botaoAtualizar);
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.grdComp);
            this.Controls.Add(this.cmdCertificado);
            this.Controls.Add(this.cmdImportar);
            this.Controls.Add(this.cmdConfig);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormEmpresaLocalLista";
            this.Text = "Lista de Empresas";
            ((System.ComponentModel.ISupportInitialize)(this.grdComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewComp)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
