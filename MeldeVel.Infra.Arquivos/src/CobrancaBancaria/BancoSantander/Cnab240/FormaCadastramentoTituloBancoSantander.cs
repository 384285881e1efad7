/*
 * Holds the two registration-form codes as strings: "1" registered, "2" unregistered.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240
{
    public class FormaCadastramentoTituloBancoSantander
    {
        public const string ComRegistro = "1";
        public const string SemRegistro = "2";
    }
}
