/*
 * Payment-type codes held as uppercase strings, three letters each except the two-letter Cc. Being
 * const, their values are compiled into the code that uses them.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public static class TiposDePagamentosSafraCnb400
    {
        public const string Doc = "DOC";
        public const string Cc = "CC";
        public const string Ted = "TED";
        public const string Cab = "CAB";
        public const string Chq = "CHQ";
        public const string Cob = "COB";
    }
}
