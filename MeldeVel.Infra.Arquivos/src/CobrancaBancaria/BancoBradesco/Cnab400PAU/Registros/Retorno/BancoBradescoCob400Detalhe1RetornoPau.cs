/*
 * Maps one 400-character detail line of a CNAB400 return file, record type 1, onto FileHelpers
 * fields. FileHelpers reads and writes the fields strictly in declaration order with the widths
 * given, so each column position is just the running sum of the widths before it. For example,
 * Carteira sits at column 108 because the fields before it add up to 107 characters, and
 * SequencialArquivo ends at column 400.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros.Retorno
{
	using FileHelpers;

    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoPau
	{
        /// <summary>
        /// The initializer only fills instances built in code. A record read from a file takes this
        /// value from column 1, where 1 marks a detail line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Occupies columns 59-70. NossoNumero2, at columns 127-134, is a separate and shorter
        /// field, so the two are not interchangeable.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>
        /// Columns 109-110, kept as a string so that a code such as 02 keeps its leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Six characters like DataVencimento, but this date stays a raw string and is not parsed.
        /// DataDoCredito is handled the same way.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Parsed with the ddMMyy pattern into day, month and two-digit year. Text that is not a
        /// valid date in that pattern, such as all zeros, makes the conversion of the record fail.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataVencimento;

        /// <summary>
        /// Thirteen zero-padded characters at columns 153-165. The text-to-decimal conversion is
        /// left entirely to TwoDecimalsConverter, as for every other Valor field in this record.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorTarifa;

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorJuros;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorOutros;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        /// <summary>
        /// This filler at columns 302-394 keeps the sequence in the last six columns. Changing any
        /// earlier width without adjusting a filler shifts every later column.
        /// </summary>
        [FieldFixedLength(93)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
	}
}
