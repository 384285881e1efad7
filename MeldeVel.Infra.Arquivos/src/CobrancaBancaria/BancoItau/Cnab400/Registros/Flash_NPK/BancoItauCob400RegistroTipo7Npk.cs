using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_NPK
{
    /// <summary>
    /// One 400-character type 7 line; the widths 1+3+390+6 add up to exactly 400, so a change to
    /// any field must be offset by another.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400RegistroTipo7Npk
    {
        [FieldFixedLength(1)] //  1 - 1  Tipo de registro
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(3)] //  2 - 4  Código Flash
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFlash;

        [FieldFixedLength(390)]// 5 - 394 Linha de impressão
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha;

        /// <summary>
        /// Right-aligned with '0', so a sequence of 12 is written as "000012".
        /// </summary>
        [FieldFixedLength(6)]// 395 - 400 Sequencial do registro
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
