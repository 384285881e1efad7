/*
 * Maps a table of e-mail contacts keyed by a company database name and a project, with one row per
 * instance held in TableAdapterField objects behind typed properties. Each GetBy overload builds a
 * TableQuery whose DbName is set to the DbMeldeVel database, adds Where conditions on the same
 * field objects, and returns a list filled from that query.
 */
using System.Collections.Generic;
using System.Data;
using Obberel.DI;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies
{
    /// <summary>
    /// Holds the e-mail contacts for each company database and project. Rows are read from the
    /// DbMeldeVel database, not the company's own database.
    /// </summary>
    public class CompanyEmailToProject: TableAdapter
    {
        /// <summary>
        /// The base constructor gets the prefixed table name and false, and Create is overridden
        /// with an empty body, so calling Create on this adapter does no work.
        /// </summary>
        public CompanyEmailToProject() : base(Definition.TableName, false) { }
        public override void Create() { }

        /// <summary>
        /// Only Id is declared as Int32 with width 11; the other four columns use the string
        /// constructor with length 100.
        /// </summary>
        private readonly TableAdapterField _mId = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 11, 0, true, false);
        private readonly TableAdapterField _mBancoDeDadosDaEmpresa = new TableAdapterField(FieldsName.BancoDeDadosDaEmpresa, FieldsDescription.BancoDeDadosDaEmpresa, 100);
        private readonly TableAdapterField _mProjeto = new TableAdapterField(FieldsName.Projeto, FieldsDescription.Projeto, 100);
        private readonly TableAdapterField _mContato = new TableAdapterField(FieldsName.Contato, FieldsDescription.Contato, 100);
        private readonly TableAdapterField _mEmail = new TableAdapterField(FieldsName.Email, FieldsDescription.Email, 100);
        
        public int Id { get => _mId.GetInt32(); set => _mId.Value = value; }
        /// <summary>
        /// The property is named Empresa, but it reads and writes the BancoDeDadosDaEmpresa column.
        /// </summary>
        public string Empresa { get => _mBancoDeDadosDaEmpresa.GetString(); set => _mBancoDeDadosDaEmpresa.Value = value; }
        public string Projeto { get => _mProjeto.GetString(); set => _mProjeto.Value = value; }
        public string Contato { get => _mContato.GetString(); set => _mContato.Value = value; }
        public string Email { get => _mEmail.GetString(); set => _mEmail.Value = value; }

        /// <summary>
        /// Both conditions go into Where, and the project one uses eCondition.In with the list; for
        /// example, companyDb "X" with ["A","B"] asks for rows of X whose Projeto is A or B.
        /// FillCollection runs on a new instance, not on this one.
        /// </summary>
        public List<CompanyEmailToProject> GetBy(string companyDb, List<string> projectsList)
        {
            var query = new TableQuery(this) { DbName = new DbMeldeVel().DataBaseName };
            query.Where.Add(new QueryParam(_mBancoDeDadosDaEmpresa, companyDb));
            query.Where.Add(new QueryParam(_mProjeto, eCondition.In, projectsList));
            return new CompanyEmailToProject().FillCollection<CompanyEmailToProject>(query);
        }

        /// <summary>
        /// Filters only on the company database, so every project row for that company is returned.
        /// </summary>
        public List<CompanyEmailToProject> GetBy(string companyDb)
        {
            var query = new TableQuery(this) { DbName = new DbMeldeVel().DataBaseName };
            query.Where.Add(new QueryParam(_mBancoDeDadosDaEmpresa, companyDb));
            return new CompanyEmailToProject().FillCollection<CompanyEmailToProject>(query);
        }

        public struct Definition
        {
            /// <summary>
            /// PrefixoDeTabela builds the stored table name, so the real name is its output and not
            /// the bare literal.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("EmpresaEmailPorProjeto");
        }

        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string BancoDeDadosDaEmpresa = "BancoDeDadosDaEmpresa";
            public static readonly string Projeto = "Projeto";
            public static readonly string Contato = "Contato";
            public static readonly string Email = "Email";
        }

        public struct FieldsDescription
        {
            public static readonly string Id = "Id";
            /// <summary>
            /// The display label for the company database column is just "Empresa".
            /// </summary>
            public static readonly string BancoDeDadosDaEmpresa = "Empresa";
            public static readonly string Projeto = "Projeto";
            public static readonly string Contato = "Contato";
            public static readonly string Email = "E-Mail";
        }
    }
}
