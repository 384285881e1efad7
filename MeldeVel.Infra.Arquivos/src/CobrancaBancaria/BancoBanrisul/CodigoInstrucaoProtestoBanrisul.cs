/*
 * Holds Banrisul instruction codes for protest, returning unpaid titles, daily or monthly fines
 * and no protest, as two-digit strings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class CodigoInstrucaoProtestoBanrisul
    {
        public const string ProtestarImpago = "09";
        public const string DevolverImpago = "15";
        public const string CobraMultaPorDia = "18";
        public const string CobraMultaPorMes = "20";
        public const string NaoProtesta = "23";
    }
}
