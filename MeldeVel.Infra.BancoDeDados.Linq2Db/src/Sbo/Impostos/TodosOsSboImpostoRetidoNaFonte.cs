/*
 * Reads the withheld-tax rows of one document from a company's database, taking the table name
 * from the document type. ObterPor opens the connection through Executar and calls ObterQuery,
 * which joins each tax row to its line and that line to its type. ObterPor then filters by
 * document and category and returns a list.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Impostos
{
    public class TodosOsSboImpostoRetidoNaFonte
       : Repositorio<SboImpostoRetidoNaFonte>, ITodosOsSboImpostoRetidoNaFonte
    {
        public TodosOsSboImpostoRetidoNaFonte(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// ObterQuery already keeps only purchase-or-sale rows, so a row comes back only when
        /// categoria converts to that same string.
        /// </summary>
        public List<SboImpostoRetidoNaFonte> ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, CategoriaDocumentoEnum categoria) =>
            Executar(empresaLocal.BancoDeDados, db =>
            {
                var query = ObterQuery(db, idDoDocumento);

                return query.Where(x => x.DocumentoId == idDoDocumento.DocumentoId && x.Categoria == CategoriaDeDocumento.ParaCategoriaString(categoria)).ToList();
            });

        private IQueryable<SboImpostoRetidoNaFonte> ObterQuery(DataConnection db, IdDoDocumento idDoDocumento)
        {
            // The table is chosen per document type, so the same entity reads from a different
            // table for each kind of document.
            var query = ObterTabela<SboImpostoRetidoNaFonte>(db).TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(idDoDocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento))
                .Where(p => p.Categoria == CategoriaDeDocumento.ParaCategoriaString(CategoriaDocumentoEnum.DocumentoDeCompraOuVenda));
            // Both joins are inner joins: a tax row with no matching line or type is dropped, and
            // a row matching several appears once per match.
            var queryJoin = query.Join(ObterTabela<SboImpostoRetidoNaFonteLinha>(db), imposto => imposto.CodigoImposto, impostoLinha => impostoLinha.CodigoIrf, (imposto, impostoLinha) => new
            {
                imposto = imposto,
                impostoLinha = impostoLinha
            })
            .Join(ObterTabela<SboImpostoRetidoNaFonteLinhaTipo>(db), h => h.impostoLinha.TipoCodigo, impostoTipo => impostoTipo.TipoCodigo, (h, impostoTipo) => new SboImpostoRetidoNaFonte
            {
                ValorIrf = h.imposto.ValorIrf >= impostoTipo.ValorMinimo ? h.imposto.ValorIrf : 0,
                DocumentoId = h.imposto.DocumentoId,
                Aliquota = h.imposto.Aliquota,
                CodigoImposto = h.imposto.CodigoImposto,
                Categoria = h.imposto.Categoria,
                DocumentoLinha = h.imposto.DocumentoLinha,
                LinhaId = h.imposto.LinhaId,
                ValorSujeitoImposto = h.imposto.ValorSujeitoImposto
            });

            return queryJoin;
        }
    }
}
