/*
 * Builds the application's Ninject container, caches it, and lets it be thrown away and rebuilt.
 * This module's bindings sit in it alongside those of two database modules. The first read of
 * Instance constructs a StandardKernel, which makes Ninject call Load here. Load fills the
 * container in four groups: migration components, general infrastructure, domain services and
 * FluentValidation validators. Every binding maps an interface, or a concrete class to itself, to
 * the class the container creates when that type is requested. The same kernel is handed to the
 * database layer through DefaultKernelBaseForDb, and Invalidate clears both references together.
 */
using FluentValidation;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros;
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros.VinculoParceirosCategorias;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ConciliacaoBancaria;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Licenciamento;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Dominio.RelatoriosDesingner;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Autorizacao;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.WebHook;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Autorizacao;
using MeldeVel.Infra.Tipos.Formatadoess;
using Microsoft.Extensions.DependencyInjection;
using MeldeVel.UI.Inicializacao.Menus;
using MeldeVel.UI.Licenciamento;
using MeldeVel.UI.RelatoriosDesingner;
using MeldeVel.UI.Sbo;
using MeldeVel.UI.Utilitarios;
using NLog;
using Ninject;
using Ninject.Modules;
using System;
using System.Collections.Generic;

namespace MeldeVel.UI
{
    /// <summary>
    /// Ninject module whose Load registers the application's own bindings, while the static members
    /// hold the kernel built from it. StandardKernel receives a new AppMeldeVelKernel each time it
    /// is built, so Load runs once per kernel. A rebuilt kernel therefore gets the whole set of
    /// bindings again and shares no created objects with the previous one.
    /// </summary>
    public class AppMeldeVelKernel : NinjectModule
    {
        /// <summary>
        /// Cached container shared by every caller of Instance. It is null before the first read
        /// and again after Invalidate, and each of those null states leads to a full rebuild on the
        /// next read.
        /// </summary>
        private static IKernel _kernel;
        
        /// <summary>
        /// Drops the cached kernel, and the next read of Instance builds a new one with fresh
        /// singletons, which the database layer then gets too. The old kernel is not disposed
        /// here, and anything already resolved from it stays alive.
        /// </summary>
        public static void Invalidate()
        {
            // This is a reference comparison: the database layer's kernel is cleared only when it
            // is the very one cached here. Suppose some other kernel K0 was placed there before
            // Instance was first read. The getter never overwrites a non-null value, so K0 stays
            // after Invalidate, and the database side keeps resolving from K0 while the rest of
            // the app moves to the rebuilt kernel.
            if (DefaultKernelBaseForDb.Instance == _kernel)
                DefaultKernelBaseForDb.Instance = null;
            // The field is cleared only after the comparison above. If the two steps were swapped,
            // the check would compare the database kernel with null and fail. The kernel that
            // Instance gave the database layer would then never be released, and after the next
            // rebuild the two sides would use different containers.
            _kernel = null;
        }

        /// <summary>
        /// Definindo o container de injecao de dependencia
        /// </summary>
        public static IKernel Instance
        {
            get
            {
                // The three modules are loaded inside the StandardKernel constructor, each one's
                // Load running before the kernel is stored, so all bindings exist before the first
                // Get. Trace: on the first read _kernel is null, so K1 is built and cached. Later
                // reads skip construction and return K1 until Invalidate sets the field back to
                // null, and the read after that builds K2.
                _kernel ??= new StandardKernel
                    (new AppMeldeVelKernel(), 
                        new ModuloDoBancoDeDadosUsandoLinqToDb(),
                        new ModuloPadraoParaFiltrosLinqToDb());

                // The database layer gets the first kernel built and keeps it. Invalidate clears
                // it along with this kernel, so after a rebuild the database side resolves from
                // the same container as the rest of the app.
                if (DefaultKernelBaseForDb.Instance == null)
                    DefaultKernelBaseForDb.Instance = _kernel;
                
                
                // Returns the cached kernel whether or not the database layer ended up pointing at
                // this same kernel.
                return _kernel;
            }
        }

        /// <summary>
        /// Ninject calls this when the module is loaded into a kernel. The four groups only
        /// register bindings and create nothing, because Ninject builds objects when they are
        /// requested. That is why a service registered in a later group can still be injected into
        /// one registered earlier. Order would matter only if two groups bound the same service
        /// type. A plain request for a single instance would then find more than one matching
        /// binding and fail with an ActivationException.
        /// </summary>
        public override void Load()
        {
            LoadMigration();
            LoadGenerals();
            LoadServices();
            LoadValidadores();
        }

