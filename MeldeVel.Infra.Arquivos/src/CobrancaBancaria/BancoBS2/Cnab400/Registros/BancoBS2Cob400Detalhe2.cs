/*
 * Defines the type-2 fixed-width line that carries EmailSacado and ChaveNfe, padded with blanks to
 * 400 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoBS2Cob400Detalhe2
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "2";

        [FieldFixedLength(120)] [FieldAlign(AlignMode.Left, ' ')] public string EmailSacado;
        [FieldFixedLength(229)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        /// <summary>
        /// Zero-padded on the left to 44 characters.
        /// </summary>
        [FieldFixedLength(44)] [FieldAlign(AlignMode.Right, '0')] public string ChaveNfe;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public int SequencialRegistro;
    }
}
