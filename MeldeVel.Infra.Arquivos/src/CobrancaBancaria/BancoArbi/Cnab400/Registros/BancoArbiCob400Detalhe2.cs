/*
 * Lays out the 400-character type 2 record, which carries up to four free-text messages of 69
 * characters each, followed by 116 blanks and the six-digit line counter.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoArbiCob400Detalhe2
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2"; // 2..2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Right alignment with spaces pads on the left, so a short message ends at the right edge:
        /// "PAGAR" becomes 64 spaces followed by PAGAR.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Mensagem1;
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Mensagem2;
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Mensagem3;
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Mensagem4;
        [FieldFixedLength(116)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos; // ESPAÇOS EM BRANCO 116
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo; // NúmeroSequencial
    }
}
