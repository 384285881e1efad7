/*
 * String codes for title registration: "1" with, "2" without.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio
{
    public class FormaCadastramentoTituloBancoTornevio
    {
        public const string ComRegistro = "1";
        public const string SemRegistro = "2";
    }
}
