/*
 * Holds the layout version code "06", the value the remittance header writes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class BancoSantanderCob150VersoesLayout
    {
        public const string VERSAO06 = "06";
    }
}
