/*
 * Describes the trailer line as a FileHelpers fixed-length record with two right-aligned,
 * zero-padded text fields.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// The default fixed mode expects each line to be exactly 7 characters, unlike the type 50
    /// record.
    /// </summary>
    [FixedLengthRecord]
    public class Equals99TrailerV41
    {
        /// <summary>
        ///     2: Identificador do Registro
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        ///     5: NSR
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr;
    }
}
