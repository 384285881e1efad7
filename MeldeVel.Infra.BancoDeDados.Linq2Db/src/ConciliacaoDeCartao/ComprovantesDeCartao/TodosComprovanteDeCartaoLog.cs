/*
 * Reads and writes ComprovanteDeCartaoLog records through the inherited Repositorio methods,
 * passing the CompanyDb of the injected IEmpresaLogada into every call so each lookup, insert and
 * removal targets that database.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao
{
    public class TodosComprovanteDeCartaoLog : Repositorio<ComprovanteDeCartaoLog>, ITodosComprovanteDeCartaoLog
    {
        /// <summary>
        /// Read on every call rather than cached, so each operation uses whatever CompanyDb it
        /// reports at that moment.
        /// </summary>
        readonly IEmpresaLogada _empresaLogada;

        public TodosComprovanteDeCartaoLog(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Adds no fluent mapping of its own for ComprovanteDeCartaoLog.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public ComprovanteDeCartaoLog ObterPor(int codigo)
        {
            // Matches on Codigo through ObterSimplesPor, which yields a single entity rather than
            // a list.
            return ObterSimplesPor(_empresaLogada.CompanyDb, l => l.Codigo == codigo);
        }

        public List<ComprovanteDeCartaoLog> ObterPorComprovante(int comprovanteId)
        {
            // Filters on ComprovanteId, so every log entry tied to one comprovante id comes back
            // together.
            return ObterPor(_empresaLogada.CompanyDb, l => l.ComprovanteId == comprovanteId);
        }

        public List<ComprovanteDeCartaoLog> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public void Incluir(List<ComprovanteDeCartaoLog> comprovanteDeCartaoLog)
        {
            // The list is copied to an array for the base call; a null list throws
            // NullReferenceException here before anything is written.
            Incluir(_empresaLogada.CompanyDb, comprovanteDeCartaoLog.ToArray());
        }

        public void Remover(List<ComprovanteDeCartaoLog> comprovanteDeCartaoLog)
        {
            // Same conversion as Incluir, with the same failure on a null list.
            Remover(_empresaLogada.CompanyDb, comprovanteDeCartaoLog.ToArray());
        }
    }
}
