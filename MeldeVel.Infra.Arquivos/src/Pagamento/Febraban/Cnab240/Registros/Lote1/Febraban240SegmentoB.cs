/*
 * Describes segment B of a CNAB 240 payment lot. It carries the favored party's registration
 * number, postal address, due date and document amounts. FileHelpers maps the fields to 240
 * columns in declaration order. The first five fields are the same as in segment A, with "B" at
 * column 14. Febraban240SegmentoBChavePix uses the same letter and matches columns 1–32, except
 * that columns 15–17 are blanks here and hold the key type there.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Febraban240SegmentoB
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote; //4

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro; //5

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B"; //1

        /// <summary>
        /// Blank columns 15–17. The Pix variant of this segment puts its key type in the same
        /// place.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; //3

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa; //1

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido; //14

        /// <summary>
        /// Address fields are left-aligned with spaces, while the house number and postal code are
        /// zero-padded. A 6-digit postal code therefore gains two leading zeros.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoFavorecido; //35

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido; //5

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido; //15

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido; //15

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido; //15

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido; //8

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido; //2

        /// <summary>
        /// Same ddMMyyyy eight-column format as the payment date in segment A.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento; //8

        /// <summary>
        /// This amount and the four after it take 15 columns each, covering columns 136–210. All of
        /// them use TwoDecimalsConverter with left zero padding.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDoDocumento; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeAbatimento; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDoDesconto; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeMora; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeMulta; //15

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido; //15

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido; //1

        /// <summary>
        /// Six zero-padded columns at 227–232.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoUgCentraliuzadora; //6

        /// <summary>
        /// Left-aligned but padded with zeros, not spaces, so "AB" is written as "AB000000".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencias; //8

    }
}
