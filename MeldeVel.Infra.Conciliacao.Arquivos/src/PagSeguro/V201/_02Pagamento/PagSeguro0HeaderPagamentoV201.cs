/*
 * Maps the header line of the PagSeguro V2.01 payment file field by field through FileHelpers
 * fixed-length attributes, whose widths add up to 529 characters.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._02Pagamento
{
    /// <summary>
    /// AllowVariableLength lets a line be shorter or longer than the declared 529 characters
    /// without a length error.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro0HeaderPagamentoV201
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        /// <summary>
        /// Each of the three dates is eight digits in year-month-day order, parsed with the
        /// yyyyMMdd pattern.
        /// </summary>
        [FieldFixedLength(8)] [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(8)] [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(8)] [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')]
        public string Sequencia;

        /// <summary>
        /// Operator name and extract type together fill the seven characters at offset 42, and the
        /// two version fields fill the six at offset 70.
        /// </summary>
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadora;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')]
        public string TipoExtrato;

        [FieldFixedLength(21)] [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayout;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')]
        public string RealiseVersao;

        [FieldFixedLength(453)] [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;
    }
}
