/*
 * Maps one adjustment line of a Safrapay reconciliation file onto public fields through
 * FileHelpers attributes, so the engine reads each line by cutting consecutive fixed-width slices
 * in declaration order. Field order is the layout: moving or resizing one field shifts every slice
 * after it. The declared widths add up to 344 characters, the same total as the lot header and
 * trailer. Amounts go through the custom Convert2Decimal converter and dates through the built-in
 * yyyyMMdd converter. The two one-character codes are read as int, and the remaining fields stay
 * strings.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    /// <summary>
    /// AllowVariableLength lets FileHelpers read lines that are shorter or longer than the 344
    /// declared characters instead of rejecting them.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayAjAjusteV0017
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        /// <summary>
        /// Kept as a string, so its leading zeros survive. Right alignment with '0' sets the
        /// padding used when records are written: an NSU of 4521 becomes 000000004521.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataAjuste;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraAjuste;

        /// <summary>
        /// FileHelpers' default conversion parses this single character as a number instead of
        /// keeping it as text, and TipoAjuste below is read the same way.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoLancamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoAjuste;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoAjuste;

        /// <summary>
        /// This 150-character free-text description fills columns 81 to 230, the largest slice of
        /// the record.
        /// </summary>
        [FieldFixedLength(150), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoAjuste;
        /// <summary>
        /// The 11 characters are handed to Convert2Decimal, and that converter alone decides how
        /// the digits become a decimal amount.
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(19), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, ' ')]
        public string Bandeira;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroLoteAntecipacao;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoOriginal;
        /// <summary>
        /// Takes the last 8 columns, 337 to 344, and stays text, so its zero padding is kept.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
    }
}
