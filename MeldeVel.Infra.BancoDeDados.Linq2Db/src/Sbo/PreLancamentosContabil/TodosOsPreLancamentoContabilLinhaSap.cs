/*
 * Reads rows of PreLancamentoContabilLinha from the logged company's database. Every query passes
 * _empresaLogada.CompanyDb to a base-class helper (ObterSimplesPor, ObterPor or Executar), so no
 * caller can pick another database. Lines can be fetched by batch number and line id, by batch
 * number alone, or through a join with their header rows.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PreLancamentosContabil
{
    public class TodosOsPreLancamentoContabilLinhaSap : Repositorio<PreLancamentoContabilLinha>, ITodosOsPreLancamentoContabilLinhaSap
    {
        private readonly IEmpresaLogada _empresaLogada;
        public TodosOsPreLancamentoContabilLinhaSap(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public PreLancamentoContabilLinha ObterPor(int numeroLote, int linhaId)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, l => l.NumeroLote == numeroLote && l.LinhaId == linhaId);
        }


        public List<PreLancamentoContabilLinha> ObterPor(int numeroLote)
        {
            return ObterPor(_empresaLogada.CompanyDb, l => l.NumeroLote == numeroLote);
        }

        /// <summary>
        /// Inner-joins headers and lines on NumeroLote and keeps lines whose header matches
        /// referencia1, referencia3 and status, and whose own Referencia1 equals the header's. As a
        /// result, the line's Referencia1 must also equal referencia1. For example, a header with
        /// ref1 "A", ref3 "B" and status "O" that has lines with ref1 "A" and "X" returns only the
        /// "A" lines, and of those only the ones posted to contaContabil.
        /// </summary>
        public List<PreLancamentoContabilLinha> ObterPor(string contaContabil, string referencia1, string referencia3, string status)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var lancamento = ObterTabela<PreLancamentoContabil>(db);
                var linhas = ObterTabela<PreLancamentoContabilLinha>(db);

                var query = from lanc in lancamento
                            join linha in linhas
                            on lanc.NumeroLote equals linha.NumeroLote
                            where lanc.Ref1Lancamento == referencia1
                                   && lanc.Ref3Lancamento == referencia3
                                   && lanc.Status == status
                                   && linha.Referencia1 == lanc.Ref1Lancamento
                                   && linha.ContaContabil == contaContabil
                            select linha;

                return query.ToList();
            });

        }
    }
}
