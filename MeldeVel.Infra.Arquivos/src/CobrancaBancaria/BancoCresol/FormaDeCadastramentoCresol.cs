namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
    /// <summary>
    /// Registration modes of a collection agreement, with code values "1" to "3".
    /// </summary>
    public class FormaDeCadastramentoCresol
    {
        /// <summary>
        /// Utilizado quando se tem um convenio de Cobrança com Cadastramento (com registro)
        /// </summary>
        public const string ComCadastramento = "1";
        /// <summary>
        /// Utilizado quando se tem um convenio de Cobrança Sem Cadastramento (Sem registro)
        /// </summary>
        public const string SemCadastramento = "2";
        /// <summary>
        /// Utilizado quando se tem um convenio de Cobrança com Cadastramento (com registro)
        /// mas recusa a existência de recolhimento em D+1 dias, enviando em automático para protesto
        /// </summary>
        public const string ComCadastramentoRecusaDebitoAutomatico = "3";
    }
}
