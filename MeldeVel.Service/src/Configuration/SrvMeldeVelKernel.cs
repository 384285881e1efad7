/*
 * Builds the application's Ninject dependency container. The module's Load registers four groups
 * of bindings: migration components, shared infrastructure such as loggers, the service
 * implementations of each business area, and the FluentValidation validators for domain entities.
 * The static Instance property creates one StandardKernel on first access. That kernel is built
 * from this module plus two database modules, and it is handed to DefaultKernelBaseForDb when that
 * holder is still empty. Bindings made here use Ninject's default transient scope, so each request
 * builds a new object, except the enumerator catalog and the migration components, which are
 * singletons shared for the kernel's lifetime.
 */
using System.Collections.Generic;
using FluentValidation;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ConciliacaoBancaria;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Dominio.Licenciamento;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao;
using MeldeVel.Service.Servicos.Api.v1;
using MeldeVel.Service.Servicos.Api.v2;
using MeldeVel.Service.Servicos.Licenciamento;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using NLog;

namespace MeldeVel.Service.Configuration;

/// <summary>
/// Ninject module whose only job is to declare bindings; it resolves nothing itself. Consumers
/// obtain objects from the kernel returned by Instance, which loads this module alongside the
/// database modules.
/// </summary>
public class SrvMeldeVelKernel : NinjectModule
{
    /// <summary>
    /// Holds the single kernel created lazily by Instance. Because it is static, every caller of
    /// Instance in the process receives the same container and therefore the same singleton
    /// objects.
    /// </summary>
    private static IKernel _kernel;

    /// <summary>
    /// Parameterless constructor used by Instance when it passes a new module to StandardKernel;
    /// all registration work happens later in Load.
    /// </summary>
    public SrvMeldeVelKernel()
    {
    }

    /// <summary>
    /// Called by Ninject while the kernel is being constructed. Each helper only adds bindings, and
    /// Ninject looks them up when an object is requested. So the order of these calls does not
    /// decide which implementation a consumer receives, as long as no service type is bound twice.
    /// </summary>
    public override void Load()
    {
        LoadMigration();
        LoadGenerals();
        BindsDosServicos();
        LoadValidadores();
    }

