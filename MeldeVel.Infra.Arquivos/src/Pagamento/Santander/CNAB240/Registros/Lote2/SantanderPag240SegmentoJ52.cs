/*
 * Maps a record with register type "3" and segment "J" whose code field holds "52". It carries
 * three identity groups, for the payer, the beneficiary and the Sacador, each with a one-digit
 * inscription type, a 15-character number and a 40-character name. The widths total 240 in
 * declaration order. AllowVariableLength lets FileHelpers read lines that are not exactly 240
 * characters long. The trailing 53-character Brancos1 is FieldOptional, so a line that ends right
 * after NomeDoSacador, at 187 characters, still reads.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SantanderPag240SegmentoJ52
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        /// <summary>
        /// One character at position 15, padded with a space.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// A 14-digit number gets one leading zero to fill the 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Brancos1;
    }
}
