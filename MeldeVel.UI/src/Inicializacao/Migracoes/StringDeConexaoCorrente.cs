/*
 * Exposes the current connection string, read on demand from the injected IDbConnectionString. It
 * also carries a builder property that callers can set separately.
 */
using System;
using System.Data.Common;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.UI.Inicializacao.Migracoes;

public class StringDeConexaoCorrente : IStringDeConexaoCorrente
{
    private readonly IDbConnectionString _dbConnectionString;
    public StringDeConexaoCorrente(IDbConnectionString dbConnectionString)
    {
        _dbConnectionString = dbConnectionString;
    }

    public string StringDeConexao
    {
        get
        {
            // The value is not cached, so every read sees the source's current string. A null
            // string raises an exception rather than returning null.
            if (_dbConnectionString.ConnectionString == null)
                throw new Exception("ConnectionStringBuilder não pode ser nulo");
            return _dbConnectionString.ConnectionString;
        }
    }
    public DbConnectionStringBuilder ConnectionStringBuilder { get; set; }
}
