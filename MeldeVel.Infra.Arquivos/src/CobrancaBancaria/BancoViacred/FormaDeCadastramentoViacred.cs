/*
 * String codes for the three registration modes, the third also refusing automatic debit.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
    public class FormaDeCadastramentoViacred
    {
        public const string ComCadastramento = "1";

        public const string SemCadastramento = "2";

        public const string ComCadastramentoRecusaDebitoAutomatico = "3";
    }
}
