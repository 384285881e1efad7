/*
 * Maps one type-1 detail line as a fixed-width FileHelpers record. Each public field takes the
 * next run of positions in declaration order and is padded by its FieldAlign setting. Amounts and
 * dates become decimal or DateTime through the named converter. The widths add up to 400
 * positions, from TipoDeRegistro at position 1 to SequencialArquivo at positions 395 to 400. Field
 * order is the layout, so moving or resizing a field shifts every field after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros
{
    /// <summary>
    /// AllowVariableLength lets FileHelpers read lines whose length differs from the 400 declared
    /// positions instead of rejecting them; the subclass that appends ChaveNfe declares a plain
    /// fixed-length record.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1LsInt
    {
        /// <summary>
        /// Defaults to "1", so a new instance writes the detail type marker in the first position
        /// without the caller setting it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Right alignment with '0' puts the digits at the end and fills the left with zeros, so
        /// agency 1234 is written as 01234.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string AgenciaDebitoDigito;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string ContaDebitoDigito;
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoDaEmpresaNoBanco;
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumero;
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
        [FieldAlign(AlignMode.Left)]
        public string IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// Filler: when left null or empty it is written as ten spaces, since the pad character is
        /// a space.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IndicadorRateio;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoDebitoAutomatico;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string QuantidadePossivelDePagamento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumento;
        /// <summary>
        /// Written and read as six digits (day, month and two-digit year) with no separators.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataVencimento;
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
        [FieldAlign(AlignMode.Left)]
        public string Especie;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Aceite;
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataEmissao;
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
        /// Unlike DataVencimento, this date is a plain string, so the caller must supply it already
        /// formatted; an empty value is written as six zeros.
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
        /// An int padded to two digits, so 1 is written as "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;
        /// <summary>
        /// Text fields such as this one are left-aligned and space-filled, so a short name is
        /// followed by spaces up to 40 positions.
        /// </summary>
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
        /// Occupies positions 395 to 400, the last six of the base record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
