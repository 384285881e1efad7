/*
 * Maps one 250-column fixed-width line onto FileHelpers fields read in declaration order. Its
 * first 18 columns (record type, branch and RO number) match those of Registro1DetalheRoV14. Only
 * ValorVendaOuParcela has a sign column; the other amounts are unsigned magnitudes from
 * Convert2Decimal. CodigoInternoAjuste is the only optional field. Sequencia is hidden from the
 * layout as in Registro1.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14
{
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro2DetalheCvV14
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;//num (1)
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;//num(10)
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroRo;//num(7)
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;//alfa(19)
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;//num(8)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Right, ' ')]
        public string SinalValorVendaOuParcela;//alfa(1)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorVendaOuParcela;//num(13)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;//num(2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeParcelas;//num(2)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicao;//num(3)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;//num(6)
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Tid;//alfa(20)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocNsu;//num(6)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComplementar;//num(13)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDeDigitoCartao;//num(2)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorTotalVenda;//num(13)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorProximaParcela;//num(13)
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNotaFiscal;//num(9)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaEmissaoCartao;//num(4)
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoTerminal;//num(8)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaTaxaEmbarqueOuValorEntrada;//num(2)
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroReferenciaOuPedido;//num(20)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;//num(6)
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacao;//num(29)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaRalnodexPromo;//num(1)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModoDeEntradaDoCartao;//num(2)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaVenda;//num(15)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string CodigoInternoAjuste;//num(15)

        [FieldHidden]
        public int Sequencia;
    }
}
