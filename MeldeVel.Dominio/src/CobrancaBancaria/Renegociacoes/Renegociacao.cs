/*
 * Plain data classes for a renegotiation. A Renegociacao header carries partner, dates, totals,
 * percentages, a status id and display strings, and owns three lists: RenegociacaoParcela rows,
 * RenegociacaoProposta rows and history entries. Each proposta in turn owns
 * RenegociacaoParcelaRateio rows, which compute their own net value from their amounts.
 * RenegociacaoRelatorio groups a list of renegotiations with partner, parameter and company data
 * plus a report path. The only behaviour is constructors that create the lists and three computed
 * properties; nothing here keeps totals or counts in step with the lists.
 */
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public class Renegociacao
    {
        // Journal remark field limit (50 characters); longer text is cut to 49.
        public static class Limites
        {
            public const int LimiteCampoDiario50Caracters = 50;
            public const int LimiteCampoDiario49Caracters = 49;
        }

        /// <summary>
        /// Creates the three lists so callers can add items right away. The setters can still
        /// replace a list with null, and the class does not guard against that.
        /// </summary>
        public Renegociacao()
        {
            ParcelaRenegociadas = new List<RenegociacaoParcela>();
            Propostas = new List<RenegociacaoProposta>();
            Historicos = new List<RenegociacaoHistorico>();
        }

        public int Codigo { get; set; }
        public int FilialId { get; set; }
        public int EmpresaId { get; set; }
        public string CodigoParceiro { get; set; }
        public string NomeParceiro { get; set; }
        public DateTime Data { get; set; }
        public DateTime DataVencimentoProposta { get; set; }
        public string FormaDePagamento { get; set; }
        public int DocumentoId { get; set; }
        public decimal ValorTotalParcelas { get; set; }    
        public decimal ValorTotalRenegociado { get; set; }
        public int QuantidadeParcela { get; set; }
        public decimal PercentualTaxa { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualJuros { get; set; }
        public decimal PercentualDesconto { get; set; }
        public decimal ValorTotalTaxa { get; set; }
        public decimal ValorTotalMulta { get; set; }
        public decimal ValorTotalJuros { get; set; }
        public decimal ValorTotalDesconto { get; set; }
        public string Observacao { get; set; }
        public int StatusId { get; set; }
        public int QuantidadeAssinaturas { get; set; }
        public int CodigoContaAReceber { get; set; }
        public int ReconciliacaoId { get; set; }
        public int DiasIntervaloParcela { get; set; }
        public string FormaDePagamentoProposta { get; set; }
        public string Comentario { get; set; }
        public int CodigoVendedor { get; set; }

        //CAMPOS COMBOS
        public string EmpresaCombo { get; set; }
        public string FilialCombo { get; set; }
        public string StatusCombo { get; set; }
        public string ParceiroCombo { get; set; }
        public string FormaDePagamentoCombo { get; set; }

        /// <summary>
        /// True when Observacao begins with "ERRO" in any letter case, because the text is
        /// upper-cased before the test. For example, "erro ao gerar" becomes "ERRO AO GERAR" and
        /// gives true, while " Erro" with a leading space gives false. A null Observacao gives
        /// false through the ?. and ?? false.
        /// </summary>
        public bool RenegociacaoComErro => Observacao?.ToUpper().StartsWith("ERRO") ?? false;
        /// <summary>
        /// Typed view over StatusId: get casts the stored int and set stores the enum's int.
        /// Nothing checks the range, so a StatusId with no matching enum member still reads back as
        /// an unnamed enum value.
        /// </summary>
        public StatusRenegociacaoEnum Status
        {
            get => (StatusRenegociacaoEnum)StatusId;
            set => StatusId = (int)value;
        }
        /// <summary>
        /// Only these lists link the header to its rows. ValorTotalParcelas, QuantidadeParcela and
        /// the other totals are separate settable values and are not derived from the lists.
        /// </summary>
        public List<RenegociacaoParcela> ParcelaRenegociadas { get; set; }
        public List<RenegociacaoProposta> Propostas { get; set; }
        public List<RenegociacaoHistorico> Historicos { get; set; }

        //COMPLEMENTOS
        public string ContaControle { get; set; }
        public string ContaControleNome { get; set; }
    }

    public class RenegociacaoParcela
    {
        public int Codigo { get; set; }
        public int FilialId { get; set; }
        public string CodigoParceiro { get; set; }
        public string NomeParceiro { get; set; }
        public int TipoDocumento { get; set; }
        public int DocumentoId { get; set; }
        public int SerialDaNf { get; set; }
        public decimal ValorParcela { get; set; }
        public int ParcelaId { get; set; }
        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public int QuantidadeDiasAtraso { get; set; }
        public decimal ValorTaxa { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorJuros { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal ValorTotalParcela { get; set; }
        public decimal ValorImpostoRetido { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal PercentualTaxa { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualJuros { get; set; }
        public decimal PercentualDesconto { get; set; }
        public string LinhaDigitavel { get; set; }
        public string FormaDePagamento { get; set; }
        public int EmpresaId { get; set; }
        public int ContratoId { get; set; }
        public string NossoNumero { get; set; }
        public int RenegociacaoId { get; set; }
        public int CodigoVendedor { get; set; }
        public string MoedaCodigo { get; set; }

        //CAMPOS COMBOS
        public string EmpresaCombo { get; set; }
        public string FilialCombo { get; set; }
        public string FormaDePagamentoCombo { get; set; }
        public string TipoDocumentoCombo { get; set; }
        public string VendedorCombo { get; set; }
        public string ContratoCombo { get; set; }

        //COMPLEMENTOS
        public string ContaControle { get; set; }
        public string ContaControleNome { get; set; }
        public string BeneficiarioFinalNome { get; set; }
        public decimal ValorImpostoRetidoParcial { get; set; }
    }

    public class RenegociacaoParcelaRateio
    {
        public int Codigo { get; set; }
        public int DocumentoId { get; set; }
        public int TipoDocumento { get; set; }
        public int ParcelaId { get; set; }
        public decimal ValorParcela { get; set; }
        public decimal ValorTaxaParcela { get; set; }
        public decimal ValorMultaParcela { get; set; }
        public decimal ValorJurosParcela { get; set; }
        public decimal ValorDescontoParcela { get; set; }
        public int PropostaId { get; set; }
        public DateTime DataDocumento { get; set; }
        public decimal ValorImpostoRetido { get; set; }
        /// <summary>
        /// Net value is worked out on every read and never stored: parcela + juros + taxa + multa −
        /// (desconto + imposto retido). For example, 100 + 2 + 1 + 3 − (5 + 1.5) = 99.5. A discount
        /// plus withheld tax larger than the rest gives a negative result.
        /// </summary>
        public decimal ValoLiquido => ValorParcela + ValorJurosParcela + ValorTaxaParcela + ValorMultaParcela - (ValorDescontoParcela + ValorImpostoRetido);
    }

    public class RenegociacaoProposta
    {
        /// <summary>
        /// Creates ParcelasRateio so rateio rows can be added without a null check.
        /// </summary>
        public RenegociacaoProposta()
        {
            ParcelasRateio = new List<RenegociacaoParcelaRateio>();
        }

        public int Codigo { get; set; }
        public int ParcelaId { get; set; }
        public string ParcelaDesc { get; set; }
        public decimal ValorParcela { get; set; }
        public DateTime DataVencimento { get; set; }
        public string CodigoFormaDePgto { get; set; }
        public int GerarBoleto { get; set; }
        public int RenegociacaoId { get; set; }

        // CAMPOS PARA COMBOS
        public string GerarBoletoCombo { get; internal set; }
        public string FormaDePgtoCombo { get; internal set; }
        /// <summary>
        /// DocumentoId is a string here, while the other classes in this file use int, so values
        /// copied between them need a conversion.
        /// </summary>
        public string DocumentoId { get; set; }

        // CAMPOS PARA TRATAR ENCARGOS
        public List<RenegociacaoParcelaRateio> ParcelasRateio { get; set; }
        public decimal ValorParcelaSemEncargos { get; set; }

        public string NossoNumero { get; set; }
        public string NumeroDeControle { get; set; }
        public int LancamentoEncargosId { get; set; }
    }

    /// <summary>
    /// Has no constructor, so Renegociacoes starts as null, unlike the lists that Renegociacao
    /// creates.
    /// </summary>
    public class RenegociacaoRelatorio
    {
        //DADOS OBRIGATORIOS DAS RENEGOCIAÇÕES
        public string CaminhoRelatorio { get; set; }
        public List<Renegociacao> Renegociacoes { get; set; }
        public Parceiros.Parceiro Parceiro { get; set; }
        public Parametros.RenegociacaoParametro RenegociacaoParametro { get; set; }
        public CobrancaBancaria.Empresa.EmpresaLocal EmpresaLocal { get; set; }
    }
}
