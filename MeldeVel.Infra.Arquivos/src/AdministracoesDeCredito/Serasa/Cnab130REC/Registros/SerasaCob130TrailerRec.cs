/*
 * Maps the 130-character trailer line, which closes the file with two 11-digit counts, of
 * relationship records and of title records, separated and followed by filler.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros
{
    [FixedLengthRecord]
    public class SerasaCob130TrailerRec
    {
        /// <summary>
        /// Padded with '9' rather than '0', so "9" is written as "99".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string QuantRegistrosRelacionamennto;

        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string QuantRegistrosTitulos;

        [FieldFixedLength(32), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
