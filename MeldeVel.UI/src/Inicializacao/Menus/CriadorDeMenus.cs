/*
 * Builds the add-on's menu tree inside the SAP Business One client and binds each leaf entry to a
 * handler, almost always one that opens a form. CreateMenus hangs a top-level popup under an
 * existing host menu and records its UID in the static MenuId. It then calls one builder method
 * per functional area; each adds a popup with string entries and, in most areas, a nested
 * "Configurações" popup. The collection builder returns its popup so CreateMenus can add that
 * area's configuration entries afterwards. Click events are bound to the generic ShowForm<T>,
 * which resolves the form type and shows it, so a new screen only needs a new MenuItem plus one
 * subscription.
 */
using Ninject;
using Obberel.UI;
using Obberel.UI.Helpers;
using System;
using System.Media;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.AdministracoesDeCredito.Configuracoes;
using MeldeVel.UI.AdministracoesDeCredito.HistoricosDeAdminCredito;
using MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito;
using MeldeVel.UI.AdministracoesDeCredito.RetornosDeAdminCredito;
using MeldeVel.UI.AdministracoesDeCredito.Scores;
using MeldeVel.UI.AnalisesFinanceiras.Parametros;
using MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.UI.ConciliacaoBancaria.Configuracoes;
using MeldeVel.UI.ConciliacaoBancaria.Processamentos;
using MeldeVel.UI.ConciliacaoDeCartao.AnaliseComissaoTarifas;
using MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento;
using MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda;
using MeldeVel.UI.ConciliacaoDeCartao.Contratos;
using MeldeVel.UI.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.UI.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.UI.CobrancaEletronica.AdministracoesDeAprovacao;
using MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.UI.CobrancaEletronica.Configuracoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques;
using MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Remessas;
using MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Retornos;
using MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;
using MeldeVel.UI.CobrancaEletronica.DocumentosSap;
using MeldeVel.UI.CobrancaEletronica.Emails;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.CobrancaEletronica.ImportacoesBoletosOutrosSoftware;
using MeldeVel.UI.CobrancaEletronica.InstrucoesDeProtesto;
using MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao;
using MeldeVel.UI.CobrancaEletronica.RemessasCobranca;
using MeldeVel.UI.CobrancaEletronica.Renegociacoes;
using MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeCobranca;
using MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.UI.IntegracaosVanOnline;
using MeldeVel.UI.LogsServicos;
using MeldeVel.UI.ParametrosGerais;
using MeldeVel.UI.ParametrosGerais.Certificados;
using MeldeVel.UI.Pagamentos;
using MeldeVel.UI.Pagamentos.Administracoes;
using MeldeVel.UI.Pagamentos.AdministracoesAprovacao;
using MeldeVel.UI.Pagamentos.Bancos;
using MeldeVel.UI.Pagamentos.OrdensDePagamento;
using MeldeVel.UI.Properties;
using MeldeVel.UI.Utilitarios;
using IApplication = SAPbouiCOM.IApplication;
using BoFormObjectEnum = SAPbouiCOM.BoFormObjectEnum;

namespace MeldeVel.UI.Inicializacao.Menus
{
    /// <summary>
    /// Holds the SAP application handle, the exception reporter and the general-parameter service,
    /// and uses them only while building menus and reacting to clicks.
    /// </summary>
    class CriadorDeMenus : ICriadorDeMenus
    {
        #region Composição

        /// <summary>
        /// Raw SAP UI application, taken from the ApplicationSAP singleton; used by ShowUdoForm and
        /// by the error message boxes in ShowForm&lt;T&gt;.
        /// </summary>
        private readonly IApplication _sboApp;
        /// <summary>
        /// Reports any exception that escapes CreateMenus; the click handlers report their own
        /// errors and do not use it.
        /// </summary>
        private readonly IMsgException _msgException;
        /// <summary>
        /// Read by CrieMenuLogsServico to decide whether the logs entry is created at all.
        /// </summary>
        private readonly IServicoDeParametrosGerais _servicoDeParametrosGerais;
        #endregion

        #region Constantes

        /// <summary>
        /// Caption of the top-level popup that every other menu built here hangs under.
        /// </summary>
        private const string MenuAddOnName = "BankPlus";

        #region Parâmtros

        /// <summary>
        /// Public, static and mutable: it stays null until CreateMenus has created the top popup,
        /// and each later call to CreateMenus overwrites it with the UID of the new popup.
        /// </summary>
        public static string MenuId;

