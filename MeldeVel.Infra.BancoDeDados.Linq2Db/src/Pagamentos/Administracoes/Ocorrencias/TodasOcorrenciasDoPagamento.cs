/*
 * Reads and writes payment occurrence records in the database named by the logged company's
 * CompanyDb, which every public method passes to the inherited Executar, Incluir, Atualizar or
 * Remover. Queries start from ObterQuery, which returns the whole table. They then filter by
 * boleto, transfer or client transfer key and sort by Codigo in descending order. Each query calls
 * ToList or FirstOrDefault inside the Executar delegate, so rows are fetched before Executar
 * returns rather than enumerated later.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Ocorrencias
{
    public class TodasOcorrenciasDoPagamento : Repositorio<OcorrenciasDoPagamento>, ITodasOcorrenciasDoPagamento
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasOcorrenciasDoPagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Left empty, so this repository registers no fluent mapping of its own for
        /// OcorrenciasDoPagamento.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public IEnumerable<OcorrenciasDoPagamento> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                var query = ObterQuery(db);
                return query.OrderByDescending(x => x.Codigo).ToList();
            });
        }

        public IEnumerable<OcorrenciasDoPagamento> ObterPorPagamento(int chaveBoleto)
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                var query = ObterQuery(db);
                return query.Where(x => x.ChaveBoleto == chaveBoleto).OrderByDescending(x => x.Codigo).ToList();
            });
        }

        /// <summary>
        /// Both the filters and the correlated subquery below start from this unfiltered table
        /// query.
        /// </summary>
        private IQueryable<OcorrenciasDoPagamento> ObterQuery(DataConnection db)
        {
            var ocorrenciasDoPagamento = ObterTabela(db);
            return ocorrenciasDoPagamento;
        }

        public List<OcorrenciasDoPagamento> ObterPorTransferencia(int chaveTransferencia)
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                var query = ObterQuery(db);
                return query.Where(x => x.ChaveTransferencia == chaveTransferencia).OrderByDescending(x => x.Codigo).ToList();
            });
        }

        public List<OcorrenciasDoPagamento> ObterUltimasOcorrenciaPor(List<int> boletosIds)
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                var queryMx = ObterQuery(db);
                var query = ObterQuery(db);

                // For each row, the subquery finds the largest Codigo among rows that share its
                // ChaveBoleto. Grouping by Codigo before taking Max leaves that value unchanged.
                // For example, boleto 7 with occurrences 3, 9 and 12 yields only occurrence 12.
                var ultimasOcorrencias = from x in query
                                         where boletosIds.Contains(x.ChaveBoleto) && x.Codigo == queryMx.Where(m => m.ChaveBoleto == x.ChaveBoleto).GroupBy(b => b.Codigo).OrderByDescending(b => b.Key).Max(b => b.Key)
                                         select x;

                // Runs the query. Boletos with no occurrences add nothing, and an empty boletosIds
                // list returns an empty list.
                return ultimasOcorrencias.Where(x => boletosIds.Contains(x.ChaveBoleto)).ToList();
            });
        }

        public OcorrenciasDoPagamento ObterPor(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                var ocorrenciasDoPagamento = ObterQuery(db);
                // Returns the type's default value when no occurrence has this Codigo.
                return ocorrenciasDoPagamento.FirstOrDefault(x => x.Codigo == codigo);
            });
        }

        public void Incluir(OcorrenciasDoPagamento ocorrencia)
        {
            Incluir(_empresaLogada.CompanyDb, ocorrencia);
        }

        public void Incluir(List<OcorrenciasDoPagamento> ocorrencia)
        {
            // The list is copied to an array before it is handed to the base Incluir.
            Incluir(_empresaLogada.CompanyDb, ocorrencia.ToArray());
        }

        public void Atualizar(OcorrenciasDoPagamento ocorrencia)
        {
            Atualizar(_empresaLogada.CompanyDb, ocorrencia);
        }

        public void Remover(OcorrenciasDoPagamento ocorrencia)
        {
            Remover(_empresaLogada.CompanyDb, ocorrencia);
        }

        public void Remover(List<int> listaDeCodigos)
        {
            // Deletes by a predicate on Codigo, so codes with no matching row simply remove
            // nothing.
            Remover(_empresaLogada.CompanyDb, s => listaDeCodigos.Contains(s.Codigo));
        }

        public List<OcorrenciasDoPagamento> ObterPorTransferenciaCliente(int chaveTransferenciaCliente)
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                var query = ObterQuery(db);
                return query.Where(x => x.ChaveTransferenciaCliente == chaveTransferenciaCliente).OrderByDescending(x => x.Codigo).ToList();
            });
        }
    }
}
