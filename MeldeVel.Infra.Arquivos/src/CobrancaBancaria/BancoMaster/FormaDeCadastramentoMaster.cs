namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{
    /// <summary>
    /// Códigos de forma de cadastramento
    /// </summary>
    public class FormaDeCadastramentoMaster
    {
        /// <summary>
        /// Com cadastramento
        /// </summary>
        public const string ComCadastramento = "1";

        /// <summary>
        /// Sem cadastramento
        /// </summary>
        public const string SemCadastramento = "2";
    }
}
