/*
 * Declares the FileHelpers layouts for two line kinds of a 400-column CNAB return file: the header
 * (type "0") and the detail (type "1"). As in the remittance layouts, fields map to columns in
 * declaration order and each class's widths add up to 400, so changing one width moves every later
 * column. Most dates here are raw six-character strings, and only the header's DataGeracao goes
 * through the ddMMyy converter. Amounts use TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400.Registros.Retorno
{
    #region Detalhe1

    /// <summary>
    /// Detail line of the return file. Columns 18-27 hold Agencia (4) and Convenio (6), where the
    /// remittance detail has UsoExclusivo (3) and Convenio (7). NossoNumero (57-73), Carteira
    /// (107-108) and CodigoOcorrencia (109-110) sit at the same columns as in that layout.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoCaixaCob400Detalhe1Retorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        #region Dados da Empresa

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoEmpresa;

        /// <summary>
        /// Left-aligned with '0' fill, unlike the remittance field, so a short value is written
        /// with trailing zeros: "123" is followed by eleven zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroDaIncricaoEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBoleto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        #endregion

        #region Dados do Boleto

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Three characters at columns 80-82, kept as plain text.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(24)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Carteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// A string rather than a DateTime, so any six characters at columns 111-116, blanks
        /// included, load without a date conversion.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// Unlike the remittance DataVencimento, this field is a string, and it sits at columns
        /// 147-152 instead of 121-126.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153-165, which differ from the 127-139 used for ValorDoTitulo in the remittance
        /// detail.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCanalLiquidacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDePagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FloatDaNegociacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDebitoTarifa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// ValorIof through ValorMulta are six consecutive 13-column amounts that together cover
        /// columns 215 to 292.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoMoeda;  //1 = Real

        /// <summary>
        /// DataDoCredito occupies columns 294-299. It is the last data field before the blank
        /// filler.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataDoCredito;

        /// <summary>
        /// Filler covering columns 299 to 393, leaving the sequence number at 394 to 399 and the
        /// type at 1.
        /// </summary>
        [FieldFixedLength(95)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos6;

        /// <summary>
        /// Right-aligned with zeros, so 7 is written as "000007". It closes the 400-column line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
    #endregion

    #region Cabeçalho
    /// <summary>
    /// Header of the return file. Its Convenio is 6 columns wide (31-36) and Brancos1 is 10
    /// (37-46), where the remittance header uses 7 and 9, so NomeDaEmpresa still starts at column
    /// 47 in both. The tail holds Mensagem 101-158, Brancos2 159-389, NumeroRetorno 390-394 and
    /// SequencialRegistro 395-400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoCaixaCob400HeaderRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";   //Sempre 0

        /// <summary>
        /// An int that is read and written as a single digit in column 2.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;   // 01

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;  //COBRANÇA

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;   //Numérico com até 4 dígitos. Enviar Agência com CD, caso seja conta da Caixa

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;   //Preencher com o nome da empresa conforme contrato

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;    //Caixa Econômica Federal

        /// <summary>
        /// The header's only DateTime. It uses the ddMMyy converter, so the line carries just a
        /// two-digit year.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;  //DDMMAA

        [FieldFixedLength(58)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        [FieldFixedLength(231)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Left-aligned with spaces, unlike the zero-padded NumeroDaRemessa, so "1" is written as
        /// "1" followed by four blanks.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroRetorno;  //Numérico Sequencial

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion
}
