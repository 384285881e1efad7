namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    /// <summary>
    /// Definição da Forma de Cadastramento do Título
    /// </summary>
    public class FormaCadastramentoTituloBancoSafra
    {
        /// <summary>
        /// Cobrança Com Registro.
        /// </summary>
        public const string ComRegistro = "1";
        
        /// <summary>
        /// Cobrança Sem Registro
        /// </summary>
        public const string SemRegistro = "2";
    }
}
