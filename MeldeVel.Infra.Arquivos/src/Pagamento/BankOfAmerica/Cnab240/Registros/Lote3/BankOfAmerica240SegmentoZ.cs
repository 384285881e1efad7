using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Segment "Z" carries authentication data. Its declared widths add up to 240, the same as the
    /// other records.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240SegmentoZ
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;               // Número do Banco

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;                             // Número Sequencial do Lote inicia com 0001

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";                   // 3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;                    // Número Sequencial deste registro no lote

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "Z";                       // Segmento 'Z'

        /// <summary>
        /// Text padded with spaces on the right. A value longer than 64 characters does not fit the
        /// column.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Autenticacao;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Protocolo;

        /// <summary>
        /// Filler after the protocol. The existing column position comments elsewhere do not cover
        /// this layout.
        /// </summary>
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