        /// <summary>
        /// Registers FluentValidation validators module by module, each under IValidator&lt;T&gt;
        /// for the type it checks. For example, a request for IValidator&lt;Certificado&gt;
        /// receives a new ValidadorDeCertificado. Ninject matches the exact closed generic type, so
        /// asking for the validator of a base or derived type of T finds none of these bindings.
        /// </summary>
        private void LoadValidadores()
        {

            Bind<IValidator<Certificado>>().To<ValidadorDeCertificado>();
            // The helper calls below register distinct service types. Swapping their order
            // therefore changes nothing about which class a request receives.
            BindsDosValidadoresDoModuloPagamentoEletronico();
            BindsDosValidadoresDoModuloConciliacaoDeCartao();
            BindsDosValidadoresDoModuloDeConciliacaoBancaria();
            BindsDosValidadoresDoModuloCobrancaBancaria();
            BindsDosValidadoresDoModuloIntegracaoVanOnline();
            BindsDosValidadoresDoModuloAnaliseFinanceira();
        }

        /// <summary>
        /// Holds the single validator for the VAN online entity. The services of that module are
        /// registered in BindsDosServicosDoModuloIntegracaoVanOnline, which is called from
        /// LoadServices rather than from here.
        /// </summary>
        private void BindsDosValidadoresDoModuloIntegracaoVanOnline()
        {
            Bind<IValidator<VanOnlineApi>>().To<ValidadorDeVanOnlineApi>();
        }
        
        /// <summary>
        /// The financial analysis module's only validator, for VisaoFluxo, is bound here. Its four
        /// services are registered in BindsDosServicosDoModuloAnaliseFinanceira.
        /// </summary>
        private void BindsDosValidadoresDoModuloAnaliseFinanceira()
        {
            Bind<IValidator<VisaoFluxo>>().To<ValidadorDeVisaoFluxo>();
        }

        private void BindsDosValidadoresDoModuloConciliacaoDeCartao()
        {
            // Card contract validators, one per entity, each bound to IValidator<T> of exactly
            // that entity type.
            Bind<IValidator<ContratoDeCartaoDeCredito>>().To<ValidadorDeContratoDeCartao>();
            Bind<IValidator<ProdutoDoContrato>>().To<ValidadorDeProdutoDoContrato>();
            Bind<IValidator<PontosDeVendaDoContrato>>().To<ValidadorDePontosDeVendaDoContrato>();
            Bind<IValidator<FilialDoContrato>>().To<ValidadorDeFilialDoContrato>();
            Bind<IValidator<EquipamentoDeCartaoHistorico>>().To<ValidadorDeEquipamentoDeCartaoHistorico>();
            // This validator is registered for List<TaxaParcelamento> rather than for a single
            // TaxaParcelamento, so ValidadorTaxaParcelamento receives the whole list in one call.
            // Code must request exactly IValidator<List<TaxaParcelamento>> to get it. Asking for
            // IValidator<TaxaParcelamento>, or for another collection type such as an array, finds
            // no binding here.
            Bind<IValidator<List<TaxaParcelamento>>>().To<ValidadorTaxaParcelamento>();
            Bind<IValidator<ConsolidadorDeCartao>>().To<ValidadorConsolidadorDeCartao>();
        }

        /// <summary>
        /// Besides validators, this method also binds three services under their interfaces:
        /// IServicoAprovacaoPagamento, IServicoPagamentoOnline and IServicoDeFilial. Their
        /// registrations live here and not in LoadServices, so moving or deleting this call also
        /// removes them from the container.
        /// </summary>
        private void BindsDosValidadoresDoModuloPagamentoEletronico()
        {
            // Fully qualified names pick each entity without relying on the using list. For
            // OrdemDePagamento this means the class of that name inside the namespace
            // MeldeVel.Dominio.Pagamentos.OrdemDePagamento.
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto.VinculoDeFormaDePgtoEMeioDePgto>>().To<ValidadorDeVinculoDeFormaDePgtoEMeioDePgto>();
            // This Boleto is the one under Pagamentos.Administracoes.Boletos, checked by
            // ValidadorDePagamento. The cobranca module's BoletoAvulso and
            // BoletoDeCobrancaSituacao have their own validators in the cobranca validator group.
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Administracoes.Boletos.Boleto>>().To<ValidadorDePagamento>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Administracoes.Boletos.MeioDePagamentoBoleto>>().To<ValidadorDeMeioDePagamentoBoleto>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Contratos.ContratoBancarioDePagamento>>().To<ValidadorDeContratoBancarioDePagamento>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Contratos.FormaDePagamentoDoContratoDePagamento>>().To<ValidadorDeFormaDePagamentoDoContratoDePagamento>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>>().To<ValidadorDeOrdemDePagamento>();
            Bind<FluentValidation.IValidator<ContaBancariaDoParceiro>>().To<ValidadorDeContasBancariasDoParceiro>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Administracoes.Transferencia.MeioDePagamentoTransferencia>>().To<ValidadorDeMeioDePagamentoTransferencia>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Bancos.ConfiguracaoDeBanco>>().To<ValidadorDeConfiguracaoDeBanco>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Bancos.FinalidadeDocOuTed>>().To<ValidadorDeFinalidadeDeDocOuTed>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Bancos.OcorrenciaDeRetorno>>().To<ValidadorDeOcorrenciasDeRetorno>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>>().To<ValidadorDeTransferenciaEntreConta>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao.MeioDePagamentoOrdemDePagamentoADisposicao>>().To<ValidadorDeMeioDePagamentoOrdemDePagamentoADisposicao>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.AdmintracoesAprovacao.AdministracaoAprovacao>>().To<ValidadorDeAdministracaoAprovacao>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Parametros.Parametro>>().To<ValidadorParametro>();
            // The short form IValidator<T> used from here on is the same FluentValidation
            // interface as the qualified FluentValidation.IValidator<T> above. Both spellings
            // therefore add to one set of bindings.
            Bind<IValidator<MeioDePagamentoPixQrCode>>().To<ValidadorDeMeioDePagamentoPixQrCode>();
            Bind<IServicoAprovacaoPagamento>().To<ServicoAprovacaoPagamento>();
            Bind<IValidator<ParceiroContato>>().To<ValidadorContatoDoParceiro>();
            Bind<IValidator<FilialDoContratoDePagamento>>().To<ValidadorFilialContratoDePagamento>();
            Bind<IServicoPagamentoOnline>().To<ServicoPagamentoOnline>();
            Bind<IServicoDeFilial>().To<ServicoDeFilial>();
            Bind<FluentValidation.IValidator<Dominio.Pagamentos.Administracoes.PagamentosManual.PagamentoManual>>().To<ValidadorPagamentoManual>();
        }

