/*
 * Describes the CNAB 400 detail line of record type 1 as a FileHelpers fixed-length record. Each
 * public field is one run of columns, and the fields are taken in the order they are declared.
 * FileHelpers reads and writes them in that order, so moving, adding or resizing a field shifts
 * every column after it. Text fields are padded to their width with the fill character named in
 * their FieldAlign. The decimal fields pass through TwoDecimalsConverter, and the dates through
 * the ddMMyy date converter.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF.Registros
{
    using System;
    using FileHelpers;
    using Conversores;

    /// <summary>
    /// AllowVariableLength lets a line's length differ from the declared total. The columns up to
    /// and including SequencialArquivo add up to 400, and ChaveNfe adds 44 more, for 444 in all.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1BsMelranix
    {
        /// <summary>
        /// Defaults to "1", so a new instance writes record type 1 in the first column unless the
        /// value is changed.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Right alignment with '0' pads on the left, so an agency "123" is written as "00123".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        /// <summary>
        /// Left alignment with a space pads on the right, so text shorter than 17 characters is
        /// followed by spaces.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero; // Número controle

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmitenteBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// Right alignment with a space puts the padding spaces on the left.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoDebitoAutomatico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Written and read as day, month and two-digit year with no separators, six characters in
        /// all.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Thirteen columns, right-aligned with zeros. The value goes through TwoDecimalsConverter,
        /// the same converter used by PercentualMulta and the other decimal fields.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Kept as text padded with zeros, unlike the DateTime fields, so no date format is applied
        /// to it.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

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
        /// Declared as an int, so the number is written and padded with zeros to two digits: 2
        /// becomes "02".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// Takes columns 395 to 400, the last columns before ChaveNfe.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// The only field past column 400. This record's variable-length mode is what allows a line
        /// to differ from the full 444 columns.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
