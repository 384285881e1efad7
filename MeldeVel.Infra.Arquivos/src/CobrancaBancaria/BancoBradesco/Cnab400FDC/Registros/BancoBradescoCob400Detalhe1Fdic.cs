/*
 * Declares the FileHelpers fixed-length layouts for the records of a 400-column file: a header
 * preset to type "0", a detail preset to "1", a second detail preset to "2" and a trailer preset
 * to "9". The classes hold only data. Field order and the FieldFixedLength widths set every column
 * position, and each layout adds up to exactly 400 characters, so resizing or reordering a field
 * shifts every later column. FieldAlign sets the pad character used when a value is shorter than
 * its width, and money fields go through TwoDecimalsConverter. Every record ends with a six-digit
 * SequencialArquivo that has no default, so whoever fills a record must set it.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros
{
    /// <summary>
    /// Variable-length mode lets a line be read even when its length differs from the 400 columns
    /// declared here; the 444-column subclass uses the same mode.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Fdic
    {
        /// <summary>
        /// Column 1, the record type digit; each class in this file presets its own value.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 2-6, zero-padded on the left, so "123" is written as "00123".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// Column 7, a single check character padded with a space when empty.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        /// <summary>
        /// Columns 8-12, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        /// <summary>
        /// Columns 13-19, zero-padded on the left; its digit follows at column 20.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        /// <summary>
        /// Columns 21-37, text left-aligned and padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        /// <summary>
        /// Columns 38-62; this field ends just before the bank code at 63, so any width change
        /// above moves every numbered position in the comments below.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //63-65 - Código do banco na compensação
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        //66 - Código da multa
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        //67-70 - Percentual em caso de multa. Ex.: 0200 (2,00).
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        //71-82 - Nosso número (12 posições)
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //83-92 - Desconto bonificação por dia
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        //93 - Emitente do boleto
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EmitenteBoleto;

        //94
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico;

        //95-104 - Brancos
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //105 - Indicador de rateio de crédito
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        //106 - Endereçamento para débito automático em conta corrente
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoDebitoAutomatico;

        //107-108 - Quantidade máxima de pagamento parcial
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        //109-110 - Código de ocorrência
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        //111-120 - Número do documento
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        //121-126 - Vencimento DDMMAA
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        //127-139 - Valor do título
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        //140-142 - Código do banco na compensação
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        //143-147 - Agência depositária
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        //148-149 - Espécie
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        //150 - Aceite
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        //151-156 - Data de emissão
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        //157-158 - 1ª instrução
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        //159-160 - 2ª instrução
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        //161-173 - Valor mora ao dia
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        //174-179 - Data limite para concessão de desconto
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        //180-192 - Valor do desconto
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        //193-205 - Valor do IOF
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        //206-218 - Valor do abatimento
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        //219-220 - Código inscrição do Pagador,  1 = CPF,  2 = CNPJ
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        //221-234 - Inscrição do Pagador
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// Columns 235-274, left-aligned text.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// Columns 275-314, left-aligned text.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// Columns 315-326; text longer than 12 characters does not fit this width.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// Columns 327-334, eight digits, so "1234567" is written as "01234567".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Columns 335-394, left-aligned text.
        /// </summary>
        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// Columns 395-400, the last six columns of the line; 1 is written as "000001".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Uses the default exact-length mode, so a line of any length other than 400 is not accepted
    /// for this record.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe2Fdic
    {
        /// <summary>
        /// Column 1, preset to "2".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        /// <summary>
        /// Four 80-column message lines fill columns 2-321.
        /// </summary>
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Columns 322-327, kept as a six-character string rather than parsed as a date, so
        /// "000000" passes through without date conversion.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// Columns 328-340, a money value converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        /// <summary>
        /// Columns 341-346, kept as text like the first discount date.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        /// <summary>
        /// Columns 347-359, a money value converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>
        /// Columns 360-366, filled with spaces.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 367-369, zero-padded.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// Columns 370-374, zero-padded.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Columns 375-381, zero-padded; its digit follows at column 382.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        /// <summary>
        /// Columns 383-394, twelve digits zero-padded on the left.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Columns 395-400, the six-digit sequence number.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Header layout of exactly 400 columns, read and written in field declaration order.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderFdic
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Column 2, a single digit written from an int.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// Columns 3-9, left-aligned text.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /// <summary>
        /// Columns 10-11, zero-padded.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// Columns 12-26, left-aligned text.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// Columns 27-46, twenty digits zero-padded on the left.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// Columns 47-76, left-aligned text.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Columns 77-79, zero-padded.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Columns 80-94, left-aligned text.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Columns 95-100 in ddMMyy form, so only a two-digit year is stored.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Columns 101-108, filled with spaces.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 109-110, preset to "MX".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        /// <summary>
        /// Columns 111-117, seven digits zero-padded.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// Columns 118-394, filled with spaces.
        /// </summary>
        [FieldFixedLength(277), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 395-400, the six-digit sequence number.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Trailer layout: the type digit, 393 blank columns and the six-digit sequence number, 400
    /// columns in all.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerFdic
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
