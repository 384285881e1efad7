/*
 * Maps the type 5 trailer line that closes a CNAB 240 DDA batch, with its record count and two
 * 18-character totals.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    /// <summary>
    /// Widths add up to 240: 3+4+1+9+6+18+18+181, in declaration order (FileHelpers reads and
    /// writes the fields in that order).
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class DdaBpnParibasTrailerLote
    {

        [FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoBanco;        //001-003

        [FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoLote;         //004-007
        /// <summary>
        /// The "5" default applies to trailers built for writing; reading replaces it.
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "5"; //008-008

        [FileHelpers.FieldFixedLength(9), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos01;            //009-017

        [FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuatidadeRegistros;   //018-023

        /// <summary>
        /// Held as text with no decimal converter, unlike the amounts in segment H, so any decimal
        /// formatting is done before assignment; padding only adds leading zeros, so "12345" is
        /// written as "000000000000012345".
        /// </summary>
        [FileHelpers.FieldFixedLength(18), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ValorDosTitulos;      //024-041

        [FileHelpers.FieldFixedLength(18), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuantidadeMoeda;      //042-059

        [FileHelpers.FieldFixedLength(181), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos02;            //060-240
    }
}
