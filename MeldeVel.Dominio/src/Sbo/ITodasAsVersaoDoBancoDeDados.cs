using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo
{
    /// <summary>
    /// Looks up databases, tables and columns by SQL schema name, not by the ERP company database
    /// name.
    /// </summary>
    public interface ITodasAsVersaoDoBancoDeDados
    {
        VersaoDeBancoDeDados Obter();
        /// <summary>
        /// Retorna se o banco existe na empresa
        /// </summary>
        /// <param name="bancoDeDados">O nome do banco de dados que não é o CompanyDb e sim o nome do schema do SQL</param>
        bool ExisteOBancoDeDados(string bancoDeDados);
        /// <summary>
        /// Both names are passed as given, so the schema must be the SQL one, as in
        /// ExisteOBancoDeDados.
        /// </summary>
        bool ExisteATabelaNoBancoDeDados(string bancoDeDados, string tabela);

        bool ExisteAColunaNoBancoDeDados(string bancoDeDados, string tabela, string nomeColuna);

        /// <summary>
        /// Retorna os bancos que existi na empresa
        /// </summary>
        /// <param name="bancosDeDados">Os bancos a serem buscado, sendo o banco o nome usado no SQL SCHEMA</param>
        List<string> ObterSeExistirPor(List<string> bancosDeDados);
    }
}
