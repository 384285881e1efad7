/*
 * Describes an adjustment line for FileHelpers in exact-length mode, 266 characters long. After
 * the shared leading identifiers up to Bandeira, it carries separate credit and debit amounts, a
 * two-character reason code and a six-character reference period, followed by bank and store data.
 * It ends with a gross sale amount and a cancellation fee amount instead of reserved filler. Four
 * amounts pass through Convert2Decimal, and everything else, including the reference period, stays
 * text with its padding.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    /// <summary>
    /// There is no Produto field, so ValorCredito starts directly after Bandeira at 49. Column
    /// positions from there on differ from those of the payment record.
    /// </summary>
    [FixedLengthRecord()]
    public class EExtrato7AjustesV64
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

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCredito;

        /// <summary>
        /// Credit (49–61) and debit (62–74) are two separate fields, so a line's net effect has to
        /// be derived from both.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDebito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoAjuste;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;

        /// <summary>
        /// MesAnoReferencia at 97–102 stays a six-character string. No date converter is attached,
        /// so its digits are not validated on read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MesAnoReferencia;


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

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLojaCapitura;

        /// <summary>
        /// The customer area at 187–236 is right-aligned with spaces, so a shorter value written
        /// out gets leading spaces.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AreaDoCliente;

        /// <summary>
        /// Three filler characters at 237–239 separate the customer area from the two trailing
        /// amounts at 240–252 and 253–265.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoVenda;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdminCancelamento;


    }
}
