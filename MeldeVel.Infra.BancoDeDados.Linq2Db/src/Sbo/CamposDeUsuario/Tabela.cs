/*
 * Row shape used to read user table names from raw SQL.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario
{
    public class Tabela
    {
        public string TableName { get; set; }
    }

}
