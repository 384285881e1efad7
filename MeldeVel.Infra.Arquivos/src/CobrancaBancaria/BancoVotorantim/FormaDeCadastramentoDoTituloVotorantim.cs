/*
 * Names three one-character codes, "1" to "3", for how a title is registered with the bank.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class FormaDeCadastramentoDoTituloVotorantim
    {
        public const string ComCadastramento = "1";
        public const string SemCadastramento = "2";
        public const string ComCadastramentoRecusaDebitoAutomatico = "3";
    }
}
