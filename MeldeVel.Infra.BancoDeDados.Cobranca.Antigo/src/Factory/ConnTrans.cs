/*
 * Wraps a transaction on the SboCompanyService singleton: the constructor starts it, Commit or
 * RollBack ends it, and Dispose ends it with a rollback on its first call. Each start and each end
 * runs inside a TransManager scope from TransManager.GetTrans.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using Obberel.DI;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Factory
{
    public class ConnTrans : IDisposable
    {
        #region Disposable

        public ConnTrans()
        {
            StartTransIfNeeded();
        }

        private bool _disposed;

        /// <summary>
        /// _disposed guards against repeat calls, so a second Dispose issues no further rollback.
        /// </summary>
        private void Dispose(bool pDisposing)
        {
            if (_disposed)
                return;

            if (pDisposing)
                RollBack();

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private static void StartTransIfNeeded()
        {
            var s = SboCompanyService.Instance;

            using (TransManager.GetTrans())
            {
                s.StartTransaction();
            }           
        }

        public void Commit()
        {
            EndTransIfNeeded(eEndTrans.EndTransCommit);
        }

        public void RollBack()
        {
            EndTransIfNeeded(eEndTrans.EndTransRollback);
        }

        /// <summary>
        /// Maps the enum to wf_RollBack or wf_Commit and calls EndTransaction. Complete runs in
        /// finally, so the manager scope is completed even when EndTransaction throws, and the
        /// exception is rethrown.
        /// </summary>
        private static void EndTransIfNeeded(eEndTrans pEndTrans)
        {                         
            using (TransManager lManager = TransManager.GetTrans())
            {
                SboCompanyService s = SboCompanyService.Instance;
                BoWfTransOpt tcNo = (pEndTrans == eEndTrans.EndTransRollback) ? BoWfTransOpt.wf_RollBack : BoWfTransOpt.wf_Commit;
                try
                {
                    s.EndTransaction(tcNo);                    
                }
                catch
                {
                    lManager.Complete();
                    throw;
                }
                finally
                {
                    lManager.Complete();
                }
            }
        }
    }
}
