/*
 * Reads a document number through a stored procedure. GetDocNumberService builds a GetDocNumber
 * object and copies in the company database, the numeric object type, the table suffix looked up
 * for that type, the document entry and the installment. It runs the procedure with results and
 * turns the first cell of the first row into a string. GetDocNumber itself only declares the five
 * parameters and the procedure name and file.
 */
using System;
using Obberel.DI;
using Obberel.DI.B1.Documents;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Scripts
{
    public class GetDocNumberService
    {
        public string GetDocNumber(string companyDb, eDocumentObjectType objId, int docEntry, int installmentId)
        {
            GetDocNumber docNumber = DbMeldeVel.CreateObject<GetDocNumber>();

            docNumber.CompanyDb = companyDb;
            docNumber.ObjId = objId.To<int>();
            // The suffix is looked up from the same objId, so ObjId and TblSuffix describe the
            // same kind of document.
            docNumber.TblSuffix = DocumentObjectType.GetTableNameSufix(objId);
            docNumber.DocEntry = docEntry;
            docNumber.InstallmentId = installmentId;

            docNumber.Execute(true);

            // An empty result set gives string.Empty, and a database null in the first cell also
            // gives an empty string, since DBNull.ToString returns one.
            return docNumber.Result.Rows.Count > 0 ? docNumber.Result.Rows[0][0].ToString() : string.Empty;
        }
    }

    public class GetDocNumber : StoredProcedure
    {
        #region constructor
        private TableAdapterField m_CompanyDb = new TableAdapterField(FieldName.pCompanyDb, FieldName.pCompanyDb, 128); //--> pCompanyDb
        private TableAdapterField m_ObjId = new TableAdapterField(FieldName.pObjId, FieldName.pObjId, System.Data.DbType.Int32); //--> pObjId
        private TableAdapterField m_TblSuffix = new TableAdapterField(FieldName.pTblSuffix, FieldName.pTblSuffix, 3); //--> pTblSuffix
        private TableAdapterField m_DocEntry = new TableAdapterField(FieldName.pDocEntry, FieldName.pDocEntry, System.Data.DbType.Int32); //--> pDocEntry
        private TableAdapterField m_InstallmentId = new TableAdapterField(FieldName.pInstallmentId, FieldName.pInstallmentId, System.Data.DbType.Int32); //--> pInstallmentId
        /// <summary>
        /// The procedure name and the file name passed to the base are both GetDocNumber, and
        /// OnlyCreate is set on every instance.
        /// </summary>
        public GetDocNumber() : base(Defintion.Name, new string[] { Defintion.File }) { base.OnlyCreate = true; }
        #endregion

        #region properties
        public string CompanyDb { get { return m_CompanyDb.GetString(); } set { m_CompanyDb.Value = value; } } //--> pCompanyDb
        public int ObjId { get { return m_ObjId.GetInt32(); } set { m_ObjId.Value = value; } } //--> pObjId
        public string TblSuffix { get { return m_TblSuffix.GetString(); } set { m_TblSuffix.Value = value; } } //--> pTblSuffix
        public int DocEntry { get { return m_DocEntry.GetInt32(); } set { m_DocEntry.Value = value; } } //--> pDocEntry
        public int InstallmentId { get { return m_InstallmentId.GetInt32(); } set { m_InstallmentId.Value = value; } } //--> pInstallmentId
        #endregion

        #region methods
        /// <summary>
        /// Only forwards to the base Execute, keeping true as the default so callers get a result
        /// table unless they pass false.
        /// </summary>
        public override bool Execute(bool withResult = true){ return base.Execute(withResult); }
        #endregion

        #region definition
        public struct Defintion
        {
            public const string Name = "GetDocNumber";
            public const string File = "GetDocNumber";
        }
        public struct FieldName
        {
            public const string pCompanyDb = "pCompanyDb";
            public const string pObjId = "pObjId";
            public const string pTblSuffix = "pTblSuffix";
            public const string pDocEntry = "pDocEntry";
            public const string pInstallmentId = "pInstallmentId";
        }
        #endregion
    }
}
