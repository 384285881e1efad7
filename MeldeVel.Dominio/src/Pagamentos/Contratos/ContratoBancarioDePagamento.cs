/*
 * Holds the settings of one bank payment contract as a plain mutable object. These cover account
 * and agreement data, layout codes and directories for remessa and retorno files, and many
 * behaviour switches. It also has two parallel groups of API connection data, one for payments and
 * one prefixed Dda. Four integer codes each have a companion enum property that casts to and from
 * the same stored value, so either view reads and writes one field.
 * FabricaDeOrigemDeImportacaoDeDdaApi reads the contracts whose DdaOnlineApi flag is set and
 * copies their Dda fields, bank code and Dda API version into import origins.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public class ContratoBancarioDePagamento
    {

        /// <summary>
        /// Starts the three collections empty so a new contract can be added to without a null
        /// check. The setters still accept null, so code that replaces a list must not assume it is
        /// non-null afterwards.
        /// </summary>
        public ContratoBancarioDePagamento()
        {
            this.FormasDePagamento = new List<FormaDePagamentoDoContratoDePagamento>();
            this.Filiais = new List<FilialDoContratoDePagamento>();
            this.ParametrosApi = new List<ContratoBancarioDePagamentoParametroApi>();
        }
        /// <summary>
        /// FabricaDeOrigemDeImportacaoDeDdaApi.MontaLista matches a single requested contract
        /// against the stored ones by this value alone.
        /// </summary>
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public DateTime DataCadastro { get; set; }
        public int CodigoDaFilial { get; set; }
        /// <summary>
        /// Used as the bank part of the factory's import-origin key and copied to BancoCodigo.
        /// </summary>
        public string CodigoDoBanco { get; set; }
        public string PaisDoBanco { get; set; }
        public string Agencia { get; set; }
        public string AgenciaDigito { get; set; }
        public string ContaCorrente { get; set; }
        public string ContaDigito { get; set; }
        public string ContaOperacao { get; set; }
        public string NumeroDoConvenio { get; set; }
        public string CodigoDoLayoutDaRemessa { get; set; }
        public Int32 SequencialDaProximaRemessa { get; set; }
        public string DiretorioPadraoDeRemessa { get; set; }
        public string TemplateDoNomeDoArquivoDeRemessa { get; set; }
        public string CodigoDoLayoutDeRetorno { get; set; }
        public string DiretorioPadraoDoDeRetorno { get; set; }
        public bool PermitirAlterarOcorrenciasNoRetorno { get; set; }
        public string PrefixoNrDocumento { get; set; }
        public bool AgrupaBaixaTipoPag { get; set; }
        public string CodigoDoLayoutDeDda { get; set; }
        public List<FormaDePagamentoDoContratoDePagamento> FormasDePagamento { get; set; }
        public List<FilialDoContratoDePagamento> Filiais { get; set; }
        public bool SequenciaDiariaDoArquivoPorConvenio { get; set; }
        public int CodigoMovimentoRemessa { get; set; }
        /// <summary>
        /// Stores nothing of its own: the getter casts CodigoMovimentoRemessa and the setter writes
        /// the cast back, so setting either property changes both. The cast does no range check, so
        /// an integer with no matching member is returned as an undefined enum value rather than
        /// failing; a stored 999 reads back as (CodigoMovimentoRemessaEnum)999.
        /// </summary>
        public CodigoMovimentoRemessaEnum CodigoMovimentoRemessaEnum
        {
            get { return (CodigoMovimentoRemessaEnum)CodigoMovimentoRemessa; }
            set { CodigoMovimentoRemessa = (int)value; }
        }
        public int CodigoDoTipoDeEndereco { get; set; }
        /// <summary>
        /// Same pattern over CodigoDoTipoDeEndereco: one stored integer, two views, and no check
        /// that the value is a defined TipoDeEnderecoEnum member.
        /// </summary>
        public TipoDeEnderecoEnum TipoDeEnderecoEnum
        {
            get { return (TipoDeEnderecoEnum)CodigoDoTipoDeEndereco; }
            set { CodigoDoTipoDeEndereco = (int)value; }
        }
        public bool ContratoPadrao { get; set; }
        public bool UsarCnpjRaizNoDda { get; set; }
        public bool RestringirProjeto { get; set; }
        public string Projeto { get; set; }
        public string FiltroParaArquivoDeRetorno { get; set; }
        public bool ProcessaRetornoPeloServico { get; set; }
        public string ParametroTransmissao { get; set; }
        public bool NaoBloquearCodigoBarrasSegmentoGoverno { get; set; }
        public bool NaoVincularDdaQuandoEncontrarMaisDeUmaParcela { get; set; }
        public bool RestringirFilial { get; set; }
        public bool NaoBloquearCodigoBarrasSemValor { get; set; }
        public bool CreditoEmContaRealtime { get; set; }
        public bool NaoBloquearBoletoVencido { get; set; }
        public string DescricaoComContaEBanco { get; set; }
        public string CodigoDoCompromisso { get; set; }
        public bool ProcessarBaixaIndividualRetorno { get; set; }
        public int ItemDeFormularioPadrao { get; set; }
        public bool PermitirSomenteUmLoteNaRemessa { get; set; }
        public int TipoProcessoAprovacaoPagamento { get; set; }
        /// <summary>
        /// Casts TipoProcessoAprovacaoPagamento both ways, so the enum and the integer always agree
        /// and an undefined integer passes through unchanged.
        /// </summary>
        public TiposDeAprovacoesEnum TiposDeAprovacoesEnum
        {
            get { return (TiposDeAprovacoesEnum)TipoProcessoAprovacaoPagamento; }
            set { TipoProcessoAprovacaoPagamento = (int)value; }
        }

        public bool AtribuirProjetoDocumentoPagamento { get; set; }
        public bool NaoGerarSegmentoB { get; set; }
        public bool PermitirPagamentoRetroativo { get; set; }
        public bool ValidarCnpjDaEmpresaVinculoAutomaticoDda { get; set; }
        public bool NaoGerarSegmentoJ52 { get; set; }
        public bool NaoImportarLotesDdaDeFiliaisNaoCadastradas { get; set; }
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned.
        /// </summary>
        public ILayoutDePagamento LayoutDaRemessa { get; set; }
        public string DiretorioPadraoDeDda { get; set; }
        public string FiltroParaArquivoDeDda { get; set; }
        public bool UtilizarServicoAutomatizacaoDda { get; set; }
        public int NumeroDiasParaVinculoDda { get; set; }
        public bool VinculoAutomaticoServicoDda { get; set; }
        public string CodigoCei { get; set; }
        public string TipoCompromisso { get; set; }

        public bool Inativo { get; set; }
        /// <summary>
        /// Independent of Inativo here; setting Inativo does not fill this date, and null means no
        /// date was recorded.
        /// </summary>
        public DateTime? DataInativacao { get; set; }

        public bool PagamentoOnlineApi { get; set; }
        public int TipoAmbienteApi { get; set; }
        public string VersaoApi { get; set; }
        public string ChaveAutenticacao1Api { get; set; }
        public string ChaveAutenticacao2Api { get; set; }
        public string ChaveAutenticacao3Api { get; set; }
        public string UrlTokenApi { get; set; }
        public string UrlProcessoApi { get; set; }
        public string TokenApi { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null; the
        /// same holds for DdaValidadeTokenApi, which the factory copies as is.
        /// </summary>
        public DateTime ValidadeTokenApi { get; set; }
        public int CertificadoApi { get; set; }
        public string ChavePix { get; set; }
        public bool EnviarComprovanteProcessamentoRetorno { get; set; }
        public bool AnexarComprovanteContaAPagar { get; set; }
        public bool AnexarComprovanteDocumentos { get; set; }
        public bool IntegracaoVanApi { get; set; }
        public int VanApiCodigo { get; set; }
        public bool VanApiNaoSalvarArquivoRemessaDiretorio { get; set; }
        public bool PermitirImportarArquivosComMesmoNome { get; set; }
        public int TipoValidacaoInscricaoTitularNoBanco { get; set; }
        /// <summary>
        /// Backed by TipoValidacaoInscricaoTitularNoBanco with the same unchecked two-way cast as
        /// the other enum views.
        /// </summary>
        public EnumTipoValidacaoInscricsoTitularNoBanco TipoValidacaoInscricsoTitularNoBancoEnum
        {
            get { return (EnumTipoValidacaoInscricsoTitularNoBanco)TipoValidacaoInscricaoTitularNoBanco; }
            set { TipoValidacaoInscricaoTitularNoBanco = (int)value; }
        }
        public bool ContratoPadraoDaFilial { get; set; }
        public string TemplateObservacaoDiario { get; set; }
        public string TemplateTransferenciaEntreContasObservacaoDiario { get; set; }
        public string TemplateTransferenciaParaClienteObservacaoDiario { get; set; }
        public bool SugerirRiscoSacadoPadraoNaPrevisaoPagamento { get; set; }
        public string RefreshTokenApi { get; set; }
        public int SequencialPagamentoOnline { get; set; }
        public List<ContratoBancarioDePagamentoParametroApi> ParametrosApi { get; set; }
        public bool NaoExibirPdfComprovanteAoEmitir { get; set; }
        public bool IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda { get; set; }
        public bool GerarSegmentoF { get; set; }
        public bool HabilitarWebHook { get; set; }
        public string ApiWebHookVersao { get; set; }
        public string ContaRiscoSacadoCodigo { get; set; }
        public string ContaRiscoSacadoDescricao { get; set; }
        /// <summary>
        /// Only contracts with this flag set are turned into DDA import origins by the factory; the
        /// Dda properties below matter only then.
        /// </summary>
        public bool DdaOnlineApi { get; set; }

        /// <summary>
        /// This group mirrors the payment API fields above for DDA. The factory copies each of them
        /// except DdaRefreshTokenApi into OrigemDeImportacaoDeDdaApi.
        /// </summary>
        public int DdaTipoAmbienteApi { get; set; }
        /// <summary>
        /// Must equal the CodigoApi of one of the APIs returned by IServicoApiDeDdaOnline,
        /// otherwise the factory skips the contract.
        /// </summary>
        public string DdaVersaoApi { get; set; }
        public string DdaChaveAutenticacao1Api { get; set; }
        public string DdaChaveAutenticacao2Api { get; set; }
        public string DdaChaveAutenticacao3Api { get; set; }
        public string DdaUrlTokenApi { get; set; }
        public string DdaUrlProcessoApi { get; set; }
        public string DdaTokenApi { get; set; }
        public DateTime DdaValidadeTokenApi { get; set; }
        public int DdaCertificadoApi { get; set; }
        public string DdaNrUltimoRegistroApi { get; set; }
        public string DdaRefreshTokenApi { get; set; }
        /// <summary>
        /// The internal setter lets only code in the same assembly assign this, while any caller
        /// can read it.
        /// </summary>
        public string BancoCombo { get; internal set; }

        /// <summary>
        /// Typed as object, so readers must cast it to whatever type was stored; it is also
        /// settable only from within the assembly.
        /// </summary>
        public object FilialCombo { get; internal set; }

        public bool VinculoAutomaticoParaTerceiro { get; set; }
        public bool CarregarJurosMultaDescontoDoDdaVinculoManual { get; set; }
    }
}
