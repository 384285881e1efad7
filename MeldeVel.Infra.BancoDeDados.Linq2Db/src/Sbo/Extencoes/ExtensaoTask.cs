using System.Threading.Tasks;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes
{
    /// <summary>
    /// Waits for a Service Layer call from synchronous code; a failure surfaces as the call's own
    /// exception rather than an AggregateException.
    /// </summary>
    public static class ExtensaoTask
    {
        public static void Await(this Task tarefa) => tarefa.GetAwaiter().GetResult();

        public static T Await<T>(this Task<T> tarefa) => tarefa.GetAwaiter().GetResult();
    }
}
