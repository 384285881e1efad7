/*
 * Maps one row of a prefixed table of occurrence reasons, each holding its own id, the id of the
 * return occurrence it belongs to, a short code and a longer description. The class only exposes
 * those four columns as properties backed by TableAdapterField, and loading and saving come from
 * the TableAdapter base.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public class ReturnBankOcurrenceReason : TableAdapter
    {
        #region definition
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela(nameof(ReturnBankOcurrenceReason));
            /// <summary>
            /// TableNameOld holds the prefixed name OccurrenceReasons, while the constructor binds
            /// the adapter to TableName, which is derived from the class name.
            /// </summary>
            public static readonly string TableNameOld = DataBaseConstants.PrefixoDeTabela("OccurrenceReasons");
        }
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string ReturnOfBankOccId = "ReturnOfBankOccId";
            public static readonly string Code = "Code";
            public static readonly string Description = "Description";
        }
        public struct FieldsDescription
        {
            public static readonly string ID = "Id";
            public static readonly string ReturnOfBankOccId = "Id do Retorno";
            /// <summary>
            /// Code is labelled Id, the same text as the ID field, so the two columns are told
            /// apart by their names, not by their labels.
            /// </summary>
            public static readonly string Code = "Id";
            public static readonly string Description = "Descrição da Ocorrência";
        }

        #endregion

        #region constructor
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true); //--> ID
        private TableAdapterField m_ReturnOfBankOccId = new TableAdapterField(FieldsName.ReturnOfBankOccId, FieldsDescription.ReturnOfBankOccId, DbType.Int32); //--> Id do Retorno
        private TableAdapterField m_Code = new TableAdapterField(FieldsName.Code, FieldsDescription.Code, 60); //--> Id
        private TableAdapterField m_Description = new TableAdapterField(FieldsName.Description, FieldsDescription.Description, 400); //--> Descrição da Ocorrência
        public ReturnBankOcurrenceReason() : base(Definition.TableName, false) { }
        #endregion

        #region properties
        public int ID { get { return m_ID.GetInt32(); } set { m_ID.Value = value; } } //--> ID
        /// <summary>
        /// Links this reason to its return occurrence through that occurrence's integer id.
        /// </summary>
        public int ReturnOfBankOccId { get { return m_ReturnOfBankOccId.GetInt32(); } set { m_ReturnOfBankOccId.Value = value; } } //--> Id do Retorno
        public string Code { get { return m_Code.GetString(); } set { m_Code.Value = value; } } //--> Id
        public string Description { get { return m_Description.GetString(); } set { m_Description.Value = value; } } //--> Descrição da Ocorrência
        #endregion
    }
}