    /// <summary>
    /// Maps each domain entity type to the FluentValidation validator for it, so a constructor
    /// parameter of type IValidator&lt;T&gt; receives that validator. The key is the exact closed
    /// generic type: a request for IValidator of a type not listed here finds no binding from this
    /// module.
    /// </summary>
    private void LoadValidadores()
    {
        Bind<IValidator<VinculoDeFormaDePgtoEMeioDePgto>>().To<ValidadorDeVinculoDeFormaDePgtoEMeioDePgto>();
        // Both the entity and the validator are written with their full namespace. This way the
        // binding names one specific type regardless of which imported namespaces also declare a
        // type with the same short name.
        Bind<IValidator<Dominio.Pagamentos.Administracoes.Boletos.Boleto>>().To<ValidadorDePagamento>();
        Bind<IValidator<Dominio.Pagamentos.Administracoes.Boletos.MeioDePagamentoBoleto>>().To<Dominio.Pagamentos.Administracoes.Boletos.ValidadorDeMeioDePagamentoBoleto>();
        Bind<IValidator<Dominio.Pagamentos.Contratos.ContratoBancarioDePagamento>>().To<Dominio.Pagamentos.Contratos.ValidadorDeContratoBancarioDePagamento>();
        Bind<IValidator<Dominio.Pagamentos.Contratos.FormaDePagamentoDoContratoDePagamento>>().To<Dominio.Pagamentos.Contratos.ValidadorDeFormaDePagamentoDoContratoDePagamento>();
        Bind<IValidator<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>>().To<Dominio.Pagamentos.OrdemDePagamento.ValidadorDeOrdemDePagamento>();
        Bind<IValidator<Dominio.Parceiros.ContaBancariaDoParceiro>>().To<Dominio.Parceiros.ValidadorDeContasBancariasDoParceiro>();
        Bind<IValidator<Dominio.Pagamentos.Administracoes.Transferencia.MeioDePagamentoTransferencia>>().To<Dominio.Pagamentos.Administracoes.Transferencia.ValidadorDeMeioDePagamentoTransferencia>();
        Bind<IValidator<Dominio.Pagamentos.Bancos.ConfiguracaoDeBanco>>().To<Dominio.Pagamentos.Bancos.ValidadorDeConfiguracaoDeBanco>();
        Bind<IValidator<Dominio.Pagamentos.Bancos.FinalidadeDocOuTed>>().To<Dominio.Pagamentos.Bancos.ValidadorDeFinalidadeDeDocOuTed>();
        Bind<IValidator<Dominio.Pagamentos.Bancos.OcorrenciaDeRetorno>>().To<Dominio.Pagamentos.Bancos.ValidadorDeOcorrenciasDeRetorno>();
        Bind<IValidator<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>>().To<Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.ValidadorDeTransferenciaEntreConta>();
        Bind<IValidator<MeioDePagamentoOrdemDePagamentoADisposicao>>().To<ValidadorDeMeioDePagamentoOrdemDePagamentoADisposicao>();
        Bind<IValidator<MeioDePagamentoPixQrCode>>().To<ValidadorDeMeioDePagamentoPixQrCode>();
        Bind<IValidator<Dominio.Pagamentos.AdmintracoesAprovacao.AdministracaoAprovacao>>().To<Dominio.Pagamentos.AdmintracoesAprovacao.ValidadorDeAdministracaoAprovacao>();
        Bind<IValidator<Dominio.Parceiros.ParceiroContato>>().To<Dominio.Parceiros.ValidadorContatoDoParceiro>();
        Bind<IValidator<Dominio.Pagamentos.Parametros.Parametro>>().To<Dominio.Pagamentos.Parametros.ValidadorParametro>();
        Bind<IValidator<FilialDoContratoDePagamento>>().To<ValidadorFilialContratoDePagamento>();
        Bind<IValidator<PagamentoManual>>().To<ValidadorPagamentoManual>();
        // The certificate validator lives under the general parameters area but is registered with
        // the payment validators above, before the module-specific groups below.
        Bind<IValidator<Certificado>>().To<ValidadorDeCertificado>();

        // The remaining validators are grouped per business area in separate methods; they add to
        // the same set of bindings as the lines above.
        BindsDosValidadoresDoModuloCobrancaBancaria();
        BindsDosValidadoresDoModuloConciliacaoDeCartao();
        BindsDosValidadoresDoModuloDeConciliacaoBancaria();
        BindsDosValidadoresDoModuloIntegracaoVanOnline();
    }

    /// <summary>
    /// Validators for the bank statement reconciliation area, covering statement configuration, its
    /// categories and the accounts within a category.
    /// </summary>
    private void BindsDosValidadoresDoModuloDeConciliacaoBancaria()
    {
        Bind<IValidator<ExtratoConfiguracao>>().To<ValidadorDeExtratoConfiguracao>();
        Bind<IValidator<ExtratoConfiguracaoCategoria>>().To<ValidadorDeExtratoConfiguracaoCategoria>();
        Bind<IValidator<ExtratoConfiguracaoCategoriaConta>>().To<ValidadorDeExtratoConfiguracaoCategoriaConta>();
        Bind<ExtratoConfiguracaoHistoricoContaContabil>().To<ExtratoConfiguracaoHistoricoContaContabil>();
    }

    /// <summary>
    /// The online VAN integration area currently registers a single validator, for the VAN API
    /// configuration entity.
    /// </summary>
    private void BindsDosValidadoresDoModuloIntegracaoVanOnline()
    {
        Bind<IValidator<VanOnlineApi>>().To<ValidadorDeVanOnlineApi>();
    }

