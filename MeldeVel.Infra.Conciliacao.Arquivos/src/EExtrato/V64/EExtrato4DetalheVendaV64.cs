/*
 * Describes an installment-level sale line for FileHelpers in exact-length mode, so a line must be
 * exactly 298 characters long. Its fields match the summary record except that NumeroDaParcela is
 * inserted after NrParcelas. That moves every field from Operadora onward two characters to the
 * right of its summary counterpart: for example, VendaBruta sits at 50–62 instead of 48–60. The
 * amounts go through Convert2Decimal, and all other fields stay raw strings with their padding, as
 * no FieldTrim is declared.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    /// <summary>
    /// AllowVariableLength is not given here, so a line laid out like the 296-character summary
    /// does not fit this class.
    /// </summary>
    [FixedLengthRecord()]
    public class EExtrato4DetalheVendaV64
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Autorizacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        /// <summary>
        /// The installment number at 43–44 is kept as text with its leading zero, e.g. "03", so
        /// numeric comparisons need a conversion first.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        /// <summary>
        /// Four 13-character amounts are converted by Convert2Decimal: gross sale, administration
        /// fee, and the installment net and gross values. All remaining fields keep their text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAdministracao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AreaCliente;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLoja;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaLoja;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        /// <summary>
        /// The per-installment net and gross values sit at 235–247 and 248–260, two characters
        /// later than the summary's first-installment pair.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLojaCapitura;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusVenda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// Reservado ends the line at 284–297, which gives the 298-character total.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;
    }
}
