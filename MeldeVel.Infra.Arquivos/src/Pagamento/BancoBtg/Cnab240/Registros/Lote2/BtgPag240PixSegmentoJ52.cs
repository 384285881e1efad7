/*
 * Maps the J52 companion segment as a 240-column FileHelpers fixed-width record in field
 * declaration order. It carries three party blocks, each made of a one-column registration type, a
 * 15-column registration number and a 40-column name. The payer sits at 20-75, the beneficiary at
 * 76-131 and the sacador at 132-187, and columns 188-240 are blanks. Unlike the J segment, none of
 * its fields carry CampoObrigatorio.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoJ52
    {



        [FieldFixedLength(3)]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// The record type (column 8); the segment letter stands in column 14 and the "52" record
        /// code in 18-19, as in the other J52 segments.
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        public string Segmento = "J";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 16-17, zero-filled, after the single blank at column 15.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigodeMovimentoDeRemessa;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// Fifteen columns, zero-filled on the left, whereas the beneficiary and sacador numbers
        /// are left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        /// <summary>
        /// An int that defaults to 0 and is written as "0" in column 76.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoBeneficiario = 0;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoSacador;


        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// Fifty-three blanks that carry the record from column 188 to 240.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