    /// <summary>
    /// Validators for the card reconciliation area: card contract, its products, points of sale,
    /// branches and equipment history.
    /// </summary>
    private void BindsDosValidadoresDoModuloConciliacaoDeCartao()
    {
        Bind<IValidator<ContratoDeCartaoDeCredito>>().To<ValidadorDeContratoDeCartao>();
        Bind<IValidator<ProdutoDoContrato>>().To<ValidadorDeProdutoDoContrato>();
        Bind<IValidator<PontosDeVendaDoContrato>>().To<ValidadorDePontosDeVendaDoContrato>();
        Bind<IValidator<FilialDoContrato>>().To<ValidadorDeFilialDoContrato>();
        Bind<IValidator<EquipamentoDeCartaoHistorico>>().To<ValidadorDeEquipamentoDeCartaoHistorico>();
        // This validator is keyed on the whole List of installment rates rather than on a single
        // rate. Callers must therefore request IValidator<List<TaxaParcelamento>> exactly, and the
        // list is validated as one unit.
        Bind<IValidator<List<TaxaParcelamento>>>().To<ValidadorTaxaParcelamento>();
    }

    /// <summary>
    /// Validators for the bank collection area, from company settings and bank contracts to
    /// renegotiation and approval administration.
    /// </summary>
    private void BindsDosValidadoresDoModuloCobrancaBancaria()
    {
        Bind<IValidator<Dominio.CobrancaBancaria.Empresa.EmpresaEmailPorProjeto>>().To<Dominio.CobrancaBancaria.Empresa.ValidadorDeEmpresaEmailPorProjeto>();
        Bind<IValidator<Dominio.CobrancaBancaria.Empresa.EmpresaLocal>>().To<Dominio.CobrancaBancaria.Empresa.ValidadorDeEmpresaLocal>();
        Bind<IValidator<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>>().To<Dominio.CobrancaBancaria.ContratrosBancario.ValidadorDeContratoBancario>();
        Bind<IValidator<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.RetornoBancoConfiguracao>>().To<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ValidadorDeRetornoBancoConfiguracao>();
        Bind<IValidator<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.RetornoBancoConfiguracaoMotivo>>().To<Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.ValidadorDeRetornoBancoConfiguracaoMotivo>();
        // The credit administration agreement validator is registered with the collection group
        // even though its entity comes from the credit administration namespace.
        Bind<IValidator<ConvenioAdminCredito>>().To<ValidadorDeConvenioAdminCredito>();
        // Unlike its neighbours, this is not an IValidator<T> binding. It registers the license
        // validator behind its own interface, so it is resolved by that interface only.
        Bind<IValidadorDeLicenca>().To<ValidadorDeLicenca>();
        Bind<IValidator<Dominio.CobrancaBancaria.TemplatesEmail.TemplateEmail>>().To<Dominio.CobrancaBancaria.TemplatesEmail.ValidadorDeTemplateEmail>();
        Bind<IValidator<Dominio.CobrancaBancaria.BoletosCobranca.BoletoDeCobrancaSituacao>>().To<Dominio.CobrancaBancaria.BoletosCobranca.ValidadorBoletoDeCobrancaSituacao>();
        Bind<IValidator<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.BoletoAvulso>>().To<Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.ValidadorBoletoAvulso>();
        Bind<IValidator<Dominio.CobrancaBancaria.Renegociacoes.Renegociacao>>().To<Dominio.CobrancaBancaria.Renegociacoes.ValidadorDeRenegociacao>();
        Bind<IValidator<Dominio.CobrancaBancaria.AdministracoesDeAprovacao.AdministracaoAprovacaoCobranca>>().To<Dominio.CobrancaBancaria.AdministracoesDeAprovacao.ValidadorAdministracaoAprovacaoCobranca>();
        Bind<IValidator<Dominio.CobrancaBancaria.Renegociacoes.Parametros.RenegociacaoParametro>>().To<Dominio.CobrancaBancaria.Renegociacoes.Parametros.ValidadorDeRenegociacaoParametro>();
        Bind<IValidator<Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios.RenegociacaoLayoutRelatorio>>().To<Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios.ValidadorDeRenegociacaoLayoutRelatorio>();
        Bind<IValidator<Dominio.CobrancaBancaria.ConfiguracoesGeral.ConfiguracaoGeral>>().To<ValidadorConfiguracaoGeral>();
    }


