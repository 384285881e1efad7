/*
 * Maps a 240-column detail record with TipoRegistro 3, segment letter J and CodigoDoRegistro 52.
 * It uses the same payer and beneficiary widths as InterPag240PixSegmentoJ52, then holds a
 * 79-column LinkUrlPix and a 30-column TxId where that record has a blank and a document number.
 * Several fields carry no FieldAlign and so take the library's default alignment.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class InterPag240PixSegmentoJ52ChavePix
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "077";


        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// The record type, column 8, after the batch number (columns 4 to 7).
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
        [FieldFixedLength(1)]
        public string Segmento = "J";


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// A two-digit int, so 1 is written as 01; the J52 record keeps the same columns as the
        /// string CodigoMovimento.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";


        /// <summary>
        /// There is no FieldAlign here, but a single-digit int fills its one column either way.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        /// <summary>
        /// Neither name field has a FieldAlign, so the library's default padding applies, unlike
        /// NomePagador in the J52 record, which names left alignment with spaces.
        /// </summary>
        [FieldFixedLength(40)]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        public string NomeDoBeneficiario;

        /// <summary>
        /// Columns 132-210, left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        /// <summary>
        /// Columns 211-240 end the record.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxId;
    }
}