        #endregion

        #endregion

        /// <summary>
        /// The exception reporter comes in through the constructor; the SAP handle comes from a
        /// singleton, and the parameter service is resolved on the spot through Resolve.
        /// </summary>
        public CriadorDeMenus(IMsgException msgException)
        {
            _msgException = msgException;
            _sboApp = ApplicationSAP.GetInstance().SAPApp;
            _servicoDeParametrosGerais = this.Resolve<IServicoDeParametrosGerais>();
        }

        /// <summary>
        /// One try block covers the whole build, so an exception in any step stops the remaining
        /// steps. Menus created before the failure stay in place, later ones are simply missing,
        /// and _msgException shows the error instead of letting it escape.
        /// </summary>
        public void CreateMenus()
        {
            try
            {
                // The host menu is looked up by its menu ID string; the add-on popup is created as
                // a child of it.
                var adminMenu = Application.GetInstance().GetMenu("43520");

                // mt_POPUP makes this a container for the area popups below; the icon comes from
                // the project's resources.
                var appMenu = new Obberel.UI.MenuItem(adminMenu, BoMenuType.mt_POPUP, MenuAddOnName, Resources.bankPlus16_N);
                // Read only after the MenuItem exists, because the UID belongs to the created
                // item.
                MenuId = appMenu.UID;

                // Second host menu, used only so the collection builder can add a print-centre
                // shortcut to it.
                var salesMenu = Application.GetInstance().GetMenu("2048");

                // Must run before the configMenu line below, which needs the returned "Cobrança"
                // popup as its parent.
                var colectionMenu = this.CriarMenuDeCobranca(appMenu, salesMenu);

                this.CrieMenuDePagamento(appMenu);

                this.CriaMenuDeConciliacaoDeCartao(appMenu);

                this.CriaMenuDeConciliacaoBancaria(appMenu);

                this.CriarMenuDeAnaliseFinanceira(appMenu);

                // This "Configurações" popup belongs to the collection area, not to the general
                // one built by CrieMenuDeConfiguracoes. It is created only after the payment,
                // card, bank reconciliation and financial-analysis popups already exist.
                var configMenu = new Obberel.UI.MenuItem(colectionMenu, BoMenuType.mt_POPUP, "Configurações");

                var companyMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Empresas");
                // ShowForm<T> is subscribed as a method group closed over the form type. The same
                // pattern is used for every form entry, so the handler's signature must keep
                // matching the MenuItem click event.
                companyMenu.OnAfterClick += ShowForm<FormEmpresaLocalLista>;

                var contratoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Contrato Bancário");
                contratoMenu.OnAfterClick += ShowForm<FormContratoBancarioLista>;

                var situacaoBoletoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Situações do Boleto Bancário");
                situacaoBoletoMenu.OnAfterClick += ShowForm<FormSituacaoDeBoletoLista>;

                var retornoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Parâmetros do Retorno");
                // Opens the form on OnBeforeClick, unlike the entries around it that use
                // OnAfterClick. The file mixes both stages, so check how the library raises each
                // event before switching an entry from one to the other.
                retornoMenu.OnBeforeClick += ShowForm<FormRetornoConfiguracao>;

                var parametroGeralCobranca = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Parâmetros Gerais");
                parametroGeralCobranca.OnAfterClick += ShowForm<FormConfiguracaoGeral>;

                var renegociacaoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Parâmetros Renegociação");
                renegociacaoMenu.OnAfterClick += ShowForm<FormRenegociacaoParametroLista>;

                var aprovRenegociacaoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Administração de Aprovação de Renegociação");
                aprovRenegociacaoMenu.OnAfterClick += ShowForm<FormAdministracaoDeAprovacaoCobrancaListar>;

                var instrucoesProtestoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Instruções de Protesto");
                instrucoesProtestoMenu.OnBeforeClick += ShowForm<FormInstrucaoDeProtesto>;

                var instrucoesProtestoPorClienteMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Instruções de Protesto / Cliente");
                instrucoesProtestoPorClienteMenu.OnBeforeClick += ShowForm<FormInstrucaoDeProtestoPorParceiro>;

                var configTemplate = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Configuração de Templates");
                configTemplate.OnAfterClick += this.ShowForm<FormTemplateEmailLista>;

                #region Integracao VAN

                // The VAN, general-configuration and logs popups are added last, after the
                // collection configuration entries.
                this.CrieMenuIntegracaoViaVan(appMenu);

                #endregion

                this.CrieMenuDeConfiguracoes(appMenu);

                // This call is the last step, so an exception thrown while reading parameters for
                // it lands in the catch below without preventing any other menu.
                this.CrieMenuLogsServico(appMenu);
            }
            catch (Exception ex)
            {
                _msgException.Show(ex);
            }
        }

