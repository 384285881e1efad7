/*
 * Maps segment J52, the 240-column companion line to segment J. It carries registration type,
 * number and name for the payer, beneficiary and drawer, each in a block of 1, 15 and 40 columns.
 * Its last two columns hold the fixed code 52 instead of return occurrences. FileHelpers reads or
 * writes the fields in declaration order, and their widths sum to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote2
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoJ52
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "748";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Unlike segment J, Segmento here is space-padded. Column 15 is left blank before the
        /// two-digit movement code in columns 16 and 17.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Segmento = "J";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigodeMovimentoDeRemessa = "01";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;
        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoPagador;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;
        /// <summary>
        /// This single digit in column 130 has no FieldAlign, so it uses FileHelpers' default
        /// padding instead of the zero fill given to the other two registration types.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoSacador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;
        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoSacador;
        [FieldFixedLength(53), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistro = "52";
    }
}
