/*
 * Carries one payment entry as a plain property bag shared by remittance generation and return
 * reading. The constructor creates both account identifications and both lists, so those start
 * non-null. Everything else starts at its type default: Cedente and strings null, numbers zero,
 * flags false, dates DateTime.MinValue and enums their zero value.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;

namespace MeldeVel.Infra.Arquivos.Pagamento
{
    public class TransacaoDePagamento
    {
        #region Construtores

        /// <summary>
        /// Cedente is not created here, unlike NumeroDaConta and ContaFavorecido. It stays null
        /// until someone assigns it, so code reading it must check for null.
        /// </summary>
        public TransacaoDePagamento()
        {
            NumeroDaConta = new IdentificacaoDaContaCorrente();
            ContaFavorecido = new IdentificacaoDaContaCorrente();
            // Starts empty so a reader can Add occurrence entries, one string each, without
            // creating the list first. Because the property has a setter, a caller can still
            // replace it with null.
            OcorrenciasDeRetorno = new List<string>();
            // Starts empty. A settable List, so callers can add to it or swap in their own
            // instance.
            this.NotasFiscais = new List<INotaFiscal>();
        }
        #endregion

        #region Propriedades

        public EntidadeBancaria Cedente { get; set; }
        public IdentificacaoDaContaCorrente NumeroDaConta { get; set; }
        public IdentificacaoDaContaCorrente ContaFavorecido { get; set; }
        public string NomeDoFavorecido { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// Code using it cannot tell an unset date from that value.
        /// </summary>
        public DateTime DataDeVencimento { get; set; }
        public TiposDeMeioPagamentoRemessa TipoPagamento { get; set; }
        public DateTime DataLimiteParaDesconto { get; set; }
        public string CodigoDeBarras { get; set; }
        public EnumTiposDeDocumentoGenerico TipoDeDocumento { get; set; }

        public int NumeroDaNotaFiscalFaturaOuDuplicata { get; set; }

        /// <summary>
        /// Modalidade de pagamento utilizado apenas para o pagamento do FGTS
        /// </summary>
        public EnumModalidadesDePagamentoGenerico ModalidadeDePagamento { get; set; }

        public EnumTiposDeMovimentoGenerico TipoDeMovimento { get; set; }
        public EnumCodigosDoMovimentoGenerico CodigoDeInstrucaoDeMovimento { get; set; }
        public string SacadorAvalista { get; set; }
        public int CodigoDeLancamento { get; set; }
        public string ContaComplementar { get; set; }
        public int NumeroDoPagamento { get; set; }
        public string SeuNumero { get; set; }
        public EnumTitularidade Titularidade { get; set; }
        public string FinalidadeDocTedTransferenciaPorBanco { get; set; }
        public string CodigoIdentificadorDeDepositoJudicial { get; set; }
        public int ReconhecimentoDaDivida { get; set; }
        public int CodigoDeMotivoDaAlegacao { get; set; }

        public DateTime DataDePagamento { get; set; }
        /// <summary>
        /// The decimal amounts from here down start at zero when unset, so an unset amount cannot
        /// be told apart from a real zero.
        /// </summary>
        public decimal ValorDoDocumento { get; set; }
        public decimal ValorDoAbatimento { get; set; }
        public decimal ValorDoDesconto { get; set; }
        public decimal ValorDaMora { get; set; }
        public decimal ValorDaMulta { get; set; }
        public decimal ValorDoAcrescimo { get; set; }
        public decimal ValorDoPagamento { get; set; }
        public string CodigoHistoricoDoLancamento { get; set; }
        public string AutenticacaoDoPagamento { get; set; }
        public string ProtocoloDoPagamento { get; set; }
        /// <summary>
        /// One string per occurrence, in the order they were added.
        /// </summary>
        public List<string> OcorrenciasDeRetorno { get; set; }
        public decimal ValorDaContribuicaoSobreOLucroLquido { get; set; }
        public decimal ValorDoPis { get; set; }
        public decimal ValorDoImpostoDeRenda { get; set; }
        public decimal ValorDoImpostoSobreOsServicos { get; set; }
        public decimal ValorDoConfis { get; set; }
        public decimal ValorDeOutrasDeducoes { get; set; }
        public string NossoNumero { get; set; }

        public DateTime DataRealDaEfetivacaoDoPagamento { get; set; }
        public decimal ValorRealDaEfetivacaoDoPagamento { get; set; }
        public string NumerodoDocTedOpChequeNoRetorno { get; set; }

        #region Novas linhas

        public EnumFormaDePagamento FormaDePagamento { get; set; }
        public EnumTipoDeBoleto TipoDeBoleto { get; set; }
        public EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBancoPadraoConsolidado { get; set; }

        public string CodigoDaReceita { get; set; }
        public string IdentificadorFgts { get; set; }
        public EnumTipoDePagamentoGenerico TipoDePagamento { get; set; }

        public EnumSegmentoDeBoletoGenerico SegmentoDeBoleto { get; set; }
        public string LinhaDigitavel { get; set; }
        public bool CreditoEmContaRealtime { get; set; }

        public decimal ValorPrincipal { get; set; }
        public DateTime DataReferencia { get; set; }
        public string NumeroDoDocumento { get; set; }

        public string CodigoDoCompromisso { get; set; }

        public bool BeneficiarioTerceiro { get; set; }

        public EnumTipoDeInscricaoGenerico TipoInscricaoTerceiro { get; set; }
        public string InscricaoTerceiro { get; set; }
        public string Observacoes { get; set; }
        public string NomeDoTerceiro { get; set; }
        public EnumTipoDeInscricaoGenerico TipoInscricaoContribuinte { get; set; }

        public string InscricaoDoContribuinte { get; set; }
        /// <summary>
        /// Defaults to false when left unset.
        /// </summary>
        public bool NaoGerarSegmentoB { get; set; }
        public bool EhMesmaTitularidade { get; set; }

        public TipoChavePixEnum TipoChavePix { get; set; }
        public string ChavePix { get; set; }
        public string LinkUrlPix { get; set; }
        /// <summary>
        /// Also defaults to false; only the caller sets it.
        /// </summary>
        public bool NaoGerarSegmentoJ52 { get; set; }
        public string TxIdPix { get; set; }

        public int IdentificacaoContribuite { get; set; }

        public int DividaAtivaEtiqueta { get; set; }

        public string NumeroParcelaNotificacao { get; set; }

        public decimal ValorOutrasEntidade { get; set; }

        public string TipoCompromisso { get; set; }


        public string IdentificacaoJudicial { get; set; }

        public EnumTipoValidacaoInscricsoTitularNoBanco TipoValidacaoInscricsoTitularNoBancoEnum { get; set; }

        /// <summary>
        /// Holds INotaFiscal entries. It is non-null after construction unless a caller replaces
        /// it.
        /// </summary>
        public List<INotaFiscal> NotasFiscais { get; set; }
        public bool PermitirRiscoSacado { get; set; }
        public bool SugerirRiscoSacado { get; set; }
        public bool GerarSegmentoF { get; set; }
        public string Moeda { get; set; }
        /// <summary>
        /// Defaults to zero, like every decimal here, even when Moeda is null.
        /// </summary>
        public decimal TotalMoedaEstrangeira { get; set; }

        public string IdentificadorTedJudicial { get; set; }

        public string NumeroDaFatura { get; set; }

        #endregion

        #endregion
    }
}
