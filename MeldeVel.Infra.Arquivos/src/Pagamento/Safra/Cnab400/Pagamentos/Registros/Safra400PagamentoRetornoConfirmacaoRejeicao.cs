/*
 * Maps one 400-character line of a CNAB 400 payment return file, carrying a confirmation or a
 * rejection code with its text, onto public fields that FileHelpers fills in declaration order.
 * The widths add up to 400, with the record code in column 1. Then come the inscription, account
 * and agency, supplier and commitment identifiers, dates, occurrence data, lot, due date and
 * amount, rejection data, and the destination and DDA-named fields. No field has a default, so
 * every value comes from parsing, and each column offset is the sum of the widths declared before
 * it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    /// <summary>
    /// Registro que reflete a confirmação da instrução de pagamento de compromisso
    /// </summary>
    [FixedLengthRecord]
    public class Safra400PagamentoRetornoConfirmacaoRejeicao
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
        
        [FieldFixedLength(3)]        
        [FieldAlign(AlignMode.Left)]
        public string Brancos;
        
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodAgencia;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;
        
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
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
        public string SequenciaCompromisso;
        
        /// <summary>
        /// Both commitment dates use eight digits with a four-digit year, while DataOcorrencia and
        /// DataVencimento below use six. The format string must match the incoming text for the
        /// date conversion to succeed.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;
        
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoComp;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string NegociacaoCompromisso;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoOperacao;
        
        /// <summary>
        /// Kept as text, so a code such as "02" keeps its leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;
        
        /// <summary>
        /// Ten characters, columns 117 to 126, zero-padded on the left in this record.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaLote;
        
        /// <summary>
        /// TipoPagto takes columns 140 to 142 and the filler after it takes 143 to 146, so
        /// DataVencimento starts at column 147.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string TipoPagto;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
        
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        
        /// <summary>
        /// Amount in columns 153 to 165, converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCompromisso;
        
        /// <summary>
        /// The rejection code takes columns 166 to 168, and the 105-character Rejeicao text after
        /// it runs from 169 to 273.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoRejeicao;
        
        [FieldFixedLength(105)]
        [FieldAlign(AlignMode.Left)]
        public string Rejeicao;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;
        
        /// <summary>
        /// ISPB code in columns 286 to 293, after the 12-character filler at 274 to 285.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos5;
        
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeFornecedor;
        
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string SacadorAvalista;
        
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string AgenciaDestino;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string ContaDestino;
        
        /// <summary>
        /// Columns 363 to 394 hold the fields named Dda: two one-character flags followed by two
        /// left-aligned 15-character texts.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string AceiteDda;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string TipoPessoaDda;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string CnpjCompartPessoaDda;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumeroDda;
        
        /// <summary>
        /// Final six columns, 395 to 400, kept as a string.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
