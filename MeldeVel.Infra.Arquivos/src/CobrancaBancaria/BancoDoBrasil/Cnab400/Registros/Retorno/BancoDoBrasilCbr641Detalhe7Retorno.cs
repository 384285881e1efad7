/*
 * Maps the type-7 detail line of a CBR641 return file, one per title, to fields through
 * FileHelpers fixed-length attributes. Fields are read and written in declaration order, each
 * consuming its FieldFixedLength characters, so a field's position is the sum of the widths above
 * it. Identifiers, codes and the three dates stay strings and are not parsed. The money fields are
 * decimals run through TwoDecimalsConverter, so a malformed value there fails the whole line
 * rather than yielding a string. Filler fields (Zeros, Brancos) are mapped only to keep later
 * offsets right.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros.Retorno
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any line whose length differs from the sum of the
    /// widths; the widths below add to 400, the CNAB 400 line length, so inserting, removing or
    /// resizing a field shifts every later position and breaks parsing.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoDoBrasilCbr641Detalhe7Retorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Left-aligned with space padding, unlike the zero-padded agency number before it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgnciaDigito;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConvenio;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Occupies positions 64–80 (the widths before it add to 63).
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoCobrancaAnterior;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaCalculo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PrefixoTitulo;

        /// <summary>
        /// Right-aligned but padded with spaces, not zeros, unlike the other numeric-looking
        /// fields.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string VariacaoCarteira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCaucao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaParaDesconto;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaIof;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>
        /// Positions 109–110; kept as a two-character string, so any mapping to an occurrence
        /// description happens outside this record.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Six-character string, not a DateTime as in the header, so blank or zero dates read
        /// without a conversion error and the caller must parse them.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLiquidacao;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Positions 153–165; the first field handed to TwoDecimalsConverter instead of being kept
        /// as text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobradoraDigito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataDoCredito;

        /// <summary>
        /// Only 7 characters wide, while the other amounts take 13, so it must keep this width to
        /// hold the later offsets.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaTarifa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDoDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal IofDoDesconto;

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
        public decimal ValorRecebito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosMora;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrosRecebimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal AbatimentoNaoAproveitado;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicadorDebitoCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicadorValor;

        /// <summary>
        /// 12 characters, one fewer than the neighbouring amounts.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoAjuste;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// The six Zeros fields from here alternate widths 7 and 9, adding 48 characters of filler
        /// before IndicativoDeLiquidacaoParcial.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros7;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros8;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeLiquidacaoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CanalDePagamento;

        /// <summary>
        /// Last field, positions 395–400, ending the 400-character line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