        /// <summary>
        /// Registers three validators for the bank statement configuration entities, plus one
        /// concrete class bound to itself.
        /// </summary>
        private void BindsDosValidadoresDoModuloDeConciliacaoBancaria()
        {
            Bind<FluentValidation.IValidator<MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracao>>().To<ValidadorDeExtratoConfiguracao>();
            Bind<FluentValidation.IValidator<MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracaoCategoria>>().To<ValidadorDeExtratoConfiguracaoCategoria>();
            Bind<FluentValidation.IValidator<ExtratoConfiguracaoCategoriaConta>>().To<ValidadorDeExtratoConfiguracaoCategoriaConta>();
            // The class is bound to itself, the same as ToSelf. Each request for
            // ExtratoConfiguracaoHistoricoContaContabil yields a new instance, with its
            // constructor parameters filled from this kernel.
            Bind<ExtratoConfiguracaoHistoricoContaContabil>().To<ExtratoConfiguracaoHistoricoContaContabil>();
        }

        /// <summary>
        /// This group also registers IValidadorDeLicenca, which is not a FluentValidation
        /// IValidator&lt;T&gt;. ValidadorDeLicenca is reached only through that interface.
        /// </summary>
        private void BindsDosValidadoresDoModuloCobrancaBancaria()
        {
            Bind<FluentValidation.IValidator<EmpresaEmailPorProjeto>>().To<ValidadorDeEmpresaEmailPorProjeto>();
            Bind<FluentValidation.IValidator<EmpresaLocal>>().To<ValidadorDeEmpresaLocal>();
            Bind<FluentValidation.IValidator<ContratoBancario>>().To<ValidadorDeContratoBancario>();
            Bind<FluentValidation.IValidator<RetornoBancoConfiguracao>>().To<ValidadorDeRetornoBancoConfiguracao>();
            Bind<FluentValidation.IValidator<RetornoBancoConfiguracaoMotivo>>().To<ValidadorDeRetornoBancoConfiguracaoMotivo>();
            Bind<FluentValidation.IValidator<BoletosImportacaoLinha>>().To<ValidadorDeBoletosImportacaoLinha>();
            Bind<FluentValidation.IValidator<Renegociacao>>().To<ValidadorDeRenegociacao>();
            Bind<FluentValidation.IValidator<AdministracaoAprovacaoCobranca>>().To<ValidadorAdministracaoAprovacaoCobranca>();
            Bind<IValidator<RenegociacaoParametro>>().To<ValidadorDeRenegociacaoParametro>();
            Bind<FluentValidation.IValidator<RenegociacaoLayoutRelatorio>>().To<ValidadorDeRenegociacaoLayoutRelatorio>();
            Bind<IValidadorDeLicenca>().To<ValidadorDeLicenca>();
            Bind<FluentValidation.IValidator<TemplateEmail>>().To<ValidadorDeTemplateEmail>();
            Bind<FluentValidation.IValidator<BoletoDeCobrancaSituacao>>().To<ValidadorBoletoDeCobrancaSituacao>();
            Bind<FluentValidation.IValidator<BoletoAvulso>>().To<ValidadorBoletoAvulso>();
            Bind<FluentValidation.IValidator<BaixarContaAReceber>>().To<ValidadorBaixaContaAReceber>();
            // ConvenioAdminCredito comes from the credit administration namespaces, but its
            // validator is registered in this cobranca group. Placement in a group has no effect
            // on resolution.
            Bind<FluentValidation.IValidator<ConvenioAdminCredito>>().To<ValidadorDeConvenioAdminCredito>();
            Bind<FluentValidation.IValidator<ConfiguracaoGeral>>().To<ValidadorConfiguracaoGeral>();
        }

