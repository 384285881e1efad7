/*
 * Maps the three 400-character line kinds of a CNAB400 return file (header, detail and trailer) to
 * FileHelpers fixed-length record classes. FileHelpers reads and writes fields in declaration
 * order, so a field's position is the sum of the widths declared above it, and reordering or
 * resizing one field shifts every field after it. Alignment and pad characters decide how shorter
 * values are filled when written. Fields marked ddMMyy become DateTime values, amounts go through
 * TwoDecimalsConverter, and the rest stay as raw text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros.Retorno
{
    /// <summary>
    /// The widths here add up to exactly 400, ending with the six-character SequencialRegistro at
    /// positions 395 to 400. A width change must be offset by an opposite change elsewhere, or the
    /// line no longer totals 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoSifra
    {
        /// <summary>
        /// The "1" initializer only holds for instances built in code; reading a line overwrites it
        /// with the line's first character.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";
        /// <summary>
        /// This two-character field is read as an int, and it is right-aligned with '0' when
        /// written, so the value 1 is written as "01".
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int TipoInscricao;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroInscricao;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, '0')] public string Zeros1;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string RazaoDaContaCorrente;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public string ContaCorrente;
        [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Left, '0')] public string Zeros2;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string NossoNumero;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Zeros3;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Left, ' ')] public string Zeros4;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public string IndicadorRateio;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string PagamentoParcial;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string CodigoCarteira;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Ocorrencia;
        /// <summary>
        /// The six characters are read as day, month and two-digit year. DataVencimento and
        /// DataCredito, by contrast, keep their six raw characters and are never parsed.
        /// </summary>
        [FieldFixedLength(6)] [FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataOcorrencia;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;
        [FieldFixedLength(20)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumeroBanco;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataVencimento;
        /// <summary>
        /// ValorDoTitulo occupies positions 153 to 165, and TwoDecimalsConverter turns its thirteen
        /// characters into a decimal.
        /// </summary>
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoTitulo;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Banco;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaCobradora;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Especie;
        /// <summary>
        /// From here, nine thirteen-character amounts run back to back from position 176 to 292,
        /// each converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal TarifaCobranca;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal OutrasDespesas;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal JurosPorAtraso;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorIof;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorAbatimento;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoCredito;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorMoraMulta;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorOutroCredito;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos6;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Aceito;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataCredito;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string OrigemPagamento;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos7;
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string BancoCheque;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string MotivoRejeicao;
        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos8;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroCartorio;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroProtocolo;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos9;
        /// <summary>
        /// The record counter closes the line at positions 395 to 400.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialRegistro;
    }

    /// <summary>
    /// The header widths also total 400, with the 254-character Brancos2 filler taking positions
    /// 132 to 385.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoSifra
    {
        /// <summary>
        /// As in the detail record, this "0" is only a default for instances built in code and is
        /// overwritten when a line is read.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "0";
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int Operacao;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralRetorno;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeServico;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string LiteralServico;
        [FieldFixedLength(11)] [FieldAlign(AlignMode.Right, '0')] public string Convenio;
        [FieldFixedLength(9)] [FieldAlign(AlignMode.Right, '0')] public string Zeros1;
        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDaEmpresa;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Banco;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDoBanco;
        /// <summary>
        /// DataGeracao sits at positions 95 to 100 and is parsed with ddMMyy, while DataMovimento
        /// at positions 126 to 131 stays unparsed text.
        /// </summary>
        [FieldFixedLength(6)] [FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataGeracao;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Densidade;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, ' ')] public string UnidadeDensidade;
        [FieldFixedLength(17)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataMovimento;
        [FieldFixedLength(254)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Moeda;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos3;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialRegistro;
    }

    /// <summary>
    /// The trailer widths are 1 + 8 + 14 + 371 + 6 = 400. The title count and the total value are
    /// kept as digit strings, so reading them does no numeric conversion.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoSifra
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string QuantoadeTitulos;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string ValorTotal;
        /// <summary>
        /// This filler is right-aligned with spaces, so a shorter value written here gets leading
        /// spaces to fill its 371 characters.
        /// </summary>
        [FieldFixedLength(371)] [FieldAlign(AlignMode.Right, ' ')] public string Brancos5;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialRegistro;

    }

}
