/*
 * Maps one 500-character payment line of the fixed-width file. FileHelpers places fields in
 * declaration order, so the widths must keep summing to 500, and any insertion or resize shifts
 * every following column. Names, addresses and free text are left-aligned and space-padded, codes
 * and numbers are zero-padded on the left, and the four money fields go through
 * TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
    [FixedLengthRecord()]
    public class RegistroTransacao
    {
        /// <summary>
        /// Padded with '1', so an empty identifier is written as '1'.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '1')]
        public string Identificacao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoFornecedor;

        /// <summary>
        /// Fifteen zero-padded columns: an 11-digit CPF gets four leading zeros.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCnpjCpf;

        /// <summary>
        /// Left-aligned and space-padded, so a short name keeps its text at the start of the 30
        /// columns.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFornecedor;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoFornecedor;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepDoFornecedor;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaAgenciaDoFornecedor;

        /// <summary>
        /// Single-character check digit kept as text and space-padded, so an empty digit is written
        /// as a blank.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaAgenciaDoFornecedor;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteDoFornecedor;
            
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaContaCorrenteDoFornecedor;

        [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoPagamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Written as eight digits in year, month, day order; an unset DateTime is still written as
        /// a formatted date, not as blanks.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Kept as strings rather than DateTime, so an empty value becomes '00000000' instead of a
        /// formatted date.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDeEmissaoDoDocumento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteParaDesconto;

        /// <summary>
        /// An empty value is written as a single '0'.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zero;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string FatorDeVencimento;

        /// <summary>
        /// Only 10 columns, narrower than the 15 used by the other amount fields, so it has less
        /// room for large values.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoAcrescimo;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDocumento;

        /// <summary>
        /// An integer in ten zero-padded columns, so 4567 becomes '0000004567'.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public int NumeroNotaFiscalOuFaturaDuplicata;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string SerieDocumento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int ModalidadeDePagamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataParaEfetivacaoDoPagamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        /// <summary>
        /// Defaults to 1, so unless set it is written as '01'.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int SituacaoDoAgendamento = 1;

        /// <summary>
        /// The five two-column return-information fields are left-aligned with spaces, so empty
        /// ones are written as blanks.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoDeRetorno;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoDeRetorno2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoDeRetorno3;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoDeRetorno4;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoDeRetorno5;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoMovimento;

        /// <summary>
        /// Right-aligned with spaces: an empty value is written as four blanks, not zeros.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, ' ')]
        public string HorarioParaConsulta;

        /// <summary>
        /// Text, not decimal, so no conversion is applied and an empty value stays blank across its
        /// 15 columns.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
        public string SaldoDisponivel;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
        public string ValorTaxaPreFunding;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string Reserva;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Reserva2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string NivelDaInformacaoDeRetorno;

        /// <summary>
        /// Right-aligned with spaces, so text shorter than 40 characters is preceded by blanks
        /// rather than followed by them.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string InformacoesComplementares;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeAreaNaEmpresa;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string CampoParaUsoDaEmpresa;

        [FieldFixedLength(22), FieldAlign(AlignMode.Right, ' ')]
        public string Reserva3;

        /// <summary>
        /// Five zero-padded digits, so 123 becomes '00123'.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Reserva4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeContaDoFornecedor;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaComplementar;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, ' ')]
        public string Reserva5;

        /// <summary>
        /// Six zero-padded digits; a value of 2 is written '000002'.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
    }
}
