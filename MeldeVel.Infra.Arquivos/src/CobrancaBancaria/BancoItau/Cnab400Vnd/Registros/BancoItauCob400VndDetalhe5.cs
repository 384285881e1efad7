/*
 * Maps a type-5 detail line holding a one-character code, a 120-character e-mail field, 273
 * characters of filler and the six-digit sequence, which add up to the 400 characters that
 * ExactLength requires.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob400VndDetalhe5
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailDoPagador;

        [FieldFixedLength(273)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
