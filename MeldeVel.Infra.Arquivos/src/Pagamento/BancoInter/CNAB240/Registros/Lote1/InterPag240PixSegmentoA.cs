/*
 * Maps one 240-character segment A detail line of a CNAB240 payment batch. FileHelpers reads and
 * writes the fields in declaration order, each padded to its fixed width. Right-aligned fields get
 * zeros on the left, and left-aligned fields get spaces on the right. The widths add up to exactly
 * 240, so adding, removing or resizing a field moves every later position. Bank code, register
 * type and segment letter have defaults. Positions 1 to 177 match InterPag240PixSegmentoATed, and
 * the two types differ only from position 178 on.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1
{

    [FixedLengthRecord()]
    public class InterPag240PixSegmentoA
    {
        /// <summary>
        /// This field has no FieldAlign, and the three-character default fills its width exactly.
        /// </summary>
        [FieldFixedLength(3)] public string CodigoDoBanco = "077";
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "A";
        /// <summary>
        /// Position 15: the value must be a single digit, 0 to 9, to fit one character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCamara;

        /// <summary>
        /// Positions 21 to 41 hold the payee's bank, agency and account: 3, 5 and 12 characters,
        /// with one-character check digits after the agency and the account.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoFavorecido;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaFavorecido;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaFavorecido;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaContaFavorecido;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFavorecido;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// Positions 94 to 101: the caller passes the date as an already formatted eight-character
        /// string. A shorter string is zero-filled on the left, so "123" is written as "00000123".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string  QuantidadeMoeda;
        /// <summary>
        /// Positions 120 to 134: the amount is formatted by TwoDecimalsConverter, then zero-filled
        /// on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoBanco;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealPagamento;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealPagamento;
        /// <summary>
        /// Positions 178 to 191 hold the document number and 192 to 199 the ISPB. In the TED
        /// variant these positions are blanks.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpj;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string  CodigoIspb;
        /// <summary>
        /// Positions 200 to 201: the field is nullable, so the account type can be left unset.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? TipoDeConta;
        /// <summary>
        /// Positions 202 to 230 are filler, space-padded on the right, followed by the
        /// ten-character occurrence codes at 231 to 240.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOcorrencias;
    }
}
