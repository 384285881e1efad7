/*
 * Holds the one-character codes for registered and unregistered titles.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class FormaCadastramentoTituloBancoBanrisul
    {
        public const string ComRegistro = "1";
        public const string SemRegistro = "2";
    }
}
