/*
 * Keeps one LinqToDB data connection and one transaction per instance, shared by nested callers
 * through a reference count. Crie adds a reference and, the first time, opens the connection with
 * retries and begins the transaction. Complete commits only when at most one reference is held,
 * and Dispose drops a reference and rolls back if the count reaches zero while still in a
 * transaction. DataConnection<T> hands out that same connection, switching its database or HANA
 * schema when asked for another. Each Crie needs a matching Dispose, and Complete must run before
 * the outermost Dispose or the work is rolled back.
 */
using System;
using System.Collections.Concurrent;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade
{
    public class ControleDeTransacaoByRequest : IControleDeTransacao, IDisposable
    {
        private readonly IDataConnectionFactory _dataConnectionFactory;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private DataConnection _dataConnection;
        /// <summary>
        /// Because the field is thread-static, LockObject lazily creates a separate lock object for
        /// each thread.
        /// </summary>
        [ThreadStatic]
        private static object _lockObject;
        private static object LockObject => _lockObject ?? (_lockObject = new object());
        /// <summary>
        /// Counts Crie calls not yet matched by Dispose; Complete reads it but never changes it.
        /// </summary>
        private int _referenceCount;
        private bool _inTransaction;
        private LinqToDB.Data.DataConnectionTransaction _transactionScope;

        public ControleDeTransacaoByRequest(IDataConnectionFactory dataConnectionFactory, IEmpresaDoSapConectada empresaDoSapConectada)
        {
            _dataConnectionFactory = dataConnectionFactory;
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        /// <summary>
        /// Nested use, traced: outer Crie sets the count to 1 and opens the connection, inner Crie
        /// sets it to 2 and reuses it, inner Complete returns early, inner Dispose brings it to 1,
        /// outer Complete commits, and outer Dispose brings it to 0 with no rollback.
        /// </summary>
        public IControleDeTransacao Crie()
        {
            lock (LockObject)
            {
                AddRef();
                if (_dataConnection == null)
                {
                    OpenConnection();
                }
                _inTransaction = true;
                return this;
            }
        }
        private void OpenConnection()
        {
            // Up to four attempts. Only failures whose message holds one of the two rc codes are
            // retried, each after a one-second pause; any other exception is rethrown at once.
            var numeroTentantivas = 0;
            var excecoes = new System.Collections.Generic.List<System.Exception>();
            do
            {
                numeroTentantivas++;
                try
                {
                      _dataConnection = _dataConnectionFactory.Crie("");
                       _transactionScope = _dataConnection.BeginTransaction();
                    if (_dataConnection == null) throw new Exception($"Não foi possível instanciar uma nova conexão : {_dataConnection}");
                    break;
                }catch(Exception ex)
                {
                    // Lower-casing and removing spaces lets "RC = 10061" and "rc=10061" both
                    // match.
                    var mensagem = ex.Message.ToLower().Replace(" ", "");
                    if(mensagem.Contains("rc=10061") ||
                        mensagem.Contains("rc=10054"))
                    {
                        excecoes.Add(ex);
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                        // After the fourth matching failure the loop ends with an
                        // AggregateException holding all four exceptions.
                        if (numeroTentantivas > 3)
                        {
                            throw new AggregateException(excecoes);
                        }
                    }else
                    {
                        throw;
                    }
                }

            } while (numeroTentantivas <= 4);
        }

        private void AddRef()
        {
            _referenceCount++;
        }

        /// <summary>
        /// Only the release that brings the count to zero can roll back, and only if Complete has
        /// not already cleared _inTransaction.
        /// </summary>
        private void DeRef()
        {
            lock (LockObject)
            {
                _referenceCount--;
                if (_referenceCount != 0) return;
                if (_inTransaction)
                    RollBack();
            }
        }
        public void Complete()
        {
            lock (LockObject)
            {
                // An inner caller's Complete returns here without committing; the outermost
                // caller, at count 1, commits for everyone.
                if (_referenceCount > 1)
                {
                    return;
                }
                if (_transactionScope != null)
                {
                _transactionScope.Commit();
                    _transactionScope.Dispose();
                }

                _inTransaction = false;
                _transactionScope = null;
                DisposeDataConnections();
            }
        }
        
        /// <summary>
        /// The scope is disposed without a Commit call, then the state is cleared and the
        /// connection is released, so the next Crie opens a fresh one.
        /// </summary>
        public void RollBack()
        {
            if (_transactionScope != null)
            {
                _transactionScope?.Dispose();
            }

            _transactionScope = null;
            _inTransaction = false;
            DisposeDataConnections();
        }

        private void DisposeDataConnections()
        {
            _dataConnection?.Dispose();
            _dataConnection = null;
        }


        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DeRef();
            }
        }

        /// <summary>
        /// Dispose(false) does nothing, so finalization never touches the count or the connection.
        /// </summary>
        ~ControleDeTransacaoByRequest()
        {
            Dispose(false);
        }

        public T Company<T>(IEmpresaDoSapConectada empresaDoSap = null, IUsuarioConectado usuEmpresaDoSap = null) where T : class
        {
            throw new NotSupportedException();
        }

        public T DataConnection<T>(IEmpresaDoSapConectada empresaDoSap = null) where T : class
        {
            var empresa = empresaDoSap ?? _empresaDoSapConectada;
            return DataConnection<T>(empresa.CompanyDb);
        }

        /// <summary>
        /// Called before Crie, this opens a connection on the requested database with no
        /// transaction begun.
        /// </summary>
        public T DataConnection<T>(string database) where T : class
        {
            if (_dataConnection == null)
            {
                _dataConnection = _dataConnectionFactory.Crie(database);
            }

            // Database names are compared case-insensitively, so "SBO_A" and "sbo_a" need no
            // switch.
            if(string.Equals(_dataConnection.Connection.Database, database, StringComparison.InvariantCultureIgnoreCase)) return _dataConnection as T;
            
            if (_empresaDoSapConectada.IsHana)
            {
                var dbCommand = _dataConnection.CreateCommand();
                // Double quotes in the name are doubled before quoting, so a"b becomes SET SCHEMA
                // "a""b";.
                dbCommand.CommandText = $"SET SCHEMA \"{database?.Replace("\"", "\"\"")}\";";
                dbCommand.ExecuteNonQuery();
            }
            else
            {
                _dataConnection.Connection.ChangeDatabase(database);
            }
            return _dataConnection as T;
        }
    }
}
