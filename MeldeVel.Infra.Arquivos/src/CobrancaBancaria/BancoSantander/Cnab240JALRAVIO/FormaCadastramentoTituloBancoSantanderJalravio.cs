
/*
 * Defines the codes for how a title is registered: "1" with registration, "2" without.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO
{
    public class FormaCadastramentoTituloBancoSantanderJalravio
    {
        #region Constantes

        public const string ComRegistro = "1";
        public const string SemRegistro = "2";

        #endregion
    }
}
