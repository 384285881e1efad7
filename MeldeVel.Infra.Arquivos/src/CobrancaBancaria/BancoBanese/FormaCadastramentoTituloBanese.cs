/*
 * Holds Banese registration codes for bills: "1" registered, "2" unregistered.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public class FormaCadastramentoTituloBanese
    {
        #region Constantes

        public const string ComRegistro = "1";
        public const string SemRegistro = "2";
        #endregion
    }
}
