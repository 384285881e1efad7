// Stand-in for the maker's Obberel.DI (not published): TransManager, a named transaction scope.
// The first GetTrans opens a connection and a transaction; nested GetTrans calls join it. The
// outermost scope commits when it was completed (Complete) and rolls back otherwise when disposed.
using System;
using System.Data.Common;

namespace Obberel.DI
{
    public enum eEndTrans
    {
        EndTransCommit,
        EndTransRollback
    }

    public partial class TransManager : IDisposable
    {
        [ThreadStatic] private static TransManager _current;

        internal static TransManager Current => _current;

        private readonly TransManager _outer;
        private bool _completed;
        private bool _disposed;

        public string Name { get; }
        public DbConnection DbConnection { get; private set; }
        public DbTransaction DbTransaction { get; private set; }
        public bool IsOwner => _outer == null;

        private TransManager(string name, TransManager outer)
        {
            Name = name;
            _outer = outer;
            if (outer != null)
            {
                DbConnection = outer.DbConnection;
                DbTransaction = outer.DbTransaction;
            }
            else
            {
                DbConnection = Connection.Instance.CreateDbConnection();
                Connection.Instance.Open(DbConnection);
                DbTransaction = DbConnection.BeginTransaction();
            }
        }

        public static TransManager GetTrans() => GetTrans("default", true);

        /// <summary>
        /// A scope on the current transaction, or a new transaction when there is none.
        /// </summary>
        public static TransManager GetTrans(string name, bool startTransaction = true)
        {
            _current = new TransManager(name, _current);
            return _current;
        }

        public void Complete() => _completed = true;

        public void EndTransaction(eEndTrans endTrans)
        {
            _completed = endTrans == eEndTrans.EndTransCommit;
            Dispose();
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            _current = _outer;

            if (_outer != null)
            {
                if (!_completed)
                    _outer._failed = true;
                return;
            }

            try
            {
                if (_completed && !_failed)
                    DbTransaction.Commit();
                else
                    DbTransaction.Rollback();
            }
            finally
            {
                DbConnection.Dispose();
            }
        }

        private bool _failed;
    }
}
