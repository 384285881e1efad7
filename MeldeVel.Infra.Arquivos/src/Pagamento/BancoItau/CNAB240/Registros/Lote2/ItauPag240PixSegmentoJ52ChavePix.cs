/*
 * Maps a 240-character segment J detail line with the code 52 for FileHelpers, using the payer and
 * beneficiary fields of ItauPag240PixSegmentoJ52 at the same positions. In place of that class's
 * 56 drawer positions and 53-position filler, it has a 77-position link and a 32-position
 * identifier. Both layouts still end at 240 with the code 52 in the last two positions.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoJ52ChavePix
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        public string Segmento = "J";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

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
        /// Left-aligned and filled with spaces, so a short link keeps its text at the start of the
        /// field.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        /// <summary>
        /// Left-aligned with space fill up to 32 positions.
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxId;

        /// <summary>
        /// Positions 239 and 240.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";
    };
}