    /// <summary>
    /// Services of the online VAN integration area: API service, origin factory, integration
    /// service and the integration itself.
    /// </summary>
    private void BindsDosServicosDoModuloIntegracaoVanOnline()
    {
        Bind<IServicoApiDeIntegracaoVanOnline>().To<ServicoApiDeIntegracaoVanOnline>();
        // The factory is resolved through the kernel like any other service, so it receives its
        // own dependencies by injection rather than building them.
        Bind<IFabricaDeOrigemIntegracaoVanApi>().To<FabricaDeOrigemIntegracaoVanApi>();
        Bind<IServicoIntegracaoVanApi>().To<ServicoIntegracaoVanApi>();

        Bind<IIntegracaoVanOnline>().To<IntegracaoVanOnline>();
        Bind<IServicoVanOnlineApi>().To<ServicoVanOnlineApi>();
    }

    /// <summary>
    /// Registers the services shared by the payment, file, card reconciliation, bank statement, DDA
    /// and SAP-related areas. It then delegates to the collection, VAN and financial analysis
    /// helpers.
    /// </summary>
    private void BindsDosServicos()
    {
        Bind<IServicoDeArquivo>().To<ServicoDeArquivo>();
        Bind<IServicoDePagamento>().To<ServicoDePagamento>();
        Bind<IServicoDeOrdemDePagamento>().To<ServicoDeOrdemDePagamento>();
        // A concrete class bound to itself, so consumers can depend on the class directly without
        // an interface; each request still creates a new instance.
        Bind<ServicoDeVinculoDeFormaPgtoEMeioPgto>().ToSelf();
        Bind<IServicoDeConfiguracoesDoSap>().To<ServicoDeConfiguracoesDoSap>();
        Bind<IServicoDeParceiro>().To<ServicoDeParceiro>();
        Bind<ServicoDeConfiguracaoDosBancos>().ToSelf();
        Bind<IServicoDeRetornoDePagamento>().To<ServicoDeRetornoDePagamento>();
        // ServicoDeDda is reachable two ways: as the class itself here and through IServicoDeDda
        // further down. Because both bindings are transient, the two routes never share an
        // instance.
        Bind<ServicoDeDda>().ToSelf();
        // A domain entity, also validated above, is bound to itself. Requesting it from the kernel
        // yields a fresh object whose constructor dependencies are injected.
        Bind<ContratoBancarioDePagamento>().ToSelf();
        Bind<IServicoDoContrato>().To<ServicoDoContrato>();
        Bind<IServicoDeLayoutDeConciliacaoDeCartao>().To<ServicoDeLayoutDeConciliacaoDeCartao>();
        Bind<IConciliacaoCartaoWebService>().To<ConciliacaoCartaoWebService>();
        Bind<IConciliacaoCartaoArquivo>().To<ConciliacaoDeCartaoAquivo>();
        Bind<IConciliacaoCartao>().To<ConciliacaoCartao>();
        Bind<IConciliacaoDeCartaoIdentificaLayout>().To<ConciliacaoDeCartaoIdentificaLayout>();
        Bind<IServicoDeContratoDeCartaoDeCredito>().To<ServicoDeContratoDeCartaoDeCredito>();
        Bind<IServicoDeImportacaoDeMovimentoDeCartao>().To<ServicoDeImportacaoDeMovimentoDeCartao>();
        Bind<IServicoDeMovimentoDeCartao>().To<ServicoDeMovimentoDeCartao>();
        Bind<IServicoDeEquipamentoDeCartao>().To<ServicoDeEquipamentoDeCartao>();
        // Card import origin factory; it sits with the card reconciliation services it serves,
        // including the layout identification and import services bound above.
        Bind<IFabricaDeOrigemDeImportacaoDeCartao>().To<FabricaDeOrigemDeImportacaoDeCartao>();
        Bind<IServicoDeInfraArquivo>().To<ServicoDeInfraArquivo>();
        // Written with the full namespace of the payment order file area to select the remittance
        // file generator of that area.
        Bind<Dominio.Pagamentos.OrdemDePagamento.Arquivos.IServicoDeGeracaoDeArquivoDeRemessa>().To<Dominio.Pagamentos.OrdemDePagamento.Arquivos.ServicoDeGeracaoDeArquivoDeRemessa>();
        Bind<IServicoDeTransferenciaEntreConta>().To<ServicoDeTransferenciaEntreConta>();
        Bind<IExtratoArquivo>().To<ExtratoArquivo>();
        Bind<IServicoDeExtratoBancario>().To<ServicoDeExtratoBancario>();
        Bind<IExtratoBancarioOnline>().To<ExtratoBancarioOnline>();
        // Factory for bank statement import origins that come from an API, used alongside the
        // online statement services bound next to it.
        Bind<IFabricaDeOrigemDeImportacaoDeExtratoApi>().To<FabricaDeOrigemDeImportacaoDeExtratoApi>();
        Bind<IServicoDeExtratoConfiguracao>().To<ServicoDeExtratoConfiguracao>();
        Bind<IServicoDeProcessamentoDeExtrato>().To<ServicoDeProcessamentoDeExtrato>();
        Bind<IServicoApiDeExtratoBancarioOnline>().To<ServicoApiDeExtratoBancarioOnline>();
        Bind<IServicoDeParcela>().To<ServicoDeParcela>();
        Bind<IServicoAdministracaoAprovacao>().To<ServicoAdministracaoAprovacao>();
        Bind<IServicoAprovacaoPagamento>().To<ServicoAprovacaoPagamento>();
        Bind<IServicoProdutoDoContrato>().To<ServicoProdutoDoContrato>();
        Bind<IServicoProcessamentoLogs>().To<ServicoProcessamentoLogs>();
        Bind<IServicoDeParametrosGerais>().To<ServicoDeParametrosGerais>();
        Bind<IServicoDeDda>().To<ServicoDeDda>();
        Bind<IImpressaoDeComprovante>().To<ImpressaoDeComprovante>();
        Bind<IImpressaoDeRelatorioRenegociacao>().To<ImpressaoDeRelatorioRenegociacao>();
        Bind<IServicoDeParametro>().To<ServicoDeParametro>();
        Bind<IServicoPagamentoOnline>().To<ServicoPagamentoOnline>();
        Bind<IServicoDeFilial>().To<ServicoDeFilial>();
        Bind<IServicoApiDePagamentoOnline>().To<ServicoApiDePagamentoOnline>();
        Bind<IPagamentoOnline>().To<PagamentoOnline>();
        Bind<IServicoComprovanteDePagamento>().To<ServicoComprovanteDePagamento>();
        Bind<IServicoRelatorioPagamento>().To<ServicoRelatorioPagamento>();
        Bind<IServicoDocumentoSap>().To<ServicoDocumentoSap>();
        Bind<IServicoRenegociacaoLayoutRelatorio>().To<ServicoRenegociacaoLayoutRelatorio>();
        Bind<IServicoCertificado>().To<ServicoCertificado>();
        Bind<IServicoApiDeDdaOnline>().To<ServicoApiDeDdaOnline>();
        Bind<IDdaOnline>().To<DdaOnline>();
        // Last of the DDA trio: the online DDA API service, the DDA itself and the factory that
        // picks the API import origin.
        Bind<IFabricaDeOrigemDeImportacaoDeDdaApi>().To<FabricaDeOrigemDeImportacaoDeDdaApi>();
        
        // Module-specific service groups follow; they are called after the shared services only
        // for grouping, since registration order does not affect resolution.
        BindsDosServicosDoModuloCobrancabancaria();
        BindsDosServicosDoModuloIntegracaoVanOnline();
        BindsDosServicosDoModuloAnaliseFinanceira();
    }

