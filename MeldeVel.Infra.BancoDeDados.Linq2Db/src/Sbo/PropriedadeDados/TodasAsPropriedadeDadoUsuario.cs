/*
 * Lists, for a given user code, pairs of object type and employee id that the user's employee
 * record is related to through peer, department, team, branch, manager or subordinate links.
 * ObterPor picks the parameter marker syntax for the connected provider and builds the raw SQL
 * around that marker. It then runs the SQL against the logged company's database with one
 * DataParameter named usuario, mapping the TipoObjeto and DonoTitular columns onto
 * PropriedadeDadoUsuario.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.PropriedadeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Data;
using DataConnection = MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DataConnection;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PropriedadeDados
{
    public class TodasAsPropriedadeDadoUsuario : Repositorio<PropriedadeDadoUsuario>, ITodasAsPropriedadeDadoUsuario
    {
        private readonly IEmpresaLogada _empresaLogada;
        public TodasAsPropriedadeDadoUsuario(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// The marker appears in all six branches of the query while only one DataParameter is
        /// passed. An unknown user code gives an empty list, because every branch inner-joins on
        /// the user row.
        /// </summary>
        public List<PropriedadeDadoUsuario> ObterPor(string usuario)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                string query = ObterQueryPropriedadeDados(ObterMarcadorParametro(db, "usuario"));
                return db.Query<PropriedadeDadoUsuario>(query, new DataParameter("usuario", usuario)).ToList();
            });
        }

        private static string ObterMarcadorParametro(DataConnection db, string nome)
        {
            string provedor = db.DataProvider?.Name ?? string.Empty;
            return provedor.IndexOf("Hana", StringComparison.OrdinalIgnoreCase) >= 0 ? ":" + nome : "@" + nome;
        }

        /// <summary>
        /// The argument is the parameter marker, not the user code. The code itself reaches the
        /// database only through the DataParameter bound in ObterPor.
        /// </summary>
        private string ObterQueryPropriedadeDados(string usuario)
        {
            // Each UNION ALL branch starts from HEM5 rows whose flag for that relation is not 'N'
            // and finds the user's employee through OUSR.USERID = OHEM.userId. It then collects
            // related employees: those with the same manager, the same dept, a shared teamID in
            // HTM1 or a shared BPLId in HEM10, plus the employee's own manager and the employees
            // whose manager is this employee. The same-manager, dept, team and branch branches can
            // also return the user's own empID. RelationType is only a label inside the subquery.
            // The outer GROUP BY on Object and empID drops it and merges duplicates, so an
            // employee found as both peer and department colleague for the same object comes back
            // once.
            string query = @"SELECT
                               T.""Object"" as ""TipoObjeto"",
                               T.""empID"" as ""DonoTitular""
                              From
                              (
                              SELECT
                               T0.""Object"",
                               T2.""empID"",
                               'S' as ""RelationType"" --- Par
                              From ""HEM5"" T0
                              INNER JOIN
                                   ""OHEM"" T1 ON T0.""empID""=T1.""empID""
                              INNER JOIN
                                   ""OHEM"" T2 ON T2.""manager""=T1.""manager""
                              INNER JOIN
                              ""OUSR"" T4 ON T1.""userId""=T4.""USERID""
                              WHERE T0.""Peer""!='N'
                                AND T4.""USER_CODE""=" + usuario + @"
                              UNION ALL
                              SELECT
                               T0.""Object"",
                               T2.""empID"",
                               'D' as ""RelationType"" --- Departamento
                              From ""HEM5"" T0
                              INNER JOIN
                                   ""OHEM"" T1 ON T0.""empID""=T1.""empID""
                              INNER JOIN
                                   ""OHEM"" T2 ON T2.""dept""=T1.""dept""
                              INNER JOIN
                              ""OUSR"" T4 ON T1.""userId""=T4.""USERID""
                              WHERE T0.""Dept""!='N'
                                ANd T4.""USER_CODE""= " + usuario + @"
                              UNION ALL
                              SELECT
                               T0.""Object"",
                               T3.""empID"",
                                'T' as ""RelationType"" --- Equipe
                              From ""HEM5"" T0
                              INNER JOIN
                                   ""OHEM"" T1 ON T0.""empID""=T1.""empID""
                              INNER JOIN
                                   ""HTM1"" T2 ON T2.""empID""=T1.""empID""
                              INNER JOIN
                                   ""HTM1"" T3 ON T2.""teamID""=T3.""teamID""
                              INNER JOIN
                              ""OUSR"" T4 ON T1.""userId""=T4.""USERID""
                              WHERE T0.""Team""!='N'
                                ANd T4.""USER_CODE""= " + usuario + @"
                              UNION ALL
                              SELECT
                               T0.""Object"",
                               T3.""empID"",
                                'B' as ""RelationType"" --- Filial
                              From ""HEM5"" T0
                              INNER JOIN
                                   ""OHEM"" T1 ON T0.""empID""=T1.""empID""
                              INNER JOIN
                                   ""HEM10"" T2 ON T2.""empID""=T1.""empID""
                              INNER JOIN
                                   ""HEM10"" T3 ON T2.""BPLId""=T3.""BPLId""
                              INNER JOIN
                              ""OUSR"" T4 ON T1.""userId""=T4.""USERID""
                              WHERE T0.""Branch"" !='N'
                                ANd T4.""USER_CODE""=" + usuario + @"
                              UNION ALL
                              SELECT
                               T0.""Object"",
                               T2.""empID"",
                               'M' as ""RelationType"" --- Gerente
                              From ""HEM5"" T0
                              INNER JOIN
                                   ""OHEM"" T1 ON T0.""empID""=T1.""empID""
                              INNER JOIN
                                   ""OHEM"" T2 ON T2.""empID""=T1.""manager""
                              INNER JOIN
                              ""OUSR"" T4 ON T1.""userId""=T4.""USERID""
                              WHERE T0.""Manager""!='N'
                                ANd T4.""USER_CODE""= " + usuario + @"
                              UNION ALL
                              SELECT
                               T0.""Object"",
                               T2.""empID"",
                               'S' as ""RelationType"" --- Subordinado
                              From ""HEM5"" T0
                              INNER JOIN
                                   ""OHEM"" T1 ON T0.""empID""=T1.""empID""
                              INNER JOIN
                                   ""OHEM"" T2 ON T2.""manager""=T1.""empID""
                              INNER JOIN
                              ""OUSR"" T4 ON T1.""userId""=T4.""USERID""
                              WHERE T0.""Subord""!='N'
                                ANd T4.""USER_CODE""= " + usuario + @"
                              ) T
                              Group by T.""Object"",T.""empID""";
            return query;
        }
    }
}
