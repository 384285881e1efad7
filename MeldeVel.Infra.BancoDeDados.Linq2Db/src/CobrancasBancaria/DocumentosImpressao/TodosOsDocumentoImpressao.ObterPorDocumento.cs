/*
 * Reads a print document from a company's own database by document type and id, optionally
 * narrowed to one installment, and builds a query over withholding tax for sales documents. The
 * constructor takes several helper repositories, and their table mappings are added to this
 * repository's mapping builder. This lets queries built here use the entities those repositories
 * map. ObterPor builds its filter, then runs inside Executar against the database of the given
 * company.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal;
using MeldeVel.Infra.BancoDeDados.Linq2Db.FormasDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        private readonly TodasAsEmpresaLocal _todasAsEmpresaLocal;
        private readonly TodosOsTipoDeTransporteSap _todosOsTipoDeTransporteSap;
        private readonly TodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly TodosOsDocumentoDoSapEnderecoDestinatario _todosOsDocumentoDoSapEnderecoDestinatario;
        /// <summary>
        /// The delivery address type in string form, worked out once when the repository is built.
        /// </summary>
        private readonly string _tipoEnderecoEntrega = TipoDeEnderecoEnum.Entrega.ParaTipoEnderecoString();

        public TodosOsDocumentoImpressao(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            TodasAsEmpresaLocal todasAsEmpresaLocal,
            TodosOsTipoDeTransporteSap todosOsTipoDeTransporteSap,
            TodasAsFormasDePagamento todasAsFormasDePagamento,
            TodosOsDocumentoDoSapEnderecoDestinatario todosOsDocumentoDoSapEnderecoDestinatario
        )
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
            _todosOsTipoDeTransporteSap = todosOsTipoDeTransporteSap;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _todosOsDocumentoDoSapEnderecoDestinatario = todosOsDocumentoDoSapEnderecoDestinatario;
        }

        /// <summary>
        /// Adds the mappings of all four helper repositories to the same builder, so this
        /// repository's queries can use the entities they map.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            _todasAsEmpresaLocal.MapearEstrutura(fluentMappingBuilder);
            _todosOsTipoDeTransporteSap.MapearEstrutura(fluentMappingBuilder);
            _todasAsFormasDePagamento.MapearEstrutura(fluentMappingBuilder);
            _todosOsDocumentoDoSapEnderecoDestinatario.MapearEstrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// A parcelaId of zero or below means no installment filter. The result is the first
        /// matching row, or the type's default when nothing matches.
        /// </summary>
        public DocumentoImpressao ObterPor(IEmpresaLocal empresaLocal, int documentoId, int documentoTipo, int parcelaId = 0)
        {
            // For example, parcelaId 3 gives true and the filter also needs ParcelaId == 3. The
            // default 0, or -1, gives false, so only type and id are compared.
            var comIdDeParcela = parcelaId > 0;
            Expression<Func<DocumentoImpressao, bool>> expressao =
                d =>
                    d.DocumentoTipo == documentoTipo &&
                    d.DocumentoId == documentoId;

            // The expression is rebuilt whole with all three conditions rather than added to, so
            // it stays a single lambda.
            if (comIdDeParcela)
                expressao =
                    d =>
                        d.DocumentoTipo == documentoTipo &&
                        d.DocumentoId == documentoId &&
                        d.ParcelaId == parcelaId;

            // The query runs on empresaLocal.BancoDeDados, so each company reads its own database.
            // The single document type goes in a one-element list because both query builders take
            // a list of types.
            return
                Executar<DocumentoImpressao>(empresaLocal.BancoDeDados, db =>
                {
                    var query =
                        comIdDeParcela
                            ? ObterQueryDocumentosComParcela(empresaLocal, db, new List<int> { documentoTipo }, expressao, false)
                            : ObterQueryDocumentos(empresaLocal, db, new List<int> { documentoTipo }, expressao);

                    return
                        query.FirstOrDefault();
                });
        }

        /// <summary>
        /// The table name is given at run time, so one mapping can read different physical tables.
        /// Only sales-category rows are kept. Inner joins link each tax row to its line
        /// (CodigoImposto to CodigoIrf) and then to the line's type (TipoCodigo), so rows without a
        /// matching line or type are dropped.
        /// </summary>
        private IQueryable<SboImpostoRetidoNaFonte> ObterQueryImpostoRetidoNaFonte(DataConnection db, string nomeDaTabela)
        {
            return
                ObterTabela<SboImpostoRetidoNaFonte>(db).TableName(nomeDaTabela)
                    .Where(p => p.Categoria == CategoriaDeDocumento.ParaCategoriaString(CategoriaDocumentoEnum.Vendas))
                    .Join
                    (
                        ObterTabela<SboImpostoRetidoNaFonteLinha>(db),
                        imposto => imposto.CodigoImposto,
                        impostoLinha => impostoLinha.CodigoIrf,
                        (imposto, impostoLinha) =>
                            new { imposto, impostoLinha }
                    )
                    .Join
                    (
                        ObterTabela<SboImpostoRetidoNaFonteLinhaTipo>(db),
                        impostoComLinha => impostoComLinha.impostoLinha.TipoCodigo,
                        impostoTipo => impostoTipo.TipoCodigo,
                        (impostoComLinha, impostoTipo) =>
                            new SboImpostoRetidoNaFonte
                            {
                                ValorIrf =
                                    impostoComLinha.imposto.ValorIrf >= impostoTipo.ValorMinimo
                                        ? impostoComLinha.imposto.ValorIrf
                                        : 0,
                                DocumentoId = impostoComLinha.imposto.DocumentoId,
                                Aliquota = impostoComLinha.imposto.Aliquota,
                                CodigoImposto = impostoComLinha.imposto.CodigoImposto,
                                Categoria = impostoComLinha.imposto.Categoria,
                                DocumentoLinha = impostoComLinha.imposto.DocumentoLinha,
                                LinhaId = impostoComLinha.imposto.LinhaId,
                                ValorSujeitoImposto = impostoComLinha.imposto.ValorSujeitoImposto
                            }
                    );
        }
    }
}
