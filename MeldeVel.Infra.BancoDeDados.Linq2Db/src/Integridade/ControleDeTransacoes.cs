/*
 * Coordinates one LinqToDB transaction with SAP Business One DI API company transactions for the
 * same unit of work. Crie adds a reference and, the first time, opens a data connection with
 * retries and begins its transaction. Company<T> hands out cached ICompany objects, one per
 * company database, starting a DI transaction on each connected one. Complete, when at most one
 * reference is held, ends those company transactions with commit before committing the data
 * transaction. RollBack ends them with rollback and always releases the data connection. Each Crie
 * needs a matching Dispose, with Complete called before the outermost Dispose.
 */
using System;
using System.Collections.Concurrent;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade
{
    public class ControleDeTransacoes : IControleDeTransacao, IDisposable
    {
        private readonly ISboCompanyFactory _sboCompanyFactory;
        private readonly IDataConnectionFactory _dataConnectionFactory;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private DataConnection _dataConnection;
        /// <summary>
        /// Cache keyed by the lower-cased company database name, so differing case shares one
        /// ICompany for the life of this instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, ICompany> _companies = new ConcurrentDictionary<string, ICompany>();
        [ThreadStatic]
        private static object _lockObject;
        /// <summary>
        /// Because the field is thread-static, LockObject lazily creates a separate lock object for
        /// each thread.
        /// </summary>
        private static object LockObject => _lockObject ?? (_lockObject = new object());
        /// <summary>
        /// Counts Crie calls not yet matched by Dispose; Complete reads it but never changes it.
        /// </summary>
        private int _referenceCount;
        private bool _inTransaction;
        private LinqToDB.Data.DataConnectionTransaction _transactionScope;

        public ControleDeTransacoes(ISboCompanyFactory sboCompanyFactory, IDataConnectionFactory dataConnectionFactory, IEmpresaDoSapConectada empresaDoSapConectada)
        {
            _sboCompanyFactory = sboCompanyFactory;
            _dataConnectionFactory = dataConnectionFactory;
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        /// <summary>
        /// Nested use, traced: outer Crie gives count 1 and opens the connection, inner Crie gives
        /// 2, inner Complete returns early, inner Dispose gives 1, outer Complete commits, and
        /// outer Dispose gives 0 with no rollback.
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
            // Up to four attempts; only failures whose message, lower-cased with spaces removed,
            // holds one of the two rc codes are retried after a one-second pause, and the fourth
            // such failure throws an AggregateException of all four.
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
                    var mensagem = ex.Message.ToLower().Replace(" ", "");
                    if(mensagem.Contains("rc=10061") ||
                        mensagem.Contains("rc=10054"))
                    {
                        excecoes.Add(ex);
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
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
                if (_referenceCount > 1)
                {
                    return;
                }

                // Company transactions are committed before the data transaction; if one of them
                // throws, the data transaction is neither committed nor disposed here.
                EndTransForSboCompany(BoWfTransOpt.wf_Commit);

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



        private void EndTransForSboCompany(BoWfTransOpt endTrans)
        {
            // Companies that are disconnected or have no open transaction are skipped.
            foreach (var company in _companies.Values)
            {
                if(company.Connected && company.InTransaction)company.EndTransaction(endTrans);
            }
        }
        
        public void RollBack()
        {
            // The finally block releases the data transaction and connection even if ending a
            // company transaction throws, and that exception still propagates.
            try
            {
				EndTransForSboCompany(BoWfTransOpt.wf_RollBack);
            }
            finally
            {
                // The scope is disposed without a Commit call.
                if (_transactionScope != null)
                {
                    _transactionScope?.Dispose();
                }

                _transactionScope = null;
                _inTransaction = false;
                DisposeDataConnections();
            }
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
        /// Dispose(false) does nothing, so finalization never touches the count, companies or
        /// connection.
        /// </summary>
        ~ControleDeTransacoes()
        {
            Dispose(false);
        }

        public T Company<T>(IEmpresaDoSapConectada empresaDoSap = null, IUsuarioConectado usuEmpresaDoSap = null) where T : class
        {
            // Only ICompany is accepted as T; any other type throws.
            if (typeof(T) != typeof(ICompany))
            {
                throw new Exception("O Tipo T deveria ser SAPBOBSCom.ICompany");
            }
            var empresa = empresaDoSap ?? _empresaDoSapConectada;
            if (!_companies.TryGetValue(empresa.CompanyDb.ToLowerInvariant(), out var companyTemp))
            {
                companyTemp = _sboCompanyFactory.Crie(empresa, usuEmpresaDoSap);
                _companies.TryAdd(empresa.CompanyDb.ToLowerInvariant(), companyTemp);
            }

            // A company returned disconnected gets no transaction, and one already in a
            // transaction is left as it is.
            if (companyTemp.Connected && !companyTemp.InTransaction)
                companyTemp.StartTransaction();
            return companyTemp as T;
        }

        public T DataConnection<T>(IEmpresaDoSapConectada empresaDoSap = null) where T : class
        {
            var empresa = empresaDoSap ?? _empresaDoSapConectada;
            return DataConnection<T>(empresa.CompanyDb);
        }

        public T DataConnection<T>(string database) where T : class
        {
            // Only the project's DataConnection type is accepted as T; any other type throws
            // before any connection is opened.
            if (typeof(T) != typeof(DataConnection))
            {
                throw new Exception("O Tipo T deveria ser MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DataConnection");
            }

            // Called before Crie, this opens a connection on the requested database with no
            // transaction begun.
            if (_dataConnection == null)
            {
                _dataConnection = _dataConnectionFactory.Crie(database);
            }

            if(string.Equals(_dataConnection.Connection.Database, database, StringComparison.InvariantCultureIgnoreCase)) return _dataConnection as T;
            
            // HANA is detected from the provider name, and the schema is switched with a command
            // whose quotes are doubled, so a"b becomes "a""b"; other providers use ChangeDatabase.
            if (_dataConnection.DataProvider.Name.Contains("SapHana"))
            {
                var dbCommand = _dataConnection.CreateCommand();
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
