/*
 * Describes segment C of a CNAB 240 payment batch as a 240-column FileHelpers record. It holds a
 * due date and a run of fifteen-column amounts for taxes, deductions and additions. Amounts pass
 * through TwoDecimalsConverter before zero fill. The due date is the only field typed as DateTime.
 */
using FileHelpers;
using FileHelpers.Converters;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ItauPag240PixSegmentoC
    {
        /// <summary>
        /// The header widths match the other segments, so columns 1-14 line up across all of them.
        /// </summary>
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        public string Segmento = "C";   

        /// <summary>
        /// Columns 15-29; like each amount below, the converter output is zero-filled on the left
        /// to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaContribuicaoSobreOLucroLiquido;

        [FieldFixedLength(008), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// The Date converter writes day, month and four-digit year as exactly eight characters in
        /// columns 38-45. Text that does not parse in that pattern fails the read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Columns 46-60; the tax amounts follow in 15-column steps (PIS at 61-75 through COFINS at
        /// 106-120).
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPis;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoImpostoDeRenda;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoIss;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoCofins;

        /// <summary>
        /// Deductions take columns 121-165.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrasDeducoes;

        /// <summary>
        /// Additions take columns 166-210.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrosAcrescimos;

        /// <summary>
        /// Columns 211-230 are left-aligned with spaces, and the blanks after them fill 231-240 to
        /// reach 240.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFaturaDocumento;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;



    }
}