        /// <summary>
        /// Registers domain services and the infrastructure classes they use. Five cross-module
        /// services are bound directly here with full namespaces, before the per-module helpers
        /// run. Each helper only adds registrations, so the order of the calls does not change what
        /// a request receives, as long as no two helpers bind the same interface.
        /// </summary>
        private void LoadServices()
        {
            Bind<MeldeVel.Dominio.Arquivos.IServicoDeArquivo>().To<MeldeVel.Dominio.Arquivos.ServicoDeArquivo>();
            Bind<MeldeVel.Dominio.Sbo.SaldosContaContabil.IServicoSaldoContaContabil>().To<MeldeVel.Dominio.Sbo.SaldosContaContabil.ServicoSaldoContaContabil>();
            Bind<MeldeVel.Dominio.ParametroGerais.Certificados.IServicoCertificado>().To<MeldeVel.Dominio.ParametroGerais.Certificados.ServicoCertificado>();
            Bind<MeldeVel.Dominio.Comum.VencimentosEmDiaUtils.IServicoVencimentoDiaUtil>().To<MeldeVel.Dominio.Comum.VencimentosEmDiaUtils.ServicoVencimentoDiaUtil>();
            Bind<IServicoDocumentoSap>().To<ServicoDocumentoSap>();
            BindsDosServicosDoModuloPagamentoEletronico();
            BindsDosServicosDoModuloConciliacaoDeCartao();
            BindsDosServicosDoModuloConciliacaoBancaria();
            // BindsDosServicosDoModuloCobrancabancaria in turn calls the credit administration
            // helper. Removing this call therefore drops those bindings as well.
            BindsDosServicosDoModuloCobrancabancaria();
            BindsDosServicosDoModuloConfiguracoesGerais();
            BindsDosServicosDoModuloAdministracaoAprovacoes();
            BindsDosServicosDoModuloIntegracaoVanOnline();
            BindsDosServicosDoModuloAnaliseFinanceira();
        }

        /// <summary>
        /// Follows the three-part pattern also used for online DDA and online bank statements: a
        /// domain API service, an infrastructure adapter and a factory interface, each created anew
        /// per request.
        /// </summary>
        private void BindsDosServicosDoModuloIntegracaoVanOnline()
        {
            Bind<IServicoApiDeIntegracaoVanOnline>().To<ServicoApiDeIntegracaoVanOnline>();
            Bind<IFabricaDeOrigemIntegracaoVanApi>().To<FabricaDeOrigemIntegracaoVanApi>();
            Bind<IServicoIntegracaoVanApi>().To<ServicoIntegracaoVanApi>();
            // The infrastructure interface and class are written with a partial namespace path
            // relative to the enclosing namespace, rather than through a using directive.
            Bind<Infra.Arquivos.VansOnlinePorApi.IIntegracaoVanOnline>().To<Infra.Arquivos.VansOnlinePorApi.IntegracaoVanOnline>();
            Bind<IServicoVanOnlineApi>().To<ServicoVanOnlineApi>();
        }

        /// <summary>
        /// Four bindings for the financial analysis module, all using the default transient scope.
        /// </summary>
        private void BindsDosServicosDoModuloAnaliseFinanceira()
        {
            Bind<IServicoParametroAnaliseFinanceira>().To<ServicoParametroAnaliseFinanceira>();
            Bind<IServicoDeVisaoFluxo>().To<ServicoDeVisaoFluxo>();
            Bind<IServicoDeAnaliseVisaoFluxo>().To<ServicoDeAnaliseVisaoFluxo>();
            Bind<IServicoVinculoParceiroCategoria>().To<ServicoVinculoParceiroCategoria>();
        }
        

        /// <summary>
        /// This group is kept apart from BindsDosServicosDoModuloPagamentoEletronico, although the
        /// interface lives under Pagamentos.AdmintracoesAprovacao. The cobranca side has its own
        /// approval service, IServicoDeAdministracaoAprovacaoCobranca, bound in the cobranca
        /// helper.
        /// </summary>
        private void BindsDosServicosDoModuloAdministracaoAprovacoes()
        {
            Bind<MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao.IServicoAdministracaoAprovacao>()
                .To<MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao.ServicoAdministracaoAprovacao>();
        }

        /// <summary>
        /// IServicoDeParametrosGerais here comes from Dominio.ParametroGerais. It is a different
        /// interface from IServicoDeConfiguracoesGerais, which the cobranca group binds.
        /// </summary>
        private void BindsDosServicosDoModuloConfiguracoesGerais()
        {
            Bind<MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs>().To<MeldeVel.Dominio.LogsServicos.ServicoProcessamentoLogs>();
            Bind<MeldeVel.Dominio.ParametroGerais.IServicoDeParametrosGerais>().To<MeldeVel.Dominio.ParametroGerais.ServicoDeParametrosGerais>();
        }

