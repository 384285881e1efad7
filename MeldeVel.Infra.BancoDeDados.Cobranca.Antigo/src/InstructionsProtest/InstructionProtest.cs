/*
 * Maps a table of protest instructions, each with a description, a number of days and three
 * boolean options. The fields are TableAdapterField values, and the properties read and write
 * them. One handler is attached to both the before-add and before-update events, so the same
 * checks guard inserts and updates, and a failing check throws before the row is written.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.DI.B1.Documents;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.InstructionsProtest
{
    public class InstructionProtest : TableAdapter
    {
        /// <summary>
        /// Id is built with length 11, default 0 and two true flags, unlike the other fields;
        /// Description holds up to 60 characters.
        /// </summary>
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, DescriptionName.Id, System.Data.DbType.Int32, 11, 0, true, true);
        private readonly TableAdapterField m_Description = new TableAdapterField(FieldsName.Description, DescriptionName.Description, 60);
        private readonly TableAdapterField m_Days = new TableAdapterField(FieldsName.Days, DescriptionName.Days, System.Data.DbType.Int32);
        private readonly TableAdapterField m_ProtestInBusinessDays = new TableAdapterField(FieldsName.ProtestInBusinessDays, DescriptionName.ProtestInBusinessDays, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_MessageProtest = new TableAdapterField(FieldsName.MessageProtest, DescriptionName.MessageProtest, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_NaoProtesta = new TableAdapterField(FieldsName.NaoProtesta, DescriptionName.NaoProtesta, System.Data.DbType.Boolean);

        public InstructionProtest() :
            base(Definition.TableName)
        {
            OnBeforeAdd += ProtestSource_OnBeforeSave;
            OnBeforeUpdate += ProtestSource_OnBeforeSave;
        }

        /// <summary>
        /// Checks Description first, then Days. Null, empty or whitespace text such as "   "
        /// throws. Days fails only when it is exactly 0, so a negative count passes. The boolean
        /// properties are not checked.
        /// </summary>
        private void ProtestSource_OnBeforeSave(object sender, TableAdapterEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Description)) throw new Exception("Descrição do grupo é obrigatório.");
            if (Days == 0) throw new Exception("Dias de protesto é obrigatório.");
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("InstructionProtest");
        }

        /// <summary>
        /// Database column names; each field pairs one of these with the member of the same name in
        /// DescriptionName, which holds the display label.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string Description = "Description";
            public static readonly string Days = "Days";
            public static readonly string ProtestInBusinessDays = "ProtestInBusinessDays";
            public static readonly string MessageProtest = "MessageProtest";
            public static readonly string NaoProtesta = "NaoProtesta";
        }
        public struct DescriptionName
        {
            public static readonly string Id = "Código";
            public static readonly string Description = "Descrição";
            public static readonly string Days = "Dias";
            public static readonly string ProtestInBusinessDays = "Protesto em Dias Úteis";
            public static readonly string MessageProtest = "Mensagem de Protesto";
            public static readonly string NaoProtesta = "Não Protesta";
        }

        #region - Properties -

        public int Id
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        public string Description
        {
            get { return m_Description.GetString(); }
            set { m_Description.Value = value; }
        }

        /// <summary>
        /// Read as Int32; an unset or zero value makes the save handler throw.
        /// </summary>
        public int Days
        {
            get { return m_Days.GetInt32(); }
            set { m_Days.Value = value; }
        }

        public bool ProtestInBusinessDays
        {
            get { return m_ProtestInBusinessDays.GetBoolean(); }
            set { m_ProtestInBusinessDays.Value = value; }
        }

        public bool MessageProtest
        {
            get { return m_MessageProtest.GetBoolean(); }
            set { m_MessageProtest.Value = value; }
        }

        public bool NaoProtesta
        {
            get { return m_NaoProtesta.GetBoolean(); }
            set { m_NaoProtesta.Value = value; }
        }

        #endregion
    }
}
