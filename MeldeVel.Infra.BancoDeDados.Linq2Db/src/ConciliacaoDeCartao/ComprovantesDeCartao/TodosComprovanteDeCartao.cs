/*
 * Reads, inserts and updates card receipts in the company databases given by the context objects.
 * Reads filter by receipt id in the logged company's database. Inserts and the update's outer
 * execution use the SAP-connected company's database instead. The update first sends a date-format
 * statement on non-HANA servers, so date values are read as year-month-day, and then updates the
 * receipts.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Data;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao
{
    public class TodosComprovanteDeCartao : Repositorio<ComprovanteDeCartao>, ITodosComprovanteDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;

        public TodosComprovanteDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IEmpresaDoSapConectada empresaDoSapConectada, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _empresaDoSapConectada = empresaDoSapConectada;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        /// <summary>
        /// Registers no fluent mapping for this entity, unlike the other repositories here, which
        /// set a table name and a key.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ComprovanteDeCartao> ObterPor(List<int> comprovanteId)
        {
            // The list's Contains becomes a membership filter on ComprovanteId, so one query
            // returns every requested receipt.
            return ObterPor(_empresaLogada.CompanyDb, x => comprovanteId.Contains(x.ComprovanteId));
        }

        public void Incluir(ComprovanteDeCartao[] comprovantesDeCartao)
        {
            IncluirBook(_empresaDoSapConectada.CompanyDb, comprovantesDeCartao);
        }

        public void Atualizar(ComprovanteDeCartao[] comprovantesDeCartao)
        {
            Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                // SET DATEFORMAT is SQL Server syntax, so it is skipped when the connection type
                // is HANA.
                if(!_tiposDeConexaoComBancoDeDados.IsHana())
                    db.Execute("SET DATEFORMAT YMD;");
                Atualizar(_empresaLogada.CompanyDb, comprovantesDeCartao);
                return null;
            });
        }
    }
}
