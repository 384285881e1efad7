/*
 * Fixed-width FileHelpers layout for a 250-character LEG line with a one-character legal document
 * type and a 65-character description, keyed by the same account, reference and sequence fields as
 * the VOI record.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024.Registros
{
    [FixedLengthRecord]
    public class LegalDocumentRecord250
    {
        /// <summary>
        /// Widths add up to 250 (3+10+15+8+4+1+65+3+141).
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "LEG";

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCliente;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciasTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SubSequencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumentoLegal;

        [FieldFixedLength(65)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoLegal;

        /// <summary>
        /// Defaults to 485; because it is right-aligned with zero fill, a shorter value is padded
        /// with leading zeros.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "485";

        [FieldFixedLength(141)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
