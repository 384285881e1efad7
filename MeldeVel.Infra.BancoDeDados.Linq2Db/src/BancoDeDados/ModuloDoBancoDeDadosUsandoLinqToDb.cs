/*
 * Registers in a Ninject kernel which linq2db-backed class serves each domain repository
 * interface, along with a few infrastructure services such as the logger, the SBO company and data
 * connection factories, and the database connection types. Load runs a fixed list of private
 * helpers, and each helper groups the bindings of one business area. BindsDoCobrancaBancaria also
 * calls BindsAdministracaoDeCredito, so the credit administration bindings depend on that nested
 * call. The only state involved is the kernel's binding table, which Bind and Rebind write to;
 * nothing is resolved while the module loads. Many repository classes are registered twice, once
 * for their own interface and once as a selection list for their entity type, and two bindings use
 * thread scope while the rest are transient.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Templates;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais;
using MeldeVel.Infra.Tipos.Log;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    /// <summary>
    /// Ninject module that maps each domain repository interface to its linq2db implementation.
    /// Bindings with no scope call are transient, so each resolution builds a new instance.
    /// </summary>
    public class ModuloDoBancoDeDadosUsandoLinqToDb : Ninject.Modules.NinjectModule
    {
        /// <summary>
        /// Ninject calls this once when the module is loaded into a kernel. Each interface must be
        /// bound only once across all these methods, because a second plain Bind makes resolving
        /// that interface fail with more than one matching binding. Only ILog uses Rebind, which
        /// replaces any earlier binding.
        /// </summary>
        public override void Load()
        {
            // BindsOutros runs first, but with plain Bind the call order does not change what
            // resolves. Order matters only for the ILog Rebind inside it. That Rebind clears any
            // ILog binding added by modules loaded before this one, and a module loaded after this
            // one could replace it in turn.
            BindsOutros();
            // BindsDoPagamento binds TodasAsFiliais and TodasAsFormasDePagamento to their
            // repository interfaces, and BindsSbo, called later, binds the same classes as
            // selection lists. These are separate service types, so moving either call earlier or
            // later creates no conflict.
            BindsDoPagamento();
            // This call registers the billing repositories and, through its nested
            // BindsAdministracaoDeCredito call, the credit administration repositories as well.
            // Dropping it from Load removes both groups.
            BindsDoCobrancaBancaria();
            BindsTaxOne();
            BindsNfesTerceiro();
            BindsDoConciliacaoBancaria();
            BindsDoConciliacaoDeCartao();
            // BindsSbo holds the largest group. It includes the SBO company and data connection
            // factories, the thread-scoped boleto repository and most of the selection-list
            // bindings.
            BindsSbo();
            // This helper binds a single ParametroGerais interface. The certificate repository
            // under ParametroGerais is bound in BindsDoCobrancaBancaria, so check both helpers
            // when changing that area.
            BindsDosServicosDoModuloConfiguracoesGerais();
            // BindsMigracaoDados registers the boleto migration and B1Bank repositories. The
            // migration process repository itself, ITodosOsProcessoDeMigracao, is bound inside
            // BindsDoCobrancaBancaria instead.
            BindsMigracaoDados();
            BindsIntegracaoVanOnline();
            // Load ends here. Ninject does not check the bindings at this point. A To<T> class
            // whose constructor asks for an interface with no binding fails only when something
            // first resolves it, not while the module loads.
            BindsAnaliseFinanceira();
        }

        /// <summary>
        /// Financial analysis and flow-view repositories. Ninject builds each To&lt;T&gt; target
        /// through a constructor and resolves that constructor's parameters from the same kernel.
        /// Any interface those constructors request must therefore be bound as well, or resolving
        /// the outer interface throws an activation error.
        /// </summary>
        private void BindsAnaliseFinanceira()
        {
            // The short Dominio prefix resolves to MeldeVel.Dominio because C# searches the
            // enclosing MeldeVel namespace for the first part of a qualified name. The fully
            // written MeldeVel.Infra targets and the shorter Linq2Db targets elsewhere in this
            // file reach the same namespace tree.
            Bind<Dominio.AnalisesFinanceiras.Parametros.ITodosOsParametroAnaliseFinanceira>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.Parametros.TodosOsParametroAnaliseFinanceira>();
            // Each VisaosFluxo interface from here through ITodosOsVisaoFluxoUsuario maps to the
            // class of the same name without the leading I, under the matching linq2db VisaosFluxo
            // namespace. A new interface of this kind follows the same one-line shape.
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodasAsVisaoFluxo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodasAsVisaoFluxo>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodasAsVisaoFluxoCategoriaFinanceira>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodasAsVisaoFluxoCategoriaFinanceira>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodasAsVisaoFluxoContaCaixa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodasAsVisaoFluxoContaCaixa>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodasAsVisaoFluxoFilial>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodasAsVisaoFluxoFilial>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodasAsVisaoFluxoSituacaoBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodasAsVisaoFluxoSituacaoBoleto>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodosOsVisaoFluxoAgrupamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodosOsVisaoFluxoAgrupamento>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodosOsVisaoFluxoItemFluxo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodosOsVisaoFluxoItemFluxo>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodosOsVisaoFluxoProjeto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodosOsVisaoFluxoProjeto>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodosOsVisaoFluxoStatusBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodosOsVisaoFluxoStatusBoleto>();
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodosOsVisaoFluxoUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodosOsVisaoFluxoUsuario>();
            // The flow analysis repository sits in the AnalisesDeFluxo namespace, separate from
            // the VisaosFluxo bindings above, on both the domain side and the linq2db side.
            Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.ITodasAsAnaliseVisaoFluxo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.TodasAsAnaliseVisaoFluxo>();
            // TodasAsCategoriaFinanceira is also bound as a selection list below. Because both
            // bindings are transient, each interface gets its own instance.
            Bind<Dominio.AnalisesFinanceiras.Categorias.ITodasAsCategoriaFinanceira>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.Categorias.TodasAsCategoriaFinanceira>();
            // ITodasAsConsultaFormatadaDoSap lives under Dominio.Sbo but is registered in this
            // financial analysis helper rather than in BindsSbo. A search for its binding has to
            // cover both methods, and binding it again in BindsSbo would give it two bindings.
            Bind<Dominio.Sbo.ConsultasFormatada.ITodasAsConsultaFormatadaDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ConsultasFormatada.TodasAsConsultaFormatadaDoSap>();
            // This binding and the one for ITodosOsVisaoFluxoTipoDeDocumento below complete the
            // VisaosFluxo set. They sit after the category binding, which makes no difference to
            // resolution.
            Bind<Dominio.AnalisesFinanceiras.VisaosFluxo.ITodasAsVisaoFluxoContasParaDesconsiderar>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodasAsVisaoFluxoContasParaDesconsiderar>();
            // This maps the same class as the financial category repository above to the
            // selection-list interface. The class must therefore implement both interfaces.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.AnalisesFinanceiras.Categorias.CategoriaFinanceira>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.Categorias.TodasAsCategoriaFinanceira>();
            // The interface here is written without a namespace. It is found through the
            // MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo using at the top of the file, so
            // removing that using stops this line from compiling.
            Bind<ITodosOsVisaoFluxoTipoDeDocumento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo.TodosOsVisaoFluxoTipoDeDocumento>();
        }

        /// <summary>
        /// Two VAN integration repositories. Their domain interfaces sit in IntegracaosVanOnline
        /// and in its Vans child namespace, while both implementing classes share one linq2db
        /// IntegracaosVanOnline namespace.
        /// </summary>
        private void BindsIntegracaoVanOnline()
        {
            Bind<Dominio.IntegracaosVanOnline.ITodosOsHistoricoIntegracaoVanApi>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.TodosOsHistoricoIntegracaoVanApi>();
            Bind<Dominio.IntegracaosVanOnline.Vans.ITodasAsVanOnlineApi>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.TodasAsVanOnlineApi>();
        }

        /// <summary>
        /// Boleto migration repositories, including the B1Bank set of boleto, installment, wallet,
        /// layout and layout-line repositories. The B1Bank wallet class is bound twice: once to its
        /// repository interface and once as the CarteiraB1Bank selection list.
        /// </summary>
        private void BindsMigracaoDados()
        {
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.ITodosOsBoletoMigracao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.TodosOsBoletoMigracao>();
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.ITodosOsBoletoB1Bank>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.TodosOsBoletoB1Bank>();
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.ITodosOsBoletoParcelaB1Bank>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.TodosOsBoletoParcelaB1Bank>();
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.ITodosOsCarteiraB1Bank>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.TodosOsCarteiraB1Bank>();
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.ITodosOsCarteiraLayoutB1Bank>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.TodosOsCarteiraLayoutB1Bank>();
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.ITodosOsCarteiraLayoutLinhaB1Bank>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.TodosOsCarteiraLayoutLinhaB1Bank>();
            // ITodasListaDeSelecao<CarteiraB1Bank> is a closed generic type, and Ninject treats it
            // as a service distinct from every other ITodasListaDeSelecao<T>. Only a second
            // binding for the same CarteiraB1Bank argument would clash with this one.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.CarteiraB1Bank>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.TodosOsCarteiraB1Bank>();
          
        }

        /// <summary>
        /// Third-party NFe and NFS-e repositories under Sbo.TaxOne.NfeTerceiro. Skil and B1Plus
        /// each get one repository per document kind. The bindings run in the order Skil NFe,
        /// B1Plus NFe, B1Plus NFS-e, Skil NFS-e, which has no effect on resolution.
        /// </summary>
        private void BindsNfesTerceiro()
        {
	        Bind<Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil.ITodasAsNfesSkil>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesSkil.TodasAsNfesSkil>();
            Bind<Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus.ITodasAsNfeB1Plus>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesB1Plus.TodasAsNfeB1Plus>();
            Bind<Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus.ITodasAsNfseB1Plus>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesB1Plus.TodasAsNfseB1Plus>();
	        Bind<Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil.ITodasAsNfsesSkil>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesSkil.TodasAsNfsesSkil>();
        }

        /// <summary>
        /// This helper binds only the general parameters repository. Other ParametroGerais
        /// interfaces, such as the certificates one, are registered in other helpers.
        /// </summary>
        private void BindsDosServicosDoModuloConfiguracoesGerais()
        {
	        Bind<Dominio.ParametroGerais.ITodosOsParametrosGerais>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ParametroGerais.TodosOsParametrosGerais>();
        }

        /// <summary>
        /// TaxOne entity, document and invoice-process repositories. Their domain interfaces sit
        /// directly in Dominio.Sbo.TaxOne, while the third-party invoice interfaces in the
        /// NfeTerceiro child namespace are handled by BindsNfesTerceiro.
        /// </summary>
        private void BindsTaxOne()
        {
            Bind<Dominio.Sbo.TaxOne.ITodasAsTaxOneEntidade>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.TodasAsTaxOneEntidade>();
            Bind<Dominio.Sbo.TaxOne.ITodosOsTaxOneDocumento >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.TodosOsTaxOneDocumento>();
            Bind<Dominio.Sbo.TaxOne.ITodasAsInvoiceProcesso>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.TodasAsInvoiceProcesso>();
        }



        private void BindsOutros()
        {
            // TodasAsVersaoDoBancoDeDados and DataDoServidor, like the other unqualified targets
            // in this file, are found in this module's own namespace or through the usings at the
            // top. Moving such a class to another namespace needs a matching using or a full name
            // here.
            Bind<Dominio.Sbo.ITodasAsVersaoDoBancoDeDados>().To<TodasAsVersaoDoBancoDeDados>();
            Bind<Dominio.Comum.IDataDoServidor>().To<DataDoServidor>();
            // ITodasAsTemplateDeString and ITodasAsExecucaoDeQuery are written without a namespace
            // and come through the MeldeVel.Dominio.Templates using. Both implementations are
            // named in full under Linq2Db.Templates.
            Bind<ITodasAsTemplateDeString>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Templates.TodasAsTemplateDeString>();
            Bind<ITodasAsExecucaoDeQuery>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Templates.TodasAsExecucaoDeQuery>();
            // Rebind replaces an ILog binding that another module may already have registered.
            // Without it, ILog would have two bindings and could not be resolved. The logger is
            // named after the type declaring the member being injected. When ILog is requested
            // directly from the kernel there is no injection target, so the name falls back to an
            // empty string.
            Rebind<ILog>().ToMethod(p => LogFactory.GetLog(p.Request.Target?.Member.DeclaringType?.ToString() ?? ""));
            // The ILog binding has no scope, so its ToMethod lambda calls LogFactory.GetLog on
            // every resolution. Whether two consumers with the same declaring type share one
            // logger object depends on what LogFactory returns for a repeated name.
            Bind<Dominio.LogsServicos.ITodosOsLogsServicosErros>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.LogsServicos.TodosOsLogsServicosErros>();
            Bind<Dominio.LogsCadastro.ITodosOsLogCadastro>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.LogsCadastro.TodosOsLogCadastro>();
            Bind<Dominio.Arquivos.ITodosOsArquivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Arquivos.TodosOsArquivo>();
            // The tree, user and group authorization repositories, and the user-group repository
            // below, are transient. Only IPermissao, bound after them, is shared within a thread.
            Bind<Dominio.AutorizacoesDeUsuario.ITodasAsArvoreAutorizacaoDeUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario.TodasAsArvoreAutorizacaoDeUsuario>();
            Bind<Dominio.AutorizacoesDeUsuario.ITodasAsAutorizacaoDeUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario.TodasAsAutorizacaoDeUsuario>();
            Bind<Dominio.AutorizacoesDeUsuario.ITodasAsAutorizacaoDoGrupo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario.TodasAsAutorizacaoDoGrupo>();
            Bind<Dominio.AutorizacoesDeUsuario.ITodosGrupoDoUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario.TodosGrupoDoUsuario>();
            // Thread scope gives each thread one shared IPermissao instance that lives as long as
            // the thread. All consumers on the same thread see the same object. Consumers on other
            // threads get their own, so state must not be expected to cross threads.
            Bind<Dominio.AutorizacoesDeUsuario.IPermissao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario.Permissao>().InThreadScope();
            // The thread-scoped IPermissao above is also injected into transient classes, so every
            // repository built on one thread receives the same permission object. Thread-pool
            // threads are reused, so later, unrelated work on the same pool thread can receive the
            // instance left by earlier work.
            Bind<Dominio.ContextoDaAplicacao.IServiceLayerApi>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade.ServiceLayerApi>();
            // IServiceLayerApi above and ITodasAsMensagemWhatsApp here map domain interfaces to
            // classes in linq2db namespaces named differently from the domain ones, Integridade
            // and WhatsApp. Search by interface when tracing them.
            Bind<Dominio.WhatsApp.ITodasAsMensagemWhatsApp>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.WhatsApp.TodasAsMensagemWhatsApp>();
        }

        /// <summary>
        /// SBO-side repositories, the SBO company and data connection factories, and the selection
        /// lists for SBO entities. Several interfaces from other domain areas are also registered
        /// here, such as ITodasAsTaxaDeCambio under DetalhesDaEmpresas, ITodosOsParceiroTemCredito
        /// under Parceiros and ITodasFilialUsuario under Filiais.
        /// </summary>
        private void BindsSbo()
        {
            Bind<Dominio.Sbo.PreLancamentoContabil.ITodosOsPreLancamentoContabilSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PreLancamentosContabil.TodosOsPreLancamentoContabilSap>();
            Bind<Dominio.Sbo.PreLancamentoContabil.ITodosOsPreLancamentoContabilLinhaSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PreLancamentosContabil.TodosOsPreLancamentoContabilLinhaSap>();
            // ITodosSboVersion is a separate service from ITodasAsVersaoDoBancoDeDados, which is
            // bound in BindsOutros. Each has its own class, so the two resolve independently and
            // never share an instance.
            Bind<Dominio.Sbo.ITodosSboVersion>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Versoes.TodosSboVersion>();

            // The exchange-rate repository belongs to the DetalhesDaEmpresas domain area, like the
            // company details bound in BindsDoPagamento, but it is registered in this helper.
            Bind<Dominio.DetalhesDaEmpresas.ITodasAsTaxaDeCambio>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa.TodasAsTaxaDeCambio>();
            Bind<Dominio.Sbo.Projetos.ITodosOsSboProjeto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Projetos.TodosOsSboProjeto>();
            Bind<Dominio.Sbo.ExtratosBancarios.ITodosOsSboExtratoBancario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ExtratosBancarios.TodosOsSboExtratoBancario>();
            Bind<Dominio.Sbo.ContasContabils.ITodasAsContaContabilDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasContabils.TodosOsSboContaContabil>();
            // Five Documentos interfaces are bound from here down to transport types, each to the
            // class of the same name. Line items of documents are bound further down in this
            // method.
            Bind<Dominio.Sbo.Documentos.ITodosOsDocumentosDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodosOsDocumentosDoSap>();
            Bind<Dominio.Sbo.Documentos.ITodasAsParcelasDosDocumentosDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodasAsParcelasDosDocumentosDoSap>();
            Bind<Dominio.Sbo.Documentos.ITodosOsDocumentoDoSapEnderecoDestinatario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodosOsDocumentoDoSapEnderecoDestinatario>();
            Bind<Dominio.Sbo.Documentos.ITodosOsDocumentoDoSapEnderecoPagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodosOsDocumentoDoSapEnderecoPagamento>();
            Bind<Dominio.Sbo.Documentos.ITodosOsTipoDeTransporteSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodosOsTipoDeTransporteSap>();
            // TodasAsSboEmpresa is reused below as the SboEmpresa selection list.
            Bind<Dominio.Sbo.Empresas.ITodasAsSboEmpresa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Empresas.TodasAsSboEmpresa>();
            Bind<Dominio.Sbo.CamposDeUsuario.ITodosOsCamposDeUsuariosDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario.TodosOsCamposDeUsuariosDoSap>();
            Bind<Dominio.Sbo.ItensDeFormulario.ITodosOsSboItensDeFormulario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ItensDeFormulario.TodosOsSboItensDeFormulario>();
            Bind<Dominio.Sbo.Itens.ITodosOsSboItem>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Itens.TodosOsSboItem>();
            Bind<Dominio.Sbo.CentrosDeCusto.ITodasAsSboDimensao >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto.TodasAsSboDimensao>();
            Bind<Dominio.Sbo.CentrosDeCusto.ITodosOsSboCentroDeCusto >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto.TodosOsSboCentroDeCusto>();
            Bind<Dominio.Sbo.Impostos.ITodosOsSboImpostoRetidoNaFonte>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos.TodosOsSboImpostoRetidoNaFonte>();
            // ITodosOsParceiroTemCredito is registered here, while the other Parceiros
            // repositories are bound in BindsDoPagamento. Adding it there as well would give it
            // two bindings.
            Bind<Dominio.Parceiros.ITodosOsParceiroTemCredito>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.TodosOsParceiroTemCredito>();
            Bind<Dominio.Sbo.CondicoesDePagamento.ITodasAsSboCondicaoDePagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CondicoesDePagamento.TodasAsSboCondicaoDePagamento>();
            // The card payment-method and credit-card repositories are each reused below as
            // selection lists for SboMetodoPagamentoCartao and SboCartaoDeCredito.
            Bind<Dominio.Sbo.CartoesDeCredito.ITodosOsSboMetodoPagamentoCartao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CartoesDeCredito.TodosOsSboMetodoPagamentoCartao>();
            Bind<Dominio.Sbo.CartoesDeCredito.ITodosOsSboCartaoDeCredito>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CartoesDeCredito.TodosOsSboCartaoDeCredito>();
            Bind<Dominio.Sbo.Documentos.ITodosOsModeloDeDocumentoDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodosOsModeloDeDocumentoDoSap>();
            Bind<Dominio.Sbo.Adiantamentos.ITodosOsAdiantamentoDeCliente>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Adiantamentos.TodosOsAdiantamentoDeCliente>();
            Bind<Dominio.Sbo.ContasRecebers.ITodosOsContasAReceberDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasRecebers.TodosOsContasAReceberDoSap>();
            Bind<Dominio.Sbo.LancamentosContabil.ITodosOsLancamentoContabilDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil.TodosOsLancamentoContabilDoSap>();
            Bind<Dominio.Sbo.LancamentosContabil.ITodosOsLancamentoContabilLinhaDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil.TodosOsLancamentoContabilLinhaDoSap>();
            Bind<Dominio.Sbo.NotasFiscal.ITodasAsNotasFiscalXmlDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.NotasFiscal.TodasAsNotasFiscalXmlDoSap>();
            // The internal reconciliation repository here and the external one bound further down
            // are separate interfaces in separate namespaces.
            Bind<Dominio.Sbo.ReconciliacoesInterna.ITodasAsReconciliacaoInternaSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ReconciliacoesInterna.TodasAsReconciliacaoInternaSap>();
            // Thread scope here means every consumer on a thread shares one boleto repository
            // instance. This differs from the transient bindings around it, so state held by that
            // instance is visible to every caller on the thread.
            Bind<Dominio.Sbo.BoletosSap.ITodosOsBoletoReceberDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.TodosOsBoletoReceberDoSap>().InThreadScope();
            // The boleto repository just above and IPermissao are the only thread-scoped bindings
            // in this module. A consumer that takes both gets one per-thread instance of each.
            Bind<Dominio.Filiais.ITodasFilialUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais.TodasFilialUsuario>();
            Bind<Dominio.Sbo.Descontos.ITodosOsSboDesconto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Descontos.TodosOsSboDesconto>();
            Bind<Dominio.Sbo.TransacaoBoletos.ITodosOsSboTransacaoBoletoLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TransacaoBoletos.TodosOsSboTransacaoBoletoLinha>();
            Bind<Dominio.Sbo.TransacaoBoletos.ITodosOsSboTransacaoBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TransacaoBoletos.TodosOsSboTransacaoBoleto>();
            Bind<Dominio.Sbo.AnexosDocumentos.ITodosOsAnexosSbo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.AnexosDocumentos.TodosOsAnexosSbo>();
            Bind<Dominio.Sbo.CodigosTransacao.ITodosOsCodigoTransacaoDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CodigosTransacao.TodosOsCodigoTransacaoDoSap>();
            Bind<Dominio.Sbo.NumeracaoDosDocumentos.ITodasAsSerieDoParceiroDeNegocio>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.NumeracaoDosDocumentos.TodasAsSerieDoParceiroDeNegocio>();
            
            // The company factory and the data connection factory are transient. Every consumer
            // receives a new factory object.
            Bind<ISboCompanyFactory>().To<SboCompanyFactory>();
            Bind<IDataConnectionFactory>().To<DataConnectionFactory>();
            Bind<Dominio.Sbo.Usuarios.ITodosOsUsuariosSbo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Usuarios.TodosOsUsuariosSbo>();
            Bind<Dominio.Sbo.Impostos.ITodosOsSboImpostoVenda >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos.TodosOsSboImpostoVenda>();
            Bind<Dominio.Sbo.SequenciaDocumento.ITodosOsSboSequenciaNotaFiscal>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SequenciaDocumento.TodosOsSboSequenciaNotaFiscal>();
            Bind<Dominio.Sbo.Utilizacoes.ITodasAsUtilizacaoNotaFiscalSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Utilizacoes.TodasAsUtilizacaoNotaFiscalSap>();
            Bind<Dominio.Sbo.Vendedores.ITodosOsVendedoresSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Vendedores.TodosOsVendedoresSap>();
            Bind<Dominio.Sbo.SaldosContaContabil.ITodoOsSaldoContaContabil>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil.TodoOsSaldoContaContabil>();
            Bind<Dominio.Sbo.Municipios.ITodosOsSboEstado>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Municipios.TodoOsSboEstado>();
            Bind<Dominio.Sbo.Municipios.ITodoOsSboMunicipio>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Municipios.TodoOsSboMunicipio>();
            Bind<Dominio.Sbo.ContasPagar.ITodosOsContaPagarDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasPagar.TodosOsContaPagarDoSap>();
            Bind<Dominio.Sbo.Depositos.ITodosOsDepositoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Depositos.TodosOsDepositoSap>();
            Bind<Dominio.Sbo.Adiantamentos.ITodosOsAdiantamentoFornecedor>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Adiantamentos.TodosOsAdiantamentoFornecedor>();
            // CriarCampoItemDeFluxoSbo is bound like the repositories, with no scope, so each
            // consumer gets its own instance.
            Bind<Dominio.Sbo.ItensDeFormulario.ICriarCampoItemDeFluxoSbo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ItensDeFormulario.CriarCampoItemDeFluxoSbo>();
            Bind<Dominio.Sbo.PropriedadeDados.ITodasAsPropriedadeDadoUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PropriedadeDados.TodasAsPropriedadeDadoUsuario>();
            Bind<Dominio.Sbo.Colaboradores.ITodosOsColaborador>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Colaboradores.TodosOsColaborador>();
            Bind<Dominio.Sbo.DepositosCheque.ITodosOsDepositoChequeSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.DepositosCheque.TodosOsDepositoChequeSap>();
            Bind<Dominio.Sbo.ReconciliacoesExternas.ITodasAsReconciliacaoExternaSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ReconciliacoesExternas.TodasAsReconciliacaoExternaSap>();
            // Document lines are bound here, apart from the other Documentos bindings higher in
            // the method. Grouping makes no difference to resolution.
            Bind<Dominio.Sbo.Documentos.ITodasAsLinhaDocumentoDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.TodasAsLinhaDocumentoDoSap>();
            Bind<Dominio.Sbo.Cheques.ITodosOsSboCheque>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Cheques.TodosOsSboCheque>();
            // This interface is written with the full MeldeVel.Dominio prefix, while its
            // neighbours use the shorter Dominio form. Both name the same namespace.
            Bind<MeldeVel.Dominio.Sbo.AnexosDocumentos.ITodosOsDiretorioAnexo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.AnexosDocumentos.TodosOsDiretorioAnexo>();
            Bind<Dominio.Sbo.CentrosDeCusto.ICriarCampoCentrosDeCustoSbo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto.CriarCampoCentrosDeCustoSbo>();

            // The selection-list bindings below reuse repository classes already bound to their
            // own interfaces. Each class has to keep implementing both interfaces, or activation
            // fails when the binding is resolved.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.Projetos.SboProjeto>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Projetos.TodosOsSboProjeto>();
            // As with SboProjeto above, a second selection list with SboCentroDeCusto as its
            // argument anywhere in the module would clash with this binding when resolved.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.CentrosDeCusto.SboCentroDeCusto>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto.TodosOsSboCentroDeCusto>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.ContasContabils.ContaContabilDoSap>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasContabils.TodosOsSboContaContabil>();
            // This is a plain repository binding placed among the selection lists.
            // TodasAsContaDeteminacaoRazaoSap has no selection-list binding in this method.
            Bind<Dominio.Sbo.ContasContabils.ITodasAsContaDeteminacaoRazaoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasContabils.TodasAsContaDeteminacaoRazaoSap>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.Impostos.SboImpostoVenda>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos.TodosOsSboImpostoVenda>();
            // TodasAsSboEmpresa serves both ITodasAsSboEmpresa and this list. Because both
            // bindings are transient, the two interfaces never receive the same object.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.Empresas.SboEmpresa>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Empresas.TodasAsSboEmpresa>();
            // TodasAsFiliais is also bound to ITodasAsFiliais in BindsDoPagamento. The two
            // bindings are independent and transient.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Filiais.Filial>>().To<Linq2Db.Filiais.TodasAsFiliais>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.Itens.SboItem>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Itens.TodosOsSboItem>();
            // TodasAsFormasDePagamento is also bound to ITodasAsFormasDePagamento in
            // BindsDoPagamento.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<FormaDePagamento>>().To<Linq2Db.FormasDePagamento.TodasAsFormasDePagamento>();
            // The two card selection lists reuse the payment-method and credit-card repository
            // classes bound earlier in this method.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.CartoesDeCredito.SboMetodoPagamentoCartao>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CartoesDeCredito.TodosOsSboMetodoPagamentoCartao>();
	        Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.CartoesDeCredito.SboCartaoDeCredito>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CartoesDeCredito.TodosOsSboCartaoDeCredito>();
            // The UsuarioSbo and SboItensDeFormulario lists reuse repository classes bound earlier
            // in this method.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.Usuarios.UsuarioSbo>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Usuarios.TodosOsUsuariosSbo>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.ItensDeFormulario.SboItensDeFormulario>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ItensDeFormulario.TodosOsSboItensDeFormulario>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.CodigosTransacao.CodigoTransacao>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CodigosTransacao.TodaListaDeSelecaoCodigoTransacaoDoSap>();
        }
        /// <summary>
        /// Bank reconciliation repositories: statement configuration with its categories, category
        /// accounts, accounting-account history, accounts and API parameters, statement processing
        /// with its lines, and one selection list.
        /// </summary>
        private void BindsDoConciliacaoBancaria()
        {
            Bind<Dominio.ConciliacaoBancaria.Configuracoes.ITodosOsExtratoConfiguracao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodosOsExtratoConfiguracao>();
            Bind<Dominio.ConciliacaoBancaria.Configuracoes.ITodosOsExtratoConfiguracaoCategoria>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodosOsExtratoConfiguracaoCategoria>();
            Bind<Dominio.ConciliacaoBancaria.Configuracoes.ITodosOsExtratoConfiguracaoCategoriaConta>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodosOsExtratoConfiguracaoCategoriaConta>();
            // The processing interfaces come from Dominio.ConciliacaoBancaria.Processamento, while
            // their classes sit in the linq2db Processamentos namespace.
            Bind<Dominio.ConciliacaoBancaria.Processamento.ITodosOsExtratoProcessamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.TodosOsExtratoProcessamento>();
            Bind<Dominio.ConciliacaoBancaria.Processamento.ITodosOsExtratoProcessamentoLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.TodosOsExtratoProcessamentoLinha>();
            Bind<Dominio.ConciliacaoBancaria.Configuracoes.ITodosOsExtratoConfiguracaoHistoricoContaContabil>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodosOsExtratoConfiguracaoHistoricoContaContabil>();
            Bind<Dominio.ConciliacaoBancaria.Configuracoes.ITodosOsExtratoConfiguracaoContas>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodosOsExtratoConfiguracaoContas>();
            Bind<Dominio.ConciliacaoBancaria.Configuracoes.ITodosOsExtratoConfiguracaoParametroApi>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodosOsExtratoConfiguracaoParametroApi>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracao>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes.TodaListaDeSelecaoExtratoConfiguracao>();
        }

        /// <summary>
        /// Billing repositories: files, local companies, bank contracts with their layouts and
        /// parameters, boletos, remittances, returns, protest instructions, renegotiation,
        /// approvals, cheque custody and e-mail templates. A few selection lists follow, and the
        /// method ends by calling BindsAdministracaoDeCredito.
        /// </summary>
        private void BindsDoCobrancaBancaria()
        {
            Bind<Dominio.CobrancaBancaria.Arquivos.ITodosOsDeArquivosCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Arquivos.TodosOsDeArquivosCobranca>();
            Bind<Dominio.CobrancaBancaria.Empresa.ITodasAsEmpresaLocal>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.TodasAsEmpresaLocal>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancario>();
            Bind<Dominio.CobrancaBancaria.ConfiguracoesGeral.ITodasConfiguracoesGerais>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ConfiguracoesGerais.TodasConfiguracoesGerais>();
            Bind<Dominio.CobrancaBancaria.ConfiguracoesGeral.ITodasConfiguracoesGeraisCriarCampoUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ConfiguracoesGerais.TodasConfiguracoesGeraisCriarCampoUsuario>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.ITodosOsRetornoDeDebitoCc>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.TodosOsRetornoDeDda>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.ITodosOsRetornoDeDebitoCcLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.TodosOsRetornoDeDdaLinha>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioIdentificacaoClienteNoBanco>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioIdentificacaoClienteNoBanco>();
            Bind<Dominio.CobrancaBancaria.Empresa.ITodasAsEmpresaEmailPorProjeto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.TodasAsEmpresaEmailPorProjeto>();
            // Boleto repositories for the billing side. The payment-side ITodosOsBoletos, bound in
            // BindsDoPagamento, is a different interface.
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodosOsBoletosDeCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodosOsBoletosDeCobranca>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodosOsBoletoDeCobrancaParcela>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodosOsBoletoDeCobrancaParcela>();
            Bind<Dominio.CobrancaBancaria.DocumentosImpressao.ITodosOsDocumentoImpressao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.TodosOsDocumentoImpressao>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioAcoesDaRemessa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioAcoesDaRemessa>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioEmpresa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioEmpresa>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioLayout>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioLayout>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioParametroCustodiaDeCheque>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioParametroCustodiaDeCheque>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioLayoutCustomizado>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioLayoutCustomizado>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioCampoCustomizado>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioCampoCustomizado>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioLicenca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioLicenca>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioParametrosAPI>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioParametrosAPI>();
            Bind<Dominio.CobrancaBancaria.BancoCamposDaOcorrencia.ITodosOsBancoCampoDaOcorrencia>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BancoCamposDaOcorrencia.TodosOsBancoCampoDaOcorrencia>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodasAsBoletoDeCobrancaSituacao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodasAsBoletoDeCobrancaSituacao>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodosOsBoletoDeCobrancaHistorico>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodosOsBoletoDeCobrancaHistorico>();
            Bind<Dominio.CobrancaBancaria.InstrucoesDeProtesto.ITodasAsInstrucaoDeProtesto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.InstrucoesDeProtesto.TodasAsInstrucaoDeProtesto>();
            Bind<Dominio.CobrancaBancaria.InstrucoesDeProtesto.ITodasAsInstrucaoDeProtestoDoParceiro>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.InstrucoesDeProtesto.TodasAsInstrucaoDeProtestoDoParceiro>();
            Bind<Dominio.CobrancaBancaria.ParametrosCobranca.ITodosOsParametroCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ParametrosCobranca.TodosOsParametroCobranca>();
            Bind<Dominio.CobrancaBancaria.ParametrosCobranca.ITodosOsParametroCobrancaBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ParametrosCobranca.TodosOsParametroCobrancaBoleto>();
            Bind<Dominio.CobrancaBancaria.ParametrosCobranca.ITodosOsParametroCobrancaObjeto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ParametrosCobranca.TodosOsParametroCobrancaObjeto>();
            // Remittances with their boletos and files. The validation repository for remittances
            // is bound further down in this method.
            Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.ITodasAsRemessaCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.TodasAsRemessaCobranca>();
            Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.ITodasAsRemessaCobrancaBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.TodasAsRemessaCobrancaBoleto>();
            Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.ITodasAsRemessaCobrancaArquivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.TodasAsRemessaCobrancaArquivo>();
            // Billing returns with their postings, bank configuration and reasons, and occurrences
            // with their reasons. The credit apportionment of occurrences is bound after the
            // cheque custody group.
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoCobranca>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoCobrancaLancamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoCobrancaLancamento>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoBancoConfiguracao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoBancoConfiguracao>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoBancoConfiguracaoMotivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoBancoConfiguracaoMotivo>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoCobrancaOcorrencia>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoCobrancaOcorrencia>();
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoCobrancaOcorrenciaMotivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoCobrancaOcorrenciaMotivo>();
            // ITodosOsEnvioDeEmail sits in Dominio.Emails, outside the billing area, yet it is
            // registered here. Binding it again in another helper would give it two bindings.
            Bind<Dominio.Emails.ITodosOsEnvioDeEmail>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Emails.TodosOsEnvioDeEmail>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsCorrespondenteBancario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsCorrespondenteBancario>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioCriacaoDeCampoDeUsuario>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioCriacaoDeCampoDeUsuario>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodosOsNumeroDeDocumentoCustomizado>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodosOsNumeroDeDocumentoCustomizado>();
            // This interface comes from the MeldeVel.Infra.Arquivos namespace rather than from
            // Dominio, while its class sits with the other billing repositories.
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens.ITodasAsImagensCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Imagens.TodasAsImagensCobranca>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodasAsExportacaoDeBoletoDeCobrancaStream>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodasAsExportacaoDeBoletoDeCobrancaStream>();
            Bind<Dominio.CobrancaBancaria.Impressoes.ITodasAsImpressaoBoletoOuDanfe>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Impressoes.TodasAsImpressaoBoletoOuDanfe>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.ITodasAsParcelaDocumentoComBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.TodasAsParcelaDocumentoComBoleto>();
            Bind<Dominio.CobrancaBancaria.ModalidadesDoBanco.ITodasAsModalidadeDoBanco>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ModalidadesDoBanco.TodasAsModalidadeDoBanco>();
            Bind<Dominio.CobrancaBancaria.RelatoriosModeloDeFatura.ITodosOsRelatorioModeloDeFaturamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RelatoriosModeloDeFatura.TodosOsRelatorioModeloDeFaturamento>();
            Bind<Dominio.CobrancaBancaria.ImportacoesBoletos.ITodosOsBoletosImportacao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ImportacoesBoletos.TodosOsBoletosImportacao>();
            Bind<Dominio.CobrancaBancaria.ImportacoesBoletos.ITodosOsBoletosImportacaoLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ImportacoesBoletos.TodosOsBoletosImportacaoLinha>();
            // Renegotiation repositories. Installments, proposals, apportionment, parameters,
            // report layouts and history are spread over this and the following lines, interleaved
            // with the approval bindings.
            Bind<Dominio.CobrancaBancaria.Renegociacoes.ITodasAsRenegociacao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.TodasAsRenegociacao>();
            Bind<Dominio.CobrancaBancaria.Renegociacoes.ITodasAsRenegociacaoParcela>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.TodasAsRenegociacaoParcela>();
            Bind<Dominio.CobrancaBancaria.AdministracoesDeAprovacao.ITodasAsAdministracaoAprovacaoCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.AdministracoesAprovacaoCobranca.TodasAsAdministracaoAprovacaoCobranca>();
            Bind<Dominio.CobrancaBancaria.AdministracoesDeAprovacao.ITodasAsAdministracaoAprovacaoCobrancaLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.AdministracoesAprovacaoCobranca.TodasAsAdministracaoAprovacaoCobrancaLinha>();
            Bind<Dominio.CobrancaBancaria.AdministracoesDeAprovacao.ITodasAsAssinaturasAprovacaoCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.AdministracoesAprovacaoCobranca.TodasAsAssinaturasAprovacaoCobranca>();
            Bind<Dominio.CobrancaBancaria.Renegociacoes.ITodasAsRenegociacaoProposta>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.TodasAsRenegociacaoProposta>();
            Bind<Dominio.CobrancaBancaria.Renegociacoes.ITodasAsRenegociacaoParcelaRateio>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.TodasAsRenegociacaoParcelaRateio>();
            Bind<Dominio.CobrancaBancaria.Renegociacoes.Parametros.ITodasAsRenegociacaoParametro>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Parametros.TodasAsRenegociacaoParametro>();
            Bind<Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios.ITodasAsRenegociacaoLayoutRelatorio>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.LayoutRelatorios.TodasAsRenegociacaoLayoutRelatorio>();
            Bind<Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias.ITodasAsRenegociacaoHistorico>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Ocorrencias.TodasAsRenegociacaoHistorico>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioQuery>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioQuery>();
            Bind<Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioLayoutBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancarioLayoutBoleto>();
            Bind<Dominio.CobrancaBancaria.Empresa.ITodasAsEmpresaLocalCertificado>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.TodasAsEmpresaLocalCertificado>();
            // The migration process repository is registered here, while the boleto and B1Bank
            // migration repositories are bound in BindsMigracaoDados.
            Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.ITodosOsProcessoDeMigracao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.TodosOsProcessoDeMigracao>();
            Bind<Dominio.CobrancaBancaria.TemplatesEmail.ITodosOsTemplateEmail>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.TodosOsTemplateEmail>();
            Bind<Dominio.CobrancaBancaria.TemplatesEmail.ITodosOsTemplateEmailVinculoEmpresa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.TodosOsTemplateEmailVinculoEmpresa>();
            Bind<Dominio.CobrancaBancaria.TemplatesEmail.ITodosOsTempleteEmailStatusBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.TodosOsTempleteEmailStatusBoleto>();
            Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.ITodaValidacaoRemessaCobranca>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.TodaValidacaoRemessaCobranca>();
            Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.ITodosOsBoletoAvulso>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.TodosOsBoletoAvulso>();
            // The certificate repository lives under ParametroGerais but is registered in this
            // billing helper. BindsDosServicosDoModuloConfiguracoesGerais binds only the general
            // parameters interface.
            Bind<Dominio.ParametroGerais.Certificados.ITodosOsCertificado>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ParametroGerais.Certificados.TodosOsCertificado>();

            // Cheque custody repositories: the custody itself and its occurrences, then
            // remittances with files and cheques, then returns with occurrences, reasons and
            // postings.
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.ITodosAsCustodiaDeCheque>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.TodosAsCustodiaDeCheque>();
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Ocorrencias.ITodasAsCustodiaDeChequeOcorrencia>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Ocorrencias.TodasAsCustodiaDeChequeOcorrencia>();

            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.ITodasAsCustodiaDeChequeRemessa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas.TodasAsCustodiaDeChequeRemessa>();
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.ITodasAsCustodiaDeChequeRemessaArquivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas.TodasAsCustodiaDeChequeRemessaArquivo>();
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.ITodasAsCustodiaDeChequeRemessaCheque>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas.TodasAsCustodiaDeChequeRemessaCheque>();

            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.ITodasAsCustodiaDeChequeRetorno>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.TodasAsCustodiaDeChequeRetorno>();
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.ITodasAsCustodiaDeChequeRetornoOcorrencia>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.TodasAsCustodiaDeChequeRetornoOcorrencia>();
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.ITodasAsCustodiaDeChequeRetornoOcorrenciaMotivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.TodasAsCustodiaDeChequeRetornoOcorrenciaMotivo>();
            Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.ITodasAsCustodiaDeChequeRetornoLancamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.TodasAsCustodiaDeChequeRetornoLancamento>();
            // This RetornosDeCobranca binding comes after the custody group but belongs with the
            // earlier return bindings. Its position in the method has no effect on resolution.
            Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ITodosOsRetornoCobrancaOcorrenciaRateioCredito>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.TodosOsRetornoCobrancaOcorrenciaRateioCredito>();
            // These selection-list bindings reuse classes already bound to their own interfaces
            // earlier in this method.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.TodosOsContratoBancario>();
            // TodasAsEmpresaLocal serves both ITodasAsEmpresaLocal and the EmpresaLocal selection
            // list. As transient bindings, the two always yield separate instances.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.CobrancaBancaria.Empresa.EmpresaLocal>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.TodasAsEmpresaLocal>();
            // The payment condition class is also bound to its repository interface in BindsSbo.
            // This binding lives in the billing method instead.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Sbo.CondicoesDePagamento.SboCondicaoDePagamento>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CondicoesDePagamento.TodasAsSboCondicaoDePagamento>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.CobrancaBancaria.TemplatesEmail.TemplateEmail>>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.TodosOsTemplateEmail>();
            
            // The credit administration bindings are registered only through this call. Removing
            // it, or calling it a second time, either drops those bindings or duplicates them.
            BindsAdministracaoDeCredito();
        }

        /// <summary>
        /// Credit administration repositories: agreements with their layouts and branches,
        /// remittances and returns with occurrences, reasons and errors, files and their history,
        /// partner data updates, score data and reports, and registration-data remittances. This
        /// helper is reached only from BindsDoCobrancaBancaria.
        /// </summary>
        private void BindsAdministracaoDeCredito()
        {
            Bind<Dominio.AdministracoesDeCredito.ConveniosAdminCredito.ITodosOsConvenioAdminCredito>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.ConveniosAdminCredito.TodosOsConvenioAdminCredito>();
            Bind<Dominio.AdministracoesDeCredito.ConveniosAdminCredito.ITodosOsAdminCreditoLayout>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.ConveniosAdminCredito.TodosOsConvenioAdminCreditoLayout>();
            // The remittance and return interfaces come from the Remessas and Retornos namespaces,
            // while their classes sit in RemessasAdminCredito and RetornosAdminCredito.
            Bind<Dominio.AdministracoesDeCredito.Remessas.ITodasAsAdminCreditoRemessa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.TodasAsAdminCreditoRemessa>();
            Bind<Dominio.AdministracoesDeCredito.Remessas.ITodasAsAdminCreditoRemessaLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.TodasAsAdminCreditoRemessaLinha>();
            Bind<Dominio.AdministracoesDeCredito.Remessas.ITodasAsAdminCreditoRemessaArquivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.TodasAsAdminCreditoRemessaArquivo>();
            Bind<Dominio.AdministracoesDeCredito.Retornos.ITodasAsAdminCreditoRetorno>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.TodasAsAdminCreditoRetorno>();
            Bind<Dominio.AdministracoesDeCredito.Retornos.ITodasAsAdminCreditoRetornoOcorrencia>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.TodasAsAdminCreditoRetornoOcorrencia>();
            Bind<Dominio.AdministracoesDeCredito.Retornos.ITodasAsAdminCreditoRetornoOcorrenciaMotivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.TodasAsAdminCreditoRetornoOcorrenciaMotivo>();
            Bind<Dominio.AdministracoesDeCredito.Retornos.ITodasAsAdminCreditoRetornoOcorrenciaErro>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.TodasAsAdminCreditoRetornoOcorrenciaErro>();
            Bind<Dominio.AdministracoesDeCredito.ConveniosAdminCredito.ITodosOsAdminCreditoFilial>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.ConveniosAdminCredito.TodosOsConvenioAdminCreditoFilial>();
            Bind<Dominio.AdministracoesDeCredito.ITodosOsArquivosAdminCredito>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.TodosOsArquivosAdminCredito>();
            Bind<Dominio.AdministracoesDeCredito.ITodosOsArquivosAdminCreditoHistorico>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.TodosOsArquivosAdminCreditoHistorico>();
            // The score bindings, from here through the open-billing score, map each Scores
            // interface to the class of the same name. The score reports use their own
            // RelatoriosScore child namespace.
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreProtesto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreProtesto>();
            Bind<Dominio.AdministracoesDeCredito.ITodosOsParceiroAtualizarDados>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.TodosOsParceiroAtualizarDados>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScore>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScore>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreDebito>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreDebito>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreCadastro>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreCadastro>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreAtividade>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreAtividade>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreContato>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreContato>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreEmpresa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreEmpresa>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreEndereco>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreEndereco>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreSocio>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreSocio>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreUltimaConsulta>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreUltimaConsulta>();
            Bind<Dominio.AdministracoesDeCredito.Scores.ITodosOsAdministracaoCreditoScoreCobrancaEmAberto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.TodosOsAdministracaoCreditoScoreCobrancaEmAberto>();
            Bind<Dominio.AdministracoesDeCredito.Scores.RelatoriosScore.ITodosOsRelatoriosScore>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.RelatoriosScore.TodosOsRelatoriosScore>();
            // ITodasAsRemessaDadosParceiros resolves to TodasAsAdminCreditoRemessaDadosCadastrais,
            // a class whose name does not follow the interface. The file and line interfaces below
            // map to classes whose names match.
            Bind<Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais.ITodasAsRemessaDadosParceiros>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais.TodasAsAdminCreditoRemessaDadosCadastrais>();
            Bind<Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais.ITodasAsRemessaDadosParceirosArquivo>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais.TodasAsRemessaDadosParceirosArquivo>();
            Bind<Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais.ITodasAsRemessaDadosParceirosLinha>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais.TodasAsRemessaDadosParceirosLinha>();
        }

        /// <summary>
        /// Payment repositories and the shared registries they rely on: branches, payment forms,
        /// banks, company details, partners, locations, address types and the database connection
        /// types. The selection lists at the end reuse classes bound in this method.
        /// </summary>
        private void BindsDoPagamento()
        {
            // This class is shared with the Filial selection-list binding in BindsSbo.
            Bind<Dominio.Filiais.ITodasAsFiliais>().To<Linq2Db.Filiais.TodasAsFiliais>();
            // From here on most targets start with Linq2Db. C# resolves that name through the
            // enclosing MeldeVel.Infra.BancoDeDados namespace to
            // MeldeVel.Infra.BancoDeDados.Linq2Db, the same tree as the fully written targets.
            Bind<Dominio.Pagamentos.Parcelas.ITodasAsParcelas>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.TodasAsParcelas>();
            // TodasAsFormasDePagamento serves this interface and also the FormaDePagamento
            // selection list bound in BindsSbo.
            Bind<Dominio.FormasDePagamento.ITodasAsFormasDePagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.FormasDePagamento.TodasAsFormasDePagamento>();
            // ITodosOsTiposDeMeioDePgto comes from Dominio.Pagamentos.Administracoes, but its
            // class sits in the linq2db VinculosDeFormaDePgotEMeioDePgto namespace alongside the
            // link repository on the next line.
            Bind<Dominio.Pagamentos.Administracoes.ITodosOsTiposDeMeioDePgto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.VinculosDeFormaDePgotEMeioDePgto.TodosOsTiposDeMeioDePgto>();
            Bind<Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto.ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto>().To<Linq2Db.Pagamentos.VinculosDeFormaDePgotEMeioDePgto.TodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto>();
            Bind<Dominio.Bancos.ITodosOsBancos>().To<Linq2Db.Bancos.TodosOsBancos>();
            Bind<Dominio.DetalhesDaEmpresas.IDetalhesDaEmpresa>().To<Linq2Db.DetalhesDaEmpresa.TodosOsDetalhesDaEmpresa>();
            Bind<Dominio.DetalhesDaEmpresas.ITodasAsContasBancariasDaEmpresa>().To<Linq2Db.DetalhesDaEmpresa.TodasAsContasBancariasDaEmpresa>();
            Bind<Dominio.DetalhesDaEmpresas.ITodosOsPaisesDeContasBancarias>().To<Linq2Db.DetalhesDaEmpresa.TodosOsPaisesDeContasBancarias>();
            Bind<Dominio.DetalhesDaEmpresas.ITodosOsDetalhesDoFeriado>().To<Linq2Db.DetalhesDaEmpresa.TodosOsDetalhesDoFeriado>();
            Bind<Dominio.Pagamentos.Contratos.ITodosOsContratos>().To<Linq2Db.Pagamentos.Contratos.TodosOsContratos>();
            Bind<Dominio.Pagamentos.Contratos.ITodosOsContratoBancarioDePagamentoParametroApi>().To<Linq2Db.Pagamentos.Contratos.TodosOsContratoBancarioDePagamentoParametroApi>();
            Bind<Dominio.Pagamentos.Administracoes.Boletos.ITodosOsBoletos>().To<Linq2Db.Pagamentos.Administracoes.Boletos.TodosOsBoletos>();
            Bind<Dominio.Pagamentos.OrdemDePagamento.ITodasAsOrdensDePagamento>().To<Linq2Db.Pagamentos.OrdensDePagamento.TodasAsOrdensDePagamento>();
            Bind<Dominio.Pagamentos.OrdemDePagamento.ITodasOsPagamentosDaOrdemDePagamento>().To<Linq2Db.Pagamentos.OrdensDePagamento.TodosOsPagamentosDaOrdemDePagamento>();
            Bind<Dominio.Pagamentos.OrdemDePagamento.Arquivos.ITodosOsArquivosDeOrdensDePagamento>().To<Linq2Db.Pagamentos.OrdensDePagamento.TodosOsArquivosDeOrdensDePagamento>();
            Bind<Dominio.Pagamentos.RetornoDePagamento.ITodosOsRetornoDePagamento>().To<Linq2Db.Pagamentos.RetornoDePagamento.TodosOsRetornosDePagamento>();
            Bind<Dominio.Pagamentos.RetornoDePagamento.ITodasAsOcorrenciasDeRetornoDePagamento>().To<Linq2Db.Pagamentos.RetornoDePagamento.TodasAsOcorrenciasDeRetornoDePagamento>();
            Bind<Dominio.Parceiros.ITodosOsParceiros>().To<Linq2Db.Parceiros.TodosOsParceiros>();
            Bind<Dominio.Parceiros.ITodosOsEnderecosDoParceiro>().To<Linq2Db.Parceiros.TodosOsEnderecosDoParceiro>();
            Bind<Dominio.Parceiros.ITodosOsDadosFiscaisDoParceiro>().To<Linq2Db.Parceiros.TodosOsDadosFiscaisDoParceiro>();
            Bind<Dominio.Parceiros.ITodasAsContasBancariasDoParceiro>().To<Linq2Db.Parceiros.TodasAsContasBancariasDoParceiro>();
            Bind<Dominio.Parceiros.ITodasAsFormaDePagamentoParceiro>().To<Linq2Db.Parceiros.TodasAsFormaDePagamentoParceiro>();
            Bind<Dominio.CredenciamentosExterno.ITodosOsCredenciamentoExterno>().To<Linq2Db.CredenciamentosExterno.TodosOsCredenciamentoExterno>();
            Bind<Dominio.Localizacoes.ITodosOsMunicipios>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Localizacoes.TodosOsMunicipios>();
            Bind<Dominio.Localizacoes.ITodosOsPaises>().To<Linq2Db.Localizacoes.TodosOsPaises>();
            Bind<Dominio.Pagamentos.OrdemDePagamento.ContasAPagar.ITodasAsContasAPagar>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.ContasAPagar.TodasAsContasAPagar>();
            Bind<Dominio.Pagamentos.OrdemDePagamento.ContasAPagar.ITodasAsTransacoesDeStatusDeBaixa>().To<Linq2Db.Pagamentos.OrdensDePagamento.ContasAPagar.TodasAsTransacoesDeStatusDeBaixa>();
            Bind<Dominio.Pagamentos.Bancos.ITodasAsConfiguracaoesDeBancos>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ConfiguracoesDeBancos.TodasAsConfiguracaoesDeBancos>();
            Bind<Dominio.Pagamentos.Bancos.ITodasAsOcorrenciasDeRetorno>().To<Linq2Db.Pagamentos.ConfiguracoesDeBancos.TodasAsOcorrenciasDeRetorno>();
            Bind<Dominio.Pagamentos.Bancos.ITodasAsFinalidadesDeTedOuDoc>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ConfiguracoesDeBancos.TodasAsFinalidadesDeTedOuDoc>();
            Bind<Dominio.Pagamentos.Bancos.ITodosOsTiposMultiplasOcorrencias>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ConfiguracoesDeBancos.TodosOsTiposDeMultiplasOcorrencias>();
            Bind<Dominio.Pagamentos.Administracoes.ITodosOsStatusDePagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TodosOsStatusDePagamento>();
            Bind<Dominio.Pagamentos.Administracoes.ITodasAsSituacoesDoBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TodasAsSituacoesDoBoleto>();
            Bind<Dominio.Pagamentos.DDAs.ITodosStatusDda>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs.TodosStatusDaDda>();
            Bind<Dominio.Pagamentos.DDAs.ITodosDda>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs.TodosDda>();
            Bind<Dominio.Pagamentos.Administracoes.Transferencia.ITodosTipoDeTransferencia>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Transferencias.TodosOsTipoDeTransferencia>();
            Bind<Dominio.Pagamentos.Administracoes.Ocorrencias.ITodasOcorrenciasDoPagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Ocorrencias.TodasOcorrenciasDoPagamento>();
            Bind<Dominio.Pagamentos.Administracoes.Boletos.ITodosOsTiposDeBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.TiposBoleto.TodosOsTiposDeBoletos>();
            Bind<Dominio.Pagamentos.Administracoes.Boletos.ITodosTipoSegmentoDeBoleto>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.TiposBoleto.TodosTipoSegmentoDeBoleto>();
            Bind<Dominio.Pagamentos.Administracoes.ITodosOsTiposDeFormasDePagamentoBanco>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.TodosOsTiposDeFormasDePagamentoBanco>();
            Bind<Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.TodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>();
            Bind<Dominio.Pagamentos.Contratos.ITodasAsFormasDePagamentoDoContratoDePagamento>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.TodasAsFormasDePagamentoDoContratoDePagamento>();
            Bind<Dominio.Pagamentos.Contratos.ITodosOsCodigosDeMovimentoDeRemessa>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.TodosOsCodigosDeMovimentoDeRemessa>();

            // This binding names no target namespace, so it resolves to a
            // TiposDeConexaoComBancoDeDados class visible from this file's namespace and usings.
            Bind<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>().To<TiposDeConexaoComBancoDeDados>();
            
            // The address-type interface comes from Dominio.TiposDeEndereco, a domain area of its
            // own, yet it is registered in this payments helper.
            Bind<Dominio.TiposDeEndereco.ITodosOsTipoDeEndereco>().To<Linq2Db.TiposDeEndereco.TodosOsTipoDeEndereco>();
            Bind<Dominio.Pagamentos.TipoDePagamentoBanco.ITodosOsTipoDePagamentoBanco>().To<Linq2Db.Pagamentos.TipoPagamentoBanco.TodosOsTipoDePagamentoBanco>();
            Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.ITodasTransferenciaEntreConta>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.TodasTransferenciaEntreConta>();
            Bind<Dominio.Pagamentos.Administracoes.ITodosOsBoletoStatus>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TodosOsBoletoStatus>();
            Bind<Dominio.Pagamentos.Parametros.ITodosOsParametros>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parametros.TodosOsParametros>();
            Bind<Dominio.Pagamentos.Comprovante.ITodosOsComprovantes>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ComprovantesDePagamento.TodosOsComprovantes>();
            Bind<Dominio.Parceiros.ITodosOsParceiroContato>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.TodosOsParceiroContato>();
            // The approval administration repositories for the record, its lines and its branch
            // lines are bound together, with the approval signatures on the line after them.
            Bind<Dominio.Pagamentos.AdmintracoesAprovacao.ITodasAsAdministracaoAprovacao>().To<Linq2Db.Pagamentos.AdmistracoesAprovacao.TodasAsAdministracaoAprovacao>();
            Bind<Dominio.Pagamentos.AdmintracoesAprovacao.ITodasAsAdministracaoAprovacaoLinha>().To<Linq2Db.Pagamentos.AdmistracoesAprovacao.TodasAsAdministracaoAprovacaoLinha>();
            Bind<Dominio.Pagamentos.AdmintracoesAprovacao.ITodasAsAdministracaoAprovacaoLinhaFilial>().To<Linq2Db.Pagamentos.AdmistracoesAprovacao.TodasAsAdministracaoAprovacaoLinhaFilial>();
            Bind<Dominio.Pagamentos.AprovacoesPagamento.ITodasAsAssinaturasAprovacao>().To<Linq2Db.Pagamentos.AprovacoesPagamento.TodasAsAssinaturasAprovacao>();            
            // ITodasAsTransferenciaParaCliente maps to TodasTransferenciaParaCliente, and the
            // installment interface on the next line maps to a class with a matching name.
            Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.ITodasAsTransferenciaParaCliente>().To<Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.TodasTransferenciaParaCliente>();            
            Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.ITodasAsTransferenciaParaClienteParcela>().To<Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.TodasAsTransferenciaParaClienteParcela>();            
            Bind<Dominio.Pagamentos.ParcelaClientes.ITodasAsParcelasClientes>().To<Linq2Db.Pagamentos.ParcelaClientes.TodasAsParcelasClientes>();
            Bind<Dominio.Pagamentos.Administracoes.ITodosOsPagamento>().To<Linq2Db.Pagamentos.Administracoes.TodosOsPagamento>();
            Bind<Dominio.Pagamentos.Administracoes.ITodosOsPagamentoParcela>().To<Linq2Db.Pagamentos.Administracoes.TodosOsPagamentoParcela>();
            // ITodosAsInscricaoEstadualFilial sits under Dominio.Filiais, like ITodasAsFiliais at
            // the top of this method. ITodasFilialUsuario, from the same namespace, is bound in
            // BindsSbo.
            Bind<Dominio.Filiais.ITodosAsInscricaoEstadualFilial>().To<Linq2Db.Filiais.TodosAsInscricaoEstadualFilial>();
            Bind<Dominio.Parceiros.ITodosOsGrupoParceiro>().To<Linq2Db.Parceiros.TodosOsGrupoParceiro>();
            Bind<Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento.ITodasAsFilialDoContratoDePagamento>().To<Linq2Db.Pagamentos.Contratos.FiliaisDoContratoDePagamento.TodasAsFilialDoContratoDePagamento>();
            Bind<Dominio.Pagamentos.RelatoriosPagamento.ITodosOsRelatorioDePagamento>().To<Linq2Db.Pagamentos.RelatoriosPagamento.TodosOsRelatorioDePagamento>();
            Bind<Dominio.Pagamentos.Parametros.ITodosOsParametrosCriacaoDeCampoDeUsuario>().To<Linq2Db.Pagamentos.Parametros.TodosOsParametrosCriacaoDeCampoDeUsuario>();
            Bind<Dominio.Pagamentos.Administracoes.ITodaValidacaoGeracaoPrevisaoPagamento>().To<Linq2Db.Pagamentos.Administracoes.TodaValidacaoGeracaoPrevisaoPagamento>();
            // The payment posting repository is the last plain repository binding in this method.
            Bind<Dominio.Pagamentos.RetornoDePagamento.ITodosOsLancamentoPagamento>().To<Linq2Db.Pagamentos.RetornoDePagamento.TodosOsLancamentoPagamento>();

            // These selection-list bindings reuse repository classes already bound in this method,
            // so those classes must implement both interfaces.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Pagamentos.Contratos.ContratoBancarioDePagamento>>().To<Linq2Db.Pagamentos.Contratos.TodosOsContratos>();
            // The company bank-account selection list reuses the
            // TodasAsContasBancariasDoParceiro-style pattern: the same class serves
            // ITodasAsContasBancariasDaEmpresa and this list, each resolution getting its own
            // instance.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.DetalhesDaEmpresas.ContaBancariaDaEmpresa>>().To<Linq2Db.DetalhesDaEmpresa.TodasAsContasBancariasDaEmpresa>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Parceiros.Parceiro>>().To<Linq2Db.Parceiros.TodosOsParceiros>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Bancos.Banco>>().To<Linq2Db.Bancos.TodosOsBancos>();
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Parceiros.ContaBancariaDoParceiro>>().To<Linq2Db.Parceiros.TodasAsContasBancariasDoParceiro>();
            // This ends the selection lists. Across this module they are spread over
            // BindsAnaliseFinanceira, BindsMigracaoDados, BindsSbo, BindsDoConciliacaoBancaria,
            // BindsDoCobrancaBancaria and this helper. Each entity type argument must appear in
            // only one ITodasListaDeSelecao binding.
            Bind<Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.Localizacoes.Municipio>>().To<Linq2Db.Localizacoes.TodosOsMunicipios>();
        }
        /// <summary>
        /// Card reconciliation repositories: communication and authentication types, card contracts
        /// with their statement types, products, points of sale and branches, consolidators,
        /// operators, card brands, adjustments, transactions, movement imports and movements,
        /// receipts, equipment, installment rates and the EExtrato integration. This helper
        /// registers no selection lists.
        /// </summary>
        private void BindsDoConciliacaoDeCartao()
        {
            // ITodosTipoDeComunicacao comes from Dominio.Comum, a shared domain namespace, but its
            // only binding in this module points to a class under the linq2db ConciliacaoDeCartao
            // namespace.
            Bind<Dominio.Comum.TiposDeComunicacao.ITodosTipoDeComunicacao>().To<Linq2Db.ConciliacaoDeCartao.TiposComunicacao.TodosTipoDeComunicacao>();
            Bind<Dominio.ConciliacaoDeCartao.TiposDeAutenticacao.ITodosTipoDeAutenticacao>().To<Linq2Db.ConciliacaoDeCartao.TiposAutenticacao.TodosTipoDeAutenticacao>();
            // Contract-related interfaces under Dominio.ConciliacaoDeCartao.ContratoDeCartao map
            // to classes in the linq2db ConciliacaoDeCartao.Contratos namespace, including the
            // sub-namespaces for statement types, products and points of sale.
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ITodosOsContratosDeCartaoDeCredito>().To<Linq2Db.ConciliacaoDeCartao.Contratos.TodosOsContratosDeCartaoDeCredito>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato.ITodosOsTiposDeExtratoDoContrato>().To<Linq2Db.ConciliacaoDeCartao.Contratos.TiposDeExtrato.TodosOsTiposDeExtratoDoContrato>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.ITodosOsProdutosDoContrato>().To<Linq2Db.ConciliacaoDeCartao.Contratos.ProdutosDoContrato.TodosOsProdutosDoContrato>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda.ITodosPontosDeVendaDoContrato>().To<Linq2Db.ConciliacaoDeCartao.Contratos.PontosDeVenda.TodosPontosDeVendaDoContrato>();
            // The card consolidator repository here and the consolidator-type repository further
            // down share the linq2db Consolidadores namespace.
            Bind<Dominio.ConciliacaoDeCartao.ConsolidadorCartao.ITodosConsolidadorDeCartao>().To<Linq2Db.ConciliacaoDeCartao.Consolidadores.TodosConsolidadorDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.Operadoras.ITodasAsOperadoras>().To<Linq2Db.ConciliacaoDeCartao.Operadoras.TodasAsOperadoras>();
            Bind<Dominio.ConciliacaoDeCartao.Bandeiras.ITodasAsBandeiras>().To<Linq2Db.ConciliacaoDeCartao.Bandeiras.TodasAsBandeiras>();
            Bind<Dominio.ConciliacaoDeCartao.TipoDeAjuste.ITodosTiposDeAjuste>().To<Linq2Db.ConciliacaoDeCartao.TiposDeAjuste.TodosTiposDeAjuste>();
            Bind<Dominio.ConciliacaoDeCartao.MotivoDeAjuste.ITodosMotivosDeAjuste>().To<Linq2Db.ConciliacaoDeCartao.MotivosDeAjuste.TodosMotivosDeAjuste>();
            Bind<Dominio.ConciliacaoDeCartao.TipoDeTransacao.ITodosTiposDeTransacao>().To<Linq2Db.ConciliacaoDeCartao.TiposDeTransacao.TodosTiposDeTransacao>();
            Bind<Dominio.ConciliacaoDeCartao.StatusDeCredito.ITodosStatusDeCreditoDaOperadora>().To<Linq2Db.ConciliacaoDeCartao.StatusDeCredito.TodosStatusDeCreditoDaOperadora>();
            Bind<Dominio.ConciliacaoDeCartao.TipoDeCaptura.ITodosTiposDeCaptura >().To<Linq2Db.ConciliacaoDeCartao.TipoDeCaptura.TodosTiposDeCaptura>();
            // Movement import and its lines are bound one after the other. The movements
            // themselves follow on the line after them, mapped from MovimentosDeCartao to the
            // linq2db MovimentosCartao namespace.
            Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ITodasImportacaoDeMovimentoDeCartao>().To<Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.TodasImportacaoDeMovimentoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ITodasImportacaoDeMovimentoDeCartaoLinha>().To<Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.TodasImportacaoDeMovimentoDeCartaoLinha>();
            Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.ITodosMovimentoDeCartao >().To<Linq2Db.ConciliacaoDeCartao.MovimentosCartao.TodosMovimentoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ITodosComprovanteDeCartaoDoSap>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.TodosOsComprovanteCartaoSemDi>();
            Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ITodosComprovanteDeCartao>().To<Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.TodosComprovanteDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ITodasOrigemContaContabilCartao >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.TodasOrigemContaContabilCartao>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ITodosStatusDoContratoDeCartao >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.TodosStatusDoContratoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ITodoTipoDeConciliacaoDeCartao >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.TodoTipoDeConciliacaoDeCartao>();
            // The movement status interface comes from StatusDeMovimentosDeCartao, and its class
            // sits in the linq2db StatusMovimentoDeCartao namespace.
            Bind<Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao.ITodosStatusDoMovimentoDeCartao>().To<Linq2Db.ConciliacaoDeCartao.StatusMovimentoDeCartao.TodosStatusDoMovimentoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao.ITodosTipoDeMovimentoDeVendaComCartao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposDeMovimentoDeCartao.TodosTipoDeMovimentoDeVendaComCartao>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ITodosTipoDeIdenticadorDeComprovante >().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.TodosTipoDeIdenticadorDeComprovante>();
            Bind<Dominio.ConciliacaoDeCartao.ConsolidadorCartao.ITodosTipoDeConsolidadorDeCartao>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Consolidadores.TodosTipoDeConsolidadorDeCartao>();
            // The receipt log repository shares the linq2db ComprovantesDeCartao namespace with
            // the two receipt repositories above.
            Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.ITodosComprovanteDeCartaoLog>().To<Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.TodosComprovanteDeCartaoLog>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato.ITodasAsFilialDoContrato>().To<MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.FiliaisDoContrato.TodasAsFilialDoContrato>();
            // The equipment repository and its history are bound to classes named with
            // Equipemento, exactly as the interfaces spell it.
            Bind<Dominio.ConciliacaoDeCartao.Equipamentos.ITodosOsEquipementoDeCartao>().To<Linq2Db.ConciliacaoDeCartao.Equipamentos.TodosOsEquipementoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.Equipamentos.ITodosOsEquipementoDeCartaoHistorico>().To<Linq2Db.ConciliacaoDeCartao.Equipamentos.TodosOsEquipementoDeCartaoHistorico>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento.ITodasAsTaxaParcelamento>().To<Linq2Db.ConciliacaoDeCartao.Contratos.ProdutosDoContrato.TaxasParcelamento.TodasAsTaxaParcelamento>();
            // The four EExtrato integration bindings cover sales movements, remittances,
            // remittance lines and remittance user fields. Each maps to the class of the same name
            // in the matching linq2db namespace.
            Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.ITodosOsMovimentoDeVendaEExtrato>().To<Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.TodosOsMovimentoDeVendaEExtrato>();
            Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.ITodasAsRemessaEExtrato>().To<Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.TodasAsRemessaEExtrato>();
            Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.ITodasAsRemessaEExtratoLinha>().To<Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.TodasAsRemessaEExtratoLinha>();
            // This is the last binding of the module. Nothing after it depends on the order in
            // which the helpers ran.
            Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.ITodosOsCamposDeUsuarioRemessaEExtrato>().To<Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.TodosOsCamposDeUsuarioRemessaEExtrato>();
        }

    }
}
