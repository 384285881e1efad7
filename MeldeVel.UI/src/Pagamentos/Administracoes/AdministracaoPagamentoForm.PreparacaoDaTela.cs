/*
 * Sets up the payment administration form and handles importing DDA records from an API origin
 * chosen in a menu. CarregarDadosAuxiliares reads repositories, services and enumerations into
 * form fields, and helpers such as PreencherComboGrupoParceiro later read those fields, so it has
 * to run before PrepararTela. PrepararTela then fills combos, formats grids, builds context menus
 * and subscribes event handlers. The DDA import runs on a BackgroundWorker while a modal progress
 * form is shown. Errors on that worker are carried back to the UI thread through a captured
 * variable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios;
using MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Properties;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        #region [ Metodos auxiliares ]
        /// <summary>
        /// Defini quais imagem exibir dependendo do tipo de retorno da origem.
        /// </summary>
        /// <returns>Retorna uma imagem com as opções de API.</returns>
        private static Image ObterImagemParaOMenu(OrigemDeImportacaoDeDdaApi origemDeImportacaoDeDdaApi)
        {
            // Picks the menu icon from the origin's communication type. Any type other than text,
            // XML or JSON returns null, so that menu item is shown without an image.
            switch (origemDeImportacaoDeDdaApi.TipoDeComunicacao)
            {
                case Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum.Texto:
                    return Resources.Text;
                case Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum.Xml:
                    return Resources.Xml;
                case Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum.Json:
                    return Resources.Json;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Exibe a listagem e efetua o tratamento do evento do menu.
        /// </summary>
        private void origemDaImportacaoDeDdaApiMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Only menu items are accepted here, because the chosen origin is read from the
                // item's Tag.
                if (sender is not ToolStripMenuItem menuItem)
                {
                    throw new Exception("O menu que foi clicado não uma origem de importação válida");
                }

                // The permission check runs before any dialog opens, so a user without the add
                // permission for DDA never reaches the parameter screen.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaAdd, TipoDePermissaoEnum.Adicionar, true);

                // The single origin is wrapped in a list because both the parameter form and
                // ImportarDda receive a collection of origins. If the Tag holds anything else, the
                // cast throws and the outer catch shows the error.
                var origemDaImportacao = new List<OrigemDeImportacaoDeDdaApi>()
                {
                    (OrigemDeImportacaoDeDdaApi) menuItem.Tag
                };

                var worker = new BackgroundWorker();

                // The progress form is built around the same worker that performs the import, with
                // the decimal 1 converted to the int 1.
                var progressBar = new FormBarraDeProgresso(worker, 1m.To<int>());

                // Exceptions thrown inside DoWork run on the worker thread and would never reach
                // the catch below, so they are stored here and rethrown later on the UI thread.
                var excessao = default(Exception);

                // The parameter form is resolved with the origin list passed under the name
                // "origemDeImportacaoDeDdaApi".
                var tela = this.Resolve<ParamImportacaoDdaWebServiceForm>(new KeyValuePair<string, object>("origemDeImportacaoDeDdaApi", origemDaImportacao));

                // Cancelling is signalled with an exception, so the outer catch shows it as an
                // error message and the worker is never started.
                if (tela.ShowDialog(this) != DialogResult.OK)
                {
                    throw new Exception("Operação de importação cancelada!");
                }

                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;

                worker.WorkerSupportsCancellation = true;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Each progress report from the import service is forwarded through
                        // StepProgress to the worker, which feeds the progress form.
                        _servicoDeDda.ImportarDda(null, string.Empty, origemDaImportacao, (progresso, total, mensagem) =>
                        {
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception erro)
                    {
                        excessao = erro;
                    }
                };
                // The worker starts before the dialog is shown, and ShowDialog blocks here until
                // the progress form closes. Only after that are the DDA list refreshed and the
                // captured error checked.
                worker.RunWorkerAsync();
                progressBar.ShowDialog(this);

                // The refresh runs before the stored error is rethrown, so the list is reloaded
                // whether or not the import failed.
                AplicarFiltroParaBuscaDeDda();

                if (excessao != null)
                    throw excessao;

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception erro)
            {
                this.ShowMessageError(erro);
            }
            finally
            {
                // Being in finally, the cursor is restored on success, on cancel and on error
                // alike.
                Cursor.Current = Cursors.Default;
            }

        }
        /// <summary>
        /// Exibe ou esconde o item de API do menu de pagamentos a partir da regras.
        /// </summary>
        private void ExibirEsconderApiOnline()
        {
            // Visibility of the online API button is decided entirely by the payment service.
            cmdApiOnline.Visible = _servicoDePagamento.EhParaExibirPagamentoOnline();
        }
        /// <summary>
        /// Carrega os dados necessários para atribuícões no form
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            var todasAsFiliais = _todasAsFiliais.ObterTodas();

            // Reset to an empty list so the field is never null when the branch restriction is
            // off.
            _filiaisUsuario = new List<FilialUsuario>();

            // Buscar Filiais do usuario caso exija.
            if (_exibirSomenteTituloFilialUsuario)
            {
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
                // Keeps only the branches whose code appears among the user's branch links. For
                // example, a user linked to codes 2 and 5 sees just those two branches. A user
                // with no links sees only the "all" entry added below.
                _filiais = todasAsFiliais.Where(fi => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(fi.Codigo)).ToList();
            }
            else
            {
                // The list returned by ObterTodas is used directly, and the Insert below adds to
                // that same list.
                _filiais = todasAsFiliais;
            }

            // Inserir na primeira posicao o codigo 0 para representar todas as filiais.
            _filiais.Insert(0, new Filial() { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });

            _todoOsStatusDosBoletosString = this.Resolve<ITodosOsBoletoStatus>().ObterTodosString();
            _todoOsStatusDasTransferencias = this.Resolve<ITodosOsBoletoStatus>().ObterTodos();
            _meiosPgto = this.Resolve<ITodosOsTiposDeMeioDePgto>().Todos();
            // ToDictionary throws if two payment means share a Codigo. The result becomes a list
            // of key/value pairs for binding.
            _tiposDePagamento = _meiosPgto.ToDictionary(x => x.Codigo, x => x.Descricao).ToList();
            _todasSituacaoBoleto = this.Resolve<ITodasAsSituacoesDoBoleto>().ObterTodos();
            // Codes are converted to int before being used as keys, so two codes that convert to
            // the same int would make ToDictionary throw.
            _todosTiposDeTransferencia = _todosTipoDeTransferencia.ObterTodos().ToDictionary(c => c.Codigo.To<int>(), c => c.Descricao).ToList();
            _todosSegmentosDeBoleto = this.Resolve<ITodosTipoSegmentoDeBoleto>().ObterTodos();
            _todasFormaDePagamentoBanco = this.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>().ObterTodos();
            _viculoFormaDePagamento = this.Resolve<ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>().Todos();
            _formasDePagamentoTipoPagamento = this.Resolve<ITodasAsFormasDePagamento>().ObterPorTipo(TiposDaFormaDePagamento.Pagamento);

            _status = this.Resolve<ITodosStatusDda>().ObterTodos();
            _tipoDeDesconto = DdaCodigoDeDesconto.GetDdaCodigoDeDesconto().ToList();
            _tipoDeMulta = DdaCodigoDeMulta.GetDdaCodigoDeMulta().ToList();
            _tipoJuroMota = DdaCodigoDeJurosMora.GetDdaCodigoDeJurosMora().ToList();
            _tipoDeProtesto = DdaCodigoParaProtesto.GetDdaCodigoParaProtesto().ToList();
            _todasOrigensDeOcorrencias = OrigemDaOcorrenciaDoPagamento.GetOrigemDaOcorrenciaDoPagamento().ToList();
            _usuariosSbo = this.Resolve<ITodosOsUsuariosSbo>().ObterTodos();
            _dicionarioDeTodosOsContratos = _servicoDoContrato.ObterTodos();

            var gEnum = this.Resolve<ITodosOsEnumeradores>();

            _tipoContaBancaria = gEnum.ObterTodos<TipoContaBancariaEnum>();
            _tipoChavePix = gEnum.ObterTodos<TipoChavePixEnum>();

            _servicoDeSboCentroDeCusto = this.Resolve<IServicoDeSboCentroDeCusto>();

            // When no parameter is stored, a new default Parametro is used, so later reads of
            // _parametroPagamento need no null check.
            _parametroPagamento = _servicoDeParametro.Obter() ?? new MeldeVel.Dominio.Pagamentos.Parametros.Parametro();

            _gruposParceiro = this.Resolve<ITodosOsGrupoParceiro>().ObterTodos();

            _tiposDeJuros = this.Resolve<ITodosOsEnumeradores>().ObterTodos<Dominio.Pagamentos.Parcelas.ParcelaTipoDeJurosEnum>();

            // Built the same way as _todosTiposDeTransferencia, using the enumeration's ID as the
            // int key and its Description as the text.
            _todosTiposDeTransferenciaPadrao = gEnum.ObterTodos<Dominio.Pagamentos.Enums.TipoTransferenciaPadraoEnum>().ToDictionary(c => c.ID.To<int>(), c => c.Description).ToList();

            _tipoInscricaoTerceiro = gEnum.ObterTodos<EnumTipoDeInscricaoGenerico>();
        }
        /// <summary>
        /// Prepara as controles para exibição
        /// </summary>
        private void PrepararTela()
        {
            // Filters, partner and project choosers and combos are set first. Grid formatting
            // follows, and the two occurrence grids share one formatting routine. Menus come after
            // that, then visibility, combo choices and event wiring.
            DefinirFiltrosInicias();
            DefinaEscolhaParceiroDeNegocios();
            DefinirEscolhaProjetos();
            PreencherComboDeFilial();
            PreencherComboGrupoParceiro();
            PreencherComboFormaPagamento();
            PreencherMeioPagamentos();
            FormatarListaDeParcelas();
            FormatarListaDeTransferenciaEntreContas();
            FormatarListaDeTransferenciaParaCliente();
            FormatarListaOcorrenciaDoPagamento(gridViewTransfOcorrencia);
            FormatarListaOcorrenciaDoPagamento(viewTransfClienteOcorrencia);
            FormatarListaDeBoletos();
            FormatarListaDeParcelasDosPagamentos();
            FormatarListaOcorrenciaPagamentos();
            FormatarListaDeDda();
            FormatarParcelasDda();
            FormatarParcelasTransferenciaParaCliente();

            CriarMenuDeMeiosDePagamento();
            CriarMenuParaComprovantePagamento();
            CriarMenuParaComprovantePagamentoTransferenciaCliente();
            CriarMenuParaComprovantePagamentoTransferenciaEntreConta();
            CriarMenuDeVinculoAutomaticoDeDda();

            parceiroDeNegocioLinked.Visible = false;
            parceiroDeNegocioPrevisaoLinked.Visible = false;
            projetoLinked.Visible = false;
            OcultarPainelMeioPagamentoParcelas();
            // The close button appears only on the header of the active payment-means tab.
            paginasDeMeioDepagamento.ClosePageButtonShowMode = ClosePageButtonShowMode.InActiveTabPageHeader;
            DefinirControlesDePrevisaoNaMesmaPosicao();
            DefinirEscolhasParaComoboExibirSituacaoBoleto();
            DefinirEscolhasParaComoboExibirSituacaoDeTransferencia(checkedComboBoxEditSituacaoTransf);
            DefinirEscolhasParaComoboExibirSituacaoDeTransferencia(checkedComboBoxEditSituacaoTransfCliente);
            DefinirEscolhasParaComoboDeStatusDoBoleto();
            DefinirEscolhasParaComoboDeStatusDoTransferencia(checkedComboBoxEditStatusTransf);
            DefinirEscolhasParaComoboDeStatusDoTransferencia(checkedComboBoxEditStatusTransfCliente);
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            CriarMenuAlterarSituacaoECopiarPara();
            // From here on, handlers are subscribed with +=, so calling PrepararTela a second time
            // would attach them again and each event would fire its handler twice.
            paginasDeMeioDepagamento.CloseButtonClick += PaginasDeMeioDepagamento_CloseButtonClick;
            buttonLimparFiltroDDAs.Click += ButtonLimparFiltroDDAs_Click;
            buttonCancelarDda.Click += ButtonCancelarDda_Click;
            buttonCancelarPagamento.Click += ButtonCancelarPagamento_Click;

            // Every date filter shares LimparCampoData_KeyDown, so they all clear with the same
            // key handling.
            dataLancamentoInicialEdit.KeyDown += LimparCampoData_KeyDown;
            dataLancamentoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoInicialEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataDaPrevisaDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataPrevisaoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoInicialEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoDdaInicialEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoDdaFinalEdit.KeyDown += LimparCampoData_KeyDown;
            dataLancamentoTransfDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataLancamentoTransfAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoTrasnfDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoTrasnfAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataPagamentoSugestaoEdit.KeyDown += LimparCampoData_KeyDown;

            buttonDesfazerVinculoDda.Click += ButtonDesfazerVinculoDda_Click;
            Resize += AdministracaoPagamentoForm_Resize;
            this.closeButton.Click += CloseButton_Click;
            tipoDePagamentoCombo.SelectedValueChanged += TipoDePagamentoCombo_SelectedValueChanged;
            numeroNotaEdit.ButtonClick += NumeroNotaEditOnButtonClick;

            // Sets the initial position of the divider between the installment grid and the
            // payment grid.
            divisorEntreParcelaEPagamento.SplitterPosition = 250;

            // The handler is attached to _numeroDoDocumentoEditTextButton before
            // AlterarCampoNumeroDocumentoParaTextBoxButton runs at the end of this method.
            _numeroDoDocumentoEditTextButton.ButtonClick += NumeroDocumentoEditOnButtonClick;

            CriarMenuApiOnline();
            AlterarCampoNumeroDocumentoParaTextBoxButton();
        }

        private void NumeroNotaEditOnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The selection dialog opens with the notes already chosen in _numerosNotas.
                var selecaoDocumentos = new FormSelecaoDocumento(_numerosNotas, "Seleção de Notas");

                if (selecaoDocumentos.ShowDialog(this) == DialogResult.OK)
                {
                    // The stored note numbers are replaced only on OK, so cancelling keeps the
                    // previous selection.
                    _numerosNotas = selecaoDocumentos.NumerosDeDocumento;
                }
            }
            catch (Exception erro)
            {
                this.ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Preenche o combo de grupo de parceiro.
        /// </summary>
        private void PreencherComboGrupoParceiro()
        {
            // A -1 "Não Informado" entry is placed first and selected by default, so the combos
            // start with no partner group chosen.
            var gruposParceiro = new List<GrupoParceiro>
            {
                new GrupoParceiro
                {
                    Codigo = -1,
                    Nome = "Não Informado"
                }
            };

            gruposParceiro.AddRange(_gruposParceiro);

            cboGrupoParceiro.PreencherComboCom(gruposParceiro,
                c => c.Codigo,
                c => c.Nome
            );
            cboGrupoParceiro.AtribuirElementoPorCodigo(-1);

            // The same list instance is bound to the forecast combo, so both combos offer
            // identical choices.
            cboGrupoParceiroPrevisao.PreencherComboCom(gruposParceiro,
                c => c.Codigo,
                c => c.Nome
            );
            cboGrupoParceiroPrevisao.AtribuirElementoPorCodigo(-1);
        }

        /// <summary>
        /// Cria um menu e atribuí nos botões.
        /// </summary>
        private void CriarMenuApiOnline()
        {
            var menuApiOnline = new ContextMenuStrip();
            // Both items share the menuApiOnline_Click handler. Each one carries its process in
            // Tag, which tells the handler what to run.
            var enviarPagamentoItem = menuApiOnline.Items.Add("Enviar Pagamento", null, menuApiOnline_Click);
            enviarPagamentoItem.Tag = ProcessoEnvioPagamentoOnline;

            var consultarPagamentoItem = menuApiOnline.Items.Add("Consultar Pagamento", null, menuApiOnline_Click);
            consultarPagamentoItem.Tag = ProcessoConsultaPagamentoOnline;

            cmdApiOnline.ContextMenuStrip = menuApiOnline;
            // A left click on the button opens the same context menu at the cursor, extending up
            // and to the left.
            cmdApiOnline.Click += (sender, args) => cmdApiOnline.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft);
        }
        #endregion
    }
}
