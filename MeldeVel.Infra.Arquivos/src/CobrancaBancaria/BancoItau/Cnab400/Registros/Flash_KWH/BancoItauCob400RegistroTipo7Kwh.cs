/*
 * Maps one 400-character type-7 line for FileHelpers, in field declaration order: a preset "7", a
 * 3-character code, a 390-character print line and a 6-digit sequence.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_KWH
{
    [FixedLengthRecord]
    public class BancoItauCob400RegistroTipo7Kwh
    {
        [FieldFixedLength(1)] //  1 - 1  Tipo de registro
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(3)] //  2 - 4  Código Flash
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFlash;

        /// <summary>
        /// Left-aligned with space fill, so shorter text is padded with spaces on the right up to
        /// 390 characters.
        /// </summary>
        [FieldFixedLength(390)]// 5 - 394 Linha de impressão
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha;

        [FieldFixedLength(6)]// 395 - 400 Sequencial do registro
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
