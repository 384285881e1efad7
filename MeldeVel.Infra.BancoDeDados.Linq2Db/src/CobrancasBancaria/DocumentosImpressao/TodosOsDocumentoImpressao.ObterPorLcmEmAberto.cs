/*
 * Returns print documents from the given company's database. Inside Executar, it maps the
 * structure onto the connection, builds a filter from the filters it receives, and lists the
 * query's rows, capped by an optional row-limit filter.
 */
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using LinqToDB;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
        public List<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao> ObterPorLcmEmAberto(IEmpresaLocal empresaLocal, IFiltraDocumentoImpressao[] filtros)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var m = new FluentMappingBuilder(db.MappingSchema);
                // The mapping must be built before the query is composed so the query sees the
                // structure DefinirExtrutura defines.
                DefinirExtrutura(m); m.Build();

                // Matches by exact type, so subclasses aren't picked up, and only the first match
                // counts.
                var filtroLimitaLinha = (IFiltraDocumentoImpressaoPorLimitarLinha) filtros.FirstOrDefault(x=>x.GetType() == typeof(FiltraDocumentoImpressaoPorLimitarLinha));
                // Without that filter the limit is 0, meaning no cap.
                decimal maxLinhas = filtroLimitaLinha?.NumeroDeLinha ?? 0;
                var filtro = MontaExpressaoDeFiltro(filtros);
                var q = ObterQueryDocumentosPorLcmEmAberto(empresaLocal, db, filtro);

                // A limit of 50.7 is truncated to Take(50), and zero or negative returns every
                // row.
                return maxLinhas > 0 ? q.Take((int)maxLinhas).ToList() : q.ToList();
            });
        }
    }
}