        /// <summary>
        /// Adds the financial-analysis popup, with one direct entry and a "Configurações" popup
        /// holding two more entries. All three open their forms on OnBeforeClick.
        /// </summary>
        private void CriarMenuDeAnaliseFinanceira(Obberel.UI.MenuItem appMenu)
        {
            var menuAnalisesFinanceiras = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Análises Financeiras");

            var menuVisaoDeFluxo = new Obberel.UI.MenuItem(menuAnalisesFinanceiras, BoMenuType.mt_STRING, "Visões para Análises de Fluxo Financeiro");
            menuVisaoDeFluxo.OnBeforeClick += ShowForm<FormVisaoDeFluxoLista>;

            var menuConfiguracoes = new Obberel.UI.MenuItem(menuAnalisesFinanceiras, BoMenuType.mt_POPUP, "Configurações");

            var menuParametros = new Obberel.UI.MenuItem(menuConfiguracoes, BoMenuType.mt_STRING, "Parâmetros");
            menuParametros.OnBeforeClick += ShowForm<FormParametroAnaliseFinanceira>;

            var menuVinculosPartCategoria = new Obberel.UI.MenuItem(menuConfiguracoes, BoMenuType.mt_STRING, "Vínculo de Categoria a Parceiros");
            menuVinculosPartCategoria.OnBeforeClick += ShowForm<FormVinculoCategoriaParceiros>;

        }
        /// <summary>
        /// Adds the VAN integration popup: a history entry directly under it and a nested
        /// "Configurações" popup with the VAN list entry.
        /// </summary>
        private void CrieMenuIntegracaoViaVan(Obberel.UI.MenuItem appMenu)
        {
            var menuIntegracaoVANoOnline = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Integração com VAN via API");

            var menuHistorico = new Obberel.UI.MenuItem(menuIntegracaoVANoOnline, BoMenuType.mt_STRING, "Histórico de Integração com as VANs");
            menuHistorico.OnBeforeClick += this.ShowForm<FormHistoricoIntegracaoVanApi>;

            var configuracaoVanOnline = new Obberel.UI.MenuItem(menuIntegracaoVANoOnline, BoMenuType.mt_POPUP, "Configurações");

            var configuracaoMenu = new Obberel.UI.MenuItem(configuracaoVanOnline, BoMenuType.mt_STRING, "VANs");
            configuracaoMenu.OnBeforeClick += ShowForm<FormVanOnlineApiLista>;
        }

        /// <summary>
        /// The logs entry exists only when the general parameters can be read and SalvaLogNoBanco
        /// is true. The check runs once, at build time, so changing the flag later has no effect on
        /// the menu until CreateMenus runs again.
        /// </summary>
        private void CrieMenuLogsServico(Obberel.UI.MenuItem appMenu)
        {
            ParametroGeral parametroGeral = _servicoDeParametrosGerais.Obter();

            // If no general parameter record is returned, the method leaves quietly and no logs
            // entry is created.
            if (parametroGeral is null) return;

            if (!parametroGeral.SalvaLogNoBanco) return;

            //MENU DE ACESSO RAPIDO
            var menuLogServico = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_STRING, "Logs dos Erros de Serviços");
            // Placed directly under the top popup rather than inside a submenu, so it can be
            // reached in one step.
            menuLogServico.OnBeforeClick += this.ShowForm<LogsServicosForm>;
        }

