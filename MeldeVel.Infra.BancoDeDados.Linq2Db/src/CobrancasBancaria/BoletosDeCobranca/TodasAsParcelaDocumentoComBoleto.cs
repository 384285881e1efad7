/*
 * Loads installment-with-boleto rows for one or more documents from the logged-in company's
 * database. Each query is built by ObterQueryDocumentosComParcela for one document type, then
 * narrowed by document id. The multi-type overload combines several such queries before filtering.
 * Both overloads run inside Executar against the database given by _empresaLocalLogada.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    public partial class TodasAsParcelaDocumentoComBoleto : Repositorio<ParcelaDocumentoComBoleto>, ITodasAsParcelaDocumentoComBoleto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Supplies the database that every query here runs against, via its BancoDeDados property.
        /// </summary>
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// Used only to build the entity mapping in DefinirExtrutura.
        /// </summary>
        private readonly TodasAsEmpresaLocal _todasAsEmpresaLocal;

        /// <summary>
        /// The transaction control goes to the base repository, which uses it when Executar runs
        /// the query.
        /// </summary>
        public TodasAsParcelaDocumentoComBoleto(MeldeVel.Dominio.Integridade.IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, IEmpresaLocalLogada empresaLocalLogada, TodasAsEmpresaLocal todasAsEmpresaLocal) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _empresaLocalLogada = empresaLocalLogada;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // This repository maps its entity through the local company repository's structure
            // mapping.
            _todasAsEmpresaLocal.MapearEstrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// Returns every row of one document whose id and type both match, as a fully loaded list.
        /// </summary>
        public List<ParcelaDocumentoComBoleto> ObterPor(int documentoId, int tipoDocumento)
        {
            return
                Executar(_empresaLocalLogada.BancoDeDados, db =>
                {
                    // The type shapes the query itself, and is also checked again on each row
                    // below.
                    var queryParaObterDocumento = ObterQueryDocumentosComParcela(db, tipoDocumento);

                    return queryParaObterDocumento.Where(
                            q => q.DocumentoId == documentoId
                                 && q.TipoDocumento == tipoDocumento
                        )
                        .ToList();
                });

        }

        /// <summary>
        /// Runs one query per document type and combines them with Union, which also removes
        /// duplicate rows. An empty type list throws at First().
        /// </summary>
        public List<ParcelaDocumentoComBoleto> ObterPor(List<int> documentoIds, List<int> tiposDocumento)
        {
            return Executar(_empresaLocalLogada.BancoDeDados, db =>
            {
                // The first type seeds the query, and each later type is merged into it.
                var tipoDocumento = tiposDocumento.First();
                var queryParaObterDocumento = ObterQueryDocumentosComParcela(db, tipoDocumento);

                foreach (var td in tiposDocumento.Skip(1))
                {
                    // For types [1, 2, 3] this yields query(1) ∪ query(2) ∪ query(3).
                    queryParaObterDocumento = queryParaObterDocumento.Union(ObterQueryDocumentosComParcela(db, td));
                }

                // The id filter applies to the merged result, so a row is kept if its type is in
                // the list and its id is in documentoIds.
                var lstComDocumentosEParcelas = queryParaObterDocumento
                    .Where(
                        s => documentoIds.Contains(s.DocumentoId)
                    )
                    .ToList();

                return lstComDocumentosEParcelas;
            });
        }
    }
}
