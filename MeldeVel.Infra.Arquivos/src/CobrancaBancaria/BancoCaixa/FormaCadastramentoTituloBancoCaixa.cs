/*
 * Holds "1" as the with-registration code for a Caixa título, as a string constant.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa
{
    public class FormaCadastramentoTituloBancoCaixa
    {
        public const string ComCadastramento = "1";
    }
}
