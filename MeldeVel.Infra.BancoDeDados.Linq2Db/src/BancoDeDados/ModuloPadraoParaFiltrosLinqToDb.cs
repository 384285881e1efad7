/*
 * Tells a Ninject kernel which linq2db filter class to build for each domain filter interface.
 * Load calls eight private grouping methods, and the collection group ends by calling the credit
 * administration group, so each of the nine grouping methods runs once per module load. Every
 * grouping method consists only of Bind<interface>().To<class>() calls. The base NinjectModule
 * keeps the resulting bindings and hands them to the kernel, and the methods share nothing else.
 * Interfaces are named from Dominio namespaces, while classes are named relative to this file's
 * namespace, often with a different singular, plural or spelling in the path.
 */
using Ninject.Modules;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

/// <summary>
/// Ninject module that maps each domain filter interface to its linq2db implementation. Every
/// binding here uses the default transient scope, so each resolution creates a new filter instance
/// and nothing is shared between queries.
/// </summary>
public class ModuloPadraoParaFiltrosLinqToDb : NinjectModule
{
    /// <summary>
    /// Ninject calls Load once, when the module is loaded into a kernel. The order of these calls
    /// does not affect resolution. However, if the same interface is bound twice across these
    /// groups, a single-instance request for it stops resolving, so each interface is bound only
    /// once.
    /// </summary>
    public override void Load()
    {
        // The credit administration filters are not called from Load directly. They are registered
        // at the end of BindsFiltrosDoCobrancaBancaria.
        BindsFiltrosDoPagamento();
        // Binds the collection areas, from direct-debit returns through cheque custody returns,
        // and then the credit administration group, so this one call accounts for two of the nine
        // grouping methods.
        BindsFiltrosDoCobrancaBancaria();
        // Seven bank statement processing bindings. The interfaces sit under the singular
        // Processamento segment, while the classes sit under Processamentos.
        BindsFiltrosDoConciliacaoBancaria();
        // Registers 41 card bindings: 14 receipt, 6 movement import, 15 movement and 6 e-statement
        // filters, each area in its own namespace pair.
        BindsFiltrosDoConciliacaoDeCredito();
        // Registers 34 bindings across four domain namespaces: ERP documents and ERP boletos with
        // 8 each, ledger balances with 3, and partners with their contacts with 15.
        BindsFiltrosSbo();
        // Six B1Bank migration boleto bindings. Their interfaces live under
        // ProcessosDeMigracao.B1Bank, so none of them overlaps the collection boleto interfaces
        // under BoletosCobranca.
        BindsFiltrosMigracao();
        // Five VAN/API history bindings, whose namespace segment IntegracaosVanOnline is spelled
        // the same on the interface and implementation side.
        BindsFiltroIntegracaoVanOnline();
        // Eighteen cash-flow analysis view bindings. In each one the class name is the interface
        // name without its leading I.
        BindsFiltroAnaliseFinanceira();
    }

    /// <summary>
    /// Cash-flow analysis filters. Each analysis view has its own interface, so a consumer asks for
    /// exactly the dimension it filters on, such as period, branch, project or category.
    /// </summary>
    private void BindsFiltroAnaliseFinanceira()
    {
        // Names without a full prefix are resolved by C# against the enclosing namespace and then
        // its parents. Renaming or moving either namespace changes what every line below refers
        // to.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoCategorias>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoCategorias>();
        // Ninject's To<T> requires T to implement the bound interface. Pairing an interface with
        // an unrelated class here therefore fails compilation rather than failing when a filter is
        // resolved.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorContaCaixa>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorContaCaixa>();
        // A constructor parameter typed IFiltroAnaliseVisaoFluxoPorFiliais gets a new
        // FiltroAnaliseVisaoFluxoPorFiliais, and Ninject resolves that class's own constructor
        // parameters from the same kernel. If one of them has no binding, the failure appears only
        // at that resolution.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorFiliais>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorFiliais>();
        // Both names use the spelling ItemsFluxo. The class is found by name at compile time, so
        // renaming only one side stops this binding from compiling.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorItemsFluxo>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorItemsFluxo>();
        // This analysis period interface is a different type from
        // Dominio.Filtros.IFiltroPorPeriodo, which the payment group binds. The two registrations
        // never compete for the same request.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorPeriodo>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorPeriodo>();
        // The plural Projetos view and the singular UmProjeto view further down are separate
        // interfaces. A consumer receives exactly the one it declares and never the other.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorProjetos>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorProjetos>();
        // Boleto situation and boleto status are two distinct interfaces with two distinct
        // classes, so a consumer that needs both must declare both.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorSituacaoBoleto>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorSituacaoBoleto>();
        // The compiler checks only that the class implements the interface. Whether the class's
        // constructor can be satisfied is checked by Ninject when the filter is first requested,
        // not when this binding is registered.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorStatusBoleto>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorStatusBoleto>();
        // Movement type, bound here, and flow type, on the next binding, are separate criteria
        // with separate interfaces and classes.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorTipoMovimento>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorTipoMovimento>();
        // Flow type view. It is kept apart from the movement type view above, so asking for one
        // never yields the other's class.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorTipoFluxo>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorTipoFluxo>();
        // The singular UmaCategoria view is distinct from the FluxoCategorias view at the top of
        // this method, which has no Por in its name.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorUmaCategoria>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorUmaCategoria>();
        // UmaContaTransacao has no plural counterpart in this group. It is also a different
        // interface from PorContaCaixa above, so the two cannot be swapped.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorUmaContaTransacao>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorUmaContaTransacao>();
        // UmaFilial pairs with the plural Filiais view above. Both are registered, so either can
        // be requested on its own.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorUmaFilial>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorUmaFilial>();
        // UmItemFluxo pairs with ItemsFluxo above in the same way that UmProjeto pairs with
        // Projetos.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorUmItemFluxo>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorUmItemFluxo>();
        // Single-project view. A consumer that takes both this and PorProjetos gets two
        // independent instances, one of each class.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorUmProjeto>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorUmProjeto>();
        // UmParceiro is the only partner view in this group, and no plural partner interface is
        // bound here.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorUmParceiro>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorUmParceiro>();
        // Binds the filter for accounts to leave out, next to the filters for accounts to include.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoPorContasParaDesconsiderar>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoPorContasParaDesconsiderar>();
        // TiposDocumento, like FluxoCategorias at the top, has no Por in either name, so a search
        // for PorTiposDocumento finds nothing.
        Bind<Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros.IFiltroAnaliseVisaoFluxoTiposDocumento>().To<AnalisesFinanceiras.AnalisesDeFluxo.Filtros.FiltroAnaliseVisaoFluxoTiposDocumento>();
    }
    
    /// <summary>
    /// Filters over the VAN/API integration history. They filter by bank, process, status, process
    /// date and file date.
    /// </summary>
    private void BindsFiltroIntegracaoVanOnline()
    {
        // The implementation path mirrors the domain path without the Dominio prefix. The class
        // stem repeats the interface stem without the I.
        Bind<Dominio.IntegracaosVanOnline.Filtros.IFiltroHistoricoIntegracaoVanApiPorBanco>().To<IntegracaosVanOnline.Filtros.FiltroHistoricoIntegracaoVanApiPorBanco>();
        // Process filter. It is a separate interface from the process-date filter bound two
        // bindings further on.
        Bind<Dominio.IntegracaosVanOnline.Filtros.IFiltroHistoricoIntegracaoVanApiPorProcesso>().To<IntegracaosVanOnline.Filtros.FiltroHistoricoIntegracaoVanApiPorProcesso>();
        // Status filter for the integration history. Each of these five bindings maps an interface
        // to the class with the same name minus the leading I.
        Bind<Dominio.IntegracaosVanOnline.Filtros.IFiltroHistoricoIntegracaoVanApiPorStatus>().To<IntegracaosVanOnline.Filtros.FiltroHistoricoIntegracaoVanApiPorStatus>();
        // Process date and file date are two separate interfaces. A consumer that narrows by both
        // declares both dependencies and receives two instances.
        Bind<Dominio.IntegracaosVanOnline.Filtros.IFiltroHistoricoIntegracaoVanApiPorDataProcesso>().To<IntegracaosVanOnline.Filtros.FiltroHistoricoIntegracaoVanApiPorDataProcesso>();
        // Last of the five history bindings. A new history criterion needs its interface, its
        // class and one more Bind here, because requesting an unbound interface makes Ninject
        // throw.
        Bind<Dominio.IntegracaosVanOnline.Filtros.IFiltroHistoricoIntegracaoVanApiPorDataArquivo>().To<IntegracaosVanOnline.Filtros.FiltroHistoricoIntegracaoVanApiPorDataArquivo>();
    }

