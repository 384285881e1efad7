/*
 * Reads, inserts, updates and deletes payment-return occurrence rows in the logged-in company's
 * database, which is taken from IEmpresaLogada.CompanyDb on every call. Each method passes its
 * work to the base Executar, ExecutarComTabela, Incluir or Atualizar. Query lambdas get the table
 * from the open connection and finish with ToList or FirstOrDefault, so the SQL runs inside that
 * call. Occurrences belong to a return through RetornoPagamento_Id, which RemoverTodos and
 * ObterTodasCodigoRetorno filter on.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento
{
    public class TodasAsOcorrenciasDeRetornoDePagamento : Repositorio<OcorrenciaDoRetornoDeOrdemDePagamento>, ITodasAsOcorrenciasDeRetornoDePagamento
    {
        private readonly IEmpresaLogada _empresaLogada;
        public TodasAsOcorrenciasDeRetornoDePagamento(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Adds nothing to the builder, so when Atualizar and AtualizarLista call it this class
        /// adds no table or column mapping of its own to the schema.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<OcorrenciaDoRetornoDeOrdemDePagamento>(db);
                return tabela.ToList();
            });
        }

        public List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterTodasPorStatus(StatusDoRetornoDeOrdemDePagamento tiposDeStatus)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<OcorrenciaDoRetornoDeOrdemDePagamento>(db);
                // The Status column holds an int, so the enum is cast before comparing; e.g. a
                // member whose underlying value is 3 matches only rows with Status 3.
                return tabela.Where(o => o.Status == (int)tiposDeStatus).ToList();
            });
        }

        public OcorrenciaDoRetornoDeOrdemDePagamento ObterPeloCodigo(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<OcorrenciaDoRetornoDeOrdemDePagamento>(db);
                // Returns the first row with that Codigo, or the type's default (null for a class)
                // when no row matches.
                return tabela.FirstOrDefault(o => o.Codigo == codigo);
            });
        }

        public void IncluirListaDeOcorrencia(List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrencias)
        {
            // ToArray copies the list into the array the base Incluir takes; a null list throws
            // ArgumentNullException before anything is sent.
            Incluir(_empresaLogada.CompanyDb, listaDeOcorrencias.ToArray());
        }

        public void Remover(int codigo)
        {
            ExecutarComTabela(_empresaLogada.CompanyDb, tabela =>
            {
                // Delete runs as one DELETE statement on the server; the lambda returns null only
                // because ExecutarComTabela expects a result.
                tabela.Where(o => o.Codigo == codigo).Delete();
                return null;
            });
        }

        public void RemoverTodos(int[] codigoRetornoDePagamento)
        {
            ExecutarComTabela(_empresaLogada.CompanyDb, tabela =>
            {
                // Contains becomes an SQL IN over RetornoPagamento_Id, removing the occurrences of
                // every listed return in one statement; an empty array matches no row.
                tabela.Where(o => codigoRetornoDePagamento.Contains(o.RetornoPagamento_Id)).Delete();
                return null;
            });
        }

        public void Atualizar(OcorrenciaDoRetornoDeOrdemDePagamento ocorrenciaDoRetorno)
        {
            Executar(_empresaLogada.CompanyDb, db =>
            {
                var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);
                // Builds the mapping on the open connection's MappingSchema before the base
                // Atualizar is called with the company database.
                DefinirExtrutura(fluentMappingBuilder); fluentMappingBuilder.Build();

                Atualizar(_empresaLogada.CompanyDb, new OcorrenciaDoRetornoDeOrdemDePagamento[] { ocorrenciaDoRetorno });
                return null;
            });
        }

        public void AtualizarLista(List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrencias)
        {
            Executar(_empresaLogada.CompanyDb, db =>
            {
                var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);
                DefinirExtrutura(fluentMappingBuilder); fluentMappingBuilder.Build();

                Atualizar(_empresaLogada.CompanyDb, listaDeOcorrencias.ToArray());
                return null;
            });
        }

        public List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterTodasCodigoRetorno(int codigoRetorno)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<OcorrenciaDoRetornoDeOrdemDePagamento>(db);
                // Returns every occurrence of one payment return, or an empty list when it has
                // none.
                return tabela.Where(o => o.RetornoPagamento_Id == codigoRetorno).ToList();
            });
        }
    }
}