        /// <summary>
        /// Mostly interface-to-class pairs, with four concrete types bound to themselves so they
        /// can be injected by class name. Every binding in this method uses the transient default.
        /// </summary>
        private void BindsDosServicosDoModuloPagamentoEletronico()
        {
            Bind<MeldeVel.Dominio.Pagamentos.Administracoes.IServicoDePagamento>().To<MeldeVel.Dominio.Pagamentos.Administracoes.ServicoDePagamento>();
            Bind<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.IServicoDeOrdemDePagamento>().To<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ServicoDeOrdemDePagamento>();
            Bind<MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto.ServicoDeVinculoDeFormaPgtoEMeioPgto>().ToSelf();
            Bind<MeldeVel.Dominio.Sbo.IServicoDeConfiguracoesDoSap>().To<MeldeVel.Dominio.Sbo.ServicoDeConfiguracoesDoSap>();
            Bind<MeldeVel.Dominio.Parceiros.IServicoDeParceiro>().To<MeldeVel.Dominio.Parceiros.ServicoDeParceiro>();
            Bind<MeldeVel.Dominio.Pagamentos.Bancos.ServicoDeConfiguracaoDosBancos>().ToSelf();
            Bind<MeldeVel.Dominio.Pagamentos.Parcelas.IServicoDeParcela>().To<MeldeVel.Dominio.Pagamentos.Parcelas.ServicoDeParcela>();
            Bind<MeldeVel.Dominio.Pagamentos.RetornoDePagamento.IServicoDeRetornoDePagamento>().To<MeldeVel.Dominio.Pagamentos.RetornoDePagamento.ServicoDeRetornoDePagamento>();
            Bind<MeldeVel.Dominio.Pagamentos.DDAs.ServicoDeDda>().ToSelf();
            // ContratoBancarioDePagamento also has a validator in the validator group. Bound to
            // itself here, each request for it returns a new instance built by Ninject through its
            // constructor.
            Bind<MeldeVel.Dominio.Pagamentos.Contratos.ContratoBancarioDePagamento>().ToSelf();
            Bind<MeldeVel.Dominio.Pagamentos.Contratos.IServicoDoContrato>().To<MeldeVel.Dominio.Pagamentos.Contratos.ServicoDoContrato>();
            Bind<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos.IServicoDeGeracaoDeArquivoDeRemessa>().To<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos.ServicoDeGeracaoDeArquivoDeRemessa>();
            Bind<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.IServicoDeTransferenciaEntreConta>().To<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.ServicoDeTransferenciaEntreConta>();
            Bind<MeldeVel.Dominio.Pagamentos.Comprovante.IServicoComprovanteDePagamento>().To<MeldeVel.Dominio.Pagamentos.Comprovante.ServicoComprovanteDePagamento>();
            Bind<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.IServicoDeTransferenciaParaCliente>().To<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.ServicoDeTransferenciaParaCliente>();
            Bind<MeldeVel.Dominio.Pagamentos.ParcelaClientes.IServicoDeParcelasCliente>().To<MeldeVel.Dominio.Pagamentos.ParcelaClientes.ServicoDeParcelasCliente>();
            // This is the second way to reach ServicoDeDda, alongside the ToSelf binding above. A
            // request for IServicoDeDda and a request for ServicoDeDda each get their own new
            // instance, so the two routes never share state.
            Bind<MeldeVel.Dominio.Pagamentos.DDAs.IServicoDeDda>().To<MeldeVel.Dominio.Pagamentos.DDAs.ServicoDeDda>();
            // Receipt printing and the online payment adapter take their implementations from
            // Infra.Arquivos.Pagamento namespaces, while their paired services come from the
            // domain.
            Bind<MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos.IImpressaoDeComprovante>()
                .To<MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos.ImpressaoDeComprovante>();
            Bind<MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.IServicoRelatorioPagamento>()
                .To<MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.ServicoRelatorioPagamento>();
            Bind<MeldeVel.Dominio.Pagamentos.PagamentosOnline.IServicoApiDePagamentoOnline>()
                .To<MeldeVel.Dominio.Pagamentos.PagamentosOnline.ServicoApiDePagamentoOnline>();
            Bind<MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.IPagamentoOnline>()
                .To<MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.PagamentoOnline>();
            Bind<MeldeVel.Dominio.Pagamentos.Parametros.IServicoDeParametro>()
                .To<MeldeVel.Dominio.Pagamentos.Parametros.ServicoDeParametro>();
            
            // Online DDA uses the same trio as the other online modules: the domain API service
            // here, the IDdaOnline adapter below, and the factory interface registered last in
            // this method.
            Bind<MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi.IServicoApiDeDdaOnline>()
                .To<MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi.ServicoApiDeDdaOnline>();
            
            Bind<MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.IDdaOnline>()
                .To<MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.DdaOnline>();
            Bind<MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi.IFabricaDeOrigemDeImportacaoDeDdaApi>().To<MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi.FabricaDeOrigemDeImportacaoDeDdaApi>(); 
        }