    /// <summary>
    /// Filters for the B1Bank migration process. The interfaces live under
    /// Dominio.CobrancaBancaria, while the implementations live under CobrancasBancaria, with an
    /// extra "s".
    /// </summary>
    private void BindsFiltrosMigracao()
    {
        // Every B1Bank binding maps Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros to
        // CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros, so only the leading segments
        // differ.
        Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros.IFiltroBoletoB1BankPorCarteira>().To<CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros.FiltroBoletoB1BankPorCarteira>();
        // Lancamento filter for migration boletos. It is not the collection boleto Lancamento
        // filter, which lives under BoletosCobranca and has its own binding.
        Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros.IFiltroBoletoB1BankPorLancamento>().To<CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros.FiltroBoletoB1BankPorLancamento>();
        // Status filter for migration boletos. It has its own type, apart from the collection
        // boleto status interface.
        Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros.IFiltroBoletoB1BankPorStatus>().To<CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros.FiltroBoletoB1BankPorStatus>();
        // Due-date filter. The collection, DDA and payment groups each bind their own Vencimento
        // interface, and none of these types overlap.
        Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros.IFiltroBoletoB1BankPorVencimento>().To<CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros.FiltroBoletoB1BankPorVencimento>();
        // FilialIds and BoletoIds, here and next, carry the plural Ids in both the interface and
        // the class names.
        Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros.IFiltroBoletoB1BankPorFilialIds>().To<CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros.FiltroBoletoB1BankPorFilialIds>();
        Bind<Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros.IFiltroBoletoB1BankPorBoletoIds>().To<CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros.FiltroBoletoB1BankPorBoletoIds>();
    }
    
