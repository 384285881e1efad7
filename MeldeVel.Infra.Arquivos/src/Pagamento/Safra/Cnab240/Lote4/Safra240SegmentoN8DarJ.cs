/*
 * Describes one 240-column detail line of type 3, segment N, for a tax payment. After the 132
 * columns it shares with the licensing segment, it holds a registration code and an origin field.
 * These are followed by four 15-column amounts, a due date and a period or installment, with no
 * blank filler. Every amount passes through TwoDecimalsConverter before it is zero-filled.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4
{
    [FixedLengthRecord()]
    public class Safra240SegmentoN8DarJ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";
    
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
    
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
    
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
    
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";
    
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
    
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
    
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;
    
        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;
    
        [FieldFixedLength(30)]
        public string Contribuinte;
    
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
    
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
    
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;
    
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
    
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
    
        /// <summary>
        /// Columns 133 to 140, left-aligned and padded with blanks.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IeImCodDec;
    
        /// <summary>
        /// Columns 141 to 156, kept as text and zero-filled on the left.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Origem;
    
        /// <summary>
        /// The four amounts sit back to back: principal 157–171, monetary update 172–186, mora
        /// 187–201 and fine 202–216.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;
    
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal AtualizacaoMonetaria;
    
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMora;
    
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;
    
        /// <summary>
        /// Columns 217 to 224, in the same eight-digit day-month-year form as DataDoPagamento.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;
    
        /// <summary>
        /// Columns 225 to 230, zero-filled, so "3" is written as 000003.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoOuParcela;
    
        /// <summary>
        /// The last ten columns, 231 to 240, follow the period directly with no blank span in
        /// between.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
