/*
 * Constants that name the three registration modes as the one-character codes "1", "2" and "3".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara
{
    public class FormaDeCadastramentoGuanabara
    {
        public const string ComCadastramento = "1";

        public const string SemCadastramento = "2";

        public const string ComCadastramentoRecusaDebitoAutomatico = "3";
    }
}
