/*
 * Maps one line of a remittance: a row that ties a bill of exchange to a remittance and keeps
 * per-line values such as due date, installment amount, commissioned discount as both an amount
 * and a percentage, an NFS-e number and a cancel status. The class has no event handlers of its
 * own. Remittance loads these rows by RemittanceID after a select, stamps RemittanceID on each
 * before saving them, and joins this table on BillOfExchange and RemittanceID when listing a
 * remittance's bills.
 */
using System;
using System.Text;
using Obberel.DI;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances
{
    public class RemittanceBillOfExchange : TableAdapter 
    {
        public RemittanceBillOfExchange()
            : base(Definition.TableName, false)
        {
        }

        public struct Definition
        {
            public static readonly String TableName = DataBaseConstants.PrefixoDeTabela("RemittanceBillOfExchange");
        }

        #region Fields

        /// <summary>
        /// Key column; unlike the other fields it is declared with a null description, and
        /// Remittance.GetBOEs exposes it as LineId.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, null, DbType.Int32, 11, 0, true, true);
        public int ID { get { return m_ID.GetInt32(); } set { m_ID.Value = value; } }

        /// <summary>
        /// The bill's foreign key column is named BillOfExchange, not BillOfExchangeID, so queries
        /// must go through FieldsName.BillOfExchangeID rather than the property name, as
        /// Remittance.GetBOEs does.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly String BillOfExchangeID = "BillOfExchange";
            public static readonly String RemittanceID = "RemittanceID";
            public static readonly String CancelBoeStatus = "CancelBoeStatus";
            public static readonly String BoeDueDate = "BoeDueDate";
            public static readonly String BoeInstallmentValue = "BoeInstallmentValue";
            public static readonly String DescontoComissionadoValor = "DescontoComissionadoValor";
            public static readonly String DescontoComissionadoPercentual = "DescontoComissionadoPercentual";
            public static readonly String NumeroNfse = "NumeroNfse";
        }
        /// <summary>
        /// Labels passed as the second TableAdapterField argument; several simply repeat the column
        /// name.
        /// </summary>
        public struct Description
        {
            public static readonly string ID = "ID";
            public static readonly String BillOfExchangeID = "Boleto";
            public static readonly String RemittanceID = "Lote de Remessa";
            public static readonly String CancelBoeStatus = "CancelBoeStatus";
            public static readonly String BoeDueDate = "BoeDueDate";
            public static readonly String BoeInstallmentValue = "BoeInstallmentValue";
            public static readonly String DescontoComissionadoValor = "Desconto Comissionado";
            public static readonly String DescontoComissionadoPercentual = "Desconto Comissionado %";
            public static readonly String NumeroNfse = "Número da NFS-e";
        }

        #endregion

        #region Atributos

        private TableAdapterField m_RemittanceID = new TableAdapterField(FieldsName.RemittanceID, Description.RemittanceID, DbType.Int32);
        public int RemittanceID { get { return m_RemittanceID.GetInt32(); } set { m_RemittanceID.Value = value; } }

        private TableAdapterField m_BillOfExchangeID = new TableAdapterField(FieldsName.BillOfExchangeID, Description.BillOfExchangeID, DbType.Int64);
        public int BillOfExchangeID { get { return m_BillOfExchangeID.GetInt32(); } set { m_BillOfExchangeID.Value = value; } }

        private TableAdapterField m_CancelBoeStatus = new TableAdapterField(FieldsName.CancelBoeStatus, Description.CancelBoeStatus, DbType.Int64);
        /// <summary>
        /// Stored as an integer and cast to BoeStatusEnum on read; an integer with no enum member
        /// comes back as that raw value.
        /// </summary>
        public BoeStatusEnum CancelBoeStatus{ 
            get { return (BoeStatusEnum)m_CancelBoeStatus.GetInt32(); } 
            set { m_CancelBoeStatus.Value = value.To<int>(); } 
        }

        private TableAdapterField m_BoeDueDate = new TableAdapterField(FieldsName.BoeDueDate, Description.BoeDueDate, DbType.DateTime);
        public DateTime BoeDueDate { get { return m_BoeDueDate.GetDateTime(); } set { m_BoeDueDate.Value = value; } }

        /// <summary>
        /// Read by Remittance.GetBOEs(int, string) as a column of its DataTable, next to LineId.
        /// </summary>
        private TableAdapterField m_BoeInstallmentValue = new TableAdapterField(FieldsName.BoeInstallmentValue, Description.BoeInstallmentValue, DbType.Decimal);
        public decimal BoeInstallmentValue { get { return m_BoeInstallmentValue.GetDecimal(); } set { m_BoeInstallmentValue.Value = value; } }

        private TableAdapterField m_DescontoComissionadoValor = new TableAdapterField(FieldsName.DescontoComissionadoValor, Description.DescontoComissionadoValor, DbType.Decimal);
        public decimal DescontoComissionadoValor { get { return m_DescontoComissionadoValor.GetDecimal(); } set { m_DescontoComissionadoValor.Value = value; } }

        /// <summary>
        /// The discount is kept in two separate decimal columns, amount and percentage; nothing
        /// here derives one from the other.
        /// </summary>
        private TableAdapterField m_DescontoComissionadoPercentual = new TableAdapterField(FieldsName.DescontoComissionadoPercentual, Description.DescontoComissionadoPercentual, DbType.Decimal);
        public decimal DescontoComissionadoPercentual { get { return m_DescontoComissionadoPercentual.GetDecimal(); } set { m_DescontoComissionadoPercentual.Value = value; } }

        private TableAdapterField m_NumeroNfse = new TableAdapterField(FieldsName.NumeroNfse, Description.NumeroNfse, 250);
        public string NumeroNfse { get => m_NumeroNfse.GetString(); set => m_NumeroNfse.Value = value; }

        #endregion
    }
}
