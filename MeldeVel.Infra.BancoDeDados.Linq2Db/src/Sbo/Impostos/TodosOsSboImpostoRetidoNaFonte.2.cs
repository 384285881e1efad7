/*
 * Reads a document's withholding-tax rows from a caller-chosen company database, zeroing amounts
 * under a per-type minimum. ObterPor runs inside Executar, takes the composed query from
 * ObterQuery and narrows it to one document and category before listing it. ObterQuery resolves
 * the header table from the document type, keeps category A rows, joins tax lines by tax code and
 * line types by type code, and projects fresh objects.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos
{
    public class TodosOsSboImpostoRetidoNaFonte : Repositorio<SboImpostoRetidoNaFonte>, ITodosOsSboImpostoRetidoNaFonte
    {
        public TodosOsSboImpostoRetidoNaFonte(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<SboImpostoRetidoNaFonte> ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, CategoriaDocumentoEnum categoria)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var query = ObterQuery(db, idDoDocumento);
                // Since ObterQuery already keeps only category A, passing any other categoria
                // returns an empty list.
                return query.Where(x => x.DocumentoId == idDoDocumento.DocumentoId &&
                                        x.Categoria == CategoriaDeDocumento.ParaCategoriaString(categoria))
                            .ToList();
            });
        }

        private IQueryable<SboImpostoRetidoNaFonte> ObterQuery(DataConnection db, IdDoDocumento idDoDocumento)
        {
            // The table name comes from the document's type, so the same entity maps to a
            // different header table for each document type.
            var tabelaSbo = ObterTabela<SboImpostoRetidoNaFonte>(db).TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(idDoDocumento.TipoDoDocumento, TipoDeObjectoEnum.ImpostoRetidoNaFonte));
            var tabelaDeLinhas = ObterTabela<SboImpostoRetidoNaFonteLinha>(db);

            // These are inner joins: a tax with no matching line or type is dropped, and one whose
            // code matches several lines or types appears once per match.
            var queryPri = from imposto in tabelaSbo
                           where imposto.Categoria == CategoriaDeDocumento.ParaCategoriaString(CategoriaDocumentoEnum.A)
                           join impostoLinha in tabelaDeLinhas on imposto.CodigoImposto equals impostoLinha.CodigoIrf
                           select new { imposto, impostoLinha };

            var tabelaDeTipos = ObterTabela<SboImpostoRetidoNaFonteLinhaTipo>(db);
            var queryAux = from t0 in queryPri
                           join item in tabelaDeTipos on t0.impostoLinha.TipoCodigo equals item.TipoCodigo
                           select new SboImpostoRetidoNaFonte
                           {
                               // For example, ValorIrf 8 with ValorMinimo 10 becomes 0, while 12
                               // stays 12.
                               ValorIrf = t0.imposto.ValorIrf >= item.ValorMinimo ? t0.imposto.ValorIrf : 0,
                               DocumentoId = t0.imposto.DocumentoId,
                               Aliquota = t0.imposto.Aliquota,
                               CodigoImposto = t0.imposto.CodigoImposto,
                               Categoria = t0.imposto.Categoria,
                               DocumentoLinha = t0.imposto.DocumentoLinha,
                               LinhaId = t0.imposto.LinhaId,
                               ValorSujeitoImposto = t0.imposto.ValorSujeitoImposto,
                           };

            return queryAux;
        }
    }
}