    /// <summary>
    /// ERP document, ERP-side boleto, ledger account balance and partner filters are all registered
    /// in this one group.
    /// </summary>
    private void BindsFiltrosSbo()
    {
        // All eight document bindings share the stem FiltroDocumentoSap. Each class sits in
        // Sbo.Documentos.Filtros under its interface's name without the I.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorTipo>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorTipo>();
        // DocumentoIds and NumeroDocumento are two interfaces, so filtering by identifier and
        // filtering by document number are separate requests.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorDocumentoIds>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorDocumentoIds>();
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorNumeroDocumento>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorNumeroDocumento>();
        // Partner code filter for documents. The partner group below binds its own code filter,
        // IFiltroParceiroPorCodigo, which is a different type.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorParceiroCodigo>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorParceiroCodigo>();
        // Document status filter. It is the last plain criterion before the row-limit,
        // paging-total and order bindings.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorStatus>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorStatus>();
        // The row-limit, paginated-total and order filters are bound like any other filter. Paging
        // and sorting are applied through the same filter mechanism.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorLimitarLinha>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorLimitarLinha>();
        // This paging-total interface belongs to documents only. Partners and collection boletos
        // each bind their own TotalPaginados interface, so one area's paging class never serves
        // another.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorTotalPaginados>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorTotalPaginados>();
        // Order filter for documents. The collection boleto group binds a separate
        // IFiltraBoletoCobrancaPorOrder, and neither satisfies a request for the other.
        Bind<Dominio.Sbo.Documentos.Filtros.IFiltroDocumentoSapPorOrder>().To<Sbo.Documentos.Filtros.FiltroDocumentoSapPorOrder>();
        // ERP-side boleto bindings use the stem FiltroBoletoDoSap. This first one omits the Por
        // that the rest of the block carries, in both the interface and the class.
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapFilialIds>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapFilialIds>();
        // DocumentoTipo here and Tipo further down are separate interfaces. Both are bound, so a
        // consumer picks one by declaring it.
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorDocumentoTipo>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorDocumentoTipo>();
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorFormaDePagamento>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorFormaDePagamento>();
        // Ids and StatusIds, here and next, are distinct ERP boleto criteria with distinct
        // classes.
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorIds>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorIds>();
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorStatusIds>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorStatusIds>();
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorTipo>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorTipo>();
        // Due date, here, and document date, on the next binding, are separate date criteria for
        // ERP boletos.
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorVencimento>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorVencimento>();
        Bind<Dominio.Sbo.BoletosSap.Filtros.IFiltroBoletoDoSapPorDataDoDocumento>().To<Sbo.BoletosSap.Filtros.FiltroBoletoDoSapPorDataDoDocumento>();
        // Ledger account balance filters, by accounts, cash account and base date.
        Bind<Dominio.Sbo.SaldosContaContabil.Filtros.IFiltroSaldoContaContabilPorContas>().To<Sbo.SaldosContaContabil.Filtros.FiltroSaldoContaContabilPorContas>();
        // The ledger balance bindings map Dominio.Sbo.SaldosContaContabil.Filtros to
        // Sbo.SaldosContaContabil.Filtros with identical class stems.
        Bind<Dominio.Sbo.SaldosContaContabil.Filtros.IFiltroSaldoContaContabilPorContaCaixa>().To<Sbo.SaldosContaContabil.Filtros.FiltroSaldoContaContabilPorContaCaixa>();
        // Base-date filter. It is the last of the three ledger balance bindings before the partner
        // filters begin.
        Bind<Dominio.Sbo.SaldosContaContabil.Filtros.IFiltroSaldoContaContabilPorDataBase>().To<Sbo.SaldosContaContabil.Filtros.FiltroSaldoContaContabilPorDataBase>();
        // Partner filters are registered in this group. A consumer that needs partner filters
        // depends on this method running.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorCodigo>().To<Parceiros.Filtros.FiltroParceiroPorCodigo>();
        // Email, phone and mobile each have a partner interface here and a partner contact
        // interface further down. The two sets are different types and do not replace each other.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorEmail>().To<Parceiros.Filtros.FiltroParceiroPorEmail>();
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorTelefone>().To<Parceiros.Filtros.FiltroParceiroPorTelefone>();
        // Tipo and PessoaJuridica are two separate partner interfaces, each with a class of the
        // same stem.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorTipo>().To<Parceiros.Filtros.FiltroParceiroPorTipo>();
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorCelular>().To<Parceiros.Filtros.FiltroParceiroPorCelular>();
        // Partner filter by CnpjCpf, with class and interface names matching except for the
        // leading I.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorCnpjCpf>().To<Parceiros.Filtros.FiltroParceiroPorCnpjCpf>();
        // Partner paging total and row limit are bound as a pair, like the document pair in this
        // method.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorTotalPaginados>().To<Parceiros.Filtros.FiltroParceiroPorTotalPaginados>();
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorLimitarLinha>().To<Parceiros.Filtros.FiltroParceiroPorLimitarLinha>();
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorPessoaJuridica>().To<Parceiros.Filtros.FiltroParceiroPorPessoaJuridica>();
        // Identificadores is a separate interface from Codigo above, so the code filter and the
        // identifier filter resolve to different classes.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorIdentificadores>().To<Parceiros.Filtros.FiltroParceiroPorIdentificadores>();
        // Last of the eleven partner bindings. The partner contact bindings that follow come from
        // the same Dominio.Parceiros.Filtros namespace.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroPorDadosFiscais>().To<Parceiros.Filtros.FiltroParceiroPorDadosFiscais>();
        // Partner contact filters have interfaces of their own, separate from the partner filters
        // above.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroContatoPorParceiroCodigo>().To<Parceiros.Filtros.FiltroParceiroContatoPorParceiroCodigo>();
        // Contact email binding. It is distinct from IFiltroParceiroPorEmail above, even though
        // both interfaces live in Dominio.Parceiros.Filtros.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroContatoPorEmail>().To<Parceiros.Filtros.FiltroParceiroContatoPorEmail>();
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroContatoPorTelefone>().To<Parceiros.Filtros.FiltroParceiroContatoPorTelefone>();
        // Last of the four contact bindings: partner code, email, phone and mobile.
        Bind<Dominio.Parceiros.Filtros.IFiltroParceiroContatoPorCelular>().To<Parceiros.Filtros.FiltroParceiroContatoPorCelular>();

    }
    
    
    /// <summary>
    /// Despite its name, this method registers card reconciliation filters. That covers card
    /// receipts, card movement imports, card movements and e-statement sales/remittances.
    /// </summary>
    private void BindsFiltrosDoConciliacaoDeCredito()
    {
        // The interface namespace segment is "Filtro" (singular), while the implementation segment
        // is "Filtros".
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorId>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorId>();
        
        // PorId and PorColecao are separate receipt interfaces, each with a class of the same stem
        // under the Filtros segment.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorColecao>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorColecao>();
        
        // PorComprovante, PorDocumento and PorDocBaixa are three distinct receipt interfaces, and
        // none of them stands in for another.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorComprovante>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorComprovante>();
        
        // Document date, summary date and due date each get their own receipt binding, here and
        // further down in this block.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorDataDoDocumento>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorDataDoDocumento>();
        
        // Installment filter for receipts. It is a different type from the collection boleto
        // Parcela interface.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorParcela>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorParcela>();
        
        // Three status criteria follow in turn, StatusBaixa, StatusReconhecimento and
        // StatusCancelado. Each is bound as a separate interface.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorStatusBaixa>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorStatusBaixa>();
        
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorStatusReconhecimento>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorStatusReconhecimento>();
        
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorStatusCancelado>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorStatusCancelado>();
        
        // PorResumo and PorDataDoResumo, here and next, are separate receipt interfaces for the
        // summary and its date.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorResumo>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorResumo>();
        
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorDataDoResumo>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorDataDoResumo>();
        
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorDocBaixa>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorDocBaixa>();
        
        // Branch filter for receipts. Movements, sales movements and remittances each bind their
        // own Filial interface, and the types differ.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorFilial>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorFilial>();

        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorDocumento>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorDocumento>();
        
        // Last of the fourteen receipt bindings. Every one of them keeps the interface stem in the
        // class name, and only the Filtro/Filtros segment differs.
        Bind<Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro.IFiltroComprovanteDeCartaoPorDataDeVencimento>()
            .To<ConciliacaoDeCartao.ComprovantesDeCartao.Filtros.FiltroComprovanteDeCartaoPorDataDeVencimento>();

        // Card movement import filters, by consolidator, statement type, status, creation date,
        // statement date and origin.
        Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro.IFiltraImportacaoDeMovimentoDeCartaoPorConsolidador>()
            .To<ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros.FiltraImportacaoDeMovimentoDeCartaoPorConsolidador>();

        // Import bindings use the prefix IFiltra rather than IFiltro, and the classes follow the
        // same prefix.
        Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro.IFiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato>()
            .To<ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros.FiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato>();

        // Import status filter. It is a separate type from the movement status filter bound later
        // in this method.
        Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro.IFiltraImportacaoDeMovimentoDeCartaoPorStatus>()
            .To<ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros.FiltraImportacaoDeMovimentoDeCartaoPorStatus>();

        // Creation date and statement date are separate import criteria, registered here and on
        // the next binding.
        Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro.IFiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao>()
            .To<ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros.FiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao>();

        Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro.IFiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato>()
            .To<ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros.FiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato>();

        // Origin filter for imports. Movements bind their own IFiltraMovimentoDeCartaoPorOrigem,
        // so neither resolves to the other's class.
        Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro.IFiltraImportacaoDeMovimentoDeCartaoPorOrigem>()
            .To<ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros.FiltraImportacaoDeMovimentoDeCartaoPorOrigem>();

        // Interfaces come from MovimentosDeCartao; implementations come from the MovimentosCartao
        // namespace.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorConsolidador>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorConsolidador>();
        
        // Card operator filter for movements. The import group binds no operator interface.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorOperadora>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorOperadora>();
        
        // Movement origin filter. It is distinct from the import origin interface bound above.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorOrigem>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorOrigem>();
        
        // Selects movements by the automatic reconciliation service.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica>();
        
        // Movement status filter, with its class under ConciliacaoCartao.MovimentosCartao.Filtros.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorStatus>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorStatus>();
        
        // Transaction date, due date and debit/credit date are three movement date criteria with
        // three separate bindings.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorDataDaTransacao>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorDataDaTransacao>();

        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorDataDeVencimento>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorDataDeVencimento>();

        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorDataDeDebitoCredito>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorDataDeDebitoCredito>();
        
        // DepositoId, LancamentoContabilId and ImportacaoLinhaId are three id criteria for
        // movements, each bound on its own.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorDepositoId>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorDepositoId>();
        
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorLancamentoContabilId>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorLancamentoContabilId>();
        
        // This filter is separate from the accounting entry id filter above: it targets the fee
        // entry.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa>();

        // Import line id filter for movements. It is separate from the import filters bound
        // earlier, which target imports rather than movements.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorImportacaoLinhaId>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorImportacaoLinhaId>();

        // Branch filter for movements, separate from the receipt branch interface.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorFilial>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorFilial>();
        
        // Contract filter for movements.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorContrato>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorContrato>();
        
        // Last of the fifteen movement bindings. All of them go from MovimentosDeCartao.Filtro to
        // MovimentosCartao.Filtros.
        Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro.IFiltraMovimentoDeCartaoPorTipoDeMovimento>()
            .To<ConciliacaoDeCartao.MovimentosCartao.Filtros.FiltraMovimentoDeCartaoPorTipoDeMovimento>();

        // E-statement integration filters. They cover sales movements by branch and by processing
        // and due dates, and remittances by processing date, status and branch.
        Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.IFiltroMovimentoDeVendaEExtratoPorFilial>()
            .To<ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.FiltroMovimentoDeVendaEExtratoPorFilial>();
        
        // Sales movement and remittance interfaces share
        // Integracoes.MovimentosDeVenda.EExtrato.Filtros on both sides, so only the Dominio prefix
        // differs.
        Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.IFiltroMovimentoDeVendaEExtratoPorDataProcessamento>()
            .To<ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.FiltroMovimentoDeVendaEExtratoPorDataProcessamento>();
        
        // Due-date filter for e-statement sales movements. It is separate from the processing-date
        // filter just above.
        Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.IFiltroMovimentoDeVendaEExtratoPorDataVencimento>()
            .To<ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.FiltroMovimentoDeVendaEExtratoPorDataVencimento>();

        // Remittance filters sit in the same namespace as the sales movement filters, even though
        // that namespace is named MovimentosDeVenda.
        Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.IFiltroRemessaEExtratoPorDataProcessamento>()
            .To<ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.FiltroRemessaEExtratoPorDataProcessamento>();
        
        // Remittance status filter, with a class of the same stem.
        Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.IFiltroRemessaEExtratoPorStatus>()
            .To<ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.FiltroRemessaEExtratoPorStatus>();
        
        // Last binding of the card group. Sales movements and remittances each have their own
        // Filial interface.
        Bind<Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.IFiltroRemessaEExtratoPorFilial>()
            .To<ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros.FiltroRemessaEExtratoPorFilial>();
    }
    
    /// <summary>
    /// Bank reconciliation statement processing filters.
    /// </summary>
    private void BindsFiltrosDoConciliacaoBancaria()
    {
        // The first four processing interfaces are implemented by classes named
        // FiltraExtratoMovimento…, while the last three use FiltraExtratoProcessamento…. Each
        // class name has to match its implementation exactly.
        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorBanco>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoMovimentoPorBanco>();

        // Status binding. As with the bank binding above, the class stem reads
        // FiltraExtratoMovimento while the interface reads IFiltraExtratoProcessamento.
        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorStatus>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoMovimentoPorStatus>();

        // Creation date and statement date are separate processing criteria, here and next.
        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorDataCriacao>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoMovimentoPorDataCriacao>();

        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorDataExtrato>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoMovimentoPorDataExtrato>();

        // From here on the class names match the interface stems again, under
        // FiltraExtratoProcessamento.
        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorIds>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoProcessamentoPorIds>();

        // User filter for statement processing.
        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorUsuario>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoProcessamentoPorUsuario>();

        // Bank account filter, the last of the seven processing bindings.
        Bind<Dominio.ConciliacaoBancaria.Processamento.Filtros.IFiltraExtratoProcessamentoPorContaBancaria>()
            .To<ConciliacaoBancaria.Processamentos.Filtros.FiltraExtratoProcessamentoPorContaBancaria>();
    }

