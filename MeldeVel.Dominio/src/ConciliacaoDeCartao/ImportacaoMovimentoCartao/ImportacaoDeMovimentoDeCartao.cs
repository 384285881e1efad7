/*
 * Holds one imported card-movement file as a header with its parsed rows: the header keeps file
 * name, dates, status, processing and conciliation type, and owns a list of line objects, each
 * carrying one movement's identifiers, dates, amounts, fees and bank data. Several enumerated
 * fields are stored as plain ints, each paired with an enum-typed property that casts in both
 * directions. The int is therefore the single backing value, and either view can be read or
 * written. The only derived value is each line's gross installment amount.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using StatusDoMovimentoDeCartaoEnum = MeldeVel.Dominio.ConciliacaoDeCartao.Enums.StatusDoMovimentoDeCartaoEnum;
using TipoDeMovimentoCartaoEnum = MeldeVel.Dominio.ConciliacaoDeCartao.Enums.TipoDeMovimentoCartaoEnum;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao
{
    public class ImportacaoDeMovimentoDeCartao
    {
        public ImportacaoDeMovimentoDeCartao()
        {
            // Starts with an empty list so rows can be added at once, but Linhas is a public field
            // and callers can still replace it with null.
            Linhas = new List<ImportacaoDeMovimentoDeCartaoLinha>();
        }

        public int Codigo { get; set; }
        public string NomeDoArquivo { get; set; }
        public DateTime DataDeCriacao { get; set; }
        /// <summary>
        /// Backing value for StatusEnum. The casts do no range check, so an int with no matching
        /// member reads back as an undefined enum value rather than failing.
        /// </summary>
        public int Status { get; set; }
        public StatusDoMovimentoDeCartaoEnum StatusEnum
        {
            get
            {
                return (StatusDoMovimentoDeCartaoEnum)Status;
            }
            set
            {
                Status = (int)value;
            }
        }
        public string UsuarioDoProcesso { get; set; }
        public string ConsolidadorCodigo { get; set; }
        public string LayoutDoArquivo { get; set; }
        /// <summary>
        /// Follows the same int-backed pattern as Status, so TipoDeProcessamentoEnum and this int
        /// always agree.
        /// </summary>
        public int TipoDeProcessamento { get; set; }
        public TipoDeProcessamentoEnum TipoDeProcessamentoEnum
        {
            get
            {
                return (TipoDeProcessamentoEnum)TipoDeProcessamento;
            }
            set
            {
                TipoDeProcessamento = (int)value;
            }
        }

        public int TipoDeConciliacao { get; set; }
        /// <summary>
        /// Casts to the TipoDeConciliacao enum from the Infra namespace, the same enum a line's
        /// OrigemEnum uses, so a header's conciliation type and a line's origin share one set of
        /// values.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacaoEnum
        {
            get
            {
                return (TipoDeConciliacao)TipoDeConciliacao;
            }
            set
            {
                TipoDeConciliacao = (int)value;
            }
        }
        public DateTime DataDoArquivo { get; set; }
        public List<ImportacaoDeMovimentoDeCartaoLinha> Linhas;
    }

    /// <summary>
    /// One row of an import; Status, TipoDeMovimento and Origem follow the header's int-backed enum
    /// pattern.
    /// </summary>
    public class ImportacaoDeMovimentoDeCartaoLinha
    {
        public int Id { get; set; }
        public int ImportacaoId { get; set; }
        public int Status { get; set; }
        public string Operadora { get; set; }
        public int ContratoCodigo { get; set; }
        public int FilialId { get; set; }

        public StatusDoMovimentoDeCartaoEnum StatusEnum { get => (StatusDoMovimentoDeCartaoEnum)Status; set => Status = (int)value; }

        public int TipoDeMovimento { get; set; }

        public TipoDeMovimentoCartaoEnum TipoDeMovimentoEnum { get => (TipoDeMovimentoCartaoEnum)TipoDeMovimento; set => TipoDeMovimento = (int)value; }

        public string NumeroDoPvFilial { get; set; }
        public string NumeroDoPvAjustado { get; set; }
        public int NumeroDoResumo { get; set; }
        public string NumeroResumoAjustado { get; set; }
        public DateTime DataDoResumo { get; set; }
        public DateTime DataDoProcessamento { get; set; }
        public DateTime DataDaTransacao { get; set; }
        public string NumeroDoComprovante { get; set; }
        public string NumeroDaAutorizacao { get; set; }
        public string NumeroDoCartao { get; set; }
        public int NumeroDeParcelas { get; set; }
        public string NumeroDaParcela { get; set; }
        /// <summary>
        /// Nullable so a row can leave these dates unset, while the non-nullable dates default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataDeVencimento { get; set; }
        public DateTime? DataDebitoCredito { get; set; }
        public decimal ValorDaParcela { get; set; }
        /// <summary>
        /// Read-only and recomputed on every read; for example, ValorDaParcela 95.00,
        /// TaxaDeAdministracao 4.00 and TaxaDeAntecipacao 1.00 give 100.00.
        /// </summary>
        public decimal ValorBrutoDaParcela { get => ValorDaParcela + TaxaDeAdministracao + TaxaDeAntecipacao; }
        public string StatusDoCredito { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string NumeroOrdemDebitoCredito { get; set; }
        public string MotivoAjuste { get; set; }
        public string Natureza { get; set; }
        public string TipoDeAjuste { get; set; }
        public string TipoDeCaptura { get; set; }
        public string Bandeira { get; set; }
        public string Produto { get; set; }
        public string NumeroDoProcesso { get; set; }
        public string NumeroDaCarta { get; set; }
        /// <summary>
        /// Kept as text, so no date parsing or validation happens here.
        /// </summary>
        public string DataDaCarta { get; set; }
        public string TipoDeTransacao { get; set; }
        public string NumeroTid { get; set; }
        public string NumeroDoPedido { get; set; }
        public decimal ValorDaVenda { get; set; }
        public decimal TaxaDeAdministracao { get; set; }
        public decimal PercentualTaxaAdministracao { get; set; }
        public decimal ValorLiquidoVenda { get; set; }
        public decimal ValorDoAjuste { get; set; }
        public decimal ValorCancelado { get; set; }
        public decimal TaxaDeAntecipacao { get; set; }

        /// <summary>
        /// Stored as the enum itself with no int twin, and defaults to the enum's zero value when
        /// not set.
        /// </summary>
        public TipoAgrupadorNaBaixaEnum AgrupadorNaBaixa { get; set; }
        public int Origem { get; set; }

        public MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao OrigemEnum { get => (MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao)Origem; set => Origem = (int)value; }

        public string NumeroSerieTerminal { get; set; }

        public string Obervacao { get; set; }

        public string TransacaoId { get; set; }

        public string Projeto { get; set; }
    }

}
