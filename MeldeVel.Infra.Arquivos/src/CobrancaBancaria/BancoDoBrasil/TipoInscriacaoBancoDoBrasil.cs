namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil
{
    /// <summary>
    /// Código para identificar o tipo de inscrição do cliente no Banco do Brasil. Conteúdo: 
    /// </summary>
    public class TipoInscriacaoBancoDoBrasil
    {
        /// <summary>
        /// Não Informado
        /// </summary>
        public const string NaoInformado = "0";
        /// <summary>
        /// CPF
        /// </summary>
        public const string Cpf = "1";
        /// <summary>
        /// CNPJ
        /// </summary>
        public const string Cnpj = "2";
    }
}
