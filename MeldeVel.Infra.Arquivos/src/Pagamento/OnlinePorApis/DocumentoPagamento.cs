/*
 * Carries one payment through the online API flow. PagamentoOnline.ProcessarNoWebService casts
 * each incoming IDocumento to DocumentoPagamento before passing the list to the bank-specific
 * BasePagamentoOnline handler, so any other IDocumento implementation fails there with an
 * InvalidCastException. Apart from the constructor, the class holds only auto-properties, so every
 * rule about valid values lives in the code that fills or reads them.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    public class DocumentoPagamento : IDocumento
    {
        /// <summary>
        /// Sets ErrosPagamento to an empty list, so errors can be appended at once without a null
        /// check, and sets DocumentoOrigem to a bare object. Every other reference property starts
        /// null until a caller sets it.
        /// </summary>
        public DocumentoPagamento()
        {
            ErrosPagamento = new List<string>();
            DocumentoOrigem = new Object();
        }

        public int ChaveDoBoleto { get; set; }
        public int TecId { get; set; }
        public int Status { get; set; }
        public int Situacao { get; set; }
        public string SeuNumero { get; set; }
        public string NossoNumero { get; set; }
        public DateTime DataPagamento { get; set; }
        public decimal ValorPagamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string CodigoDeBarras { get; set; }
        public IEntidadeBancaria Cendente { get; set; }
        public IIdentificacaoDaContaCorrente ContaCedente { get; set; }
        public IEntidadeBancaria Sacado { get; set; }
        public IIdentificacaoDaContaCorrente ContaSacado { get; set; }
        public string QrCodePix { get; set; }
        public string LinkUrlPix { get; set; }
        public string TxIdPix { get; set; }
        public EnumTipoPagamentoOnline TipoPagamento { get; set; }

        public SituacaoDaOcorrenciaEnum SituacaoPagamento { get; set; }

        public object DocumentoOrigem { get; set; }

        public string ProtocoloPagamentoOnline { get; set; }

        public List<string> ErrosPagamento { get; set; }

        public string MensagemPagamento { get; set; }

        public string LotePagamento { get; set; }

        public decimal ValorPago { get; set; }

        public string FinalidadeDocTed { get; set; }

        public string NumeroConvenio { get; set; }

        public string LinhaDigitavel { get; set; }
        public EnumFormaDePagamentoBancoPadraoConsolidado FormaDePagamentoBanco { get; set; }
        public string CodigoDaReceita { get; set; }
        public DateTime DataReferencia { get; set; }
        public decimal ValorDeJuros { get; set; }
        public decimal ValorDeMulta { get; set; }
        public int TipoContribuinte { get; set; }
        public string InscricaoContribuinte { get; set; }
        /// <summary>
        /// This is the only nullable date. An unset DataCriacaoPagamento stays null, while an unset
        /// DataPagamento, DataVencimento or DataReferencia holds DateTime.MinValue, so only this
        /// one can tell "not given" apart from a real value.
        /// </summary>
        public DateTime? DataCriacaoPagamento { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorOutraEntidade { get; set; }
        public decimal ValorPrincipal { get; set; }
        public EnumCodigosDoMovimentoGenerico InstrucaoMovimentoRemessa { get; set; }
        public int SequencialPagamentoOnline { get; set; }
        public string AutenticacaoPagamento { get; set; }
        public string NumeroParcelaNotificacao { get; set; }
        public int DividaAtivaEtiqueta { get; set; }
        public string NumeroDocumento { get; set; }
        public string JsonEnviadoNaApi { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
