/*
 * Maps one 400-character detail line of a remittance file for the FileHelpers fixed-length engine,
 * taking the fields in declaration order. The field lengths add up to 400, and ExactLength makes
 * reading fail on a line of any other length. Each field's alignment and fill character decide how
 * a short value is padded when the line is written, and the money and date fields go through
 * converters instead of being plain text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe1Cresol
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string RasaoConta;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        /// <summary>
        /// Right-aligned with '0', so this one-column field is written as "0" when left empty.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zaros;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// Right-aligned with '0' fill, so a short value gets zeros prepended rather than
        /// appended on the right.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaEmpresa;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteEmpresa;

        /// <summary>
        /// Left-aligned with '0' fill: the value sits on the left and zeros fill the rest, so an
        /// empty digit is written as "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ContaCorrenteEmpresaDigito;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CampoDeMulta;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualDeMulta;

        /// <summary>
        /// Columns 71 to 82. The return detail record reads its NossoNumero from the same columns.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Left-aligned with '0' fill, so zeros are appended: a value of "12" is written as
        /// "1200000000", not "0000000012".
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DescontoBonificacaoPorDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EmissaoPapeladoCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EmitenteBoletoDebitoAutomatico;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IdentificacaoDaOperacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateioCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoParaAviso;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string QuantidadePossiveisDePagamento;

        /// <summary>
        /// Columns 109 to 110, the same columns where the return detail record carries its
        /// Ocorrencia code.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Written as six characters (two-digit day, month and year) with no separators. Because
        /// the field is a DateTime, an unset value is written as the formatted default DateTime,
        /// not as blanks.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Thirteen zero-padded columns whose text is produced by TwoDecimalsConverter rather than
        /// by the default decimal conversion. The same applies to the other 13-column money fields
        /// below.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// Left-aligned with '0' fill, like AgenciaDepositária after it, so a short code gets zeros
        /// on the right.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string AgenciaDepositária;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// The fill character is 'N', so an empty value is written as "N".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string Identificacao;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorPorDiaAtraso;

        /// <summary>
        /// Kept as text rather than a DateTime, so an empty value is written as "000000" instead of
        /// passing through the date converter.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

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
        public string SacadorAvalista;

        /// <summary>
        /// Right-aligned with zeros in columns 395 to 400: a sequence of 2 is written as "000002".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
