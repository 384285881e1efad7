/*
 * Lays out a Bradesco CNAB 400 type 1 detail line for FileHelpers, with one public field per
 * column in declaration order, so reading or writing a line maps each column onto a field. The
 * columns up to and including SequencialArquivo add up to 400 characters. ChaveNfe adds 44 more,
 * for 444 in all. AllowVariableLength lets the engine accept lines whose length differs from that
 * sum.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros
{
    /// <summary>
    /// Field order is column order, so inserting, removing or resizing any field shifts every
    /// column after it; keep the widths summing to 400 through SequencialArquivo.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Rnx
    {
        /// <summary>
        /// The record type is the first column and marks the line as a type 1 detail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Right alignment with '0' pads short text on the left with zeros when writing, so an
        /// agency of 123 is written as 00123.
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

        /// <summary>
        /// Amounts go through TwoDecimalsConverter instead of FileHelpers' default decimal
        /// handling, so the text in these columns follows that converter's format; the same holds
        /// for every decimal field below.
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
        [FieldAlign(AlignMode.Left)]
        public string IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// Filler columns; right alignment with a space pad keeps all ten columns blank-filled when
        /// the field holds less text.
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
        /// Read and written as six characters in ddMMyy form; with a two-digit year, the century
        /// comes from .NET's two-digit year rule, not from the file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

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
        /// Unlike the DateTime fields, this date is raw text with no converter, so the caller must
        /// supply the six characters already formatted; a shorter value is left-padded with zeros.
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
        /// Declared as int, so a value of 2 is written as 02, and non-numeric text in these two
        /// columns fails on reading.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left)]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// SequencialArquivo closes the standard 400 columns; ChaveNfe follows it in columns 401 to
        /// 444.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
