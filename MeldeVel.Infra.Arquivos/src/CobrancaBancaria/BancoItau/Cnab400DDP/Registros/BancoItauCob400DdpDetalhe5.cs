/*
 * Maps the type-5 payer e-mail line for FileHelpers by position, with widths of 1, 120, 273 and 6
 * that sum to the full 400 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP.Registros
{
    /// <summary>
    /// Type-5 e-mail record, 400 columns wide.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400DdpDetalhe5
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "5";

        [FieldFixedLength(120)] [FieldAlign(AlignMode.Left, ' ')] public string EmailDoPagador;

        [FieldFixedLength(273)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

        /// <summary>
        /// Right-aligned with zeros when written, so a sequence of 3 becomes 000003.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
