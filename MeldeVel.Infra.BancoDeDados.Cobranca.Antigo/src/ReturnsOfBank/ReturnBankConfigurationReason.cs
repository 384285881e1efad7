/*
 * Maps one row of a prefixed configuration-reason table that ties a return configuration to a
 * reason code, its text, a priority, a situation, a mode and a status. Mode and status each have
 * two views over one stored integer, a raw int property and an enum property, so writing either
 * one changes the same column. The constructor hooks one validation handler to both the before-add
 * and before-update events, so inserts and updates pass the same checks and raise an exception
 * when a required value is missing.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public class ReturnBankConfigurationReason : TableAdapter
    {
        #region definition
        public struct Definition
        {
            /// <summary>
            /// Unlike the sibling row types, the name is a literal rather than nameof, so the table
            /// stays ReturnOfBankConfigurationReason even though the class is called
            /// ReturnBankConfigurationReason.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ReturnOfBankConfigurationReason");
        }
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string ReturnConfigId = "ReturnConfigId";
            public static readonly string Priority = "Priority";
            public static readonly string ReasonId = "ReasonId";
            public static readonly string ReasonName = "ReasonName";
            public static readonly string SituationId = "SituationId";
            public static readonly string ModeId = "ModeId";
            public static readonly string StatusId = "StatusId";
        }
        public struct FieldsDescription
        {
            public static readonly string Id = "Código";
            public static readonly string ReturnConfigId = "N° Configuração do Retorno";
            public static readonly string Priority = "Prioridade";
            public static readonly string ReasonId = "N° do Motivo";
            public static readonly string ReasonName = "Descrição";
            public static readonly string SituationId = "Situação";
            public static readonly string ModeId = "Modalidade";
            public static readonly string StatusId = "Status";
        }
        #endregion

        #region constructor
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 11, 0, true, true);
        private readonly TableAdapterField m_ReturnConfigId = new TableAdapterField(FieldsName.ReturnConfigId, FieldsDescription.ReturnConfigId, DbType.Int32);
        private readonly TableAdapterField m_Priority = new TableAdapterField(FieldsName.Priority, FieldsDescription.Priority, DbType.Int32);
        private readonly TableAdapterField m_ReasonId = new TableAdapterField(FieldsName.ReasonId, FieldsDescription.ReasonId, 5);
        private readonly TableAdapterField m_ReasonName = new TableAdapterField(FieldsName.ReasonName, FieldsDescription.ReasonName, 300);
        private readonly TableAdapterField m_SituationId = new TableAdapterField(FieldsName.SituationId, FieldsDescription.SituationId, DbType.Int32);
        private readonly TableAdapterField m_ModeId = new TableAdapterField(FieldsName.ModeId, FieldsDescription.ModeId, DbType.Int32);
        private readonly TableAdapterField m_StatusId = new TableAdapterField(FieldsName.StatusId, FieldsDescription.StatusId, DbType.Int32);

        public ReturnBankConfigurationReason() : base(Definition.TableName, false)
        {
            // Because the same handler is subscribed to both events, a rule added to it applies to
            // inserts and updates alike.
            OnBeforeUpdate += ReturnOfBankConfiguration_OnBeforeSave;
            OnBeforeAdd += ReturnOfBankConfiguration_OnBeforeSave;
        }

        #endregion

        #region Propriedades
        public int Id
        {
            get
            {
                return m_Id.GetInt32();
            }
            set
            {
                m_Id.Value = value;
            }
        }

        public int ReturnConfigId
        {
            get
            {
                return m_ReturnConfigId.GetInt32();
            }
            set
            {
                m_ReturnConfigId.Value = value;
            }
        }

        public int Priority
        {
            get
            {
                return m_Priority.GetInt32();
            }
            set
            {
                m_Priority.Value = value;
            }
        }

        public string ReasonId
        {
            get
            {
                return m_ReasonId.GetString();
            }
            set
            {
                m_ReasonId.Value = value;
            }
        }

        public string ReasonName 
        {
            get
            {
                return m_ReasonName.GetString();
            }
            set
            {
                m_ReasonName.Value = value;
            }
        }

        public int SituationId
        {
            get
            {
                return m_SituationId.GetInt32();
            }
            set
            {
                m_SituationId.Value = value;
            }
        }

        public int ModeId
        {
            get
            {
                return m_ModeId.GetInt32();
            }
            set
            {
                m_ModeId.Value = value;
            }
        }

        /// <summary>
        /// Shares m_ModeId with ModeId; the getter casts the stored integer straight to
        /// BoeModeEnum, so an integer with no named member still comes back as that raw enum value.
        /// </summary>
        public BoeModeEnum ModeEnum
        {
            get
            {
                return (BoeModeEnum)m_ModeId.GetInt32();
            }
            set
            {
                m_ModeId.Value = value.To<int>();
            }
        }

        public int StatusId
        {
            get
            {
                return m_StatusId.GetInt32();
            }
            set
            {
                m_StatusId.Value = value;
            }
        }

        /// <summary>
        /// Shares m_StatusId with StatusId and converts the same way as ModeEnum, so setting
        /// StatusEnum changes what StatusId returns and the reverse.
        /// </summary>
        public BoeStatusEnum StatusEnum
        {
            get
            {
                return (BoeStatusEnum)m_StatusId.GetInt32();
            }
            set
            {
                m_StatusId.Value = value.To<int>();
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Checks run in a fixed order and the first failure throws, so only one problem is
        /// reported per save: with ReturnConfigId 0 and ReasonId empty, the message names [Banco]
        /// and the reason is never checked.
        /// </summary>
        private void ReturnOfBankConfiguration_OnBeforeSave(object sender, TableAdapterEventArgs e)
        {
            if (ReturnConfigId == 0)
                throw new Exception("O campo [Banco] não pode ficar em branco");

            // IsNullOrWhiteSpace rejects a reason made only of spaces as well as a null or empty
            // one.
            if (string.IsNullOrWhiteSpace(ReasonId))
                throw new Exception("O campo [Motivo] não pode ficar em banco");

            // Status and mode are tested through their enum views, so only the None member is
            // refused and any other stored integer passes.
            if (StatusEnum == BoeStatusEnum.None)
                throw new Exception("O campo [Status] não pode ser [Não Informado]");

            if (ModeEnum == BoeModeEnum.None)
                throw new Exception("O campo [Modalidade] não pode ser [Não definido]");

            // Only zero is refused here; the check does not look at the sign of the priority.
            if (Priority == 0)
                throw new Exception("O campo [Prioridade] não pode ficar em banco ou com zero [0]");
        }
        #endregion
    }
}
