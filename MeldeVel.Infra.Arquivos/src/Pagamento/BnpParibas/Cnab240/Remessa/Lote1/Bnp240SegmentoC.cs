/*
 * Describes one 240-character CNAB 240 segment C record for FileHelpers, where each public field,
 * in declaration order, is a fixed-width column. After the shared five-column prefix, with the
 * segment letter preset to C, it carries five amounts, the beneficiary branch and account, an INSS
 * amount and trailing fillers. Any change to a width or to the field order moves all later
 * columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote1
{
    [FixedLengthRecord()]
    public class Bnp240SegmentoC
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRegistroNoLote;

        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "C";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        /// <summary>
        /// An amount goes through TwoDecimalsConverter and is then left-padded with zeros to
        /// fifteen characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIr;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIss;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrasDeducoes;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrosAcrescimos;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaBeneficiaria;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;

        /// <summary>
        /// Unlike segment A, the account here is an int. A non-negative int has at most ten digits,
        /// so the two leftmost characters of this zero-padded column are always 0.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDaContaDoBeneficiario;

        [FieldFixedLength(1)]
        public string DigitoDaContaDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoInss;

        /// <summary>
        /// A 107-character blank filler. With the six-character filler after it, it brings the
        /// record to 240 characters.
        /// </summary>
        [FieldFixedLength(107)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler5;
    }
}
