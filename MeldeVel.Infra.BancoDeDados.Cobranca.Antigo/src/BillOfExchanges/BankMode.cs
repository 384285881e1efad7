/*
 * Relates each bank's collection-type code to a BoeModeEnum mode, as a table adapter whose table
 * name comes from DataBaseConstants.PrefixoDeTabela. The constructor hooks a handler to
 * OnBeforeLoadValues, and whenever that event is raised the handler replaces InicialValues with
 * six rows for banks "001" and "341". The columns are TableAdapterFields behind typed properties.
 * ModeIdEnum sits on top of ModeId, so the enum and the integer always read and write the same
 * field.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public class BankMode : TableAdapter
    {
        #region Nomes Campos & Fields
        public struct Definition
        {
            /// <summary>
            /// The table name is worked out once, when the struct's static fields are first
            /// initialized, by passing "BankMode" to PrefixoDeTabela.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BankMode");
        }
        /// <summary>
        /// These strings are passed as the first argument of each TableAdapterField below.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string BankCode = "BankCode";          
            public static readonly string TypeCollect = "TypeCollect";           
            public static readonly string TypeCollectDesc = "TypeCollectDesc";
 
            public static readonly string ModeId = "ModeId";


        }
        /// <summary>
        /// These are the second constructor arguments, and unlike in BankFieldOccr they are
        /// Portuguese labels, such as "Modalidade" for ModeId.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ID = "ID";
            public static readonly string BankCode = "Banco";
            public static readonly string TypeCollect = "Tipo de Cobrança";
            public static readonly string TypeCollectDesc = "Descrição";
   
            public static readonly string ModeId = "Modalidade";

        }
        #endregion

        /// <summary>
        /// Every instance runs this constructor and gets its own subscription, including each row
        /// that the handler builds with new BankMode().
        /// </summary>
        public BankMode() : base(Definition.TableName, false)
        {            
            InicialValue = true;
            OnBeforeLoadValues += BankMode_OnBeforeLoadValues;
        }

        /// <summary>
        /// Chaining to this() first means the subscription and InicialValue are already set before
        /// CopyBy takes the values from pBankMode.
        /// </summary>
        public BankMode(BankMode pBankMode) : this()
        {
            this.CopyBy(pBankMode);
        }

        void BankMode_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // A new list is assigned on each call, so raising the event again replaces the rows
            // instead of adding to them.
            InicialValues = new List<TableAdapter>();

            // TypeCollect alone does not pick out one row: "4" appears for both "001" and "341",
            // so a lookup needs both TypeCollect and BankCode. For bank "001", the codes "1", "7"
            // and "8" all give Normal, "2" gives Linked and "4" gives Discounting.
            List<TableAdapter> lBankModes = new List<TableAdapter>
            {
                new BankMode () {TypeCollect = "1", TypeCollectDesc = "Simples",ModeIdEnum =BoeModeEnum.Normal, BankCode = "001" },
                new BankMode () {TypeCollect = "2", TypeCollectDesc = "Vinculada",ModeIdEnum =BoeModeEnum.Linked, BankCode = "001" },
                new BankMode () {TypeCollect = "4", TypeCollectDesc = "Descontada", ModeIdEnum = BoeModeEnum.Discounting, BankCode = "001" },
                new BankMode () {TypeCollect = "7", TypeCollectDesc = "Simples Cart. 17",ModeIdEnum =BoeModeEnum.Normal, BankCode = "001" },
                new BankMode () {TypeCollect = "8", TypeCollectDesc = "Vendor", ModeIdEnum =BoeModeEnum.Normal , BankCode = "001" },
                new BankMode () {TypeCollect = "4", TypeCollectDesc = "Descontada",ModeIdEnum =BoeModeEnum.Discounting, BankCode = "341" }
            };

            // Each row's bank code is set in its own initializer, so no pass over the rows
            // afterwards is needed, unlike in BankFieldOccr.
            InicialValues.AddRange(lBankModes);
        }

        /// <summary>
        /// As in BankFieldOccr, ID is the only column built with DbType.Int32 and the extra
        /// arguments 11, 0, true and true.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(
                                                               FieldsName.ID,
                                                               FieldsDescription.ID,
                                                               DbType.Int32,
                                                               11,
                                                               0,
                                                               true,
                                                               true
                                                               );

        public int Id
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }

        /// <summary>
        /// The size of 3 fits the codes "001" and "341" used in the rows.
        /// </summary>
        private TableAdapterField m_BankCode = new TableAdapterField(
                                                                FieldsName.BankCode,
                                                                FieldsDescription.BankCode,
                                                                3
                                                                );

        public string BankCode
        {
            get { return m_BankCode.GetString(); }
            set { m_BankCode.Value = value; }
        }

        /// <summary>
        /// Size 20, while every code in the rows is a single character.
        /// </summary>
        private TableAdapterField m_TypeCollect = new TableAdapterField(
                                                                FieldsName.TypeCollect,
                                                                FieldsDescription.TypeCollect,
                                                                20                                                               
                                                                );

        public string TypeCollect
        {
            get { return m_TypeCollect.GetString(); }
            set { m_TypeCollect.Value = value; }
        }

        private TableAdapterField m_TypeCollectDesc = new TableAdapterField(
                                                               FieldsName.TypeCollectDesc,
                                                               FieldsDescription.TypeCollectDesc,
                                                               100
                                                               );

        public string TypeCollectDesc
        {
            get { return m_TypeCollectDesc.GetString(); }
            set { m_TypeCollectDesc.Value = value; }
        }

        /// <summary>
        /// Built with only a name, a description and DbType.Int32, with no size argument. It holds
        /// the integer value of the BoeModeEnum set through ModeIdEnum.
        /// </summary>
        private TableAdapterField m_ModeId = new TableAdapterField(
                                                               FieldsName.ModeId,
                                                               FieldsDescription.ModeId,
                                                               DbType.Int32
                                                               );

        public int ModeId
        {
            get { return m_ModeId.GetInt32(); }
            set { m_ModeId.Value = value; }
        }

        public BoeModeEnum ModeIdEnum
        {
            // The cast accepts any stored integer, so a value with no named BoeModeEnum member
            // comes back as an unnamed enum value and does not throw.
            get { return (BoeModeEnum)ModeId; }
            // The enum is boxed to object and converted with To<int>, and the result goes through
            // ModeId, so both properties share m_ModeId.
            set { ModeId = ((object)value).To<int>(); }
        }
    }
}