        /// <summary>
        /// General add-on configuration: parameters, certificates, the permission command and
        /// links, followed by whatever entries the licence library adds to the same popup.
        /// </summary>
        private void CrieMenuDeConfiguracoes(Obberel.UI.MenuItem appMenu)
        {
            var menuConfiguracoes = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Configurações");

            var parametroGeralMenu = new Obberel.UI.MenuItem(menuConfiguracoes, BoMenuType.mt_STRING, "Parâmetros Gerais");
            parametroGeralMenu.OnAfterClick += ShowForm<ConfiguracaoGeralParametroForm>;

            var cadastroCertificadoMenu = new Obberel.UI.MenuItem(menuConfiguracoes, BoMenuType.mt_STRING, "Cadastro de Certificados");
            cadastroCertificadoMenu.OnAfterClick += ShowForm<ListaCertificadosForm>;

            var permissaoIntegrationBankMenu = new Obberel.UI.MenuItem(menuConfiguracoes, BoMenuType.mt_STRING, "Criar Permissões IntegrationBank");
            // The only entry in this file bound to an action instead of a form; the click runs the
            // permission creation directly.
            permissaoIntegrationBankMenu.OnAfterClick += this.CriarPermissaoIntegrationBank;

            var linksDaInvent = new Obberel.UI.MenuItem(menuConfiguracoes, BoMenuType.mt_STRING, "Links da Norvale");
            linksDaInvent.OnAfterClick += ShowForm<FormLinksInvent>;

            // The licence service receives the popup and creates its own entries under it, after
            // the four added above.
            LicenseControlLib.LicenseService.Instance.CreateMenu(menuConfiguracoes);
        }

