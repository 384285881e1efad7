/*
 * Maps one receivables-negotiation detail line (record type B) of a Ralnodex V15 file, 250
 * characters wide, onto fields that FileHelpers reads in declaration order. Its first 27
 * characters match record A: the type, two ddMMyy dates and a 14-character document number. After
 * that the layout diverges, with Bandeira and TipoLiquidacao at 28–33, so its sign-and-amount
 * pairs start at 34, two characters earlier than in record A.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    [FixedLengthRecord(FileHelpers.FixedMode.AllowMoreChars)]
    public class RegistroBDetalheNegociacaoRecebiveisV15
    {
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistros;

        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataNegociacao;

        /// <summary>
        /// Positions 8–13, parsed like DataNegociacao, so a value that is not a valid date fails
        /// the whole line.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataVencimentoOriginal;

        [FileHelpers.FieldFixedLength(14)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string CPFCNPJ;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TipoLiquidacao;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorBruto;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorLiquido;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        /// <summary>
        /// Positions 62–66, placed after the amounts rather than before them as the rate is in
        /// record A, and converted by Convert3Decimal.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldConverter(typeof(Convert3Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal TaxaEfetiva;


        /// <summary>
        /// Positions 67–116. FieldAlign governs padding when a record is written, so a shorter name
        /// written out is left-filled with '0' to 50 characters.
        /// </summary>
        [FileHelpers.FieldFixedLength(50)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string InstituicaoFinanceira;

        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string NumeroEstabelecimento;

        /// <summary>
        /// Filler at 127–250 that completes the 250-character line.
        /// </summary>
        [FileHelpers.FieldFixedLength(124)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string UsoRalnodex;

    }
}
