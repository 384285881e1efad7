/*
 * Maps a table named Entidade that holds company registration data (legal and trade names, CNPJ,
 * state and municipal registrations) and the SAP company database each row belongs to. The
 * constructor picks the database that holds the table from the shared connection settings; it is
 * not passed in. Rows are read one at a time by Id through GetByKey, or as a list for one company
 * database through GetAll. Create is empty, so the table must already exist.
 */
using Obberel.DI;
using Obberel.DI.B1;

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    /// <summary>
    /// Entitdade da tabela da taxone
    /// </summary>
    internal class TaxOneEntidade : TableAdapter
    {
        #region Definitions
        /// <summary>
        /// Nome das Tabelas (Definições)
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// Nome da Tabela: Entidade
            /// </summary>
            public static readonly string TableName = "Entidade";
        }

        /// <summary>
        /// Nome das colunas (Definições)
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "ID";
            public static readonly string RazaoSocial = "RazaoSocial";
            public static readonly string NomeFantasia = "NomeFantasia";
            public static readonly string Cnpj = "CNPJ";
            public static readonly string Ie = "IE";
            public static readonly string Im = "IM";
            public static readonly string CompanyDb = "CompanyDb";
        }

        /// <summary>
        /// Descrição das Colunas (Definições)
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string Id = "Codigo";
            public static readonly string RazaoSocial = "Razao Social";
            public static readonly string NomeFantasia = "Nome Fantasia";
            public static readonly string Cnpj = "Cnpj";
            public static readonly string Ie = "Inscrição Estadual";
            public static readonly string Im = "Inscrição Municipal";
            public static readonly string CompanyDb = "Empresa Sap";
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public TaxOneEntidade() : base(Definition.TableName, false)
        {
            // Reads Connection.Instance during construction, so the connection must be set up
            // before any instance is created; there is no constructor that takes a database name.
            DBName = GetDbName();
        }
        #endregion

        /// <inheritdoc />
        public override void Create()
        {

        }

        #region Fields
        /// <summary>
        /// Id is the only field marked isPk: true and is an Int32, which GetByKey relies on.
        /// </summary>
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 15, isPk: true);
        private readonly TableAdapterField m_RazaoSocial = new TableAdapterField(FieldsName.RazaoSocial, FieldsDescription.RazaoSocial, 60);
        private readonly TableAdapterField m_NomeFantasia = new TableAdapterField(FieldsName.NomeFantasia, FieldsDescription.NomeFantasia, 60);
        private readonly TableAdapterField m_Cnpj = new TableAdapterField(FieldsName.Cnpj, FieldsDescription.Cnpj, 18);
        private readonly TableAdapterField m_Ie = new TableAdapterField(FieldsName.Ie, FieldsDescription.Ie, 14);
        private readonly TableAdapterField m_Im = new TableAdapterField(FieldsName.Im, FieldsDescription.Im, 50);
        /// <summary>
        /// CompanyDb is the column GetAll filters on, and it links each row to an SAP company
        /// database name.
        /// </summary>
        private readonly TableAdapterField m_CompanyDb = new TableAdapterField(FieldsName.CompanyDb, FieldsDescription.CompanyDb, 50);
        #endregion


        #region Properties
        private string GetDbName()
        {
            // In a hosted environment the table is read from the connection's own company
            // database; otherwise it is read from the fixed database SBO_TaxOne, whatever company
            // the connection points to.
            return Obberel.DI.Connection.Instance.ConnectionParameter.IsHostedEnvironment ? Obberel.DI.Connection.Instance.ConnectionParameter.CompanyDb : "SBO_TaxOne";
        }

        /// <summary>
        /// Preenche a entidade pela chave unica
        /// </summary>
        public bool GetByKey(int id)
        {
            // The key goes into Id first because the inherited GetByKey takes no argument and
            // works from the instance's fields; its bool result is passed back unchanged.
            Id = id;
            return GetByKey();
        }

        /// <summary>
        /// Codigo Interno no Taxone
        /// </summary>
        public int Id
        {
            // Setters only assign the field's Value, and getters convert through GetInt32 or
            // GetString.
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        /// <summary>
        /// Razao Social do cadastro no Taxone
        /// </summary>
        public string RazaoSocial
        {
            get { return m_RazaoSocial.GetString(); }
            set { m_RazaoSocial.Value = value; }
        }

        /// <summary>
        /// Nome Fantasia do cadastro no Taxone
        /// </summary>
        public string NomeFantasia
        {
            get { return m_NomeFantasia.GetString(); }
            set { m_NomeFantasia.Value = value; }
        }

        /// <summary>
        /// CNPJ CPF do cadastro no Taxone
        /// </summary>
        public string Cnpj
        {
            get { return m_Cnpj.GetString(); }
            set { m_Cnpj.Value = value; }
        }

        /// <summary>
        /// Inscrição Estadual do cadastro no Taxone
        /// </summary>
        public string Ie
        {
            get { return m_Ie.GetString(); }
            set { m_Ie.Value = value; }
        }

        /// <summary>
        /// Inscrição Municipal do cadastro no Taxone
        /// </summary>
        public string Im
        {
            get { return m_Im.GetString(); }
            set { m_Im.Value = value; }
        }

        /// <summary>
        /// Codigo da Empresa Sap
        /// </summary>
        public string CompanyDb
        {
            get { return m_CompanyDb.GetString(); }
            set { m_CompanyDb.Value = value; }
        }
        #endregion

        #region Publics
        /// <summary>
        /// Builds a query on this instance's table definition with one condition on m_CompanyDb and
        /// returns a new TaxOneEntidade for each row FillCollection reads; the database searched is
        /// the one chosen by GetDbName, not companyDb.
        /// </summary>
        public List<TaxOneEntidade> GetAll(string companyDb)
        {
            var tq = new TableQuery(this, false);
            tq.Where.Add(new QueryParam(m_CompanyDb, companyDb));

            return FillCollection<TaxOneEntidade>(tq);
        }
        #endregion
    }
}
