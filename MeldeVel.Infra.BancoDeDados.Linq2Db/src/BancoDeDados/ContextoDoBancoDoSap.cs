/*
 * Empty type; EscopoDoContextoDoBanco keys its instances by database name.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class ContextoDoBancoDoSap
    {
    }
}
