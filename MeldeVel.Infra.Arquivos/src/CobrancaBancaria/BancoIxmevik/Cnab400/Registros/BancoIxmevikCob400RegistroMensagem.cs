/*
 * Lays out a 400-character message line: one leading zero-padded character, five 69-character
 * free-text slots, 47 spaces of filler, a six-digit sequence number and a closing type marker,
 * since 1+5×69+47+6+1 = 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoIxmevikCob400RegistroMensagem
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Each slot is left-aligned and space-padded, so a 10-character text is followed by 59
        /// spaces.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        /// <summary>
        /// Preset to "2", so callers need not set the type marker in the last column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoRegistro = "2";

    }
}