        /// <summary>
        /// Runs Security.CheckNewPermision while the waiting-status helper shows its message. The
        /// success text reaches the status bar only if that call returns without throwing.
        /// </summary>
        private void CriarPermissaoIntegrationBank(Object sender, MenuEventArgs e)
        {
            try
            {
                WaitingStatusHelper.WaintigFor(() =>
                {
                    // An exception from the permission work is caught here, inside the waited
                    // action, and shown as a status-bar message. It is not raised out of the
                    // helper.
                    try
                    {
                        var security = new Security();
                        security.CheckNewPermision();
                        Obberel.UI.Application.GetInstance().SetTextOnStatusBar(
                            "Permissões criadas com sucesso!",
                            BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Success);
                    }
                    catch (Exception exc)
                    {
                        Obberel.UI.Application.GetInstance()
                            .SetTextOnStatusBar(exc.Message, BoMessageTime.bmt_Medium);
                    }
                }, "[MeldeVel] Aguarde... Criando permissões do BankPlus ...");
            }
            catch (Exception ex)
            {
                // Catches exceptions raised by the waiting helper itself, outside the action, and
                // reports them on the status bar in the same way.
                Obberel.UI.Application.GetInstance().SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Medium);
            }
        }
        /// <summary>
        /// Adds the card-reconciliation popup with three direct entries, a "Configurações" popup
        /// with two entries and an "Integrações Vendas" popup with the E-Extrato remittance entry.
        /// </summary>
        private void CriaMenuDeConciliacaoDeCartao(Obberel.UI.MenuItem appMenu)
        {

            var menuConciliacaoDeCartao = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Conciliação de Cartão");

            var menuConciliacaoDeCartaoVenda = new Obberel.UI.MenuItem(menuConciliacaoDeCartao, BoMenuType.mt_STRING, "Conciliação de Cartão - Vendas");
            menuConciliacaoDeCartaoVenda.OnAfterClick += ShowForm<ConciliacaoDeVendaForm>;

            var menuConciliacaoDeCartaoPagamento = new Obberel.UI.MenuItem(menuConciliacaoDeCartao, BoMenuType.mt_STRING, "Conciliação de Cartão - Pagamentos");
            menuConciliacaoDeCartaoPagamento.OnAfterClick += ShowForm<ConciliacaoDePagamentoForm>;

            var menuAnaliseDeComissoesTarifas = new Obberel.UI.MenuItem(menuConciliacaoDeCartao, BoMenuType.mt_STRING, "Análise de Comissões");
            menuAnaliseDeComissoesTarifas.OnAfterClick += ShowForm<AnaliseComissaoTarifaForm>;

            var baseConfigMenu = new Obberel.UI.MenuItem(menuConciliacaoDeCartao, BoMenuType.mt_POPUP, "Configurações");

            var contratoCartaoMenu = new Obberel.UI.MenuItem(baseConfigMenu, BoMenuType.mt_STRING, "Administração de Consolidadores");
            contratoCartaoMenu.OnAfterClick += ShowForm<ContratoDeCartaoFormList>;

            var menuEquipamentoCartao = new Obberel.UI.MenuItem(baseConfigMenu, BoMenuType.mt_STRING, "Equipamentos de Cartão de Crédito");
            menuEquipamentoCartao.OnAfterClick += ShowForm<EquipamentoDeCartaoFormList>;

            var menuVendaDeIntegracoes = new Obberel.UI.MenuItem(menuConciliacaoDeCartao, BoMenuType.mt_POPUP, "Integrações Vendas");

            var menuRemessaEExtrato = new Obberel.UI.MenuItem(menuVendaDeIntegracoes, BoMenuType.mt_STRING, "Remessa E-Extrato");
            menuRemessaEExtrato.OnAfterClick += ShowForm<FormRemessaDeVendaEExtrato>;
        }
        /// <summary>
        /// Adds the bank-reconciliation popup with the statement-processing entry and a
        /// "Configurações" popup holding the statement settings.
        /// </summary>
        private void CriaMenuDeConciliacaoBancaria(Obberel.UI.MenuItem appMenu)
        {
            var conciliacaoBancariaMenu = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Conciliação Bancária");
            var processamentoExtrato = new Obberel.UI.MenuItem(conciliacaoBancariaMenu, BoMenuType.mt_STRING, "Processamento de Extrato");
            processamentoExtrato.OnAfterClick += ShowForm<ExtratoBancarioProcessamentoForm>;

            var configMenu = new Obberel.UI.MenuItem(conciliacaoBancariaMenu, BoMenuType.mt_POPUP, "Configurações");

            var configExtrato = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Configurações de Extrato");
            configExtrato.OnAfterClick += ShowForm<ExtratoConfiguracaoForm>;
        }

        /// <summary>
        /// Adds the payment popup with four direct entries and a "Configurações" popup of five.
        /// Every entry in this area opens its form on OnAfterClick.
        /// </summary>
        private void CrieMenuDePagamento(Obberel.UI.MenuItem appMenu)
        {

            var pagamentoMenu = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Pagamento");

            var administracaoPagamentoMenu = new Obberel.UI.MenuItem(pagamentoMenu, BoMenuType.mt_STRING, "Administração de Pagamentos");
            administracaoPagamentoMenu.OnAfterClick += ShowForm<AdministracaoPagamentoForm>;

            var aprovacaoPagamentoMenu = new Obberel.UI.MenuItem(pagamentoMenu, BoMenuType.mt_STRING, "Aprovação de Previsão de Pagamento");
            aprovacaoPagamentoMenu.OnAfterClick += ShowForm<AprovacaoDePrevisoesPagamentosForm>;

            var ordemPagamentoMenu = new Obberel.UI.MenuItem(pagamentoMenu, BoMenuType.mt_STRING, "Ordem de Pagamento Eletrônico");
            ordemPagamentoMenu.OnAfterClick += ShowForm<OrdemDePagamentoForm>;

            var retornoOrdemPagamentoMenu = new Obberel.UI.MenuItem(pagamentoMenu, BoMenuType.mt_STRING, "Retorno da Ordem de Pagamento Eletrônico");
            retornoOrdemPagamentoMenu.OnAfterClick += ShowForm<RetornoOrdemDePagamentoForm>;

            var configMenu = new Obberel.UI.MenuItem(pagamentoMenu, BoMenuType.mt_POPUP, "Configurações");

            var configBanck = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Configuração de Dados Bancários");
            configBanck.OnAfterClick += ShowForm<ConfiguracaoBancariaForm>;

            var contratoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Contratos de Pagamento");
            contratoMenu.OnAfterClick += ShowForm<ContratosBancariosForm>;

            var parametroMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Parâmetros Gerais");
            parametroMenu.OnAfterClick += ShowForm<ParametrosGeraisForm>;

            var vinculoMeioPgtoMenu = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Vínculo de Tipos de Meios de Pagamento c/ Formas e Pagamento");
            vinculoMeioPgtoMenu.OnAfterClick += ShowForm<VinculosMeiosPagamentoForm>;

            var administracaoAprovacao = new Obberel.UI.MenuItem(configMenu, BoMenuType.mt_STRING, "Administração de Aprovação");
            administracaoAprovacao.OnAfterClick += ShowForm<AdministracaoDeAprovacaoListaForm>;
        }

        /// <summary>
        /// Builds the collection area and returns its popup to CreateMenus. The cheque-custody and
        /// credit-administration popups are added between the "Contas a Receber" and "Renegociação"
        /// entries, because the builders run at that point. The method also adds one entry outside
        /// the add-on, to the sales menu passed in.
        /// </summary>
        private Obberel.UI.MenuItem CriarMenuDeCobranca(Obberel.UI.MenuItem appMenu, Obberel.UI.MenuItem salesMenu)
        {
            var cobrancaMenu = new Obberel.UI.MenuItem(appMenu, BoMenuType.mt_POPUP, "Cobrança");

            var centroImpressaoMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Centro de Impressão de Documentos");
            centroImpressaoMenu.OnAfterClick += ShowForm<FormImpressaoDeDocumento>;

            var boletoMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Títulos Bancários");
            boletoMenu.OnBeforeClick += ShowForm<FormManutencaoBoleto>;

            var contaAReceberMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Contas a Receber");
            contaAReceberMenu.OnBeforeClick += ShowForm<FormContaAReceber>;

            // Both helpers attach their popups to cobrancaMenu, so they must run after it is
            // created.
            CriarMenuCustodiaCheque(cobrancaMenu);
            CriarMenuAdminCredito(cobrancaMenu);

            var renegociacaoBoletoMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Renegociação");
            renegociacaoBoletoMenu.OnBeforeClick += ShowForm<FormRenegociacao>;

            var avulsoMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Cobranças Avulsas");
            avulsoMenu.OnAfterClick += ShowForm<FormBoletoAvulsoAdministracao>;

            var remessaMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Arquivo de Remessa");
            remessaMenu.OnBeforeClick += ShowForm<FormRemessaCobranca>;

            var retornoMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Arquivo de Retorno");
            retornoMenu.OnAfterClick += ShowForm<FormRetornoDeCobranca>;

            var debitoCcMenu = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_STRING, "Retorno de Cadastramento de Débito Automático");
            debitoCcMenu.OnAfterClick += ShowForm<RetornoDeDebitoCcForm>;

            // This entry goes under the host sales menu rather than the add-on popup. It opens the
            // same form type as centroImpressaoMenu, so the print centre can be reached from both
            // places.
            var centroImpressaoSalesMenu = new Obberel.UI.MenuItem(salesMenu, BoMenuType.mt_STRING, "Centro de Impressão");
            centroImpressaoSalesMenu.OnAfterClick += ShowForm<FormImpressaoDeDocumento>;

            #region Integracao

            // The "Integração" popup is added last in this method, after the sales-menu entry, and
            // holds the two import and migration assistants.
            var menuIntegracao = new Obberel.UI.MenuItem(cobrancaMenu, BoMenuType.mt_POPUP, "Integração");

            var importaBoletosOutroSoftwareMenu = new Obberel.UI.MenuItem(menuIntegracao, BoMenuType.mt_STRING, "Assistente para Importação de Boletos de Outros Softwares");
            importaBoletosOutroSoftwareMenu.OnAfterClick += this.ShowForm<FormImportacaoBoletosOutroSoftware>;

            var processoMigracaoMenu = new Obberel.UI.MenuItem(menuIntegracao, BoMenuType.mt_STRING, "Assistente para Migração de Dados");
            processoMigracaoMenu.OnAfterClick += this.ShowForm<FormProcessoDeMigracao>;

            #endregion

            return cobrancaMenu;
        }

        /// <summary>
        /// Adds the cheque-custody popup under the collection menu: administration opens on
        /// OnAfterClick, while remittance and return open on OnBeforeClick.
        /// </summary>
        private void CriarMenuCustodiaCheque(Obberel.UI.MenuItem menuDeCobranca)
        {
            var custodiaDeChequeMenu = new Obberel.UI.MenuItem(menuDeCobranca, BoMenuType.mt_POPUP, "Custódia de Cheques");

            var administracaoDeCusdDeCheque = new Obberel.UI.MenuItem(custodiaDeChequeMenu, BoMenuType.mt_STRING, "Administração da Custódia de Cheques");
            administracaoDeCusdDeCheque.OnAfterClick += ShowForm<FormAdministracaoCustodiaDeCheque>;

            var remessaCustodiaDeChequeMenu = new Obberel.UI.MenuItem(custodiaDeChequeMenu, BoMenuType.mt_STRING, "Remessa de Custódia de Cheques");
            remessaCustodiaDeChequeMenu.OnBeforeClick += ShowForm<FormRemessaCustodiaCheque>;

            var retornoCustodiaDeChequeMenu = new Obberel.UI.MenuItem(custodiaDeChequeMenu, BoMenuType.mt_STRING, "Retorno de Custódia de Cheques");
            retornoCustodiaDeChequeMenu.OnBeforeClick += ShowForm<FormRetornoCustodiaCheque>;
        }

        /// <summary>
        /// Adds the credit-administration popup under the collection menu, with five direct entries
        /// and a "Configurações" popup holding the agreement list.
        /// </summary>
        private void CriarMenuAdminCredito(Obberel.UI.MenuItem menuDeCobranca)
        {
            var adminCreditosMenu = new Obberel.UI.MenuItem(menuDeCobranca, BoMenuType.mt_POPUP, "Administração de Crédito");

            // The variable is named lojasMenu, but the entry is captioned "Análise de Crédito" and
            // opens the score form.
            var lojasMenu = new Obberel.UI.MenuItem(adminCreditosMenu, BoMenuType.mt_STRING, "Análise de Crédito");
            lojasMenu.OnBeforeClick += ShowForm<FormAdministracaoDeCreditoScores>;

            var arquivosAdminCreditoMenu = new Obberel.UI.MenuItem(adminCreditosMenu, BoMenuType.mt_STRING, "Arquivos de Administração de Crédito");
            arquivosAdminCreditoMenu.OnBeforeClick += ShowForm<FormArquivosAdministracaoDeCredito>;

            var remessaMenu = new Obberel.UI.MenuItem(adminCreditosMenu, BoMenuType.mt_STRING, "Remessa Administração de Crédito");
            remessaMenu.OnBeforeClick += ShowForm<FormRemessaAdminCredito>;

            var retornoMenu = new Obberel.UI.MenuItem(adminCreditosMenu, BoMenuType.mt_STRING, "Retorno Administração de Crédito");
            retornoMenu.OnAfterClick += ShowForm<FormRetornoAdminCredito>;

            var remessaDadosCadastraisMenu = new Obberel.UI.MenuItem(adminCreditosMenu, BoMenuType.mt_STRING, "Remessa de Dados Cadastrais");
            remessaDadosCadastraisMenu.OnBeforeClick += ShowForm<FormRemessaDadosCadastrais>;

            var adminCredConfigMenu = new Obberel.UI.MenuItem(adminCreditosMenu, BoMenuType.mt_POPUP, "Configurações");

            var convenioAdminCreditoMenu = new Obberel.UI.MenuItem(adminCredConfigMenu, BoMenuType.mt_STRING, "Convênio Administração de Crédito");
            convenioAdminCreditoMenu.OnAfterClick += ShowForm<FormAdminCreditoConvenioLista>;
        }

        /// <summary>
        /// Asks SAP to open the form of the user-defined object with the given name. Any failure
        /// plays the system Hand sound and shows its message in a one-button SAP message box
        /// instead of throwing.
        /// </summary>
        public void ShowUdoForm(string udoName)
        {
            try
            {
                _sboApp.OpenForm(BoFormObjectEnum.fo_UserDefinedObject, udoName, "");
            }
            catch (Exception ex)
            {
                SystemSounds.Hand.Play();
                _sboApp.MessageBox(ex.Message, 1, "Ok", "", "");
            }
        }

        /// <summary>
        /// Has the menu event signature so it can be subscribed directly; sender and e are ignored.
        /// Each click resolves T through Resolve and calls Show. Any exception from resolving,
        /// constructing or showing the form is caught here, signalled with the Hand sound and shown
        /// in a one-button "Ok" message box, so it does not propagate back into the menu event.
        /// </summary>
        public void ShowForm<T>(Object sender, MenuEventArgs e) where T : Obberel.UI.Form
        {
            try
            {
                T escolhaForm = this.Resolve<T>();
                escolhaForm.Show();
            }
            catch (Exception ex)
            {
                SystemSounds.Hand.Play();
                _sboApp.MessageBox(ex.Message, 1, "Ok", "", "");
            }
        }

        /// <summary>
        /// Separate from CreateMenus, so the caller must invoke it on its own. It creates three new
        /// watcher objects and registers them, one at a time, with the FormSystemManager instance.
        /// </summary>
        public void AddFormSystemHandler()
        {
            var instance = FormSystemManager.Instance();
            instance.AddFormWath(new InvoiceDocumentForm());
            instance.AddFormWath(new InvoiceReserveForm());
            instance.AddFormWath(new DownPaymentsForm());
        }
    }
}
