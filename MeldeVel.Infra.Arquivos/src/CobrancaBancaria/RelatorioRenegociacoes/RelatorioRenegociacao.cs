/*
 * Holds the data for a renegotiation report. One header object carries the parties, dates, rates
 * and totals, and owns two lists: the installments taken into the renegotiation and the proposed
 * new ones. Nothing here is computed or checked, so every total is whatever the code that fills
 * the object sets, and no sum over the lists is enforced against it.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes
{
    /// <summary>
    /// One renegotiation as the report prints it: its header, the installments renegotiated and the
    /// proposed installments, with the company's logo.
    /// </summary>
    public class RelatorioRenegociacao
    {
        /// <summary>
        /// Two fixed values of 100 exposed as compile-time constants, so code compiled against them
        /// embeds the value itself rather than reading it at run time.
        /// </summary>
        public static class Constantes
        {
            public const int Altura100 = 100;
            public const int Largura100 = 100;
        }

        public int Codigo { get; set; }
        public int FilialId { get; set; }
        public int EmpresaId { get; set; }
        public string NomeDaEmpresa { get; set; }
        public string EmailEmpresa { get; set; }
        public string CodigoParceiro { get; set; }
        public string NomeParceiro { get; set; }
        public string CnpjCpfParceiro { get; set; }
        /// <summary>
        /// Unset DateTime properties keep DateTime.MinValue, which prints as a real date unless the
        /// report checks for it.
        /// </summary>
        public DateTime Data { get; set; }
        public DateTime DataVencimentoProposta { get; set; }
        public string FormaDePagamento { get; set; }
        public string FormaDePagamentoProposta { get; set; }
        public int DocumentoId { get; set; }
        public int CodigoContaAReceber { get; set; }
        public int ReconciliacaoId { get; set; }
        public int QuantidadeParcela { get; set; }
        /// <summary>
        /// Each percentage sits beside its matching total, for example PercentualMulta beside
        /// ValorTotalMulta, and neither is derived from the other here; a change to one must be
        /// mirrored by whoever fills the object.
        /// </summary>
        public decimal PercentualTaxa { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualJuros { get; set; }
        public decimal PercentualDesconto { get; set; }
        public decimal ValorTotalParcelas { get; set; }
        public decimal ValorTotalRenegociado { get; set; }
        public decimal ValorTotalTaxa { get; set; }
        public decimal ValorTotalMulta { get; set; }
        public decimal ValorTotalJuros { get; set; }
        public decimal ValorTotalDesconto { get; set; }
        public string Observacao { get; set; }
        public string Comentario { get; set; }
        public Imagem LogoEmpresa { get; set; }
        public bool AjustarDpiNoPdf { get; set; }
        /// <summary>
        /// Both lists start null, so a renegotiation with no installments or proposals needs an
        /// empty list assigned, or every reader must allow for null.
        /// </summary>
        public List<RelatorioRenegociacaoParcela> ParcelaRenegociadas { get; set; }
        public List<RelatorioRenegociacaoProposta> Propostas { get; set; }
    }

    /// <summary>An installment taken into the renegotiation.</summary>
    public class RelatorioRenegociacaoParcela
    {
        public int Codigo { get; set; }
        public int FilialId { get; set; }
        public int EmpresaId { get; set; }
        public int ContratoId { get; set; }
        public string CodigoParceiro { get; set; }
        public string NomeParceiro { get; set; }
        public int TipoDocumento { get; set; }
        public int DocumentoId { get; set; }
        public int SerialDaNf { get; set; }
        public int ParcelaId { get; set; }
        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public int QuantidadeDiasAtraso { get; set; }
        /// <summary>
        /// Per-installment amounts mirror the header's percentage and total pairs; ValorTotal and
        /// ValorTotalParcela are separate inputs with no formula linking them in this class.
        /// </summary>
        public decimal ValorParcela { get; set; }
        public decimal ValorTaxa { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorJuros { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorImpostoRetido { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal ValorTotalParcela { get; set; }
        public decimal PercentualTaxa { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualJuros { get; set; }
        public decimal PercentualDesconto { get; set; }
        public string FormaDePagamento { get; set; }
        public string LinhaDigitavel { get; set; }
        public string NossoNumero { get; set; }
    }

    /// <summary>A proposed installment of the renegotiation.</summary>
    public class RelatorioRenegociacaoProposta
    {
        /// <summary>
        /// ParcelaId and ParcelaDesc are set independently, so the printed label of a proposal need
        /// not match its number.
        /// </summary>
        public int ParcelaId { get; set; }
        public string ParcelaDesc { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorParcela { get; set; }
    }
}
