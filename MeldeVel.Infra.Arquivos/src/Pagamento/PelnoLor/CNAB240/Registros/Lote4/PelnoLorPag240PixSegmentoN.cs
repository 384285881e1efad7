/*
 * Declares six fixed-width record layouts that FileHelpers maps to and from single text lines,
 * each 240 characters wide once the field widths are summed. FileHelpers places fields in
 * declaration order, so a field's position in the class is its column range in the line. Every
 * class repeats the same first 17 columns and ends on a 10-character return-codes field. The
 * middle part differs from class to class, and each layout fills unused space with a padding field
 * so the width stays 240. No class holds logic; an engine built over one of these types does all
 * the reading and writing.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote4
{
    /// <summary>
    /// A record of 240 characters. After the shared header, the section from column 133 holds a
    /// two-digit text code, a ddMMyyyy date, three amount fields and a 7-character field. Then come
    /// two more amounts and a 21-character padding field at columns 210 to 230. Adding or resizing
    /// any field here shifts every later column and breaks the 240 total.
    /// </summary>
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN3
    {
        /// <summary>
        /// Columns 1 to 3. The initializer means a newly built instance writes "001" unless the
        /// caller changes it. When reading, the value comes from the file instead.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        /// Columns 4 to 7. Right alignment with '0' pads on the left, so a batch number of 1 is
        /// written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        /// Column 8, preset to "3". As with the other preset strings, reading replaces it with
        /// whatever the file holds, so a check on this value has to happen after parsing.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9 to 13: position of this line inside its batch, zero-padded to five digits. For
        /// example, the 12th line is written as "00012".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        /// Column 14, preset to "N". The same value appears in all six classes, so it does not tell
        /// the layouts apart; the caller must choose the type.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Columns 16 and 17. This is a string, so right alignment with '0' pads a one-character
        /// value such as "9" to "09".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        /// <summary>
        /// Columns 18 to 37 and then 38 to 57. These are two 20-character text fields with no
        /// alignment attribute, so FileHelpers' default alignment and padding apply.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        /// <summary>
        /// Columns 88 to 95, written as two-digit day, two-digit month and four-digit year with no
        /// separators. DateTime cannot be null, so an unset field is DateTime.MinValue and is
        /// written as "01010001".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Columns 96 to 110. The text form of the amount comes from TwoDecimalsConverter, then it
        /// is zero-padded on the left to 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        /// <summary>
        /// Columns 111 to 116 hold a zero-padded code, followed by a 2-digit int at 117 to 118. A
        /// value of 1 there is written as "01".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        /// <summary>
        /// Columns 119 to 132, zero-padded, so an 11-digit identifier gets three leading zeros to
        /// fill the 14 characters.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Columns 133 to 134. In this class and in N5 to N7 it is a string with no alignment,
        /// while N4 declares the same columns as an int.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDeIdentificacaoDoTributo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceitaBrutaAcumulada;

        [FieldFixedLength(7)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSobreAReceitaBrutaAcumulada;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDosJurosEncargos;

        /// <summary>
        /// Columns 210 to 230. Right alignment with a space means an empty value is written as 21
        /// spaces.
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        /// <summary>
        /// Columns 231 to 240, the last columns of the line in every class. The space padding keeps
        /// a short value right-aligned.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }

    /// <summary>
    /// Another 240-character layout that shares columns 1 to 132 with the previous class. From
    /// column 133 it holds an int code, a due date, three zero-padded text fields, a six-character
    /// month-year date and amounts of 15, 14 and 14 characters. Only a 1-character padding field
    /// remains before the return codes.
    /// </summary>
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN4
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        /// <summary>
        /// Unlike the matching field in the other classes, this document number is right-aligned
        /// with '0'. A short value such as "123" becomes seventeen zeros followed by 123.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Declared as int here, not string as in the other classes. On write FileHelpers converts
        /// the number to text, and on read the two characters must parse as an integer.
        /// </summary>
        [FieldFixedLength(2)]
        public int CodigoDeIdentificacaoDoTributo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Columns 143 to 154 and then 155 to 167: two zero-padded text fields of 12 and 13
        /// characters.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEstadual;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtiva;

        /// <summary>
        /// Columns 168 to 173 use the format MMyyyy, so only month and year are stored. After
        /// reading, the day part of the DateTime comes from parsing, not from the file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime PeriodoDeReferencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;

        /// <summary>
        /// The last two amounts are 14 characters wide, not 15, at columns 202 to 215 and 216 to
        /// 229. The same converter produces their text before zero-padding.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDosJurosEncargos;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /// <summary>
        /// Column 230, a single character of padding just before the return codes.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }

    /// <summary>
    /// A layout that, from column 135, stores a four-digit year, a 9-character zero-padded code, a
    /// 2-letter unit, a 5-digit code, a 7-character plate and a one-character option. A
    /// 68-character padding field at columns 163 to 230 then fills the line. N6 declares exactly
    /// the same fields, widths and attributes.
    /// </summary>
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN5
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        [FieldFixedLength(2)]
        public string CodigoDeIdentificacaoDoTributo;

        /// <summary>
        /// Columns 135 to 138 use the format "yyyy". Only the year is written, and on read the
        /// month and day come from parsing, not from the file.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldConverter(ConverterKind.Date, "yyyy")]
        public DateTime AnoBase;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRenavam;

        /// <summary>
        /// Columns 148 to 149 and then 155 to 161 are plain strings with no alignment, so
        /// FileHelpers' default padding decides how a short value is written.
        /// </summary>
        [FieldFixedLength(2)]
        public string UnidadeDaFederacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoMunicipio;

        [FieldFixedLength(7)]
        public string PlacaDoVeiculo;

        [FieldFixedLength(1)]
        public string OpcaoDePagamento;

        /// <summary>
        /// A 68-character padding field at columns 163 to 230. Shortening it is the only way to add
        /// a field to this layout while keeping the 240 total.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }

    /// <summary>
    /// Has the same field sequence, widths, formats and alignment as PelnoLorPag240PixSegmentoN5.
    /// Lines written by either type are laid out the same way, and either type can read the other's
    /// lines.
    /// </summary>
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN6
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        [FieldFixedLength(2)]
        public string CodigoDeIdentificacaoDoTributo;

        [FieldFixedLength(4)]
        [FieldConverter(ConverterKind.Date, "yyyy")]
        public DateTime AnoBase;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRenavam;

        [FieldFixedLength(2)]
        public string UnidadeDaFederacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoMunicipio;

        [FieldFixedLength(7)]
        public string PlacaDoVeiculo;

        [FieldFixedLength(1)]
        public string OpcaoDePagamento;

        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }

    /// <summary>
    /// Follows the N5 layout up to column 162, then adds one more single-character option at column
    /// 163. To make room, its padding field is one character shorter (67).
    /// </summary>
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN7
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        [FieldFixedLength(2)]
        public string CodigoDeIdentificacaoDoTributo;

        [FieldFixedLength(4)]
        [FieldConverter(ConverterKind.Date, "yyyy")]
        public DateTime AnoBase;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRenavam;

        [FieldFixedLength(2)]
        public string UnidadeDaFederacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoMunicipio;

        [FieldFixedLength(7)]
        public string PlacaDoVeiculo;

        /// <summary>
        /// Aligned to the right with '5' as the pad character in a width of one. An empty value is
        /// therefore written as "5", while a one-character value is written unchanged.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '5')]
        public string OpcaoDePagamento;

        /// <summary>
        /// Column 163, the field that N5 and N6 do not have. It has no alignment attribute, so an
        /// empty value gets FileHelpers' default padding.
        /// </summary>
        [FieldFixedLength(1)]
        public string OpcaoDeRetiradaDoCrvl;

        /// <summary>
        /// Columns 164 to 230. These 67 characters plus the extra option keep the line at the same
        /// 240 characters as N5.
        /// </summary>
        [FieldFixedLength(67)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }

    /// <summary>
    /// A layout that leaves out the two-character code at 133 to 134 used by the others. After the
    /// identifier at 119 to 132, it goes straight to an 8-character text field, a 16-character
    /// document number, four 15-character amounts and two dates. It has no separate padding field;
    /// the return codes follow the last date directly.
    /// </summary>
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN8
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Columns 133 to 140. These are plain text of 8 characters, while N4 uses 12 zero-padded
        /// characters for a field with the same name.
        /// </summary>
        [FieldFixedLength(8)]
        public string InscricaoEstadual;

        /// <summary>
        /// Columns 141 to 156, zero-padded, so a short document number gets leading zeros up to 16
        /// characters.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoOrigem;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaAtualizacaoMonetaria;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /// <summary>
        /// Columns 217 to 224 in ddMMyyyy, then 225 to 230 in MMyyyy. In this class these two date
        /// fields come last, after the amounts, not before them as in N4.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime PeriodoDeReferencia;

        /// <summary>
        /// Columns 231 to 240. Here this field follows the month-year date directly, because no
        /// padding field sits between them.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }

}