    /// <summary>
    /// Services of the financial analysis area: its parameters, flow views and flow view analysis.
    /// </summary>
    private void BindsDosServicosDoModuloAnaliseFinanceira()
    {
        Bind<IServicoParametroAnaliseFinanceira>().To<ServicoParametroAnaliseFinanceira>();
        Bind<IServicoDeVisaoFluxo>().To<ServicoDeVisaoFluxo>();
        Bind<IServicoDeAnaliseVisaoFluxo>().To<ServicoDeAnaliseVisaoFluxo>();
    }

    /// <summary>
    /// Services of the bank collection area, including boleto issuing and the boleto API,
    /// remittance and return files, protest instructions, e-mail, WhatsApp messages, webhooks and
    /// renegotiation.
    /// </summary>
    private void BindsDosServicosDoModuloCobrancabancaria()
    {
        Bind<IContaCorrenteCobranca>().To<ContaCorrenteCobranca>();
        Bind<IServicoDeContratoBancario>().To<ServicoDeContratoBancario>();
        Bind<IServicoCobrancaLayout>().To<ServicoCobrancaLayout>();
        Bind<IServicoDeRetornoDeDebitoCc>().To<ServicoDeRetornoDeDebitoCc>();
        Bind<IServicoEmpresaEmailPorProjeto>().To<ServicoEmpresaEmailPorProjeto>();
        Bind<IServicoDeArquivoCobranca>().To<ServicoDeArquivoCobranca>();
        Bind<IServicoDeEmpresaLocal>().To<ServicoDeEmpresaLocal>();
        Bind<IServicoDeBoletoDeCobranca>().To<ServicoDeBoletoDeCobranca>();
        // One class backs three narrow interfaces for reading, patching and generating boletos.
        // Under transient scope each interface request constructs a separate ApiBoletoV2, so state
        // set through one interface is not seen through another.
        Bind<IApiGetBoleto>().To<ApiBoletoV2>();
        Bind<IApiPatchBoleto>().To<ApiBoletoV2>();
        Bind<IApiGerarBoleto>().To<ApiBoletoV2>();
        Bind<IServicoDeParametroDeCobranca>().To<ServicoDeParametroDeCobranca>();
        Bind<IServicoDeRetornoBancoConfiguracao>().To<ServicoDeRetornoBancoConfiguracao>();
        Bind<IServicoDeInstrucaoDeProtesto>().To<ServicoDeInstrucaoDeProtesto>();
        Bind<IServicoDeSboCentroDeCusto>().To<ServicoDeSboCentroDeCusto>();
        Bind<IServicoDeRetornoDeCobranca>().To<ServicoDeRetornoDeCobranca>();
        Bind<IServicoDeRemessaDeCobranca>().To<ServicoDeRemessaDeCobranca>();
        Bind<IServicoDeConfiguracoesGerais>().To<ServicoDeConfiguracoesGerais>();
        Bind<IServicoDeDocumentoImpressao>().To<ServicoDeDocumentoImpressao>();
        Bind<IServicoDeContaCorrente>().To<ServicoDeContaCorrente>();
        Bind<IServicoDeDanfeXml>().To<ServicoDeDanfeXml>();
        Bind<IServicoDeEnvioDeEmail>().To<ServicoDeEnvioDeEmail>();
        Bind<IServicoApiDeRegistroDeCyroNor>().To<ServicoApiDeRegistroDeCyroNor>();
        Bind<IRegistroOnlineCobranca>().To<RegistroOnlineCobranca>();
        Bind<IImpressaoBoleto>().To<ImpressaoBoleto>();
        Bind<IServicoDeTransferenciaParaCliente>().To<ServicoDeTransferenciaParaCliente>();
        Bind<IServicoDeTemplateEmail>().To<ServicoDeTemplateEmail>();
        Bind<IServicoDeBoletoAvulso>().To<ServicoDeBoletoAvulso>();
        Bind<IServicoDeBaixarContaAReceber>().To<ServicoDeBaixarContaAReceber>();
        Bind<IServicoRenegociacao>().To<ServicoRenegociacao>();
        Bind<IServicoDeAdministracaoAprovacaoCobranca>().To<ServicoDeAdministracaoAprovacaoCobranca>();
        Bind<IServicoDeRenegociacaoParametro>().To<ServicoDeRenegociacaoParametro>();
        // Webhook integration from the file infrastructure, registered with the collection
        // services that use it.
        Bind<IIntegracaoWebHook>().To<IntegracaoWebHook>();
        Bind<IServicoWhatsAppMensagem>().To<ServicoWhatsAppMensagem>();
    }

