/*
 * Describes the segment J-52 companion line as another 240-character FileHelpers record, mapped in
 * declaration order. It holds the registration type, registration number and name for the payer,
 * the beneficiary and the drawer in three groups. Each group has the same one, fifteen and forty
 * character layout, and the groups must keep it to hold their columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote2
{
    /// <summary>
    /// AllowVariableLength together with the optional final Brancos2 field lets a line that stops
    /// before the trailing 53 filler characters still be read.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Tornevio240SegmentoJ52
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "756";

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
        /// Set to "52" by its initializer and not padded, so the value must stay exactly two
        /// characters.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoFebraban;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// One zero-padded digit, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        public string NomeDoSacador;

        [FieldFixedLength(53)]
        [FieldOptional]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
