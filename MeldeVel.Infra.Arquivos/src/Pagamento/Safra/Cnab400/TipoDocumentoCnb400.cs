/*
 * Document-type codes for Safra CNAB 400 payments, each a string of two or three letters.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public class TipoDocumentoCnb400
    {
        public const string Dup = "DUP";
        public const string Nf = "NF";
        public const string Rec = "REC";
        public const string Nff = "NFF";
        public const string Blq = "BLQ";
        public const string Out = "OUT";
        public const string Np = "NP";
    }
}
