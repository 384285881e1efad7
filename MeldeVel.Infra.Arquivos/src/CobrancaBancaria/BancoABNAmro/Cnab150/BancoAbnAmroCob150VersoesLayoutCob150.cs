/*
 * Holds the layout version codes 04 and 06 as strings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    public class BancoAbnAmroCob150VersoesLayoutCob150
    {
        public const string VERSAO04 = "04";
        public const string VERSAO06 = "06";
    }
}
