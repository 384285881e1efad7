/*
 * Runs a database procedure that validates one remittance and returns the first string it
 * produces. The constructor fixes the procedure name for the environment. Each call builds the two
 * parameters with a prefix chosen by database type, then runs the procedure through the base
 * repository's Executar on the add-on database.
 */
using System.Collections.Generic;
using System.Linq;

using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;

using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca
{
    public class TodaValidacaoRemessaCobranca : Repositorio<string>, ITodaValidacaoRemessaCobranca
    {
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaProcedure = "RemittanceValitation";

        public TodaValidacaoRemessaCobranca(IControleDeTransacao controleDeTransacao,
                                         ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
                                         IBancoDeDadosAddon bancoDeDadosAddon,
                                         ITipoDeAmbiente tipoDeAmbiente
        ) : base(controleDeTransacao)
        {
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // Replaces the default name with the environment's variant and wraps it in double
            // quotes, so the database reads it as a delimited identifier and uses its exact
            // spelling.
            _nomeDaProcedure = "\"" + tipoDeAmbiente.ObterPrefixoDaMigrationCobranca(_nomeDaProcedure) + "\"";
        }

        /// <summary>
        /// No entity mapping is registered because the procedure's result is read as a plain
        /// string.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public string ObterValidacaoRemessa(string companyDb, int remessaId)
        {
            DataParameter[] parameros = ObteParametros(companyDb, remessaId);
            // FirstOrDefault yields null when the procedure returns no rows.
            return Executar<string>(_bancoDeDadosAddon.BancoDeDados, db => db.QueryProc<string>(_nomeDaProcedure, parameros).FirstOrDefault());
        }

        private DataParameter[] ObteParametros(string companyDb, int remessaId)
        {
            List<DataParameter> value = new List<DataParameter>();

            // When IsHana reports true, the parameter names take a ':' prefix, otherwise '@'; both
            // branches pass the same two values in the same order.
            if (!_tiposDeConexaoComBancoDeDados.IsHana())
            {
                value.Add(new DataParameter("@pCompanyDb", companyDb));
                value.Add(new DataParameter("@pRemittanceId", remessaId));
                return value.ToArray();
            }
            else
            {
                value.Add(new DataParameter(":pCompanyDb", companyDb));
                value.Add(new DataParameter(":pRemittanceId", remessaId));
                return value.ToArray();
            }
        }
    }
}
