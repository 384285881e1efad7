/*
 * Defines the FileHelpers fixed-length records for the four kinds of line in this file: a file
 * header, an RO detail, a CV detail and a file trailer. FileHelpers maps fields to columns in
 * declaration order, so each field's width fixes where every later field starts, and each record
 * adds up to 400 columns. Dates are parsed with exact patterns, and most money and rate columns go
 * through Convert2Decimal. Sign characters sit in their own one-column fields next to the amounts.
 * Hidden Sequencia fields and optional tails let short lines be read and let code attach extra
 * data outside the text layout.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V12
{
    /// <summary>
    /// The header widths add up to 400 (1+10+8+8+8+7+5+2+1+20+3+327). AllowVariableLength accepts
    /// lines both shorter and longer than 400, while the other three records use AllowLessChars,
    /// which only tolerates shorter lines.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Registro0HeaderDoArquivo
    {
        /// <summary>
        /// Inserting, removing or resizing any field here shifts every column after it, because
        /// FileHelpers reads the fields in declaration order.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        /// <summary>
        /// Parsed with the exact pattern yyyyMMdd, so eight characters in another shape make the
        /// line fail to convert.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoProcessamento;

        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaDoArquivo;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDeExtrato;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaVan;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CaixaPostalVan;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// FieldOptional lets a line end before this reserved area without an error. FileHelpers
        /// only accepts optional fields at the end of a record, which is where they are.
        /// </summary>
        [FieldFixedLength(327)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;
    }

    /// <summary>
    /// The RO widths add up to 400, with the last 141 columns reserved. Under AllowLessChars, a
    /// line that stops after Produto at column 235 still reads, because everything after that field
    /// is optional.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro1DetalheRo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        /// <summary>
        /// Read as an int, so leading zeros are dropped: "0001234" becomes 1234.
        /// </summary>
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroRo;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FillerParcela;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PlanoParcela;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao;

        /// <summary>
        /// The two-digit year in yyMMdd is widened to four digits by the .NET calendar's
        /// two-digit-year rule during the exact parse.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataEmissaoRo;

        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPrevisaoDePagamento;

        /// <summary>
        /// Kept as raw six-character text with no date conversion, unlike the neighbouring date
        /// columns, so its content is never checked when the line is read.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEnvioAoBanco;

        /// <summary>
        /// The sign has its own column. The converter on ValorBruto only receives that field's own
        /// 13 characters, so the decimal it produces does not include this sign; combining the two
        /// is left to the code that reads the record.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorBruto;

        /// <summary>
        /// The amount text is turned into a decimal by Convert2Decimal, which comes from
        /// MeldeVel.Infra.Tipos.Extensoes.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorBruto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalTaxaAdministracao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorTaxaAdministracao;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorRejeitado;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorRejeitado;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorLiquido;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorLiquido;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCredito;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCredito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCredito;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusDoPagamento;

        /// <summary>
        /// Read as an int from six zero-padded digits, so "000042" becomes 42.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int  QuantidadeCvAceito;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeCvRejeitado;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaAceleracao;

        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataDeCapturaTransacao;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, '0')]
        public string MotivoAjuste;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComplementar;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoAntecipacao;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroOrdemAntecipacao;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorBrutoAntecipado;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorBrutoAntecipado;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroIdRo;

        /// <summary>
        /// This four-digit rate uses the same Convert2Decimal as the 13-digit amounts, so its scale
        /// is whatever that converter applies.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualTaxaAdmin;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTarifaPorTransacao;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaRecebaRapido;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeiodeCaptura;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoTerminal;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        /// <summary>
        /// The first of three trailing optional fields. Lines may stop at column 235 or at any
        /// later field boundary.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string MatrizPagamento;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string SinalTarifaRecebaRapido;

        /// <summary>
        /// Unlike the other amounts, this one is kept as raw text with no Convert2Decimal, so its
        /// separate sign and any scaling are not applied when the line is read.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string ValorTarifaRecebaRapido;

        [FieldFixedLength(141)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;

        /// <summary>
        /// FieldHidden makes FileHelpers skip this field when reading and writing. It takes no
        /// columns and stays 0 unless code sets it after a line is read.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }

    /// <summary>
    /// CV (sale detail) record. The widths add up to 218 characters through IndicaRalnodexPromo, and
    /// the reserved tail of 182 brings the line to 400.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro2DetalheCv
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroRo;

        /// <summary>
        /// The card number is left-aligned and space-padded, and it stays a string, so any masking
        /// characters in the column are kept as they are.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SinalValorVendaOuParcela;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorVendaOuParcela;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// TotalDeParcelas is parsed as an int ("03" becomes 3) while NumeroDaParcela above stays
        /// text, so comparing the two needs a conversion.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeParcelas;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Tid;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocNsu;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComplementar;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDeDigitoCartao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalVenda;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorProximaParcela;

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNotaFiscal;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaEmissaoCartao;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoTerminal;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaTaxaEmbarqueOuValorEntrada;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroReferenciaOuPedido;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;

        /// <summary>
        /// At 29 columns, this ends at column 217. The single-column flag that follows completes
        /// the 218 columns before the reserved tail.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacao;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaRalnodexPromo;

        /// <summary>
        /// Optional, so a CV line cut off at column 218 still reads, with this field left empty.
        /// </summary>
        [FieldFixedLength(182)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;

        /// <summary>
        /// Hidden like the RO Sequencia field: it is not part of the 400 columns and is only filled
        /// in by code.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }

    /// <summary>
    /// The trailer widths add up to 400 (1+11+388), and only the record type and the total count
    /// carry data.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro9TrailerDoArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Eleven digits can hold more than int.MaxValue (2147483647). A count above that cannot be
        /// represented as an int, so the conversion fails.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistro;

        [FieldFixedLength(388)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;
    }
}
