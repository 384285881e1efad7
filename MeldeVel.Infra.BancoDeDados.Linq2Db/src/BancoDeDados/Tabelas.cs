/*
 * Plain data holders naming a database, and a table and column within a named database.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class BancoDeDados
    {
        public string Nome { get; set; }
    }
    public class Tabela
    {
        public string BancoDeDados { get; set; }
        public string NomeDaTabela { get; set; }
        public string NomeDaColuna { get; set; }
    }
}
