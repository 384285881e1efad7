/*
 * Reads the document numbering series of business partners from the logged-in company's database,
 * split into customers (type "C") and suppliers (type "S"). Each public method reads the company
 * database name on every call and hands it, with a private query method, to the base repository's
 * Executar, which passes that query a DataConnection. Each query keeps only rows with object code
 * 2 and the matching type letter, and copies four fields into new objects.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.NumeracaoDosDocumentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.NumeracaoDosDocumentos
{
    public class TodasAsSerieDoParceiroDeNegocio : Repositorio<SerieDoParceiroDeNegocio>, ITodasAsSerieDoParceiroDeNegocio
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsSerieDoParceiroDeNegocio(IControleDeTransacao controleDeTransacao,
                                               IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<SerieDoParceiroDeNegocio> ObterTodosDosClientes()
        {
            // Read on each call, so a change of logged company applies to the next query.
            var companyDb = _empresaLogada.CompanyDb;

            return Executar(companyDb, ObterSeriesDosClientes);
        }

        public List<SerieDoParceiroDeNegocio> ObterTodosDosFornecedores()
        {
            var companyDb = _empresaLogada.CompanyDb;

            return Executar(companyDb, ObterSeriesDosFornecedores);
        }

        private List<SerieDoParceiroDeNegocio> ObterSeriesDosClientes(DataConnection db)
        {
            // The projection fills only these four properties; any others on the returned objects
            // keep their defaults.
            var itens = from srpn in ObterTabela<SerieDoParceiroDeNegocio>(db)
                        where srpn.CodigoDoObjeto == 2 && srpn.Tipo == "C"
                        select new SerieDoParceiroDeNegocio
                        {
                            Serie = srpn.Serie,
                            CodigoDoObjeto = srpn.CodigoDoObjeto,
                            Descricao = srpn.Descricao,
                            Tipo = srpn.Tipo
                        };

            // ToList runs the query while db is still in hand, so the rows exist before control
            // returns to Executar.
            return itens.ToList();
        }

        private List<SerieDoParceiroDeNegocio> ObterSeriesDosFornecedores(DataConnection db)
        {
            // Same filter and projection as for customers; only the type letter differs.
            var itens = from srpn in ObterTabela<SerieDoParceiroDeNegocio>(db)
                        where srpn.CodigoDoObjeto == 2 && srpn.Tipo == "S"
                        select new SerieDoParceiroDeNegocio
                        {
                            Serie = srpn.Serie,
                            CodigoDoObjeto = srpn.CodigoDoObjeto,
                            Descricao = srpn.Descricao,
                            Tipo = srpn.Tipo
                        };

            return itens.ToList();
        }
    }
}
