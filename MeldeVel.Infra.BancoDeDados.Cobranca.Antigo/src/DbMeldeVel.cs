/*
 * DbMeldeVel is a database adapter that picks which database to use, then hooks the adapter's
 * create and update events to run schema and data migrations chosen by comparing stored version
 * numbers against fixed thresholds. Its static helpers each build a fresh adapter instance to
 * create data objects. They load rows filtered by column values or by a single key, and save lists
 * of rows inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Properties;
using Obberel.DI;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo
{
    public class DbMeldeVel : DataBaseAdapter
    {
        public DbMeldeVel()
        {
            NotCheckIsoationLevel = true;
            // In a hosted environment the company database named in the connection parameters is
            // used; otherwise the name comes from the project resources.
            DataBaseName = Connection.Instance.ConnectionParameter.IsHostedEnvironment ? Connection.Instance.ConnectionParameter.CompanyDb : Resources.DataBaseName;
            Assembly = Assembly.GetExecutingAssembly();

            // The handlers are attached in the constructor, so every instance, including the
            // throwaway ones the static helpers create, carries them.
            OnAfterCreate += DbMeldeVel_OnAfterCreate;
            OnAfterUpdate += DbMeldeVel_OnAfterUpdate;
            OnBeforeUpdate += DbMeldeVel_OnBeforeUpdate;
        }

        private void DbMeldeVel_OnAfterCreate(object sender, DBEventArgs e)
        {
            UpdateDataBaseContract.CreateConstrintInDb();
        }

        private void DbMeldeVel_OnBeforeUpdate(object sender, DBEventArgs e)
        {
            if (e.OldVersion <= new Version("2.1.0.900") && e.OldVersion > new Version("0.0.0.001"))
                UpdateDataBaseContract.CreateConstrintInDb();
        }

        private void DbMeldeVel_OnAfterUpdate(object sender, DBEventArgs e)
        {
            var zero = new Version("0.00");

            // This step is selected by the target version, NewVersion, while every later step is
            // selected by the version being upgraded from.
            if (e.NewVersion <= new Version("1.29.3"))
                UpdateDataBaseContract.FixDuplicateAcetionsForVersion();

            // Each step runs when the old version is at or below its threshold, and thresholds
            // rise in the order written, so an old database runs every later step in sequence; for
            // example, an old version of 3.5.0.3300 skips every step up to 3.5.0.3251 and runs
            // every step from 3.5.0.3445 on.
            if (e.OldVersion <= new Version("2.1.0.950"))
                UpdateDataBaseContract.UpdateCorrespondingBankContract();

            if (e.OldVersion <= new Version("2.1.0.1040"))
                UpdateDataBaseContract.UpdateCorrespondingBankName();

            if (e.OldVersion <= new Version("2.2.0.1163"))
                UpdateDataBaseContract.UpdateSetingsEnableNoteReturnLock();

            if (e.OldVersion <= new Version("2.2.0.1547"))
                UpdateDataBaseContract.UpdateSetingsUpdatePaymentFormByUser();

            if (e.OldVersion <= new Version("3.1.0.2353"))
                UpdateDataBaseContract.UpdateNewFieldsInBoeAndReturnBankOcurrences();

            if (e.OldVersion <= new Version("3.1.0.2382"))
                UpdateDataBaseContract.UpdateNewFieldsInReturnBankOcurrences();

            if (e.OldVersion <= new Version("3.3.0.2951"))
            {
                UpdateDataBaseContract.UpdateReturnDateFileInReturnOfBank();
                UpdateDataBaseContract.CreateIndexOnReturBankOcurrences();
            }

            if (e.OldVersion <= new Version("3.5.0.3251"))
                UpdateDataBaseContract.CriarNovoBancoCorrespondenteBradesco();

            if (e.OldVersion <= new Version("3.5.0.3445"))
                UpdateDataBaseContract.AlterarTamanhoDoCampoUsuarioDaTabelaParameter();

            if (e.OldVersion <= new Version("3.8.0.3864"))
                UpdateDataBaseContract.AtualizaDataDeCriacaoDoBoleto();

            if (e.OldVersion <= new Version("3.8.0.4039"))
                UpdateDataBaseContract.RemoverBoletoTesteDoCobranca();

            if (e.OldVersion <= new Version("3.12.0.4467"))
                UpdateDataBaseContract.UpdateNewFieldsInReturnBankOcurrencesDescription();

            if (e.OldVersion <= new Version("19.1.25.8179"))
                UpdateDataBaseContract.AlterColumnUserNameInParameterBillOfExchange();

            if (e.OldVersion <= new Version("19.2.18.8416"))
                UpdateDataBaseContract.AtualizaTipoDataBaixaRetornoNoContrato();

            // This step also requires the old version to be greater than 0.0.
            if (e.OldVersion > zero && e.OldVersion <= new Version("19.2.20.8453"))
                UpdateDataBaseContract.AlterColumnDiscountComissionInRemittance();
        }

        #region Métodos auxiliares

        /// <summary>
        /// Static callers get objects created through a new adapter instance, so the objects use
        /// this class's database settings.
        /// </summary>
        public static T CreateObject<T>() where T : DataObject, new()
        {
            return new DbMeldeVel().CreateBaseObject<T>();
        }

        T CreateBaseObject<T>() where T : DataObject, new()
        {
            return base.CreateObject<T>();
        }

        /// <summary>
        /// Each pair's key looks up a column by name and adds one where condition with the pair's
        /// value; with no pairs the query has no conditions.
        /// </summary>
        public static List<T> GetAll<T>(params KeyValuePair<string, object>[] pParams) where T : TableAdapter, new()
        {
            T obj = CreateObject<T>();
            TableQuery query = new TableQuery(obj, false);

            foreach (var subParam in pParams)
                query.Where.Add(new QueryParam(obj.Collumns[subParam.Key], subParam.Value));

            return obj.FillCollection<T>(query, null);
        }

        public static T GetByKey<T>(int pId) where T : TableAdapter, new()
        {
            T obj = CreateObject<T>();

            // Only single-column keys are supported; Single below also throws when there are no
            // key fields.
            if (obj.KeyFields.Count > 1)
                throw new ArgumentOutOfRangeException("pId", "Quantidade de chaves primária inválidas.");

            obj.KeyFields.Single().Value = pId;

            // A miss returns a new empty object rather than null.
            if (!obj.GetByKey())
                obj = CreateObject<T>();

            return obj;
        }

        public static T GetByKey<T>(int pId, string pObjectDescription) where T : TableAdapter, new()
        {
            T obj = GetByKey<T>(pId);

            // A miss is detected by the key no longer matching pId, and an id of 0 is always
            // rejected.
            if (obj.KeyFields.First().Value.To<int>() != pId || pId == 0)
                throw new Exception(string.Format("Não encontrado {0} com o código {1}.", pObjectDescription, pId));

            return obj;
        }

        public static void SaveLines<T>(IList<T> pIList) where T : TableAdapter, new()
        {
            // Complete is reached only when SaveLines returns without throwing.
            using (var trans = TransManager.GetTrans("default", true))
            {
                T obj = CreateObject<T>();
                obj.SaveLines(pIList);

                trans.Complete();
            }
        }

        public static void Save<T>(T pObj) where T : TableAdapter, new()
        {
            // Wrapping the object in a one-item list sends single saves through the same
            // transactional path as SaveLines.
            SaveLines(new List<T> { pObj });
        }

        #endregion
    }
}
