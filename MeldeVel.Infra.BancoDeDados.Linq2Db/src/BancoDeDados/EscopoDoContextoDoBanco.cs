/*
 * A disposable scope that holds the connection settings and a map of ContextoDoBancoDoSap keyed by
 * database name, following the Dispose(bool) pattern.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class EscopoDoContextoDoBanco : IEscopoDoContextoDoBanco
    {
        private readonly IDbConnectionString _dbConnectionString;
        private bool _disposed = false;
        private readonly Dictionary<string, ContextoDoBancoDoSap> _contextos = new Dictionary<string, ContextoDoBancoDoSap>();

        public EscopoDoContextoDoBanco(IDbConnectionString dbConnectionString)
        {
            _dbConnectionString = dbConnectionString; 
        }

        public ContextoDoBancoDoSap Crie(string bancoDeDados)
        {
            return null;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the first call can reach the loop over _contextos, and only when disposing is
            // true; _disposed is set on every path, so later calls do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    foreach (KeyValuePair<string, ContextoDoBancoDoSap> kv in _contextos)
                    {
                    }
                } 
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared here; SuppressFinalize keeps a finalizer in a derived class
            // from running after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
