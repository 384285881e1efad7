/*
 * Maps the three kinds of 400-column line in a CNAB400 return file onto FileHelpers fixed-length
 * records: detail, header and trailer. Their record-type fields default to "1", "0" and "9".
 * FileHelpers assigns columns in field declaration order, so each field starts one column after
 * the sum of the widths declared before it. ExactLength rejects any line whose length differs from
 * the total of the widths. Each class here sums to exactly 400 columns, so resizing, adding or
 * removing a field needs an equal change elsewhere in the same class.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH.Registros.Retorno
{
    #region Detalhe 1

    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe1RetornoObmelor
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// This is an int two columns wide. When the record is written, right alignment with '0'
        /// fill pads a value of 2 to "02".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao = 0;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left)]
        public string NumeroInscricao = null;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente = null;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente = null;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left)]
        public string SeuNumero = null;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /// <summary>
        /// The preceding widths sum to 70 (1+2+14+3+5+5+7+25+8), so this field occupies columns 71
        /// to 82.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero = null;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// Kept as text in columns 109-110 so that a leading zero in the code is preserved.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Parsed with the exact pattern ddMMyy from columns 111-116: day, month and two-digit
        /// year. Text that doesn't fit the pattern fails the conversion for the line.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia = default(DateTime);

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string NumeroDocumento = null;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco = null;

        /// <summary>
        /// DataVencimento and DataCredito stay six-character strings and skip the date converter,
        /// so their raw text reaches the caller unchanged.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento = null;

        /// <summary>
        /// This field is at columns 153-165. It is the first of ten 13-column amounts in this
        /// record, and all of them go through TwoDecimalsConverter instead of the default decimal
        /// parsing.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora = null;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Especie = null;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string Brancos6;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Aceito;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito = null;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento = null;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string Brancos7;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque = null;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string MotivoRejeicao;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Brancos8;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string NumeroCartorio = null;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string NumeroProtocolo = null;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left)]
        public string Brancos9;

        /// <summary>
        /// Covers columns 395-400. Every record class here ends with this six-column field.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion

    #region Header

    /// <summary>
    /// The header places DataGeracao at columns 95-100, after 94 columns of identification fields.
    /// A 266-column blank block follows at 114-379, then DataDeCredito at 380-385.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderRetornoObmelor
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Declared as an int one column wide, so it holds a single digit.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left)]
        public string LiteralRetorno = null;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left)]
        public string LiteralServico = null;

        /// <summary>
        /// Kept as text so that a 20-digit code keeps its leading zeros and doesn't have to fit a
        /// numeric type.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string Convenio = null;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa = null;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco = null;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left)]
        public string NomeDoBanco = null;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Densidade = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left)]
        public string AvisoBancario = null;

        [FieldFixedLength(266), FieldAlign(AlignMode.Left)]
        public string Brancos = null;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito = null;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left)]
        public string Branco2 = null;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion

    #region Trailler

    /// <summary>
    /// In the trailer, TitulosCobrancaSimples sits at columns 18-25 and TotalCobrancaSimples at
    /// 26-39. From column 58, pairs of 5-column counts and 12-column amounts run to column 188.
    /// They are followed by 174 blank columns at 189-362.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerRetornoObmelor
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left)]
        public string AvisoBancario1;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string Brancos2;

        /// <summary>
        /// These counts and amounts are plain strings with no converter. No decimal scaling or
        /// numeric parsing happens here, so a consumer must do it.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada = null;

        /// <summary>
        /// For liquidations the amount comes first, at columns 75-86, and the count follows at
        /// 87-91. Swapping the two declarations would swap the columns each one reads.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento = null;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto = null;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto = null;

        [FieldFixedLength(174), FieldAlign(AlignMode.Left)]
        public string Brancos4 = null;

        /// <summary>
        /// After the blank block, the rateio amount takes columns 363-377 and its count takes
        /// 378-385.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5 = null;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion
}
