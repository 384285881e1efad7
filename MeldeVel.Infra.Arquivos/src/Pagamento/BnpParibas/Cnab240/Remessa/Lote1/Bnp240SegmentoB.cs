/*
 * Describes one 240-character CNAB 240 segment B record for FileHelpers, which maps each public
 * field, in declaration order, to a fixed-width column. The first five columns repeat the layout
 * of segment A, with the segment letter preset to B. Many fields here have no FieldAlign, so
 * FileHelpers uses its default left alignment with space padding. Moving or resizing any field
 * shifts every column after it.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote1
{
    [FixedLengthRecord()]
    public class Bnp240SegmentoB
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
        public string CodigoDoSegmentoDoRegistro = "B";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        /// <summary>
        /// A one-digit int with no alignment, so a value of 10 or more cannot fit the column.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoBeneficiario;

        /// <summary>
        /// Without zero alignment, a shorter number is padded with trailing spaces rather than
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(30)]
        public string EnderecoDoBeneficiario;

        [FieldFixedLength(5)]
        public string EnderecoDoBeneficiarioComplemento1;

        [FieldFixedLength(15)]
        public string EnderecoDoBeneficiarioComplemento2;

        [FieldFixedLength(15)]
        public string EnderecoDoBeneficiarioComplemento3;

        [FieldFixedLength(20)]
        public string Cidade;

        /// <summary>
        /// The postal code is split into a five-character part and a three-character complement,
        /// written in that order.
        /// </summary>
        [FieldFixedLength(5)]
        public string Cep;

        [FieldFixedLength(3)]
        public string CepComplemento;

        [FieldFixedLength(2)]
        public string EstadoDoBeneficiario;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        /// Each of the five amounts goes through TwoDecimalsConverter and is zero-padded on the
        /// left to fifteen characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(15)]
        public string DocumentoDoFavorecido;

        /// <summary>
        /// Int fillers left at their default of zero become runs of zeros: 0, 000000 and 00000000.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler4;
    }
}
