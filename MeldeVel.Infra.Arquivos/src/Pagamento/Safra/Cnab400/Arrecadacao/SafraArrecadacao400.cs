/*
 * Defines FileHelpers fixed-width layouts for a 400-column Safra arrecadação file: one header
 * record, six detail layouts and one trailer. FileHelpers maps each public field, in declaration
 * order, to the next run of characters as wide as its FieldFixedLength, so reordering or resizing
 * any field shifts every column after it. Right alignment with '0' gives numbers leading zeros,
 * left alignment gives text trailing spaces, dates pass through the yyyyMMdd converter and amounts
 * through TwoDecimalsConverter. The CodigoDeRegistro defaults ("0", "1", "9") tag each line as
 * header, detail or trailer. The classes hold no logic, so sequence numbers, counts and totals
 * must be set by whatever code fills the records.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Arrecadacao
{
    /// <summary>
    /// Header record. Its widths add up to exactly 400 characters, ending with the bank name in the
    /// last 11 columns.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400Header
    {
        /// <summary>
        /// An int written in two zero-padded columns, so 2 becomes "02".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricao; // 01 a 02
        /// <summary>
        /// Kept as text so leading zeros are not lost; a shorter value is left-padded with '0' up
        /// to 14 characters.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricao; // 03 a 16
        /// <summary>
        /// One column with no alignment set, so only a single-digit value fits.
        /// </summary>
        [FieldFixedLength(1)]
        public int CodigoDoMovimento; // 17
        /// <summary>
        /// Right alignment with '0' pads on the left, so a short agency and account value is filled
        /// with leading zeros, not trailing ones.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaEContaDaEmpresa; // 18 a 31
        /// <summary>
        /// Left alignment pads with spaces on the right up to 30 columns.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa; // 32 a 61
        /// <summary>
        /// Filler; an empty value is written as four spaces because left alignment pads with
        /// blanks.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left)]
        public string Branco1; // 62 a 65
        /// <summary>
        /// The Date converter writes eight digits in year, month, day order; a DateTime left unset
        /// is written as DateTime.MinValue in that format.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeGravacao; // 66 a 73
        [FieldFixedLength(8), FieldAlign(AlignMode.Left)]
        public string IdentificacaoSafra; // 74 a 81
        /// <summary>
        /// Long filler covering columns 82 to 365, so the identification fields that follow occupy
        /// the last 35 columns.
        /// </summary>
        [FieldFixedLength(284), FieldAlign(AlignMode.Left)]
        public string Branco2; // 82 a 365
        /// <summary>
        /// Held as text and zero-padded, so a value of "7" is written as "007".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoArquivo; // 366 a 368
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeRegistro; // 369 a 374
        /// <summary>
        /// The default "0" marks this line as the header; the detail layouts default to "1" and the
        /// trailer to "9".
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "0"; // 375
        /// <summary>
        /// The default is exactly 11 characters, so it fills the column with no padding.
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Left)]
        public string IdentificacaoDoArquivo = "ARRECADACAO"; // 376 a 386
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "422"; // 387 a 389
        /// <summary>
        /// Substring(0, 11) cuts the 15-character literal to "BANCO SAFRA" so it fits the 11-column
        /// field. The literal must stay at least 11 characters long, or the initializer throws
        /// ArgumentOutOfRangeException whenever the class is constructed.
        /// </summary>
        [FieldFixedLength(11)]
        public string NomeDoBanco = "BANCO SAFRA S/A".Substring(0, 11); // 390 a 400
    }

    /// <summary>
    /// Detail record. It shares columns 1 to 144 with the GARE, FGTS, federal-tax and DARE SP
    /// layouts, adds DataDeVencimento after the barcode and shortens its filler to compensate.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400Concessionarias
    {
        /// <summary>
        /// A two-digit, zero-padded operation type; every detail layout starts with this same
        /// field.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao; // 001 a 002
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra; // 003 a 009
        /// <summary>
        /// Kept as text, not DateTime, so it is zero-padded instead of going through the date
        /// converter; an empty value becomes eight zeros.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento; // 010 a 017
        /// <summary>
        /// A two-character code held as text, so "5" is written as "05".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;  // 018 a 019
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;  // 020 a 021
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;  // 022 a 031
        /// <summary>
        /// Read and written through the yyyyMMdd converter, so reading fails on text that is not a
        /// valid eight-digit date.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;  // 032 a 039
        /// <summary>
        /// Fifteen columns, zero-padded on the left; TwoDecimalsConverter decides how the decimal
        /// becomes digits.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDePagamento; // 040 a 054
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte; // 055 a 084
        /// <summary>
        /// An int in four zero-padded columns, so 11 is written as "0011".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone; // 085 a 088
        /// <summary>
        /// An int in eight columns; any leading zeros of the number come from the padding, not from
        /// the stored value.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone; // 089 a 096
        /// <summary>
        /// Barcode text left-aligned in 48 columns; a shorter code is followed by spaces.
        /// </summary>
        [FieldFixedLength(48), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string CodigoDeBarras; // 097 a 144
        /// <summary>
        /// Due date, present in this layout and in the DARF one only. It pushes the start of the
        /// filler to column 153.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd"), CampoObrigatorio]
        public DateTime DataDeVencimento; // 145 a 152
        /// <summary>
        /// A width of 157 makes the filler end at column 309, in step with the fillers of the other
        /// detail layouts.
        /// </summary>
        [FieldFixedLength(157), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // 153 a 309
        /// <summary>
        /// Message text, space-padded to 80 columns.
        /// </summary>
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia; // 310 a 390 
        /// <summary>
        /// An int here, while the trailer holds its file sequence number as a string; both are
        /// zero-padded to three columns.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo; // 391 a 393
        /// <summary>
        /// A string here and an int in the trailer; both are zero-padded to six columns.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        /// <summary>
        /// The default "1" tags the line as a detail record.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "1";  // 400    
        /// <summary>
        /// An extra single column after CodigoDeRegistro, defaulting to "L"; every detail layout
        /// has it except DARF normal.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeEntrada = "L";
    }

    /// <summary>
    /// Detail layout with the same first 144 columns as the others but no due date, so its filler
    /// is 165 wide and still ends at column 309.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400GareIcmsImportacao
    {
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao; // 001 a 002
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra; // 003 a 009
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento; // 010 a 017
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;  // 018 a 019
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;  // 020 a 021
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;  // 022 a 031
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;  // 032 a 039
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDePagamento; // 040 a 054
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte; // 055 a 084
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone; // 085 a 088
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone; // 089 a 096
        /// <summary>
        /// Barcode text left-aligned; the filler begins right after it at column 145.
        /// </summary>
        [FieldFixedLength(48), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string CodigoDeBarras; // 097 a 144        
        [FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // 145 a 309
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia; // 310 a 390 
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo; // 391 a 393
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "1";  // 400    
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeEntrada = "L";
    }

    /// <summary>
    /// Detail layout that adds a 16-column taxpayer identifier after the barcode, which shrinks the
    /// filler to 149 columns.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400Fgts
    {
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao; // 001 a 002
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra; // 003 a 009
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento; // 010 a 017
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;  // 018 a 019
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;  // 020 a 021
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;  // 022 a 031
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;  // 032 a 039
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDePagamento; // 040 a 054
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte; // 055 a 084
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone; // 085 a 088
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone; // 089 a 096
        [FieldFixedLength(48), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string CodigoDeBarras; // 097 a 144
        /// <summary>
        /// Left-aligned text, so a shorter identifier is followed by spaces rather than preceded by
        /// zeros.
        /// </summary>
        [FieldFixedLength(16), FieldAlign(AlignMode.Left)]
        public string IdentificadorDoContribuinte;  // 145 a 160
        [FieldFixedLength(149), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // 161 a 309
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia; // 310 a 390 
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo; // 391 a 393
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "1";  // 400    
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeEntrada = "L";
    }

    /// <summary>
    /// Uses the same widths and alignments, field for field, as
    /// SafraArrecadacao400GareIcmsImportacao.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400TributoFederal
    {
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao; // 001 a 002
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra; // 003 a 009
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento; // 010 a 017
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;  // 018 a 019
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;  // 020 a 021
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;  // 022 a 031
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;  // 032 a 039
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDePagamento; // 040 a 054
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte; // 055 a 084
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone; // 085 a 088
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone; // 089 a 096
        [FieldFixedLength(48), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string CodigoDeBarras; // 097 a 144        
        [FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // 145 a 309
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia; // 310 a 390 
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo; // 391 a 393
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "1";  // 400    
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeEntrada = "L";
    }

    /// <summary>
    /// Same widths as the federal-tax layout, including the 165-column filler after the barcode.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400TributoEstadualDareSp
    {
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao; // 001 a 002
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra; // 003 a 009
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento; // 010 a 017
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;  // 018 a 019
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;  // 020 a 021
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;  // 022 a 031
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;  // 032 a 039
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDePagamento; // 040 a 054
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte; // 055 a 084
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone; // 085 a 088
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone; // 089 a 096
        [FieldFixedLength(48), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string CodigoDeBarras; // 097 a 144       
        /// <summary>
        /// FieldAlign without a fill character pads with spaces, the same as the explicit ' ' used
        /// in the other layouts.
        /// </summary>
        [FieldFixedLength(165), FieldAlign(AlignMode.Left)]
        public string Brancos; // 145 a 309
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia; // 310 a 390 
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo; // 391 a 393
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "1";  // 400    
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeEntrada = "L";
    }

    /// <summary>
    /// Replaces the barcode with separate fields for inscription, period, reference, revenue code
    /// and amounts. Its widths add up to exactly 400 with CodigoDeRegistro last and no
    /// TipoDeEntrada column.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400TributoFederalDarfNormal
    {
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao; // 001 a 002
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra; // 003 a 009
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento; // 010 a 017
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;  // 018 a 019
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;  // 020 a 021
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;  // 022 a 031
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;  // 032 a 039
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDePagamento; // 040 a 054
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte; // 055 a 084
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone; // 085 a 088
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone; // 089 a 096
        /// <summary>
        /// A one-column text field, unlike the two-digit int TipoDeInscricao in the header.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeInscricao; // 097
        /// <summary>
        /// Fourteen zero-padded columns, so an 11-digit number gets three leading zeros.
        /// </summary>
        [FieldFixedLength(14), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricao; // 098 a 111

        /// <summary>
        /// The converter's eight digits already fill the column, so the zero padding adds nothing
        /// here.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0'), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoDeApuracao; // 112 a 119
        /// <summary>
        /// Held as text so leading zeros are kept; padded to 17 columns.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia; // 120 a 136
        /// <summary>
        /// CodigoReceita is held as text and zero-padded, so "123" becomes "0123".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoReceita; // 137 a 140
        /// <summary>
        /// ValorPrincipal, ValorMulta and ValorJuros each take 15 zero-padded columns through
        /// TwoDecimalsConverter; nothing here checks that they match ValorTotalDePagamento.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal; // 141 a 155
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta; // 156 a 170
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros; // 171 a 185
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio, FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeVencimento; // 186 a 193
        /// <summary>
        /// Free text, space-padded to 100 columns.
        /// </summary>
        [FieldFixedLength(100), FieldAlign(AlignMode.Left, ' ')]
        public string Observacao; // 194 a 293
        /// <summary>
        /// A 17-column filler ending at 310, so in this layout the message starts at column 311.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; // 294 a 310
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia; // 311 a 390 
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo; // 391 a 393
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        /// <summary>
        /// Last column of the DARF record; no TipoDeEntrada follows it.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeRegistro = "1";  // 400    
    }

    /// <summary>
    /// Trailer record, the last line of the file. Its widths add up to 400, and nothing in this
    /// class computes the count or the total, so the code that builds the file has to set them.
    /// </summary>
    [FixedLengthRecord]
    public class SafraArrecadacao400Trailler
    {
        /// <summary>
        /// Filler over the first 367 columns; an empty value is written as spaces.
        /// </summary>
        [FieldFixedLength(367), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // 01 a 367
        /// <summary>
        /// An int in eight zero-padded columns, so 12 payments are written as "00000012".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDePagamentos; // 368 a 375
        /// <summary>
        /// Fifteen columns through TwoDecimalsConverter, zero-padded like the amounts in the detail
        /// records.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalDosPagamentos; // 376 a 390
        /// <summary>
        /// A string here but an int in the detail layouts; both are zero-padded to three columns.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoArquivo; // 391 a 393
        /// <summary>
        /// An int here but a string in the detail layouts; both take six zero-padded columns.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoArquivo; // 394 a 399
        /// <summary>
        /// The default "9" tags the trailer; with no alignment set, the one-character default fills
        /// the column as is.
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDeRegistro = "9"; // 400
    }
}