    /// <summary>
    /// Infrastructure used across all areas: logging, startup settings, the enumerator catalog, the
    /// older boleto API, record logs, standalone boleto import reading and business-day due dates.
    /// </summary>
    private void LoadGenerals()
    {
        // Each consumer gets its own NLog logger named after the type it is injected into. When
        // the request has no target, for example a direct `Get<ILogger>()`, a logger for the
        // current class is used.
        Bind<ILogger>().ToMethod(context => context.Request.Target?.Member?.DeclaringType != null
            ? LogManager.GetLogger(context.Request.Target.Member.DeclaringType.FullName)
            : LogManager.GetCurrentClassLogger());
        // Startup settings service, transient like the services above.
        Bind<ISetStartup>().To<SetStartup>();
        // The only singleton outside the migration group: one enumerator catalog is created on
        // first request and returned to every later consumer for the kernel's lifetime, so any
        // state it keeps is shared.
        Bind<ITodosOsEnumeradores>().To<TodosOsEnumeradores>().InSingletonScope();
        // The earlier boleto API class is bound to itself, separately from ApiBoletoV2, so code
        // that depends on the class ApiBoleto still resolves.
        Bind<ApiBoleto>().ToSelf();
        Bind<IServicoLogCadastro>().To<ServicoLogCadastro>();
        Bind<ILeitorDeBoletoAvulsoImportacao>().To<LeitorDeBoletoAvulsoImportacao>();
        // The implementation is written with its full namespace, pointing at the business-day due
        // date service of the common domain area.
        Bind<IServicoVencimentoDiaUtil>().To<Dominio.Comum.VencimentosEmDiaUtils.ServicoVencimentoDiaUtil>();
    }

