/*
 * Holds the service-name text constant for automatic debit.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class TipoDeServicoBancoSantander
    {
        public const string DEBITOAUTOMATICO = "DEBITO AUTOMATICO";
    }
}
