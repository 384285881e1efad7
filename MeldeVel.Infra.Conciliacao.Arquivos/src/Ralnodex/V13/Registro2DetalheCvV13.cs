/*
 * Maps the fixed-width CV detail line (record type 2) into fields that FileHelpers fills in
 * declaration order. The first three fields (type, filial, NumeroRo) occupy the same columns as in
 * Registro1DetalheRoV13, so a CV line carries the values of its RO line. Required fields end at
 * column 235. The optional CodigoInternoAjuste brings the line to 250, and AllowLessChars lets it
 * be missing.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13
{
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro2DetalheCvV13
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroRo;
        /// <summary>
        /// Kept as a string, so non-digit characters in these 19 columns are accepted.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;
        /// <summary>
        /// Four-digit year here (yyyyMMdd), whereas the RO record's dates use yyMMdd.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;
        /// <summary>
        /// Sign for ValorVendaOuParcela, read separately from its 13 amount columns.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SinalValorVendaOuParcela;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorVendaOuParcela;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;
        /// <summary>
        /// Parsed as an int while NumeroDaParcela stays a string, so installment 02 of 06 gives
        /// NumeroDaParcela "02" and TotalDeParcelas 6.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeParcelas;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Tid;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocNsu;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComplementar;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDeDigitoCartao;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalVenda;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorProximaParcela;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNotaFiscal;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaEmissaoCartao;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoTerminal;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaTaxaEmbarqueOuValorEntrada;
        /// <summary>
        /// NumeroReferenciaOuPedido and IdTransacao stay strings; at 20 and 29 columns their digits
        /// can exceed the range of long.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroReferenciaOuPedido;
        /// <summary>
        /// The time is kept as six characters of text; it is not converted or merged into
        /// DataVendaAjuste.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacao;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaRalnodexPromo;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModoDeEntradaDoCartao;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaVenda;
        /// <summary>
        /// The only FieldOptional field; columns 236 to 250 may be absent, which leaves it at its
        /// default.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string CodigoInternoAjuste;
    }
}
