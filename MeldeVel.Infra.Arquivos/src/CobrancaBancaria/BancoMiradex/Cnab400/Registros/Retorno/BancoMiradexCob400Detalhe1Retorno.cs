/*
 * Describes the 400-character fixed-width detail record of type "1" from a return file, with each
 * column of the position table below mapped to a field in declaration order. Identifiers, codes
 * and counts stay strings so their leading zeros survive. The title value and nine money amounts
 * go through TwoDecimalsConverter, two dates become DateTime while the due date stays raw text,
 * and blank and zero filler columns are kept as fields so every later column lands at its listed
 * position.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoMiradexCob400Detalhe1Retorno
    {
        // Campo                        Picture              De      Até
        // -------------------------------------------------------------
        // Tipo de registro             9(001)               1        1  
        // Tipo de inscrição            9(002)               2        3  
        // Nº de inscrição              9(014)               4       17  
        // Zeros                        9(003)              18       20  
        // Idenificação da empresa      X(017)              21       37  
        // Nº controle do participante  X(025)              38       62  
        // Zeros                        9(008)              63       70  
        // Nosso nº                     9(012)              71       82  
        // Uso banco                    X(010)              83       92  
        // Uso banco                    X(012)              93      104  
        // Indicador rateio             X(001)             105      105  
        // Pagamento parcial            9(002)             106      107  
        // Carteira                     9(001)             108      108  
        // Ocorrência                   9(002)             109      110  
        // Data da ocorrência           9(006)             111      116  
        // Documento                    X(010)             117      126  
        // Identificação título Banco   9(020)             127      146  
        // Data de vencimento           9(006)             147      152  
        // Valor do título              9(013)             153      165  
        // Banco cobrador               9(003)             166      168  
        // Agência cobradora            9(005)             169      173  
        // Brancos                      X(002)             174      175  
        // Tarifa de cobrança           9(013)             176      188  
        // Valor de outras despesas     9(013)             189      201  
        // Juros operação em atraso     9(013)             202      214  
        // IOF devido                   9(013)             215      227  
        // Abatimento concedido título  9(013)             228      240  
        // Desconto concedido           9(013)             241      253  
        // Valor pago                   9(013)             254      266  
        // Juros de mora                9(013)             267      279  
        // Outros créditos              9(013)             280      292  
        // Brancos                      X(002)             293      294  
        // Motivo da ocorrência         X(001)             295      295  
        // Data do crédito              9(006)             296      301  
        // Origem do pagamento          9(003)             302      304  
        // Brancos                      X(010)             305      314  
        // Código do banco              9(003)             315      317
        // Complemento do Código do Banco 9(001)          318      318  
        // Motivos das rejeições        X(010)             319      328  
        // Brancos                      X(040)             329      368  
        // Nº do cartório               X(002)             369      370  
        // Nº do protocolo              X(010)             371      380  
        // Brancos                      X(014)             381      394  
        // Sequencial Arquivo           X(006)             395      400

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// TipoInscricao (2-3) is an int, so its padded two digits read back as a number.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        /// NumeroInscricao (4-17) must be a string: fourteen digits exceed int's maximum of
        /// 2,147,483,647.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Zeros1 (18-20) and Zeros2 (63-70) are read as plain text, so their content is not
        /// checked for digits.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros1;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmpresa;

        /// <summary>
        /// SeuNumero holds the table's participant control number, 25 characters at 38-62.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros2;

        /// <summary>
        /// NossoNumero sits at 71-82; the two bank-use columns that follow are UsoBanco (83-92) and
        /// UsoBanco2 (93-104).
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoBanco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoBanco2;

        /// <summary>
        /// IndicadorRateio is position 105, followed by PagamentoParcial 106-107, Carteira 108 and
        /// Ocorrencia 109-110.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// DataOcorrencia (111-116) uses the built-in ddMMyy date converter, so a value such as
        /// "000000", with day zero, cannot be parsed and raises a conversion error.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Twenty digits at 127-146 would not fit even in a long, so this value is only usable as
        /// text.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTituloNoBanco2;

        /// <summary>
        /// DataVencimento (147-152) is kept as six raw characters and is never parsed as a date
        /// here.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// ValorDoTitulo covers 153-165; turning its 13 characters into a decimal is left to
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        /// <summary>
        /// BancoCobrador (166-168) and AgenciaCobradora (169-173) stay strings, followed by two
        /// filler characters at 174-175.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        /// <summary>
        /// Nine 13-character amounts run back to back from 176 to 292, TarifaCobranca through
        /// OutrosCreditos; they share width and converter, so swapping two declarations would swap
        /// their values without any error.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TarifaCobranca;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutrasDespesas;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosOperacaoAtraso;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal IofDevido;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal AbatimentoConcedidoTitulo;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal DescontoConcedido;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosMora;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// MotivoOcorrencia is the single character at 295, after the two blanks at 293-294.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoOcorrencia;

        /// <summary>
        /// DataCredito (296-301) uses the same ddMMyy format but goes through DataOuZerosConverter
        /// rather than the built-in date converter used by DataOcorrencia.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
        public DateTime DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// CodigoBanco2 is four characters, 315-318, so it spans both the table's bank code
        /// (315-317) and its one-digit complement (318).
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco2;

        /// <summary>
        /// The 10 characters at 319-328 are kept as one text, with no split into individual reasons
        /// here.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivosRejeicoesOcorrencia;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// NumeroCartorio (369-370) and NumeroProtocolo (371-380) are strings, so a protocol number
        /// keeps its leading zeros.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// With the 14 blanks at 381-394 before it, this sequence at 395-400 brings the declared
        /// widths to exactly 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
