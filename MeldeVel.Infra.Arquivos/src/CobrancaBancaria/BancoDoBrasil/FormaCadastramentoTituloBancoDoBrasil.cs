namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil
{
    /// <summary>
    /// Código para identificar a forma de cadastramento de títulos no Banco do Brasil. Conteúdo: 
    /// </summary>
    public class FormaCadastramentoTituloBancoDoBrasil
    {
        /// <summary>
        /// 1 - Cobrança com Registro
        /// </summary>
        public const string ComRegistro = "1";
        /// <summary>
        /// 2 - Cobrança sem Registro
        /// </summary>
        public const string SemRegistro = "2";
    }
}
