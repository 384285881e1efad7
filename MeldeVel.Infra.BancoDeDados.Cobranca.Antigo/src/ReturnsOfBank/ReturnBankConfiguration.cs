/*
 * Maps one bank-return configuration row per bank, occurrence code and mode to a situation and a
 * bill status, and owns a child list of ReturnBankConfigurationReason lines. The default
 * constructor wires table events so the parent and its reasons move together. Selecting a row
 * loads its reasons. Adding or updating first validates the parent and the reasons, then saves the
 * reasons under the parent ID afterwards. Removing deletes every stored reason before the parent
 * goes.
 */
using Obberel.DI;
using Obberel.DI.B1.Banks;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public class ReturnBankConfiguration : TableAdapter
    {
        public struct Definition
        {
            public static readonly string TableName =
                DataBaseConstants.PrefixoDeTabela("ReturnOfBankConfiguration");
        }

        #region Fields

        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string Bank = "Bank";
            public static readonly string OccurrenceCode = "OccurrenceCode";
            public static readonly string OccurrenceName = "OccurrenceName";
            public static readonly string Situation = "Situation";
            public static readonly string ModeId = "ModeId";
            public static readonly string StatusOccurrence = "StatusOccurrence";
            public static readonly string BoeStatusId = "BoeStatusId";
        }

        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string Bank = "Banco";
            public static readonly string OccurrenceCode = "Ocorrência";
            public static readonly string OccurrenceName = "Descrição";
            public static readonly string Situation = "Situação";
            public static readonly string ModeId = "Modalidade";
            public static readonly string BoeStatusId = "Status";
        }

        /// <summary>
        /// Key, autonumbered column; GetByKey and ExistRecord's self-exclusion both depend on it.
        /// </summary>
        private readonly TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID,
            DbType.Int32, 11, 0, key: true, autonumber: true);

        private readonly TableAdapterField m_Bank = new TableAdapterField(FieldsName.Bank, FieldsDescription.Bank,
            DbType.Int32);

        private readonly TableAdapterField m_OccurrenceCode = new TableAdapterField(FieldsName.OccurrenceCode,
            FieldsDescription.OccurrenceCode, DbType.Int32);

        private readonly TableAdapterField m_OccurrenceName = new TableAdapterField(FieldsName.OccurrenceName,
            FieldsDescription.OccurrenceName, 200);


        #endregion

    

        /// <summary>
        /// Fixed Bank instance with AbsEntry 99 and code "233", exposed statically so other code
        /// can refer to it without a database lookup.
        /// </summary>
        public static readonly Bank BancoCifra = new Bank
        {
            AbsEntry = 99,
            BankCode = "233",
            BankName = "BANCO CIFRA"
        };

        private readonly TableAdapterField m_Situation = new TableAdapterField(FieldsName.Situation,
            FieldsDescription.Situation, DbType.Int32);

        private readonly TableAdapterField m_ModeId = new TableAdapterField(FieldsName.ModeId,
            FieldsDescription.ModeId, DbType.Int32);

        private readonly TableAdapterField m_BoeStatusId = new TableAdapterField(FieldsName.BoeStatusId,
            FieldsDescription.BoeStatusId, DbType.Int32);

        /// <summary>
        /// Every event subscription lives here, so only instances built with this constructor
        /// validate on save and cascade to their reasons.
        /// </summary>
        public ReturnBankConfiguration() : base(Definition.TableName, false)
        {
            Reasons = new List<ReturnBankConfigurationReason>();
            OnBeforeUpdate += ReturnOfBankConfiguration_OnBeforeSave;
            OnBeforeAdd += ReturnOfBankConfiguration_OnBeforeSave;
            OnAfterSelect += ReturnBankConfiguration_OnAfterSelect;
            OnAfterAdd += ReturnBankConfiguration_OnAfterSave;
            OnAfterUpdate += ReturnBankConfiguration_OnAfterSave;
            OnBeforeRemove += ReturnBankConfiguration_OnBeforeRemove;
        }

        /// <summary>
        /// Copies field values and reuses the same Reasons list object rather than a new one, so
        /// changes to either instance's list show in both. No events are subscribed here.
        /// </summary>
        public ReturnBankConfiguration(ReturnBankConfiguration returnBankConfiguration)
        {
            CopyBy(returnBankConfiguration);
            Reasons = returnBankConfiguration.Reasons;
        }

        void ReturnBankConfiguration_OnAfterSave(object Sender, TableAdapterEventArgs e)
        {
            // Stamps every reason, including ones marked removed, with the parent ID before
            // SaveLines, so the lines stay linked to this configuration.
            Reasons.ForEach(c => c.ReturnConfigId = ID);
            SaveLines(Reasons);
        }

        void ReturnBankConfiguration_OnBeforeRemove(object Sender, TableAdapterEventArgs e)
        {
            // Reloads the reasons from the database instead of using the in-memory list, so stored
            // lines that were never loaded are also marked removed and deleted.
            Reasons = DbMeldeVel.GetAll<ReturnBankConfigurationReason>(new KeyValuePair<string, object>(ReturnBankConfigurationReason.FieldsName.ReturnConfigId, ID));
            Reasons.SetState(eState.Removed);
            SaveLines(Reasons);
        }

        void ReturnBankConfiguration_OnAfterSelect(object Sender, TableAdapterEventArgs e)
        {
            // Filters by ReturnConfigId equal to the just-selected ID; with no matching lines
            // Reasons is whatever GetAll returns for an empty result.
            Reasons = DbMeldeVel.GetAll<ReturnBankConfigurationReason>(new KeyValuePair<string, object>(ReturnBankConfigurationReason.FieldsName.ReturnConfigId, ID));
        }

        #region Properties

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }

        public int Bank
        {
            get { return m_Bank.GetInt32(); }

            set { m_Bank.Value = value; }
        }

        public int OccurrenceCode
        {
            get { return m_OccurrenceCode.GetInt32(); }

            set { m_OccurrenceCode.Value = value; }
        }

        public string OccurrenceName
        {
            get { return m_OccurrenceName.GetString(); }
            set { m_OccurrenceName.Value = value; }
        }

        public int Situation
        {
            get { return m_Situation.GetInt32(); }
            set { m_Situation.Value = value; }
        }

        public int ModeId
        {
            get { return m_ModeId.GetInt32(); }

            set { m_ModeId.Value = value; }
        }

        public BoeModeEnum ModeIdEnum
        {
            // Plain cast with no range check, so an unmapped stored number yields an undefined
            // BoeModeEnum value.
            get { return (BoeModeEnum) ModeId; }
            set { ModeId = value.To<int>(); }
        }

        public int BoeStatusId
        {
            get { return m_BoeStatusId.GetInt32(); }
            set { m_BoeStatusId.Value = value; }
        }

        public BoeStatusEnum BoeStatusIdEnum
        {
            get { return (BoeStatusEnum) m_BoeStatusId.GetInt32(); }
            set { m_BoeStatusId.Value = value.To<int>(); }
        }

        public List<ReturnBankConfigurationReason> Reasons { get; set; }

        #endregion

        /// <summary>
        /// Sets the key first because the parameterless GetByKey reads the current field values.
        /// </summary>
        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        private void ReturnOfBankConfiguration_OnBeforeSave(object Sender, TableAdapterEventArgs e)
        {
            // Lines marked removed are left out, so deleting one duplicate and keeping the other
            // in the same save passes. For example, active priorities 1, 2, 2 throw, but 1, 2 plus
            // a removed 2 do not.
            var fReasons = Reasons.Where(c => c.StateRecord != eState.Removed).ToList();
            if (fReasons.GroupBy(c => c.Priority).Any(c => c.Count() > 1)) throw new Exception("Deve haver somente uma prioridade para cada motivo");
            if (fReasons.GroupBy(c => c.ReasonId).Any(c => c.Count() > 1)) throw new Exception("Deve haver somente um N° de Motivo para cada linha");

            // Field checks run only after the reason checks, so a duplicate-priority error is
            // reported before a blank bank.
            if (Bank == 0) throw new Exception("O campo [Banco] não pode ficar em branco");
            if (string.IsNullOrEmpty(OccurrenceName)) throw new Exception("O campo [Descrição] não pode ficar em branco");
            // Passes the own ID so that updating an existing row does not count as a duplicate of
            // itself.
            if (ExistRecord(Bank, OccurrenceCode, ModeId, ID))
                throw new Exception("Já existe essa configuração cadastrada");
        }

        public bool ExistRecord(int pBank, int pOccurrence, int pModeId, int pID)
        {
            var fTableQuery = new TableQuery(this);
            fTableQuery.Where.Add(new QueryParam(m_Bank, pBank));
            fTableQuery.Where.Add(new QueryParam(m_OccurrenceCode, pOccurrence));
            fTableQuery.Where.Add(new QueryParam(m_ModeId, pModeId));

            var fReturnOfBankConfiguration = FillCollection<ReturnBankConfiguration>(fTableQuery);

            if (!fReturnOfBankConfiguration.IsEmpty())
            {
                // Only the first match is checked. For example, editing ID 5 when the query
                // returns ID 5 gives false (no conflict), while a new row with ID 0 matching ID 5
                // gives true.
                return pID != fReturnOfBankConfiguration.First().ID;
            }

            return false;
        }

        /// <summary>
        /// Returns every configuration for the bank regardless of occurrence or mode. Reasons on
        /// each item depend on whether FillCollection raises OnAfterSelect.
        /// </summary>
        public List<ReturnBankConfiguration> GetByBank(int pBank)
        {
            var fTableQuery = new TableQuery(this);
            fTableQuery.Where.Add(new QueryParam(m_Bank, pBank));

            return FillCollection<ReturnBankConfiguration>(fTableQuery);
        }
    }
}
