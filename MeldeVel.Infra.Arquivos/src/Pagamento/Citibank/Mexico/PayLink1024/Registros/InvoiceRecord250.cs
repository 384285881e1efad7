/*
 * Fixed-width FileHelpers layout for the 250-character VOI line that follows each PAY record in
 * the Citibanamex payment file and is recognised by the return-file reader.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024.Registros
{
    [FixedLengthRecord]
    public class InvoiceRecord250
    {
        /// <summary>
        /// Widths add up to 250 (3+10+15+8+4+75+3+132), the exact length the return reader requires
        /// for VOI lines.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "VOI";
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCliente;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciasTransacao;
        /// <summary>
        /// Numbers are right-aligned and zero-padded, so sequence 7 is written as 00000007.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SubSequencia;
        [FieldFixedLength(75)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DetalhesDoPagamento;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "485";
        [FieldFixedLength(132)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
