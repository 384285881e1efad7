/*
 * Declares the FileHelpers fixed-width record for Zoop financial adjustment lines. Fields are read
 * in declaration order with the given widths, totalling 207 characters, and AllowVariableLength
 * accepts lines whose length differs from that total instead of rejecting them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class ZoopAjustesFinanceirosV1
    {
        /// <summary>
        /// Hidden from parsing, so it is not read from the line and can carry a value assigned in
        /// code.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsu;
        /// <summary>
        /// Date and time are kept as 8- and 6-character text, not parsed into date types.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraLancamento;
        /// <summary>
        /// The only numeric field, one digit wide, so values range 0 to 9; every other field stays
        /// text and keeps its leading zeros.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int MotivoAjuste;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao;
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxas;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SentidoTransferencia;
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorLiquidoParcela;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBanco;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ProtocoloTransferencia;
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoLancamento;
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorTransferencia;
    }
}
