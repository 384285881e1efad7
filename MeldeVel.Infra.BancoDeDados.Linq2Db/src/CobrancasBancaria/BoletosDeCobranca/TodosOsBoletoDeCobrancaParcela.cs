/*
 * Reads and inserts the installment rows of bank collection slips. Every read builds on one query
 * that joins each installment to its slip and fills Status from the slip row. Reads filter by one
 * slip id, by a list of slip ids, or by companies, documents, and optional status and installment
 * lists. A count-based check tells whether an installment already exists for a document and
 * company. All work runs on the addon's connection through the base repository's Executar and
 * Incluir helpers.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    public partial class TodosOsBoletoDeCobrancaParcela : Repositorio<BoletoDeCobrancaParcela>, ITodosOsBoletoDeCobrancaParcela
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsBoletoDeCobrancaParcela(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// Empty empresaIds or documentoIds make the matching Contains false for every row, so the
        /// result is empty. Empty statusIds or parcelasIds only skip their filter.
        /// </summary>
        public List<BoletoDeCobrancaParcela> ObterTodosPor(List<int> empresaIds, List<IdDoDocumento> documentoIds, List<int> statusIds, List<int> parcelasIds)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var bp = ObterQueryBoletoDeCobrancaParcela(db);

                // Ids and types are deduplicated separately to narrow the query; only rows
                // matching one of the given id/type pairs are kept after loading.
                var documentosIds = documentoIds.GroupBy(b => b.DocumentoId).Select(x => x.Key);
                var tiposDeDocumentos = documentoIds.GroupBy(b => b.TipoDoDocumento).Select(x => x.Key);

                var expression = (Expression<System.Func<BoletoDeCobrancaParcela, bool>>)(b =>
                    documentosIds.Contains(b.DocumentoId) &&
                    tiposDeDocumentos.Contains(b.TipoDocumento) &&
                    empresaIds.Contains(b.EmpresaId));

                // This compares the slip's status taken from the join, not a value stored on the
                // installment row. The clause is added only when statuses are given.
                if (statusIds.Any()) expression = expression.CombinarComAClausulaAnd(s => statusIds.Contains(s.Status));

                // When installment numbers are given, only those installments are kept. An empty
                // list leaves the query without this condition.
                if (parcelasIds.Any()) expression = expression.CombinarComAClausulaAnd(s => parcelasIds.Contains(s.Parcela));

                // Example: for pairs (10, A) and (20, B), the SQL filter also lets through a row
                // for document 10 with type B. The in-memory check drops it, because no single
                // pair has both that id and that type.
                return bp.Where(expression).ToList()
                    .Where(b => documentoIds.Any(d => d.DocumentoId == b.DocumentoId && d.TipoDoDocumento.Equals(b.TipoDocumento)))
                    .ToList();
            });
        }

        public List<BoletoDeCobrancaParcela> ObterPor(int boletoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, 
                db =>
                {
                    var bp = ObterQueryBoletoDeCobrancaParcela(db);

                    // Returns an empty list when the slip has no installments, or when its id
                    // matches no slip Codigo in the join.
                    return bp.Where(b => b.BoletoId == boletoId).ToList();
                });
        }

        public List<BoletoDeCobrancaParcela> ObterPor(List<int> boletosIds)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var bp = ObterQueryBoletoDeCobrancaParcela(db);

                    // An empty boletosIds list matches no row and yields an empty list.
                    return bp.Where(b => boletosIds.Contains(b.BoletoId)).ToList();
                });
        }

        /// <summary>
        /// The installments with the status of their slip, which the installment rows do not store.
        /// </summary>
        private IQueryable<BoletoDeCobrancaParcela> ObterQueryBoletoDeCobrancaParcela(DataConnection db)
        {
            // This is an inner join. An installment whose BoletoId matches no slip Codigo is left
            // out of every read and of the existence check.
            return from parcela in ObterTabela(db)
                   join boleto in ObterTabela<BoletoDeCobranca>(db) on parcela.BoletoId equals boleto.Codigo
                   select new BoletoDeCobrancaParcela
                   {
                       Id = parcela.Id,
                       BoletoId = parcela.BoletoId,
                       DocumentoId = parcela.DocumentoId,
                       TipoDocumento = parcela.TipoDocumento,
                       SerialNota = parcela.SerialNota,
                       Parcela = parcela.Parcela,
                       ValorDaParcela = parcela.ValorDaParcela,
                       ValorDoDesconto = parcela.ValorDoDesconto,
                       ValorDoDocumento = parcela.ValorDoDocumento,
                       ValorDeJuros = parcela.ValorDeJuros,
                       ValorImpostoRetidoPagamento = parcela.ValorImpostoRetidoPagamento,
                       EmpresaId = parcela.EmpresaId,
                       NumeroNfse = parcela.NumeroNfse,
                       ValorDeMulta = parcela.ValorDeMulta,
                       Status = boleto.Status,
                   };
        }

        private const int NumeroZero = 0;
        public void Incluir(List<BoletoDeCobrancaParcela> parcelas)
        {
             // The list is handed to the base class's insert helper as an array.
             Incluir(_bancoDeDadosAddon.BancoDeDados, parcelas.ToArray());
        }

        /// <summary>
        /// Returns true when at least one joined row has this company, this document id and type,
        /// and this installment number.
        /// </summary>
        public bool ExiesteBoletoParaDocumentoEEmpresa(int empresaId, IdDoDocumento idDoDocumento, int parcelaId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var bp = ObterQueryBoletoDeCobrancaParcela(db);

                    // Count runs as a counting query in the database, and any count above zero
                    // means the installment exists.
                    return bp.Count(b =>
                        b.DocumentoId == idDoDocumento.DocumentoId &&
                        b.TipoDocumento == idDoDocumento.TipoDoDocumento &&
                        b.EmpresaId == empresaId &&
                        b.Parcela == parcelaId) > 0;
                });
        }
    }
}
