/*
 * Describes the type-1 detail line of a CNAB 400 layout as FileHelpers fixed-length fields, read
 * and written in declaration order. The widths add up to exactly 400 characters. Text fields are
 * padded with trailing spaces, numeric text with leading zeros, and money fields pass through
 * TwoDecimalsConverter before padding.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    /// <summary>
    /// AllowVariableLength lets a line shorter or longer than the declared 400 characters be read,
    /// unlike the type-2 record, which demands exactly 400.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1M7
    {
        /// <summary>
        /// The default "1" means a newly created instance already carries its record-type marker,
        /// the first character of the line.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";

        /// <summary>
        /// Right alignment with '0' puts the padding zeros in front of the value, so an agency
        /// "123" is written as "00123".
        /// </summary>
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaDebito;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string AgenciaDebitoDigito;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string RazaoDaContaDebito;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public string ContaDebito;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string ContaDebitoDigito;

        [FieldFixedLength(17)] [FieldAlign(AlignMode.Left, ' ')] public string IdentificacaoDaEmpresaNoBanco;

        [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;

        /// <summary>
        /// Left alignment with '0' puts any padding zeros after the value, so a two-character value
        /// "23" would be written as "230".
        /// </summary>
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, '0')] public string CodigoDoBanco;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string CodigoMulta;

        /// <summary>
        /// The converted percentage occupies four characters, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumero;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string DescontoBonificadoDia;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string EmitenteBoleto;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// A filler that stays null is written as ten spaces.
        /// </summary>
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, ' ')] public string Brancos;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string IndicadorRateio;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public string EnderecamentoDebitoAutomatico;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string QuantidadePossivelDePagamento;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoOcorrencia;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDoDocumento;

        /// <summary>
        /// No FieldAlign is given because the date pattern fills six characters: day, month and a
        /// two-digit year. Text that does not parse with this pattern makes the read fail.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// The title value occupies thirteen characters after conversion, with leading zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string BancoCobranca;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaCobradora;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Especie;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Aceite;

        [FieldFixedLength(6)] 
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, '0')] public string Instrucao1;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, '0')] public string Instrucao2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Unlike the two DateTime fields, this six-character date is kept as text, so no date
        /// conversion applies and the caller supplies the digits.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// The int is written zero-padded to two digits, so 2 becomes "02".
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoPagador;

        /// <summary>
        /// This field holds fourteen digits with leading zeros, so a shorter document number is
        /// padded on the left.
        /// </summary>
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string InscricaoPagador;

        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string NomePagador;

        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Endereco;

        [FieldFixedLength(12)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem1;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string Cep;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string Cidade;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Uf;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Branco;

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Left, ' ')] public string Telefone;

        [FieldFixedLength(29)] [FieldAlign(AlignMode.Left, ' ')] public string Email;

        /// <summary>
        /// The widths above sum to 394, so these six characters fill positions 395 to 400 and close
        /// the line.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
