/*
 * Describes the widest record of the group, a 362-character line mapped field by field in
 * declaration order. Both dates parse as yyyyMMdd, thirteen amount fields go through
 * Convert2Decimal, two counters are ints and the rest stay text. Sale-level amounts are followed
 * by the same kinds of amounts per installment. Changing any width moves every later column,
 * including SequenciaRegistro at columns 357–362.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e {
    [FixedLengthRecord()]
    public class LinxPayCvComprovanteVendaV16E {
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
        /// Exact yyyyMMdd pattern: a blank or all-zero value is not a valid date and fails
        /// conversion of the whole line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaTransacao;
        
        /// <summary>
        /// Time stays as 6 characters of text and is not merged into DataDaTransacao.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string HoraDaTransacao;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeLancamento;
        
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoLancamento;
        
        /// <summary>
        /// Unlike its neighbors, this one-character field is left-aligned with a space fill, so an
        /// empty value is written as a space rather than 0.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string TipoDeProduto;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string MeioDeCaptura;
        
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
        
        /// <summary>
        /// Read as text, so all 19 positions keep their leading zeros.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDoCartao;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDaParcela;
        
        /// <summary>
        /// Converted by the default integer handling, so 03 is read as 3; on writing it is
        /// right-aligned and zero-filled back to 03.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public int NumeroParcelas;
        
        /// <summary>
        /// Twelve digits are read into an int, so only values up to 2,147,483,647 convert; a value
        /// such as 999999999999 makes the line fail.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public int NumeroNsuDaParcela;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDescontoParcela;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Conta;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left,' ')]
        public string CodigoAutorizacao;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Bandeira;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Produto;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchange;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracao;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchangePacela;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracaoParcela;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRedutorMFronteira;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeTransacao;
        
        /// <summary>
        /// Thirty columns here, against 19 for the same-named field in the adjustment and
        /// cancellation records.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left,' ')]
        public string CodigoDoPedido;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,' ')]
        public string SiglaPais;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NumeroTerminal;
        
        /// <summary>
        /// Filler of 43 columns (314–356) before the sequence number, read as plain text like any
        /// other field.
        /// </summary>
        [FieldFixedLength(43)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Reservado;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequenciaRegistro;
    }
}
