/*
 * Maps one 400-character line of a CNAB 400 payment return file reporting a settlement, read by
 * FileHelpers into public fields in declaration order. Its first 139 columns, from the record code
 * through SequenciaLote, use the same widths as Safra400PagamentoRetornoConfirmacaoRejeicao. Where
 * that record has TipoPagto and a filler, this one has a single seven-character filler. Both
 * records then place DataVencimento and ValorCompromisso at columns 147 to 165. The rest of the
 * line holds further amounts, destination bank data, cheque or transfer number, supplier, entry
 * number, ISPB, payment date and currency. Each offset is the sum of the widths declared before
 * it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    /// <summary>
    /// Registro que reflete a liquidação da instrução de pagamento de compromisso
    /// </summary>
    [FixedLengthRecord]
    public class Safra400PagamentoRetornoLiquidacao
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Right-aligned with a space pad, so a short value gets leading spaces, unlike Brancos2
        /// below, which gets trailing ones.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodAgencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFornecedor;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDocumento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumCompromisso;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string SeqCompromisso;

        /// <summary>
        /// Both commitment dates use eight digits with a four-digit year. DataOcorrencia,
        /// DataVencimento and DataPagamento use six digits.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamentoComp;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoComp;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string NegociacaoCompromisso;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoOperacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// Left-aligned with trailing spaces in columns 117 to 126. The confirmation/rejection
        /// record zero-pads the same columns.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumero;

        /// <summary>
        /// BcoDestino (columns 127 to 129) and BancoDestino (247 to 249) are separate fields at
        /// different positions in the line.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BcoDestino;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaLote;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Seven consecutive 13-character fields span columns 153 to 243. Six are decimals
        /// converted by TwoDecimalsConverter. Zeros, at 179 to 191, is a plain string and is not
        /// converted.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCompromisso;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAutorizado;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string TipoPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;

        /// <summary>
        /// Left-aligned with spaces, columns 250 to 256, unlike the zero-padded agency fields
        /// elsewhere in this record.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string AgenciaDestino;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CompDestino;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeAgenciaDestino;

        /// <summary>
        /// Six zero-padded digits at columns 290 to 295: "123" becomes "000123".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumChequeDocTed;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeFornecedor;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string SacadorAvalista;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLancamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaPagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos5;

        /// <summary>
        /// Six-digit payment date at columns 385 to 390, separate from the eight-digit
        /// DataPagamentoComp near the start of the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataPagamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left)]
        public string CodMoeda;

        /// <summary>
        /// Last six columns, 395 to 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