        /// <summary>
        /// Wires the card reconciliation module. The layout service interface is declared in an
        /// Infra.Conciliacao namespace while its implementation lives in the domain. The web
        /// service, file and layout identification interfaces pair Infra interfaces with Infra
        /// classes. IConversor is also bound here although its namespace is
        /// Infra.Tipos.Formatadoess, and any module can still receive it.
        /// </summary>
        private void BindsDosServicosDoModuloConciliacaoDeCartao()
        {
            Bind<Infra.Conciliacao.ConciliacaoDeCartao.IServicoDeLayoutDeConciliacaoDeCartao>().To<Dominio.ConciliacaoDeCartao.Layouts.ServicoDeLayoutDeConciliacaoDeCartao>();
            Bind<Infra.Tipos.Formatadoess.IConversor>().To<Infra.Tipos.Formatadoess.Conversor>();
            Bind<Infra.Conciliacao.ConciliacaoDeCartao.IConciliacaoCartaoWebService>().To<Infra.Conciliacao.WebServices.ConciliacaoDeCartao.ConciliacaoCartaoWebService>();
            Bind<Infra.Conciliacao.ConciliacaoDeCartao.IConciliacaoCartaoArquivo>().To<Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.ConciliacaoDeCartaoAquivo>();
            Bind<Infra.Conciliacao.ConciliacaoDeCartao.IConciliacaoCartao>().To<Infra.Conciliacao.ConciliacaoDeCartao.ConciliacaoCartao>();
            Bind<Infra.Conciliacao.ConciliacaoDeCartao.IConciliacaoDeCartaoIdentificaLayout>().To<Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.ConciliacaoDeCartaoIdentificaLayout>();
            Bind<Dominio.ConciliacaoDeCartao.ContratoDeCartao.IServicoDeContratoDeCartaoDeCredito>().To<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ServicoDeContratoDeCartaoDeCredito>();
            Bind<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.IServicoDeImportacaoDeMovimentoDeCartao>().To<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ServicoDeImportacaoDeMovimentoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.IServicoDeMovimentoDeCartao>().To<Dominio.ConciliacaoDeCartao.MovimentosDeCartao.ServicoDeMovimentoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.Layouts.IFabricaDeOrigemDeImportacaoDeCartao>().To<Dominio.ConciliacaoDeCartao.Layouts.FabricaDeOrigemDeImportacaoDeCartao>();
            Bind<Dominio.ConciliacaoDeCartao.Equipamentos.IServicoDeEquipamentoDeCartao>().To<Dominio.ConciliacaoDeCartao.Equipamentos.ServicoDeEquipamentoDeCartao>();
            Bind<IServicoRemessaEExtrato>().To<ServicoRemessaEExtrato>();
            Bind<IServicoProdutoDoContrato>().To<ServicoProdutoDoContrato>();
        }

