/*
 * Describes a payment line for FileHelpers in exact-length mode: 276 characters across 26 fields.
 * It shares the detail record's leading fields up to VendaBruta, then adds an anticipation fee
 * amount and a three-character payment status. It drops the card number, the gross installment
 * value and the sale status. Offsets follow declaration order, so changing a field shifts
 * everything after it. Four amounts go through Convert2Decimal, and the rest stay padded raw
 * strings, since no FieldTrim is declared.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    [FixedLengthRecord()]
    public class EExtrato5PagamentoV64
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracao;

        /// <summary>
        /// This 13-character amount does not appear in the sale records. It sits at 76–88 and
        /// pushes NumeroLote to 89, where the detail record has it at 76.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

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

        /// <summary>
        /// The three-character status at 228–230 stays text. It occupies the slot where the sale
        /// records place the card number, so positions from here on have no counterpart there.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusPag;

        /// <summary>
        /// The net installment value at 231–243 is the only installment amount in this record.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLojaCapitura;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// Eleven reserved characters at 265–275 bring the line to 276. Right alignment pads
        /// written values with leading spaces.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;
    }
}
