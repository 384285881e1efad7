using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{    
    /// <summary>
    /// Repository for bank configurations, keyed by a string bank code.
    /// </summary>
    public interface ITodasAsConfiguracaoesDeBancos
    {
        /// <summary>
        /// obtem todos As Configurações
        /// </summary>
        /// <returns></returns>
        List<ConfiguracaoDeBanco> ObterTodos();

        /// <summary>
        /// Obtem vários bancos passados no argumento
        /// </summary>
        /// <param name="bancoCodigos"></param>
        /// <returns></returns>
        List<ConfiguracaoDeBanco> ObterTodosPorBancos(List<string> bancoCodigos);

        /// <summary>
        /// Obtem um Banco a partir do codigo passado no argumento
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        /// <returns></returns>
        ConfiguracaoDeBanco ObterPor(string codigoDoBanco);

        /// <summary>
        /// Remove o banco da base de dados
        /// </summary>
        /// <param name="configuracao"></param>        
        void Remover(ConfiguracaoDeBanco configuracao);

        /// <summary>
        /// Inclui no banco de dados uma implementação do banco com suas propiedades.
        /// </summary>
        /// <param name="configuracao"></param>
        void Incluir(ConfiguracaoDeBanco configuracao);

        /// <summary>
        /// Atualiza as configurações do banco
        /// </summary>
        /// <param name="configuracao"></param>
        void Atualizar(ConfiguracaoDeBanco configuracao);
    }
}