        /// <summary>
        /// Registers the bank charging module's services and infrastructure adapters, then ends by
        /// calling the credit administration helper.
        /// </summary>
        private void BindsDosServicosDoModuloCobrancabancaria()
        {
            // These types are written with their full path under
            // CobrancaBancaria.ServicoDeLayouts, a namespace absent from the using list. The
            // qualified names are what let them compile.
            Bind<MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts.IServicoDeContaCorrente>().To<MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts.ServicoDeContaCorrente>();
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.IContaCorrenteCobranca>().To<MeldeVel.Infra.Arquivos.CobrancaBancaria.ContaCorrenteCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.IServicoDeContratoBancario>().To<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ServicoDeContratoBancario>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts.IServicoCobrancaLayout>().To<MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts.ServicoCobrancaLayout>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.IServicoDeRetornoDeDebitoCc>().To<MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.ServicoDeRetornoDeDebitoCc>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.Empresa.IServicoEmpresaEmailPorProjeto>().To<MeldeVel.Dominio.CobrancaBancaria.Empresa.ServicoEmpresaEmailPorProjeto>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.Arquivos.IServicoDeArquivoCobranca>().To<MeldeVel.Dominio.CobrancaBancaria.Arquivos.ServicoDeArquivoCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.Empresa.IServicoDeEmpresaLocal>().To<MeldeVel.Dominio.CobrancaBancaria.Empresa.ServicoDeEmpresaLocal>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.IServicoDeBoletoDeCobranca>().To<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.ServicoDeBoletoDeCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.IServicoDeParametroDeCobranca>().To<MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ServicoDeParametroDeCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.IServicoDeRetornoBancoConfiguracao>().To<MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ServicoDeRetornoBancoConfiguracao>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto.IServicoDeInstrucaoDeProtesto>().To<MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto.ServicoDeInstrucaoDeProtesto>();
            // IServicoDeSboCentroDeCusto is an SBO service registered in the cobranca group. It
            // can still be injected anywhere in the kernel.
            Bind<IServicoDeSboCentroDeCusto>().To<ServicoDeSboCentroDeCusto>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.IServicoDeRetornoDeCobranca>().To<MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ServicoDeRetornoDeCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.IServicoDeRemessaDeCobranca>().To<MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.ServicoDeRemessaDeCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral.IServicoDeConfiguracoesGerais>().To<MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral.ServicoDeConfiguracoesGerais>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.IServicoDeDocumentoImpressao>().To<MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.ServicoDeDocumentoImpressao>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls.IServicoDeDanfeXml>().To<MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls.ServicoDeDanfeXml>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.Emails.IServicoDeEnvioDeEmail>().To<MeldeVel.Dominio.CobrancaBancaria.Emails.ServicoDeEnvioDeEmail>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos.IServicoImportacaoBoletos>().To<MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos.ServicoImportacaoBoletos>();
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos.ILayoutLeitorBoletoImportacao>()
                .To<MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos.LayoutLeitorBoletoImportacao>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.IServicoRenegociacao>()
                .To<MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.ServicoRenegociacao>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao.IServicoDeAdministracaoAprovacaoCobranca>()
                .To<MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao.ServicoDeAdministracaoAprovacaoCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros.IServicoDeRenegociacaoParametro>()
                .To<MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros.ServicoDeRenegociacaoParametro>();
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.IRegistroOnlineCobranca>()
                .To<MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.RegistroOnlineCobranca>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline.IServicoApiDeRegistroDeCyroNor>()
                .To<MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline.ServicoApiDeRegistroDeCyroNor>();
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.IImpressaoBoleto>()
                .To<MeldeVel.Infra.Arquivos.CobrancaBancaria.ImpressaoBoleto>();
            // InTransientScope is Ninject's default, so this binding behaves like its neighbours.
            // Each request for IServicoDeMigracaoDeDados gets a new ServicoDeMigracaoDeDados, and
            // nothing is shared between callers.
            Bind<MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.IServicoDeMigracaoDeDados>().To<MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.ServicoDeMigracaoDeDados>().InTransientScope();
            Bind<MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.IServicoDeTemplateEmail>().To<MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.ServicoDeTemplateEmail>();
            
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes.IImpressaoDeRelatorioRenegociacao>()
                .To<MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes.ImpressaoDeRelatorioRenegociacao>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.IServicoDeBoletoAvulso>()
                .To<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.ServicoDeBoletoAvulso>();
            Bind<MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos.ILeitorDeBoletoAvulsoImportacao>()
                .To<MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos.LeitorDeBoletoAvulsoImportacao>();
            Bind<MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.IServicoDeBaixarContaAReceber>()
                .To<MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.ServicoDeBaixarContaAReceber>();
            // The webhook interface and service are written with partial namespace paths,
            // Infra.Arquivos.WebHook and Dominio.WebHook, relative to the enclosing namespace.
            Bind<Infra.Arquivos.WebHook.IIntegracaoWebHook>().To<Infra.Arquivos.WebHook.IntegracaoWebHook>();
            Bind<Dominio.WebHook.IServicoWebHook>().To<Dominio.WebHook.ServicoWebHook>();
            Bind<IServicoCustodiaCheque>().To<ServicoCustodiaCheque>();
            Bind<IServicoCustodiaDeChequeRemessa>().To<ServicoCustodiaDeChequeRemessa>();
            Bind<IServicoCustodiaDeChequeRetorno>().To<ServicoCustodiaDeChequeRetorno>();
            Bind<IServicoRenegociacaoLayoutRelatorio>().To<ServicoRenegociacaoLayoutRelatorio>();
            Bind<IServicoWhatsAppMensagem>().To<ServicoWhatsAppMensagem>();
            
            // The credit administration bindings are added from here, so they exist only because
            // LoadServices calls this cobranca helper.
            BindsDosSericosDoModuloAdministracoesDeCredito();
        }

        /// <summary>
        /// Registers the credit administration module. IAdministracaoCredito is written with its
        /// Infra.Arquivos.AdministracoesDeCredito namespace, while the rest use short names from
        /// the imports. All of them use the transient default.
        /// </summary>
        private void BindsDosSericosDoModuloAdministracoesDeCredito()
        {
            Bind<IServicoDeConvenioAdminCredito>().To<ServicoDeConvenioAdminCredito>();
            Bind<IServicoAdminCreditoLayout>().To<ServicoAdminCreditoLayout>();
            Bind<IServicoAdminCreditoRemessa>().To<ServicoAdminCreditoRemessa>();
            Bind<IServicoDeAdminCredito>().To<ServicoDeAdminCredito>();
            Bind<Infra.Arquivos.AdministracoesDeCredito.IAdministracaoCredito>().To<Infra.Arquivos.AdministracoesDeCredito.AdministracaoCredito>();
            Bind<IServicoAdminCreditoRetorno>().To<ServicoAdminCreditoRetorno>();
            Bind<IServicoDeContaCorrenteAdminCredito>().To<ServicoDeContaCorrenteAdminCredito>();
            Bind<IServicoAdministracaoCreditoScore>().To<ServicoAdministracaoCreditoScore>();
            Bind<IIntegracaoAdminCreditoOnline>().To<IntegracaoAdminCreditoOnline>();
            Bind<IServicoRelatorioScore>().To<ServicoRelatorioScore>();
            Bind<IServicoRemessaDadosParceiros>().To<ServicoRemessaDadosParceiros>();
        }

        
        
