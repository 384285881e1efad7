/*
 * Maps the 240-column batch header whose type 1, operation E and service 04 the reader's selector
 * matches. Fields are read in declaration order using their fixed widths, which add up to 240.
 * TipoOperacao sits at column 8 and TipoServico at columns 9 and 10, the offsets the selector
 * tests. The reader parses this record but copies none of its fields into a transaction.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BPP.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BppHeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        /// <summary>
        /// Column 7 holds the record type, read by the selector as "1".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// Left-aligned with '0' padding, while the numeric fields around it are right-aligned.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        /// <summary>
        /// Columns 18 to 31, the same offsets as in the file header and segment E.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Kept as raw text of 8 characters, unlike the file header's DataGeracao, which has a date
        /// converter.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataSaldo;

        /// <summary>
        /// Columns 150 to 167 are parsed into a decimal by TwoDecimalsConverter rather than kept as
        /// text.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof (TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        /// <summary>
        /// SituacaoSaldo and PosicaoSaldo are single characters stored as text with no conversion.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        /// <summary>
        /// Fills the record out to column 239 so the widths add up to 240.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
