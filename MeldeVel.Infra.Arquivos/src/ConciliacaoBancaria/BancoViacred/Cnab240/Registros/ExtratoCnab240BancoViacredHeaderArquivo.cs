/*
 * Maps the file header line of a CNAB 240 bank statement onto fields that FileHelpers fills in
 * declaration order, each field taking the next FieldFixedLength characters of the line. The
 * widths add up to 240, and with the default fixed mode of FixedLengthRecord a line must be
 * exactly that long. Adding, removing or resizing any field shifts every later column.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoViacred.Cnab240.Registros
{
    using FileHelpers;

    [FixedLengthRecord]
    public class ExtratoCnab240BancoViacredHeaderArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// This is column 8. It follows the 3-digit bank code in columns 1–3 and the 4-digit lot in
        /// columns 4–7, and the other record classes here share this same leading layout.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// Columns 144–151, since 143 characters come before it. The built-in date converter parses
        /// them with the ddMMyyyy pattern, which means two digits of day, two of month and four of
        /// year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataGeracao;

        /// <summary>
        /// The time is kept as six digits of text and not merged into DataGeracao, so the parsed
        /// DateTime holds only the date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeqNsa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        /// <summary>
        /// Unlike the other text fields in this record, this one is right-aligned with space
        /// padding, so a shorter value is written with leading spaces.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        /// <summary>
        /// The last 29 characters, columns 212–240, complete the 240-character line.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
