/*
 * Describes one 400-character detail line that FileHelpers reads or writes field by field in
 * declaration order. Each public field takes exactly its FieldFixedLength characters, and the
 * widths add up to 400. The line carries an inscription, account and agency, supplier and
 * commitment identifiers, due date and amount, and a destination bank, agency, account and ISPB
 * code. The last three fields have defaults, so a record created with new already holds them.
 * Moving, adding or resizing any field shifts every column after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    [FixedLengthRecord]
    public class Safra400DetalhePagamentoDocTed
    {
        /// <summary>
        /// Right alignment with '0' pads on the left, so "2" is written as "02". Fields aligned
        /// Left are padded with trailing spaces instead.
        /// </summary>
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
        /// The Brancos and Zeros fields carry no data of their own but keep later columns at their
        /// offsets. An empty string pads to the full width with spaces or zeros respectively.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string UsoExclusivo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFornecedor;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumCompromisso;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string SeqCompromisso;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IndentificaoCnpjCpf;

        /// <summary>
        /// Declared as int, so the number is formatted and zero-padded: 6 becomes "06".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumeroCompromisso;

        /// <summary>
        /// Six digits: day, month and a two-digit year. DateTime is a value type, so a record whose
        /// date is never assigned holds the default DateTime rather than null, and that value is
        /// what gets formatted.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// The 13-character amount text comes from TwoDecimalsConverter rather than FileHelpers'
        /// built-in decimal formatting.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string TipoPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgencDestino;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeAgenciaDestino;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaPagamentos;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos5;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeFornecedor;

        [FieldFixedLength(54)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos6;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataPagamento;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal  ValorAutorizado;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left)]
        public string Moeda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos7;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string DigitoAgenciaDest;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos8;

        /// <summary>
        /// Int formatted in six zero-padded digits, columns 390 to 395, so 2 becomes "000002".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumSequencial;

        /// <summary>
        /// These three defaults come after NumSequencial in declaration order, so they fill the
        /// last five columns, 396 to 400. A caller that never assigns them still writes "1", then
        /// "NF " (TipoDocumento padded to three characters), then "C".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "1";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDocumento = "NF";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoOperacao = "C";
    }
}