    /// <summary>
    /// Collection filters, grouped by area in this order: direct-debit returns, print documents,
    /// collection boletos, remittances, local companies, collection returns, bank contracts,
    /// renegotiations, email templates, standalone boletos, and cheque custody with its remittances
    /// and returns. Credit administration follows at the end.
    /// </summary>
    private void BindsFiltrosDoCobrancaBancaria()
    {
        // Direct-debit return bindings map the domain segment RetornosBancario to the
        // implementation segment RetornosBancarios.
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros.IFiltroRetornoDeDebitoCcPorContrato>()
            .To<CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros.FiltroRetornoDeDebitoCcPorContrato>();

        // Status filter for direct-debit returns.
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros.IFiltroRetornoDeDebitoCcPorStatus>()
            .To<CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros.FiltroRetornoDeDebitoCcPorStatus>();
        
        // File date and process date are separate direct-debit return criteria, here and next.
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros.IFiltroRetornoDeDebitoCcPorDataDoArquivo>()
            .To<CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros.FiltroRetornoDeDebitoCcPorDataDoArquivo>();
        
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros.IFiltroRetornoDeDebitoCcPorDataDoProcesso>()
            .To<CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros.FiltroRetornoDeDebitoCcPorDataDoProcesso>();
        
        // The print-document filters form the largest set in this method. They include paging (row
        // limit) and billing-address filters by state and municipality.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorBoletoGerado>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorBoletoGerado>();

        // Document date and posting date are two print-document criteria with separate bindings.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorDataDoDocumento>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorDataDoDocumento>();
        
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorDataDoLancamento>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorDataDoLancamento>();
        
        // Filter for print documents by document ids.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorDocumentoIds>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorDocumentoIds>();
        
        // Branch filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorFilial>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorFilial>();

        // Payment form, here, and payment form type, further down, are distinct print-document
        // interfaces.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorFormaDePagamento>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorFormaDePagamento>();

        // Modelo and ModeloCodigos, bound further down, are separate interfaces for a single model
        // and for model codes.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorModelo>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorModelo>();

        // Parceiro and ParceiroCodigos are separate print-document interfaces, just as Modelo and
        // ModeloCodigos are.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorParceiro>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorParceiro>();

        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorParceiroCodigos>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorParceiroCodigos>();

        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorProjeto>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorProjeto>();

        // Serial and NumerosSerial are both bound for print documents, and a consumer gets
        // whichever one it declares.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorSerial>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorSerial>();
        
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorServico>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorServico>();

        // Type filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorTipo>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorTipo>();

        // ExibirParcela filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorExibirParcela>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorExibirParcela>();

        // Status filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorStatus>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorStatus>();

        // ComValor filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorComValor>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorComValor>();

        // Row limit for print documents. No TotalPaginados interface is bound for this area here,
        // unlike collection boletos.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorLimitarLinha>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorLimitarLinha>();

        // Due-date filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorDataDeVencimento>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorDataDeVencimento>();

        // Route number filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorNumeroRota>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorNumeroRota>();

        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorTipoDeFormaPagamento>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorTipoDeFormaPagamento>();

        // These billing-address interfaces are named UfEnderecoCobranca and
        // MunicipioEnderecoCobranca. The collection boleto group uses UfCobranca and
        // CodigoMunicipioCobranca instead.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorUfEnderecoCobranca>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorUfEnderecoCobranca>();

        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorMunicipioEnderecoCobranca>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorMunicipioEnderecoCobranca>();

        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorNumerosSerial>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorNumerosSerial>();

        // Seller code filter for print documents.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorCodigoVendedor>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorCodigoVendedor>();

        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorModeloCodigos>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorModeloCodigos>();

        // Partner-group filter. Payable boletos and payment administration bind their own
        // GrupoParceiro interfaces.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorGrupoParceiro>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorGrupoParceiro>();

        // Last of the print-document bindings, before the collection boleto block begins.
        Bind<Dominio.CobrancaBancaria.DocumentosImpressao.Filtros.IFiltraDocumentoImpressaoPorOrigemRenegociacao>()
            .To<CobrancasBancaria.DocumentosImpressao.Filtros.FiltraDocumentoImpressaoPorOrigemRenegociacao>();

        // The interfaces live under BoletosCobranca; the implementations live under
        // BoletosDeCobranca.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorContrato>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorContrato>();

        // Filter for collection boletos by document id.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorIdDocumento>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorIdDocumento>();

        // Filter for collection boletos by issue.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorEmissao>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorEmissao>();

        // Installment filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorParcela>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorParcela>();

        // Status and SituacaoIds, on the next binding, are separate boleto interfaces.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorStatus>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorStatus>();


        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorSituacaoIds>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorSituacaoIds>();

        // Due-date filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorVencimento>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorVencimento>();

        // SerialNota here and NumerosSerial further down are separate boleto criteria.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorSerialNota>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorSerialNota>();

        // Partner filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorParceiro>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorParceiro>();

        // NossoNumero filter for collection boletos. Credit administration remittance lines bind
        // their own NossoNumero interface.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNossoNumero>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorNossoNumero>();

        // Collection boletos use the singular MeioDePagamento, while payable boletos and payments
        // use MeiosDePagamento.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorMeioDePagamento>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorMeioDePagamento>();

        // Project filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorProjeto>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorProjeto>();

        // The interface is spelled IFiltraBoletoCobrancaPorEmpressaId, and the class is spelled
        // FiltraBoletoCobrancaPorEmpresaId. The two names differ in spelling and are kept exactly
        // as declared.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorEmpressaId>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorEmpresaId>();

        // Process filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorProcesso>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorProcesso>();

        // Row limit for boletos. It works together with the TotalPaginados and Order bindings in
        // this block.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorLimitarLinha>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorLimitarLinha>();

        // Control-number filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNumeroDeControle>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorNumeroDeControle>();

        // Together with the row-limit and order filters, this lets the boleto list be paged.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorTotalPaginados>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorTotalPaginados>();
        
        // Collection type filter.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorTipoCobranca>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorTipoCobranca>();
        
        // NaoImprimirBoletoRenegociacao filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao>();
        
        // State and municipality of the billing address, here and next. These names differ from
        // the print-document equivalents.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorUfCobranca>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorUfCobranca>();
        
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorCodigoMunicipioCobranca>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorCodigoMunicipioCobranca>();
        
        // Payment-date filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorDataDoPagamento>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorDataDoPagamento>();
        
        // Filters boletos by their Pix transaction ids.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorTxIdsPix>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorTxIdsPix>();

        // NFS-e numbers filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNumerosNfse>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorNumerosNfse>();
        
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNumerosSerial>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorNumerosSerial>();
        
        // Order filter for collection boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorOrder>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorOrder>();
        
        // Last collection boleto binding. The remittance bindings that follow keep
        // RemessasDeCobranca on both sides.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorLancamento>()
            .To<CobrancasBancaria.BoletosDeCobranca.Filtros.FiltraBoletoCobrancaPorLancamento>();

        // Contract filter for collection remittances.
        Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros.IFiltraRemessaCobrancaPorContrato>()
            .To<CobrancasBancaria.RemessasDeCobranca.Filtros.FiltraRemessaCobrancaPorContrato>();

        // Date filter for collection remittances.
        Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros.IFiltraRemessaCobrancaPorData>()
            .To<CobrancasBancaria.RemessasDeCobranca.Filtros.FiltraRemessaCobrancaPorData>();

        Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros.IFiltraRemessaCobrancaPorStatus>()
            .To<CobrancasBancaria.RemessasDeCobranca.Filtros.FiltraRemessaCobrancaPorStatus>();

        // Type filter for collection remittances.
        Bind<Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros.IFiltraRemessaCobrancaPorTipo>()
            .To<CobrancasBancaria.RemessasDeCobranca.Filtros.FiltraRemessaCobrancaPorTipo>();

        // Local company filters. The interfaces are under Empresa.Filtro and the implementations
        // under EmpresasLocal.Filtro.
        Bind<Dominio.CobrancaBancaria.Empresa.Filtro.IFiltroEmpresaLocalPorCodigo>()
            .To<CobrancasBancaria.EmpresasLocal.Filtro.FiltroEmpresaLocalPorCodigo>();

        // Company code and branch code are two separate local-company criteria.
        Bind<Dominio.CobrancaBancaria.Empresa.Filtro.IFiltroEmpresaLocalPorCodigoDaFilial>()
            .To<CobrancasBancaria.EmpresasLocal.Filtro.FiltroEmpresaLocalPorCodigoDaFilial>();

        // Enabled-service filter for local companies.
        Bind<Dominio.CobrancaBancaria.Empresa.Filtro.IFiltroEmpresaLocalPorServicoHabilitado>()
            .To<CobrancasBancaria.EmpresasLocal.Filtro.FiltroEmpresaLocalPorServicoHabilitado>();

        // Database filter for local companies.
        Bind<Dominio.CobrancaBancaria.Empresa.Filtro.IFiltroEmpresaLocalPorBancoDados>()
            .To<CobrancasBancaria.EmpresasLocal.Filtro.FiltroEmpresaLocalPorBancoDados>();

        // Automatic printing and email sending, here and next, are separate flag filters for local
        // companies.
        Bind<Dominio.CobrancaBancaria.Empresa.Filtro.IFiltroEmpresaLocalPorImpressaoAutomatica>()
            .To<CobrancasBancaria.EmpresasLocal.Filtro.FiltroEmpresaLocalPorImpressaoAutomatica>();

        Bind<Dominio.CobrancaBancaria.Empresa.Filtro.IFiltroEmpresaLocalPorEnviarEmail>()
            .To<CobrancasBancaria.EmpresasLocal.Filtro.FiltroEmpresaLocalPorEnviarEmail>();

        // Collection return bindings use RetornosBancario in the domain path and RetornosBancarios
        // on the implementation side, as the direct-debit returns do.
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros.IFiltraRetornoCobrancaPorContrato>()
            .To<CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.Filtros.FiltraRetornoCobrancaPorContrato>();

        // Date filter for collection returns.
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros.IFiltraRetornoCobrancaPorData>()
            .To<CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.Filtros.FiltraRetornoCobrancaPorData>();

        // This implementation is declared in the RemessasDeCobranca.Filtros namespace, not in
        // RetornosDeCobranca. Moving the class means updating this reference.
        Bind<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros.IFiltraRetornoCobrancaPorStatus>()
            .To<CobrancasBancaria.RemessasDeCobranca.Filtros.FiltraRetornoCobrancaPorStatus>();

        // The segment "ContratrosBancario" is spelled this way in both the interface and
        // implementation namespaces.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorCodigos>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorCodigos>();

        // Company ids filter for collection contracts.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorEmpresaIds>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorEmpresaIds>();

        // The implementation class name begins with "FIltro", with a capital I, and is referenced
        // exactly as declared.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorFormaDePagamento>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FIltroContratoBancarioPorFormaDePagamento>();

        // Automatic remittance and automatic return are separate contract interfaces, here and
        // next.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorRemessaAutomatica>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorRemessaAutomatica>();

        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorRetornoAutomatico>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorRetornoAutomatico>();

        // RegistraBoletoPelaApi filter for collection contracts.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorRegistraBoletoPelaApi>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorRegistraBoletoPelaApi>();

        // Status filter for collection contracts.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorStatus>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorStatus>();
        
        // Bank ids filter for collection contracts.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorBancosIds>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorBancosIds>();
        
        // Last collection contract binding. The payment group binds its own bank contract filters
        // under Dominio.Pagamentos.Contratos, and those are different types.
        Bind<Dominio.CobrancaBancaria.ContratrosBancario.Filtros.IFiltroContratoBancarioPorDescricao>()
            .To<CobrancasBancaria.ContratrosBancario.Filtros.FiltroContratoBancarioPorDescricao>();

        // Renegotiation bindings keep Renegociacoes on both sides. They use the singular Id for
        // partner, company and branch, and the plural Ids only for renegotiation ids.
        Bind<Dominio.CobrancaBancaria.Renegociacoes.Filtros.IFiltraRenegociacaoPorParceiroId>()
            .To<CobrancasBancaria.Renegociacoes.Filtros.FiltraRenegociacaoPorParceiroId>();

        // Date filter for renegotiations.
        Bind<Dominio.CobrancaBancaria.Renegociacoes.Filtros.IFiltraRenegociacaoPorData>()
            .To<CobrancasBancaria.Renegociacoes.Filtros.FiltraRenegociacaoPorData>();

        Bind<Dominio.CobrancaBancaria.Renegociacoes.Filtros.IFiltraRenegociacaoPorStatus>()
            .To<CobrancasBancaria.Renegociacoes.Filtros.FiltraRenegociacaoPorStatus>();

        // Ids filter for renegotiations.
        Bind<Dominio.CobrancaBancaria.Renegociacoes.Filtros.IFiltraRenegociacaoPorIds>()
            .To<CobrancasBancaria.Renegociacoes.Filtros.FiltraRenegociacaoPorIds>();

        Bind<Dominio.CobrancaBancaria.Renegociacoes.Filtros.IFiltraRenegociacaoPorEmpresaId>()
            .To<CobrancasBancaria.Renegociacoes.Filtros.FiltraRenegociacaoPorEmpresaId>();

        // Branch filter for renegotiations.
        Bind<Dominio.CobrancaBancaria.Renegociacoes.Filtros.IFiltraRenegociacaoPorFilialId>()
            .To<CobrancasBancaria.Renegociacoes.Filtros.FiltraRenegociacaoPorFilialId>();

        // The interfaces are in TemplatesEmail, while the implementations are in
        // CobrancasBancaria.Emails. The names mix "Templete" and "Template" as declared.
        Bind<Dominio.CobrancaBancaria.TemplatesEmail.Filtros.IFiltroTempleteEmailPorIds>()
            .To<CobrancasBancaria.Emails.Filtros.FiltroTempleteEmailPorIds>();

        // DataCadastro uses Template, while the ids and inactive filters use Templete. The class
        // in each binding matches its interface's spelling.
        Bind<Dominio.CobrancaBancaria.TemplatesEmail.Filtros.IFiltroTemplateEmailPorDataCadastro>()
            .To<CobrancasBancaria.Emails.Filtros.FiltroTemplateEmailPorDataCadastro>();

        // Inactive filter for email templates.
        Bind<Dominio.CobrancaBancaria.TemplatesEmail.Filtros.IFiltroTempleteEmailPorInativo>()
            .To<CobrancasBancaria.Emails.Filtros.FiltroTempleteEmailPorInativo>();

        // Standalone boleto interfaces sit under BoletosCobranca.BoletosAvulsos, and their classes
        // under BoletosDeCobranca.BoletosAvulsos, mirroring the collection boleto split.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros.IFiltraBoletoAvulsoPorCodigoParceiro>()
            .To<CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros.FiltraBoletoAvulsoPorCodigoParceiro>();

        Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros.IFiltraBoletoAvulsoPorDataBoleto>()
            .To<CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros.FiltraBoletoAvulsoPorDataBoleto>();

        // Company filter for standalone boletos.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros.IFiltraBoletoAvulsoPorEmpresa>()
            .To<CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros.FiltraBoletoAvulsoPorEmpresa>();

        Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros.IFiltraBoletoAvulsoPorFormaDePagamento>()
            .To<CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros.FiltraBoletoAvulsoPorFormaDePagamento>();

        // StatusIds and Ids are separate standalone boleto criteria, here and next.
        Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros.IFiltraBoletoAvulsoPorStatusIds>()
            .To<CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros.FiltraBoletoAvulsoPorStatusIds>();

        Bind<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros.IFiltraBoletoAvulsoPorIds>()
            .To<CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros.FiltraBoletoAvulsoPorIds>();

        // Cheque custody bindings use CustodiaDeCheques on both sides, with Remessas and Retornos
        // sub-namespaces that are also mirrored.
        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros.IFiltraCustodiaDeChequePorCodigoParceiro>()
            .To<CobrancasBancaria.CustodiaDeCheques.Filtros.FiltraCustodiaDeChequePorCodigoParceiro>();

        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros.IFiltraCustodiaDeChequePorStatus>()
            .To<CobrancasBancaria.CustodiaDeCheques.Filtros.FiltraCustodiaDeChequePorStatus>();

        // Date filter for cheque custody.
        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros.IFiltraCustodiaDeChequePorData>()
            .To<CobrancasBancaria.CustodiaDeCheques.Filtros.FiltraCustodiaDeChequePorData>();

        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros.IFiltraCustodiaDeChequePorContratoId>()
            .To<CobrancasBancaria.CustodiaDeCheques.Filtros.FiltraCustodiaDeChequePorContratoId>();

        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros.IFiltraCustodiaDeChequePorFilial>()
            .To<CobrancasBancaria.CustodiaDeCheques.Filtros.FiltraCustodiaDeChequePorFilial>();

        // Cheque numbers filter for cheque custody.
        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros.IFiltraCustodiaDeChequePorNumerosCheques>()
            .To<CobrancasBancaria.CustodiaDeCheques.Filtros.FiltraCustodiaDeChequePorNumerosCheques>();

        // Cheque custody remittances have their own contract, date and status interfaces.
        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros.IFiltraCustodiaDeChequeRemessaPorContrato>()
            .To<CobrancasBancaria.CustodiaDeCheques.Remessas.Filtros.FiltraCustodiaDeChequeRemessaPorContrato>();

        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros.IFiltraCustodiaDeChequeRemessaPorData>()
            .To<CobrancasBancaria.CustodiaDeCheques.Remessas.Filtros.FiltraCustodiaDeChequeRemessaPorData>();

        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros.IFiltraCustodiaDeChequeRemessaPorStatus>()
            .To<CobrancasBancaria.CustodiaDeCheques.Remessas.Filtros.FiltraCustodiaDeChequeRemessaPorStatus>();

        // Cheque custody returns repeat the contract, date and status trio under the Retornos
        // sub-namespace.
        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros.IFiltraCustodiaDeChequeRetornoPorContrato>()
            .To<CobrancasBancaria.CustodiaDeCheques.Retornos.Filtros.FiltraCustodiaDeChequeRetornoPorContrato>();

        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros.IFiltraCustodiaDeChequeRetornoPorData>()
            .To<CobrancasBancaria.CustodiaDeCheques.Retornos.Filtros.FiltraCustodiaDeChequeRetornoPorData>();

        // Last custody binding before the call that registers the credit administration group.
        Bind<Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros.IFiltraCustodiaDeChequeRetornoPorStatus>()
            .To<CobrancasBancaria.CustodiaDeCheques.Retornos.Filtros.FiltraCustodiaDeChequeRetornoPorStatus>();

        // Credit administration filters are registered from here. Removing this call leaves every
        // credit administration filter interface unbound.
        BindsFiltrosDaAdminCredito();
    }

