using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    /// <summary>
    /// A scope that hands out the database contexts of the SAP company databases.
    /// </summary>
    public interface IEscopoDoContextoDoBanco : IDisposable
    {
        ContextoDoBancoDoSap Crie(string bancoDeDados);
    }
}
