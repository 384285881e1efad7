/*
 * Describes a 245-character fixed-length line that FileHelpers slices into fields in declaration
 * order, each field taking exactly its declared width. Most fields stay strings, DataLancamento is
 * parsed as a date and the amount fields go through Convert2Decimal. Each position follows only
 * from the order and widths of the fields before it, so inserting, removing or resizing a field
 * shifts every later column, including the trailing sequence number.
 */
using System;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e {
    [FixedLengthRecord()]
    public class LinxPayAjAjustesV16E {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDoPv;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroNsu;
        
        /// <summary>
        /// Kept as raw 8-character text, unlike DataLancamento, so a blank or malformed value here
        /// is read without a conversion error.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataDaTransacao;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDaParcela;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroNsuDoAjuste;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataDoAjuste;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string HoraDoAjuste;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeLancamento;

        /// <summary>
        /// Parsed with the exact pattern yyyyMMdd, so the 8 characters must form a real year, month
        /// and day; blanks or 00000000 are not valid dates and make the whole line fail to convert.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string MeioDeCaptura;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeAjuste;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string CodigoDoAjuste;
        
        /// <summary>
        /// Occupies columns 80–109; left-aligned fields are padded with trailing spaces when
        /// written, while the zero-filled fields get leading zeros instead.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DescricaoDoAjuste;

        /// <summary>
        /// Convert2Decimal comes from MeldeVel.Infra.Tipos.Extensoes; how it scales the 11 digits
        /// is defined there, not here.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;
        
        /// <summary>
        /// Left-aligned with space fill, unlike Banco and Agencia, so a short account value keeps
        /// its characters at the front and blanks behind.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Conta;
        
        /// <summary>
        /// Read as text, so all 19 positions, leading zeros included, are kept as they appear in
        /// the line.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDoCartao;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Bandeira;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Produto;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;
        
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left,' ')]
        public string CodigoDoPedido;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Reservado;

        /// <summary>
        /// Last six columns (240–245); every record type declared alongside this one ends with a
        /// 6-character SequenciaRegistro.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequenciaRegistro;
    }
}
