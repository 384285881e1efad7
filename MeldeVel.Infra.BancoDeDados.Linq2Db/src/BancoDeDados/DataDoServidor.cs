/*
 * Reads the database server's current date for the logged-in company, picking the SQL text by
 * connection type. DataDoServidor extends Repositorio<DataServidor> but adds no mapping; it runs a
 * raw scalar query through the base class's Executar.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class DataDoServidor : Repositorio<DataServidor>, IDataDoServidor
    {
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly IEmpresaLogada _empresaLogada;

        public DataDoServidor(IControleDeTransacao controleDeTransacao, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados, IEmpresaLogada empresaLogada)
             : base(controleDeTransacao)
        {
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Left empty: DataServidor gets no table mapping, and the raw query in DataAgora needs
        /// none.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public DateTime DataAgora()
        {
            // HANA returns current_date (date only, from the dummy table) while SQL Server returns
            // GETDATE() with the time of day.
            var query = _tiposDeConexaoComBancoDeDados.IsHana() ? "SELECT current_date FROM dummy" : "SELECT GETDATE()";            

            // Runs against the logged-in company database.
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // Execute<DateTime> converts the single scalar result to DateTime.
                var objtoRecuperado = db.Execute<DateTime>(query);
                return objtoRecuperado;
            });
        }
    }

    /// <summary>
    /// Only the repository's type argument; DataAgora returns its DateTime directly and does not
    /// fill this property.
    /// </summary>
    public class DataServidor
    {
        public DateTime DataAgora { get; set; }
    }
}