        /// <summary>
        /// Bank statement services, including the online statement trio of API service, factory and
        /// IExtratoBancarioOnline adapter.
        /// </summary>
        private void BindsDosServicosDoModuloConciliacaoBancaria()
        {
            Bind<IServicoDeExtratoBancario>().To<ServicoDeExtratoBancario>();
            Bind<IExtratoArquivo>().To<ExtratoArquivo>();
            Bind<IServicoDeExtratoConfiguracao>().To<ServicoDeExtratoConfiguracao>();
            // ITodosOsEnumeradores is registered in this group, but like every binding it can be
            // injected into any module resolved from the kernel.
            Bind<ITodosOsEnumeradores>().To<TodosOsEnumeradores>();
            Bind<IServicoDeProcessamentoDeExtrato>().To<ServicoDeProcessamentoDeExtrato>();
            Bind<IServicoApiDeExtratoBancarioOnline>().To<ServicoApiDeExtratoBancarioOnline>();
            Bind<IFabricaDeOrigemDeImportacaoDeExtratoApi>().To<FabricaDeOrigemDeImportacaoDeExtratoApi>();
            Bind<IExtratoBancarioOnline>().To<ExtratoBancarioOnline>();
        }
        
        /// <summary>
        /// Cross-cutting bindings. Only two lines here have explicit scopes, and changing either
        /// scope changes how state is shared across the whole application.
        /// </summary>
        private void LoadGenerals()
        {
            // The logger is named after the class that receives it, so log lines show which
            // service wrote them. When there is no injection target, such as a direct
            // Get<ILogger>(), Target is null and a logger for the current class is used.
            Bind<ILogger>().ToMethod(context => context.Request.Target?.Member?.DeclaringType != null
                ? LogManager.GetLogger(context.Request.Target.Member.DeclaringType.FullName)
                : LogManager.GetCurrentClassLogger());
            // Menu building and other UI types live in the same kernel as the domain services. A
            // menu builder can therefore receive any service registered in this module.
            Bind<ICriadorDeMenus>().To<CriadorDeMenus>();
            Bind<IMsgException>().To<MsgException>();
            // Components that ask for the standard System.IServiceProvider get a new
            // ServiceProvider from this kernel on each request.
            Bind<IServiceProvider>().To<ServiceProvider>();
            // With InSingletonScope, the first request creates one SboCompanyByApplication, and
            // every later request on the same kernel returns that same object. All services
            // therefore share one company connection. A kernel rebuilt after Invalidate creates
            // its own on its first request.
            Bind<ISboCompany<SAPbobsCOM.ICompany>>().To<SboCompanyByApplication>().InSingletonScope();
            // With InThreadScope, each thread gets its own ControleDeTransacoes, shared by every
            // service resolved on that thread. Two services resolved on the UI thread see the same
            // instance, while work running on another thread gets a separate one. A transaction
            // begun through the controller on one thread is therefore not visible through the
            // controller on another.
            Bind<IControleDeTransacao>().To<ControleDeTransacoes>().InThreadScope();
            Bind<IServicoDeInfraArquivo>().To<ServicoDeInfraArquivo>();
            Bind<IServicoLogCadastro>().To<ServicoLogCadastro>();
            Bind<ITodosOsRelatorioDesigner>().To<TodosOsRelatorioDesigner>();
            Bind<IAutorizacaoExclusao>().To<AutorizacaoExclusao>();
        }

        /// <summary>
        /// Registers the migration components: the SBO and cobranca migration runners, the
        /// pre-migration runner, the user field and user table repositories, and version tracking.
        /// This group runs first in Load, but like the others it only registers types, and the
        /// runners are built when requested.
        /// </summary>
        private void LoadMigration()
        {
            Bind<IUserFieldRepository>().To<UserFieldRepository>();
            // MigrationSbo is bound to itself, so it can be requested by class, while the other
            // migration components are reached through interfaces.
            Bind<MigrationSbo>().ToSelf();
            Bind<IMeldeVelMigrationRunner>().To<MeldeVelMigrationRunner>();
            Bind<IMeldeVelCobrancaMigrationRunner>().To<MeldeVelCobrancaMigrationRunner>();
            Bind<IDefaultNamespace>().To<DefaultNamespace>();
            Bind<ITableUserRepository>().To<UserTableRepository>();
            Bind<IVersionInfoSbo>().To<VersionInfoSbo>();
            Bind<IVersionRepositorySbo>().To<VersionRepositorySbo>();
            Bind<IBankPlusCobrancaPreMigrationRunner>().To<BankPlusCobrancaPreMigrationRunner>();
        }
    }
}
