/*
 * Maps one 240-column statement entry, a type 3 line with segment letter E, whose fields the
 * reader copies into each ExtratoTransacao. Fields are read in declaration order by fixed width.
 * The 5-digit NumeroRegistro puts Segmento at column 13, the column the selector checks.
 * Complemento, dates, value, debit or credit flag, history and document are all slices the reader
 * interprets further.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BPP.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BppSegmentoE
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// Columns 8 to 12; because this field is five wide, Segmento lands exactly at column 13.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        /// <summary>
        /// Passed through to Agencia of the transaction unchanged.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        /// <summary>
        /// Leading zeros are stripped by the reader before this is stored as Conta.
        /// </summary>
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

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        /// <summary>
        /// When this is "01", the reader splits Complemento into origin bank, branch and account.
        /// Otherwise it fills the three origin fields with spaces.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        /// <summary>
        /// Twenty characters: 3 for bank, 5 for branch and 12 for account when TipoComplemento is
        /// "01".
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Kept as 8-character text. The reader converts it and falls back to DataLancamento when
        /// the result is DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        /// <summary>
        /// Columns 150 to 167 are converted by TwoDecimalsConverter and copied directly to
        /// ValorLancamento.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// The reader reads "D" as debit, a blank as not informed, and anything else as credit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        /// <summary>
        /// Copied into both Historico and Ocorrencia of the transaction.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Runs from column 201 to 239. The reader splits it into leading digits and a trimmed
        /// remainder, so it must keep all 39 characters.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NumeroDocumento;
    }
}
