using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros
{
    /// <summary>
    /// Registration record "B". Its widths add up to 150: 1+25+4+10+4+8+97+1. Fields must stay in
    /// declaration order, because FileHelpers maps columns by that order.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBanrisulCob150SegmentoB
    {
        /// <summary>
        ///     Tipo do Registro Sempre igual a “B”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "B";

        /// <summary>
        /// Left-aligned and space-padded. A value longer than 25 characters does not fit the fixed
        /// width.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        /// <summary>
        ///     Prefixo da Agência
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// Customer identifier at the bank, in columns 31 to 40, padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNoBanco;


        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        ///     Data do Movimento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataMovimento;

        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(97)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        ///     Código do Movimento
        ///     Enviaremos todas opções: incluir, alterar ou excluir cadastro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
