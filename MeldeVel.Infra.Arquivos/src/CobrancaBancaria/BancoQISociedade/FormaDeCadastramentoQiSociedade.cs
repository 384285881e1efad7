/*
 * Holds the three registration-form codes as string constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    public class FormaDeCadastramentoQiSociedade
    {
        public const string ComCadastramento = "1";
        public const string SemCadastramento = "2";
        public const string ComCadastramentoRecusaDebitoAutomatico = "3";
    }
}