    /// <summary>
    /// Credit administration filters for agreements, returns, scores and remittance lines.
    /// </summary>
    private void BindsFiltrosDaAdminCredito()
    {
        // The first six bindings use the prefix IFiltraAdministracaoDeCredito, with classes in
        // AdministracoesDeCredito.Filtros under the same stems.
        Bind<Dominio.AdministracoesDeCredito.Filtros.IFiltraAdministracaoDeCreditoPorConvenio>()
            .To<AdministracoesDeCredito.Filtros.FiltraAdministracaoDeCreditoPorConvenio>();
        
        Bind<Dominio.AdministracoesDeCredito.Filtros.IFiltraAdministracaoDeCreditoPorEmissao>()
            .To<AdministracoesDeCredito.Filtros.FiltraAdministracaoDeCreditoPorEmissao>();
        
        // The interface and class both use the spelling "Empressa".
        Bind<Dominio.AdministracoesDeCredito.Filtros.IFiltraAdministracaoDeCreditoPorEmpressaId>()
            .To<AdministracoesDeCredito.Filtros.FiltraAdministracaoDeCreditoPorEmpressaId>();
        
        // Partner filter for credit administration.
        Bind<Dominio.AdministracoesDeCredito.Filtros.IFiltraAdministracaoDeCreditoPorParceiro>()
            .To<AdministracoesDeCredito.Filtros.FiltraAdministracaoDeCreditoPorParceiro>();
        
        Bind<Dominio.AdministracoesDeCredito.Filtros.IFiltraAdministracaoDeCreditoPorStatus>()
            .To<AdministracoesDeCredito.Filtros.FiltraAdministracaoDeCreditoPorStatus>();
        
        // Due-date filter for credit administration.
        Bind<Dominio.AdministracoesDeCredito.Filtros.IFiltraAdministracaoDeCreditoPorVencimento>()
            .To<AdministracoesDeCredito.Filtros.FiltraAdministracaoDeCreditoPorVencimento>();
        
        // The interfaces are under Retornos and Remessas; the implementations are under
        // RetornosAdminCredito and RemessasAdminCredito.
        Bind<Dominio.AdministracoesDeCredito.Retornos.Filtros.IFiltraAdminCreditoRetornoPorConvenio>()
            .To<AdministracoesDeCredito.RetornosAdminCredito.Filtros.FiltraAdminCreditoRetornoPorConvenio>();
        
        // Date filter for credit administration returns.
        Bind<Dominio.AdministracoesDeCredito.Retornos.Filtros.IFiltraAdminCreditoRetornoPorData>()
            .To<AdministracoesDeCredito.RetornosAdminCredito.Filtros.FiltraAdminCreditoRetornoPorData>();
        
        // Status filter for credit administration returns.
        Bind<Dominio.AdministracoesDeCredito.Retornos.Filtros.IFiltraAdminCreditoRetornoPorStatus>()
            .To<AdministracoesDeCredito.RetornosAdminCredito.Filtros.FiltraAdminCreditoRetornoPorStatus>();
        
        // Score filters use the prefix IFiltroAdministracaoCreditoScore, with Filtro rather than
        // Filtra and no De, on both sides.
        Bind<Dominio.AdministracoesDeCredito.Scores.Filtros.IFiltroAdministracaoCreditoScorePorData>()
            .To<AdministracoesDeCredito.Scores.Filtros.FiltroAdministracaoCreditoScorePorData>();
        
        // Entity filter for credit administration scores.
        Bind<Dominio.AdministracoesDeCredito.Scores.Filtros.IFiltroAdministracaoCreditoScorePorEntidade>()
            .To<AdministracoesDeCredito.Scores.Filtros.FiltroAdministracaoCreditoScorePorEntidade>();
        
        Bind<Dominio.AdministracoesDeCredito.Scores.Filtros.IFiltroAdministracaoCreditoScorePorParceiro>()
            .To<AdministracoesDeCredito.Scores.Filtros.FiltroAdministracaoCreditoScorePorParceiro>();
        
        // Risk-type filter for credit administration scores.
        Bind<Dominio.AdministracoesDeCredito.Scores.Filtros.IFiltroAdministracaoCreditoScorePorTipoRisco>()
            .To<AdministracoesDeCredito.Scores.Filtros.FiltroAdministracaoCreditoScorePorTipoRisco>();
        
        Bind<Dominio.AdministracoesDeCredito.Scores.Filtros.IFiltroAdministracaoCreditoScorePorConvenio>()
            .To<AdministracoesDeCredito.Scores.Filtros.FiltroAdministracaoCreditoScorePorConvenio>();
        
        // CNPJ filter, the last of the six score bindings.
        Bind<Dominio.AdministracoesDeCredito.Scores.Filtros.IFiltroAdministracaoCreditoScorePorCnpj>()
            .To<AdministracoesDeCredito.Scores.Filtros.FiltroAdministracaoCreditoScorePorCnpj>();

        // Remittance-line interfaces come from Dominio.AdministracoesDeCredito.Remessas.Filtros,
        // and their classes from RemessasAdminCredito.Filtros.
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorOperacao>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorOperacao>();
        
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorEmissao>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorEmissao>();
        
        // MeioDePagamento filter for remittance lines.
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorMeioDePagamento>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorMeioDePagamento>();

        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorParceiro>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorParceiro>();

        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorVencimento>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorVencimento>();
        
        // StatusAdmCredito and StatusBoleto are two separate status criteria for remittance lines,
        // and StatusEContasAReceber further down is a third.
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorStatusAdmCredito>();
        
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorStatusBoleto>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorStatusBoleto>();
        
        // Return filters by remittance link and movement type. They are placed among the
        // remittance-line bindings but belong to the Retornos namespace.
        Bind<Dominio.AdministracoesDeCredito.Retornos.Filtros.IFiltraAdminCreditoRetornoPorVinculoRemessa>()
            .To<AdministracoesDeCredito.RetornosAdminCredito.Filtros.FiltraAdminCreditoRetornoPorVinculoRemessa>();
        
        Bind<Dominio.AdministracoesDeCredito.Retornos.Filtros.IFiltraAdminCreditoRetornoPorTipoMovimento>()
            .To<AdministracoesDeCredito.RetornosAdminCredito.Filtros.FiltraAdminCreditoRetornoPorTipoMovimento>();

        // NossoNumero filter for remittance lines.
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorNossoNumero>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorNossoNumero>();
        
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber>();

        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorPagamento>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorPagamento>();

        // ListaParceiros is a separate interface from the single Parceiro remittance-line filter
        // bound above.
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorListaParceiros>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorListaParceiros>();

        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis>();

        // Last credit administration binding, and so the last binding made through the collection
        // group.
        Bind<Dominio.AdministracoesDeCredito.Remessas.Filtros.IFiltraAdminCreditoRemessaLinhaPorMovimento>()
            .To<AdministracoesDeCredito.RemessasAdminCredito.Filtros.FiltraAdminCreditoRemessaLinhaPorMovimento>();
    }
    
