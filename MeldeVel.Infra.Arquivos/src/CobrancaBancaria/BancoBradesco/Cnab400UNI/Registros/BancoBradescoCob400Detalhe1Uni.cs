/*
 * Describes one type-1 detail line of a 400-column billing file for the FileHelpers fixed-length
 * engine. Each public field is one slice of the line, taken in declaration order, and its
 * attributes set its width, padding side and fill character. The widths add up to exactly 400, so
 * NossoNumero takes columns 71-82 and ValorDoTitulo columns 127-139. Text values stay strings and
 * are padded as given. The decimal fields go through TwoDecimalsConverter, and the two DateTime
 * fields use the ddMMyy date converter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros
{
    /// <summary>
    /// ExactLength makes the engine require lines of exactly the summed widths, 400 characters, so
    /// changing one width means changing another to keep the total.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    // ReSharper disable InconsistentNaming
    // ReSharper disable UnaccessedField.Global
    public class BancoBradescoCob400Detalhe1Uni
    {
        /// <summary>
        /// Defaults to "1", so a new instance already carries the detail-type marker in column 1
        /// without the caller setting it.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaDebito;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string AgenciaDebitoDigito;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string RazaoDaContaDebito;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public string ContaDebito;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string ContaDebitoDigito;
        /// <summary>
        /// Left-aligned with spaces: the value sits at the start of its 17 columns and blanks fill
        /// the rest.
        /// </summary>
        [FieldFixedLength(17)] [FieldAlign(AlignMode.Left, ' ')] public string IdentificacaoDaEmpresaNoBanco;
        [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;
        /// <summary>
        /// Left alignment with '0' pads on the right, so "23" is written as "230", unlike the
        /// right-aligned numeric fields.
        /// </summary>
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, '0')] public string CodigoDoBanco;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string CodigoMulta;
        /// <summary>
        /// Only four columns wide, so the text TwoDecimalsConverter produces for the percentage
        /// must fit in four characters.
        /// </summary>
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal PercentualMulta;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumero;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string DescontoBonificadoDia;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string EmitenteBoleto;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string IdentificaEmissaoDebitoAutomatico;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, ' ')] public string Brancos;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string IndicadorRateio;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public string EnderecamentoDebitoAutomatico;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string QuantidadePossivelDePagamento;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoOcorrencia;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDoDocumento;
        /// <summary>
        /// Written and read as six characters: day, month and a two-digit year.
        /// </summary>
        [FieldFixedLength(6)] [FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataVencimento;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoTitulo;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string BancoCobranca;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaCobradora;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Especie;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Aceite;
        [FieldFixedLength(6)] [FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataEmissao;
        /// <summary>
        /// Left-aligned with '0', so a one-character instruction "6" becomes "60", not "06".
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, '0')] public string Instrucao1;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, '0')] public string Instrucao2;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorJurosDia;
        /// <summary>
        /// Kept as a zero-padded string with no date converter, so the caller must supply it
        /// already formatted.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataLimiteDesconto;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorIof;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorAbatimento;
        /// <summary>
        /// An int written right-aligned with zeros in two columns, so 1 becomes "01".
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoPagador;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string InscricaoPagador;
        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string NomePagador;
        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Endereco;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem1;
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string Cep;
        [FieldFixedLength(60)] [FieldAlign(AlignMode.Left, ' ')] public string SacadorAvalistaEComplemento;
        /// <summary>
        /// Occupies the last six columns, 395-400. Zero-padded on the left, so 2 becomes "000002".
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
