/*
 * Maps one 240-character segment J detail line that carries the registration type, number and name
 * of the payer, the beneficiary and the drawer, in declaration order for FileHelpers. The fixed
 * widths total exactly 240, with the two-character code 52 in the final positions after a
 * 53-position filler. The initializers set bank code, record type, segment letter and that code
 * for a new instance.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoJ52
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

        /// <summary>
        /// One digit with no alignment attribute, so it must fit in a single position.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// Registration numbers are text zero-filled to 15 positions, keeping leading zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        /// <summary>
        /// Names use the default left alignment with spaces up to 40 positions.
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        public string NomeDoSacador;

        /// <summary>
        /// Filler that puts the record code at positions 239 and 240.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";
    };
}
