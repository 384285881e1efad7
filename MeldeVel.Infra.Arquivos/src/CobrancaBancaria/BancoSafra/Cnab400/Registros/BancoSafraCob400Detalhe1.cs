/*
 * Holds one type-1 detail line of a 400-column bank collection file. Each line carries one title:
 * the beneficiary's agency and account, the title's numbers, due and issue dates, amounts and
 * instructions, and the payer's name and address. The class has no logic of its own; a FileHelpers
 * engine reads or writes it from the attributes alone. Right-aligned fields are padded on the left
 * with their fill character, and left-aligned fields on the right. Amounts pass through
 * TwoDecimalsConverter, and two dates use the ddMMyy converter, while the other dates stay as
 * text. Every record type here ends with SequencialArquivo and then SequencialRegistro, in columns
 * 392–400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros
{
    /// <summary>
    /// FileHelpers maps fields by declaration order, so the order below is the column order of the
    /// 400-character line. The widths sum to exactly 400, and any width change must be offset
    /// elsewhere. TipoDeRegistro is declared last, so it is written in column 1.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSafraCob400Detalhe1
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 2–3; right alignment with '0' writes a value "1" as "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;

        /// <summary>
        /// Columns 4–17; left-aligned with spaces, so a shorter number is written with trailing
        /// blanks rather than leading zeros.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaBeneficiario;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string ContaBeneficiario;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        /// <summary>
        /// Columns 63–71; the zero padding writes "12345" as "000012345".
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, '0')]
        public string CodigoOpSeguro;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoMoeda;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumDiasProtesto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Columns 121–126; day, month and two-digit year give six characters, which fill the width
        /// with no padding.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 127–139; the converter turns the decimal into text, and the zero padding then
        /// widens that text to 13 characters.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobraca;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Columns 174–179; this is held as text rather than DateTime, so a zero-filled value is
        /// written as given, with no date conversion.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDaMulta;

        /// <summary>
        /// Columns 212–215; at only four characters, this is the narrowest converted amount in the
        /// record.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal percetualMulta;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Columns 219–220; this is an int, so its digits are written and padded on the left with
        /// zeros, and 2 becomes "02".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// Name and address take columns 235–274 and 275–314. Left alignment keeps the text at the
        /// start and fills the rest with spaces.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string BairroPagador;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 327–334; eight digits, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string EstadoPagador;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string DiasParaBaixa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Column 388; this is a one-digit int, so only the values 0 to 9 fit the width.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDesconto;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoEmitenteBoleto;

        /// <summary>
        /// Columns 392–394; SequencialRegistro then closes the line at 395–400.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