    /// <summary>
    /// Database migration components, all in singleton scope. The runners, version tracking and
    /// user table/field repositories are each created once and then reused by every consumer, so
    /// their state persists for the kernel's lifetime.
    /// </summary>
    private void LoadMigration()
    {
        Bind<IUserFieldRepository>().To<UserFieldRepository>().InSingletonScope();
        // The migration class for the SBO database is bound to itself as a singleton, so it can be
        // requested by class and is shared like the other migration parts.
        Bind<MigrationSbo>().ToSelf().InSingletonScope();
        Bind<IMeldeVelMigrationRunner>().To<MeldeVelMigrationRunner>().InSingletonScope();
        Bind<IMeldeVelCobrancaMigrationRunner>().To<MeldeVelCobrancaMigrationRunner>().InSingletonScope();
        Bind<IDefaultNamespace>().To<DefaultNamespace>().InSingletonScope();
        Bind<ITableUserRepository>().To<UserTableRepository>().InSingletonScope();
        Bind<IVersionInfoSbo>().To<VersionInfoSbo>().InSingletonScope();
        Bind<IVersionRepositorySbo>().To<VersionRepositorySbo>().InSingletonScope();
    }

    /// <summary>
    /// Returns the process-wide kernel and builds it on first access.
    /// </summary>
    public static IKernel Instance
    {
        get
        {
            // The ??= assignment builds the kernel only while _kernel is null; later calls return
            // the stored one. StandardKernel loads this module together with the LINQ to DB
            // database module and the default filter module, so their bindings live in the same
            // container.
            var restultado = _kernel ??= new StandardKernel(new SrvMeldeVelKernel(), new ModuloDoBancoDeDadosUsandoLinqToDb(),
                new Infra.BancoDeDados.Linq2Db.BancoDeDados.ModuloPadraoParaFiltrosLinqToDb());
            
            // The database layer keeps its own static reference to a kernel. It is set to this
            // kernel only when still empty, so a kernel assigned there earlier is left unchanged.
            if (DefaultKernelBaseForDb.Instance == null)
                DefaultKernelBaseForDb.Instance = _kernel;
            
            // Same object as _kernel, whether it was just created or built by an earlier call.
            return restultado;
        }
    }
}
