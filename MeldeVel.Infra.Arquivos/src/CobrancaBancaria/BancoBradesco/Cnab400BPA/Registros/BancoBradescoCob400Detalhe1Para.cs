/*
 * Describes the fixed-width detail record of type 1 written to outgoing Bradesco CNAB 400 files,
 * with one public field per column. FileHelpers reads the fields in declaration order, so their
 * order and widths set the layout. The widths from TipoDeRegistro to SequencialArquivo add up to
 * 400, and ChaveNfe's 44 characters follow after that. AllowVariableLength lets FileHelpers accept
 * lines that end before the last field.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Para
    {
        /// <summary>
        /// The default "1" means every new instance writes record type 1 without the caller setting
        /// it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Right alignment with '0' pads on the left, so an agency value of "123" is written as
        /// "00123".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string  AgenciaDebito;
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
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// Left alignment with '0' adds zeros on the right, so a two-character value "23" would be
        /// written as "230".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;
        /// <summary>
        /// Only four characters are kept, and the text form is left to TwoDecimalsConverter rather
        /// than default decimal formatting.
        /// </summary>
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
        /// Padding is with spaces, so an unset filler comes out as ten blanks.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string  EnderecamentoDebitoAutomatico;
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
        /// Written as two-digit day, month and year, six characters with no separators, through the
        /// FileHelpers date converter.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// The same converter as PercentualMulta, but with a 13-character zero-padded column.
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
        /// <summary>
        /// Like CodigoDoBanco, left alignment with '0' fills unused positions on the right with
        /// zeros.
        /// </summary>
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
        /// Kept as text, unlike DataVencimento, so it is padded with zeros rather than formatted as
        /// a date.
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
        /// An int written in two zero-padded characters, so 1 becomes "01".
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
        /// This field ends at column 400 of the record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        /// <summary>
        /// Starts after column 400 and carries 44 more characters; AllowVariableLength lets a line
        /// that stops before it still be read.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
