namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    /// <summary>
    /// Creates a new linq2db connection pointed at the named database.
    /// </summary>
    public interface IDataConnectionFactory
    {
        DataConnection Crie(string bancoDeDados);
    }
}
