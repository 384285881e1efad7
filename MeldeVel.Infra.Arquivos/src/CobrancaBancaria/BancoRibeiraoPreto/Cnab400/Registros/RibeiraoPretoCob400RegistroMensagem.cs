/*
 * Lays out a 400-character line holding five free-text messages of 69 characters each, written and
 * read by FileHelpers in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class RibeiraoPretoCob400RegistroMensagem
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Unlike the other records, the type code "2" sits at position 2, after the one-character
        /// Zeros field at position 1.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoRegistro = "2";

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

        /// <summary>
        /// 2 + 5 × 69 = 347 positions come before this field, and its 47 blanks reach position 394,
        /// ahead of the six-digit sequence.
        /// </summary>
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;




    }


}