    /// <summary>
    /// Payment filters for installments, payable boletos, DDA, bank payment forms, payment orders
    /// and their returns, transfers, customer installments, bank payment contracts and payment
    /// administration.
    /// </summary>
    private void BindsFiltrosDoPagamento()
    {
        // The interface IFiltroDaParcela binds to the class FiltroParaParcela. The Da/Para
        // difference is in the declared names and is kept exactly.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroDaParcela>()
            .To<Pagamentos.Parcelas.Filtros.FiltroParaParcela>();

        // PorChave and PorChaveDeNfe, here and next, are separate installment interfaces.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorChave>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorChave>();

        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorChaveDeNfe>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorChaveDeNfe>();

        // Installment interfaces have short names such as IFiltroPorFilial. Only the
        // Dominio.Pagamentos.Parcelas.Filtros qualifier tells them apart from other filter
        // interfaces.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorFilial>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorFilial>();

        // Supplier filter for installments.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorFornecedor>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorFornecedor>();

        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorLancamento>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorLancamento>();

        // Invoice-number filter for installments.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorNumeroDaNota>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorNumeroDaNota>();

        // PorPagamento and PorPagamentoVinculado are separate installment criteria, here and
        // further down.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorPagamento>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorPagamento>();

        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorPagamentoVinculado>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorPagamentoVinculado>();
        
        // Installment status filter.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorStatusDaParcela>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorStatusDaParcela>();

        // Installment due-date filter.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorVencimento>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorVencimento>();

        // This binds the shared Dominio.Filtros.IFiltroPorPeriodo interface to the
        // installment-specific period filter. Any consumer of IFiltroPorPeriodo anywhere in the
        // kernel receives this implementation. A second binding of the same interface elsewhere
        // would make a single resolution ambiguous.
        Bind<Dominio.Filtros.IFiltroPorPeriodo>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorPeriodoDaParcela>();

        // Document-number filter for installments.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorNumeroDoDocumento>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorNumeroDoDocumento>();

        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorProjeto>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorProjeto>();

        // Installments use FormaPagamento, while payable boletos and payments use
        // FormaDePagamentoBanco.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorFormaPagamento>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorFormaPagamento>();

        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorNumRefFornecedor>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorNumRefFornecedor>();

        // Payment-block filter. Customer installments bind their own BloqueioDePagamento
        // interface.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorBloqueioDePagamento>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorBloqueioDePagamento>();

        // Partner-group filter for installments.
        Bind<Dominio.Pagamentos.Parcelas.Filtros.IFiltroPorGrupoParceiro>()
            .To<Pagamentos.Parcelas.Filtros.FiltroPorGrupoParceiro>();

        // The payable boleto implementations live directly in Pagamentos.Administracoes.Boletos,
        // without a Filtros segment.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoleto>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoleto>();

        // Contract filter for payable boletos.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorContrato>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorContrato>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorFornecedor>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorFornecedor>();

        // Number filter for payable boletos.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorNumero>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorNumero>();

        // Situation and status, here and next, are separate payable boleto interfaces. The payment
        // administration group repeats this split.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorSituacao>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorSituacao>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorStatus>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorStatus>();

        // The interface ends in TipoPagamento, while the class ends in TipoDePagamento.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorTipoPagamento>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorTipoDePagamento>();

        // FormaDePagamentoBanco filter for payable boletos.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorFormaDePagamentoBanco>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorFormaDePagamentoBanco>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorVencimento>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorVencimento>();

        // Barcode filter for payable boletos.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorCodigoDeBarras>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorCodigoDeBarras>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorIds>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorIds>();

        // GeradoPeloAddOn filter for payable boletos.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorGeradoPeloAddOn>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorGeradoPeloAddOn>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorFilial>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorFilial>();

        // Payable boletos use the plural MeiosDePagamento.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorMeiosDePagamento>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorMeiosDePagamento>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorProjeto>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorProjeto>();

        // ProtocoloPagamentoOnline is bound separately for payable boletos, account transfers,
        // customer transfers and payments.
        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorProtocoloPagamentoOnline>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorProtocoloPagamentoOnline>();

        Bind<Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorGrupoParceiro>()
            .To<Pagamentos.Administracoes.Boletos.FiltroBoletoPorGrupoParceiro>();

        // DDA implementations also sit without a Filtros segment. The DDA automatic-link filter is
        // bound further down, at the end of the contract filters.
        Bind<Dominio.Pagamentos.DDAs.Filtros.IFiltroDdaPorContrato>()
            .To<Pagamentos.DDAs.FiltroDdaPorContrato>();

        // Supplier filter for DDA.
        Bind<Dominio.Pagamentos.DDAs.Filtros.IFiltroDdaPorFornecedor>()
            .To<Pagamentos.DDAs.FiltroDdaPorFornecedor>();

        Bind<Dominio.Pagamentos.DDAs.Filtros.IFiltroDdaPorStatus>()
            .To<Pagamentos.DDAs.FiltroDdaPorStatus>();

        // Due-date filter for DDA.
        Bind<Dominio.Pagamentos.DDAs.Filtros.IFiltroDdaPorVencimento>()
            .To<Pagamentos.DDAs.FiltroDdaPorVencimento>();

        // Last of the five DDA bindings made together: contract, supplier, status, due date and
        // branch.
        Bind<Dominio.Pagamentos.DDAs.Filtros.IFiltroDdaPorFilial>()
            .To<Pagamentos.DDAs.FiltroDdaPorFilial>();

        // Filters that combine a bank payment form with a means of payment, including by boleto
        // segment and transfer type.
        Bind<Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.IFiltroFormaDePagamentoBancoComMeioDePagamento>()
            .To<Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.FiltroFormaDePagamentoBancoComMeioDePagamento>();
        
        // The first binding of this block has no criterion suffix, while the other four add Por
        // and a criterion. All five share one namespace pair.
        Bind<Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>()
            .To<Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.FiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>();
        
        Bind<Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>()
            .To<Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.FiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>();
        
        Bind<Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia>()
            .To<Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.FiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia>();
        
        // FormaDePagamento filter, the last of the five in this block.
        Bind<Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.IFiltroFormaDePagamentoBancoComMeioDePagamentoPorFormaDePagamento>()
            .To<Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros.FiltroFormaDePagamentoBancoComMeioDePagamentoPorFormaDePagamento>();

        // The interfaces are under OrdemDePagamento; the implementations are under
        // OrdensDePagamento.
        Bind<Dominio.Pagamentos.OrdemDePagamento.Filtros.IFiltraOrdemDePagamentoPorContrato>()
            .To<Pagamentos.OrdensDePagamento.Filtros.FiltraOrdemDePagamentoPorContrato>();

        // Status filter for payment orders.
        Bind<Dominio.Pagamentos.OrdemDePagamento.Filtros.IFiltraOrdemDePagamentoPorStatus>()
            .To<Pagamentos.OrdensDePagamento.Filtros.FiltraOrdemDePagamentoPorStatus>();

        // Date filter for payment orders.
        Bind<Dominio.Pagamentos.OrdemDePagamento.Filtros.IFiltraOrdemDePagamentoPorData>()
            .To<Pagamentos.OrdensDePagamento.Filtros.FiltraOrdemDePagamentoPorData>();

        // Both names here use the plural OrdemDePagamentos, unlike the other three payment order
        // filters.
        Bind<Dominio.Pagamentos.OrdemDePagamento.Filtros.IFiltraOrdemDePagamentosPorCodigos>()
            .To<Pagamentos.OrdensDePagamento.Filtros.FiltraOrdemDePagamentosPorCodigos>();

        // Payment return bindings keep the RetornoDePagamento segment on both sides.
        Bind<Dominio.Pagamentos.RetornoDePagamento.Filtros.IFiltraRetornoDeOrdemDePagamentoPorContrato>()
            .To<Pagamentos.RetornoDePagamento.Filtros.FiltraRetornoDeOrdemDePagamentoPorContrato>();
        
        Bind<Dominio.Pagamentos.RetornoDePagamento.Filtros.IFiltraRetornoDeOrdemDePagamentoPorStatus>()
            .To<Pagamentos.RetornoDePagamento.Filtros.FiltraRetornoDeOrdemDePagamentoPorStatus>();
        
        Bind<Dominio.Pagamentos.RetornoDePagamento.Filtros.IFiltraRetornoDeOrdemDePagamentoPorData>()
            .To<Pagamentos.RetornoDePagamento.Filtros.FiltraRetornoDeOrdemDePagamentoPorData>();

        // The interfaces are under TransferenciasEntreConta and TransferenciasParaCliente; the
        // implementations use the plural namespaces.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorIds>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorIds>();
        
        // Contract filter for account transfers.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorContrato>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorContrato>();
        
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorLancamento>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorLancamento>();
        
        // Due-date filter for account transfers.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorVencimento>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorVencimento>();
        
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorStatus>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorStatus>();
        
        // Situation filter for account transfers.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorSituacao>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorSituacao>();
        
        // Online payment protocol filter, the last of the seven account transfer bindings.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorProtocoloPagamentoOnline>()
            .To<Pagamentos.Administracoes.TransferenciasEntreContas.Filtros.FiltraTransferenciaEntreContaPorProtocoloPagamentoOnline>();

        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorIds>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorIds>();
        
        // Customer transfer bindings go from TransferenciasParaCliente to the plural
        // TransferenciasParaClientes segment.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorContrato>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorContrato>();
        
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorSituacao>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorSituacao>();
        
        // Status filter for customer transfers.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorStatus>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorStatus>();
        
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorVencimento>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorVencimento>();
        
        // Posting date and payment date are two customer transfer date criteria, and both are
        // bound.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorDataDeLancamento>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorDataDeLancamento>();
        
        // Customer-code filter for customer transfers.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorCodigoCliente>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorCodigoCliente>();
        
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorDataPagamento>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorDataPagamento>();
        
        // Online payment protocol filter, the last of the nine customer transfer bindings.
        Bind<Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorProtocoloPagamentoOnline>()
            .To<Pagamentos.Administracoes.TransferenciasParaClientes.Filtros.FiltraTransferenciaParaClientePorProtocoloPagamentoOnline>();

        // Customer installment filters. Separate interfaces exist for a single document number and
        // for several (…NumeroDoDocumentos).
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorDataLancamento>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorDataLancamento>();

        // Customer installment interfaces sit in the ParcelaClientes namespace, while their type
        // names start with IFiltroParcelasCliente.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorDataDocumento>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorDataDocumento>();

        // Due-date filter for customer installments.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorDataVencimento>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorDataVencimento>();
        
        // Single document-number filter for customer installments.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorNumeroDoDocumento>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorNumeroDoDocumento>();

        // Branch filter for customer installments.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorFilial>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorFilial>();

        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorCodigoCliente>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorCodigoCliente>();

        // Document-type filter for customer installments.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorTipoDeDocumento>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorTipoDeDocumento>();

        // Selects customer installments whose balance is positive.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorSaldoPositivo>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorSaldoPositivo>();
        
        // Payment-block filter for customer installments.
        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorBloqueioDePagamento>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorBloqueioDePagamento>();

        Bind<Dominio.Pagamentos.ParcelaClientes.Filtros.IFiltroParcelasClientePorNumeroDoDocumentos>()
            .To<Pagamentos.ParcelaClientes.Filtros.FiltroParcelasClientePorNumeroDoDocumentos>();

        // Here the interface is given as its own target.
        Bind<Dominio.Pagamentos.RelatoriosPagamento.Filtros.IFiltroRelatorioPagamento>()
            .To<Dominio.Pagamentos.RelatoriosPagamento.Filtros.IFiltroRelatorioPagamento>();
        
        // Bank payment contract filters, including by webhook enabled and online payment API.
        Bind<Dominio.Pagamentos.Contratos.Filtros.IFiltraContratoBancarioDePagamentoPorFilial>()
            .To<Pagamentos.Contratos.Filtros.FiltraContratoBancarioDePagamentoPorFilial>();

        // The webhook flag, here, and the online payment API flag, next, are separate bank payment
        // contract criteria.
        Bind<Dominio.Pagamentos.Contratos.Filtros.IFiltraContratoBancarioDePagamentoPorHabilitarWebHook>()
            .To<Pagamentos.Contratos.Filtros.FiltraContratoBancarioDePagamentoPorHabilitarWebHook>();

        Bind<Dominio.Pagamentos.Contratos.Filtros.IFiltraContratoBancarioDePagamentoPorPagamentoOnlineApi>()
            .To<Pagamentos.Contratos.Filtros.FiltraContratoBancarioDePagamentoPorPagamentoOnlineApi>();

        // Bank-codes filter for bank payment contracts.
        Bind<Dominio.Pagamentos.Contratos.Filtros.IFiltraContratoBancarioDePagamentoPorCodigosBancos>()
            .To<Pagamentos.Contratos.Filtros.FiltraContratoBancarioDePagamentoPorCodigosBancos>();

        // Description filter. The collection contract group binds its own Descricao interface.
        Bind<Dominio.Pagamentos.Contratos.Filtros.IFiltraContratoBancarioDePagamentoPorDescricao>()
            .To<Pagamentos.Contratos.Filtros.FiltraContratoBancarioDePagamentoPorDescricao>();
        
        // Status filter for bank payment contracts.
        Bind<Dominio.Pagamentos.Contratos.Filtros.IFiltraContratoBancarioDePagamentoPorStatus>()
            .To<Pagamentos.Contratos.Filtros.FiltraContratoBancarioDePagamentoPorStatus>();

        // Bound after the contract filters rather than with the other DDA filters above. Its
        // placement does not affect resolution.
        Bind<Dominio.Pagamentos.DDAs.Filtros.IFiltroDdaPorServicoVinculoAutomatico>()
            .To<Pagamentos.DDAs.FiltroDdaPorServicoVinculoAutomatico>();

        // Payment administration filters. They mirror the payable boleto filter set, one interface
        // per criterion.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorContrato>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorContrato>();

        // Payment administration filters by Parceiro, whereas payable boletos filter by
        // Fornecedor.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorParceiro>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorParceiro>();

        // Number filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorNumero>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorNumero>();

        // Situation filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorSituacao>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorSituacao>();

        // Status filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorStatus>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorStatus>();

        // As with the boleto filters, the interface ends in TipoPagamento while the class ends in
        // TipoDePagamento.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorTipoPagamento>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorTipoDePagamento>();

        // FormaDePagamentoBanco filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorFormaDePagamentoBanco>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorFormaDePagamentoBanco>();

        // Due-date filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorVencimento>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorVencimento>();

        // Barcode filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorCodigoDeBarras>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorCodigoDeBarras>();

        // Ids filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorIds>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorIds>();

        // GeradoPeloAddOn filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorGeradoPeloAddOn>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorGeradoPeloAddOn>();

        // Branch filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorFilial>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorFilial>();

        // MeiosDePagamento filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorMeiosDePagamento>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorMeiosDePagamento>();

        // Project filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorProjeto>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorProjeto>();

        // Online payment protocol filter for payment administration.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorProtocoloPagamentoOnline>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorProtocoloPagamentoOnline>();

        // Last binding of the payment group. Load then moves on to the collection group.
        Bind<Dominio.Pagamentos.Administracoes.Filtros.IFiltroPagamentoPorGrupoParceiro>()
            .To<Pagamentos.Administracoes.Filtros.FiltroPagamentoPorGrupoParceiro>();
    }
}
