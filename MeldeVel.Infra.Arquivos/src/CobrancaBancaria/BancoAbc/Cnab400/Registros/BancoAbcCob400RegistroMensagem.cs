using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros
{
    /// <summary>
    /// Registro de informação e mensagem para o sacado, possui o texto de até 5 mensagens
    /// contendo até 69 caracteres cada uma delas.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcCob400RegistroMensagem
    {
        /// <summary>
        /// Código do registro interno do banco, sempre será "2" para esse tipo.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoRegistro = "2";

        /// <summary>
        /// Campo preenchido com zero.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// The field widths 1 + 1 + 5×69 + 47 + 6 add up to the 400-column record. Changing any
        /// width shifts every field after it.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// Text longer than 69 characters does not fit the field. Shorter text is padded with
        /// spaces on the right.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>
        /// Registro de informação e mensagem para o sacado, possui o texto de até 5 mensagens
        /// contendo até 69 caracteres cada uma delas.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        /// <summary>
        /// Every message field is padded with spaces, so an unused message is written as 69 blanks.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// This is the last message slot. It is followed by the blank filler and the sequence number
        /// at the end of the line.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        /// <summary>
        /// Preenchimento em branco conforme detalhado na página 31 do layout do banco.
        /// </summary>
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Número sequencial do arquivo, neste caso deverá ser preenchido com "000001".
        /// Cada vez que um arquivo for gerado este campo será setado com +1 na próxima geração de arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
