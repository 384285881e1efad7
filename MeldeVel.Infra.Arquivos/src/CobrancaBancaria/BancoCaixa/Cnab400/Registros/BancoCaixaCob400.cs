/*
 * Declares the FileHelpers layouts for the four line kinds of a fixed-width 400-column CNAB
 * remittance file: a header, two detail variants and a trailer. Each class describes one line.
 * FileHelpers maps its public fields to columns in declaration order and pads each field to its
 * width as FieldAlign says, so the widths in every class add up to exactly 400. The first field of
 * each class holds a type digit ("0", "1", "2" or "9") set by its initializer, and that digit
 * tells the line kinds apart. Amounts go through TwoDecimalsConverter, some dates through a ddMMyy
 * converter, and the other dates stay plain text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400.Registros
{

    #region Detalhe1

    /// <summary>
    /// One detail line per bill, of type "1". Tracing the widths gives this column map: company
    /// data 2-31, SeuNumero 32-56, NossoNumero 57-73, Carteira 107-108, CodigoOcorrencia 109-110,
    /// DataVencimento 121-126, ValorDoTitulo 127-139, NomePagador 235-274, CodigoMoeda 394 and
    /// SequencialArquivo 395-400. Adding, removing or resizing any field shifts every column after
    /// it.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoCaixaCob400Detalhe1
    {
        /// <summary>
        /// The initializer means a new instance writes "1" without the caller setting it, and a
        /// line read from a file replaces the value.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        #region Dados da Empresa

        /// <summary>
        /// Every record here puts its type digit in the first column (1), so record
        /// kinds are told apart by that final character.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoEmpresa;

        /// <summary>
        /// Right alignment pads on the left, so a short value gets leading zeros: "123" is written
        /// as "00000000000123".
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaIncricaoEmpresa;

        /// <summary>
        /// Columns 18-20. Together with the seven-column Convenio that follows, these fields fill
        /// columns 18-27.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoExclusivo;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBoleto;

        /// <summary>
        /// Left alignment pads on the right, so with '0' as fill a shorter value is followed by
        /// zeros and an empty value is written as "00".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;
        #endregion

        #region Dados do Boleto

        /// <summary>
        /// Left-aligned with spaces, so "ABC" is written as "ABC" followed by 22 blanks to fill
        /// columns 32-56.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoLivreBancoEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoJuros;

        /// <summary>
        /// A plain-text date with left alignment and '0' fill, so a value shorter than six
        /// characters gets trailing zeros. Unlike DataVencimento, no date converter runs here, and
        /// the six characters are written exactly as given.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataDeJuros;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoDesconto;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// The ddMMyy converter writes and parses this DateTime as six characters in day, month,
        /// two-digit-year order, at columns 121-126.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// TwoDecimalsConverter produces the text, which fills the 13 columns 127-139.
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
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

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
        public decimal ValorJurosDia;

        /// <summary>
        /// Unlike DataVencimento and DataEmissao, this date is a string. It is right-aligned with
        /// zeros, so an empty value is written as "000000".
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
        /// This field is an int rather than a string. It is written right-aligned with zeros, so 2
        /// becomes "02" in columns 219-220.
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
        public string Bairro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// DataDaMulta uses the same left alignment with '0' fill as DataDeJuros, so a short value
        /// gets trailing zeros, not leading ones.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataDaMulta;

        /// <summary>
        /// ValorDaMulta is only 10 columns wide (358-367), not 13 like the other amounts, so it
        /// holds three fewer characters.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaMulta;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasBaixaDevolucaoProtesto;

        /// <summary>
        /// The fill character is '1', so an empty value still writes "1" in column 394.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '1')]
        public string CodigoMoeda;  //1 = Real

        /// <summary>
        /// Right-aligned with zeros, so 7 is written as "000007". Every record kind in this file
        /// keeps this field at columns 395-400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
    #endregion

    #region Detalhe2

    /// <summary>
    /// Segunda parte do registro Detalhe
    /// </summary>
    [FixedLengthRecord()]
    public class BancoCaixaCob400Detalhe2
    {
        /// <summary>
        /// Type "2" marks the second detail line. Its widths also total 400, and its six 40-column
        /// messages run from column 143 to column 382.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 57-73, the same as NossoNumero in BancoCaixaCob400Detalhe1. Carteira (107-108),
        /// Ocorrencia (109-110) and CodigoDoBanco (140-142) below also sit at the same columns as
        /// their counterparts in that class.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
    #endregion

    #region Cabeçalho
    /// <summary>
    /// Header line, type "0". Its widths total 400: Operacao at column 2, the literals and
    /// TipoDeServico in 3-26, Agencia 27-30, Convenio 31-37, NomeDaEmpresa 47-76, Banco 77-79,
    /// DataGeracao 95-100, VersaoDoLayout 101-103, NumeroDaRemessa 390-394 and SequencialArquivo
    /// 395-400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoCaixaCob400Header
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";   //Sempre 0

        /// <summary>
        /// An int written as one right-aligned digit, so only values 0 to 9 fit its single column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;    //Sempre 1 (REMESSA)

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;  //REMESSA

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;   // 01

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;  //COBRANÇA

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;   //Numérico com até 4 dígitos. Enviar Agência com CD, caso seja conta da Caixa

        /// <summary>
        /// Right alignment with '0' pads on the left, so "12345" is written as "0012345".
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;   //Numérico com 7 dígitos. Conforme acertado com o Gerente

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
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
        /// Written through the ddMMyy converter, so the file keeps only a two-digit year.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;  //DDMMAA

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        [FieldFixedLength(286)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Right-aligned with zeros, so remittance number 1 is written as "00001".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;  //Numérico Sequencial - preencher com "0...1" no primeiro arquivo e ir acrescentando para os subsequentes

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    #endregion

    #region Trailler
    /// <summary>
    /// Trailer line, type "9". One type column, 393 blank columns and the six-digit sequence make
    /// up the 400 columns.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoCaixaCob400Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";   //Sempre 9

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
    #endregion
}
