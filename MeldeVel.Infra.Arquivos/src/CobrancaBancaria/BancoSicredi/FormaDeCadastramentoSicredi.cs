/*
 * String constants for Sicredi registration modes: "1" with, "2" without.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi
{
    public class FormaDeCadastramentoSicredi
    {
        public const string ComCadastramento = "1";
        public const string SemCadastramento = "2";
    }
}
