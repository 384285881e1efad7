namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia
{
    /// <summary>
    /// Forma de cadastramento do Título do Contrato de Cobrança perante o Banco da Amazônia.
    /// </summary>
    public class FormaCadastramentoTituloBancoAmazonia
    {
        /// <summary>
        /// Título emitido com número de nosso-número na própria transação; sendo obrigatório para carteiras de cobrança com registro.
        /// </summary>
        public const string ComRegistro = "1";

        /// <summary>
        /// Titulos emitidos sem atribuição de nosso-número na Transação, para carteiras de cobrança sem registro. E neste caso o Banco da Amazônia será responsável por atribuir o nosso-número.
        /// </summary>
        public const string SemRegistro = "2";
    }
}
