/*
 * Describes the A9 file trailer as 2+8+8+582 = 600 characters; the selector's blank check at
 * columns 18–19 falls on Brancos' first two characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class WynkPayA9TrailerArquivoV0020
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(582), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
