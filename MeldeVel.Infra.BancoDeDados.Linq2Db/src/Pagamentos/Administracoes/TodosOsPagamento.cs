/*
 * Reads and writes payment records in the database of the company currently logged in, taking the
 * database name from IEmpresaLogada on every call. Each public method passes a lambda to
 * base-class helpers that supply the connection and table. Queries select by BoletoId, by a list
 * of ids, or by an AND of filter lambdas. Updates group payments that share the same new values,
 * so one UPDATE covers each group. Incluir may follow its insert with an update that links the new
 * row to itself.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.Firebird;
using LinqToDB.Linq;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes
{
    public class TodosOsPagamento : Repositorio<Pagamento>, ITodosOsPagamento
    {
        /// <summary>
        /// Provides CompanyDb, read inside each method, so every operation targets whichever
        /// company is logged in at that moment.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsPagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao) 
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public void Atualizar(List<Pagamento> boletosComplemento)
        {
            // Converts the list to an array for the base Atualizar overload, which takes the
            // database name and the entities to update.
            Atualizar(_empresaLogada.CompanyDb, boletosComplemento.ToArray());
        }

        public List<Pagamento> ObterPor(params IFiltroPagamento[] filtros)
        {
            // The combined filter is built before the database is opened; it is null when no
            // filter yields an expression, and then the whole table is returned unfiltered.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);

            return ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                var lancamentos = ObterTabela(db, null);

                var retorno = todosOsFiltros == null ? lancamentos.ToList() : lancamentos.Where(todosOsFiltros).ToList();
                return retorno;
            });
        }

        /// <summary>
        /// ANDs together the lambdas of every filter and skips filters that return null. With three
        /// filters where the second returns null, the result is f1 AND f3. An empty array, or one
        /// where all filters return null, yields null.
        /// </summary>
        private static Expression<Func<Pagamento, bool>> ObterExpressaoDeFiltro(IFiltroPagamento[] filtros)
        {
            Expression<Func<Pagamento, bool>> expressoesComAnds = null;

            foreach (var filtroPagamento in filtros)
            {
                var expressao = filtroPagamento.ObterExpressaoLambdaParaFiltro();

                if (expressao != null)
                    expressoesComAnds = expressoesComAnds != null ? expressoesComAnds.CombinarComAClausulaAnd(expressao) : expressao;
            }

            return expressoesComAnds;
        }

        /// <summary>
        /// Inserts the payment and returns the generated identity as a long. When BoletoId is 0,
        /// the row is made its own boleto: if the new id is 57, Codigo and BoletoId both become 57,
        /// ContaPagarId is reset to 0, and the row is written back. ExistePagamentoEmAberto relies
        /// on BoletoId equal to Codigo.
        /// </summary>
        public long Incluir(Pagamento pagamento)
        {
            var pagamentoId = IncluirComIdentity(_empresaLogada.CompanyDb, pagamento);

            var retorno = Convert.ToInt64(pagamentoId);

            if (pagamento.BoletoId != 0)
                return retorno;

            pagamento.Codigo = retorno;
            pagamento.BoletoId = retorno;
            pagamento.ContaPagarId = 0;

            Atualizar(new List<Pagamento>() { pagamento });

            return retorno;
        }

        public Pagamento ObterPor(long boletoId)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var boletosTable = ObterTabela<Pagamento>(db);

                // Returns the first row with this BoletoId, or null when none exists.
                var boleto = boletosTable.FirstOrDefault(c => c.BoletoId == boletoId);

                return boleto;
            });
        }

        public List<Pagamento> ObterPor(List<long> boletosIds)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var boletosTable = ObterTabela<Pagamento>(db);

                // The in-memory id list is sent to the database as a set of values to match
                // against BoletoId.
                var boleto = boletosTable.Where(c => boletosIds.Contains(c.BoletoId)).ToList();

                return boleto;
            });
        }

        public void Remover(List<Pagamento> boletosComplemento)
        {         
            ExecutarComBancoETabela<Pagamento>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // Rows are matched by Codigo, not BoletoId. Only the codes of the given payments
                // are used, and their other fields are ignored. The null return only satisfies the
                // helper's result type.
                table.Where(p => boletosComplemento.Select(x => x.Codigo).Contains(p.Codigo)).Delete();
                return null;
            });
        }

        public void AtualizarSituacao(List<Pagamento> boletosComplemento)
        {
            base.ExecutarComBancoETabela<Pagamento>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // Grouping by the pair of new values means one UPDATE per distinct pair. For
                // example, five payments where three share (Cancelado, status 3) and two share
                // another pair produce two UPDATE statements instead of five.
                var grupos = boletosComplemento.GroupBy(x => new { x.BoletoSituacao, x.StatusId });

                foreach (var item in grupos)
                {
                    var boletosIds = item.Select(x => x.BoletoId).ToList();

                    table
                       .Where(p => boletosIds.Contains(p.BoletoId))
                       .Set(p => p.BoletoSituacao, item.Key.BoletoSituacao)
                       .Set(p => p.StatusId, item.Key.StatusId)
                       .Update();
                }

                return null;
            });
        }

        public void AtualizarSituacaoEAssinaturas(List<Pagamento> boletosComplemento)
        {
            base.ExecutarComBancoETabela<Pagamento>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // Same grouping as AtualizarSituacao, with QuantidadeAssinaturas added to the key,
                // so payments differing only in signature count land in separate UPDATEs.
                var grupos = boletosComplemento.GroupBy(x => new { x.BoletoSituacao, x.StatusId, x.QuantidadeAssinaturas });

                foreach (var item in grupos)
                {
                    var boletosIds = item.Select(x => x.BoletoId).ToList();

                    table
                       .Where(p => boletosIds.Contains(p.BoletoId))
                       .Set(p => p.BoletoSituacao, item.Key.BoletoSituacao)
                       .Set(p => p.StatusId, item.Key.StatusId)
                       .Set(p => p.QuantidadeAssinaturas, item.Key.QuantidadeAssinaturas)
                       .Update();
                }

                return null;
            });
        }

        public bool ExisteParaOCodigoDeBarras(string codigoBarras)
        {
            return base.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // Cancelled boletos are ignored, so a barcode whose earlier boletos were all
                // cancelled counts as unused.
                return table.Count(x => x.CodigoBarras == codigoBarras && x.BoletoSituacao != BoletoSituacao.Cancelado) > 0;
            });
        }

        public void AtualizacaoSituacaoEAutorizacaoPagamento(List<Pagamento> boletosComplemento)
        {
            base.ExecutarComBancoETabela<Pagamento>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // One UPDATE per payment, because each carries its own authentication, bank
                // number, dates and grouping id.
                foreach (var boletoComplemento in boletosComplemento)
                {
                    // Trimmed and cut to the first 20 characters. A 25-character value keeps
                    // characters 0–19, and null stays null and is written as null.
                    var nossoNumeroBanco = boletoComplemento.NossoNumeroBanco?.Trim();
                    if (nossoNumeroBanco?.Length > 20)
                    {
                        nossoNumeroBanco = nossoNumeroBanco.Substring(0, 20);
                    }
                    
                    // A null or empty Observacao leaves the stored observation untouched. Any
                    // other value overwrites it. The two branches otherwise set the same columns.
                    if (string.IsNullOrEmpty(boletoComplemento.Observacao))
                        table
                           .Where(p => p.BoletoId == boletoComplemento.BoletoId)
                           .Set(p => p.BoletoSituacao, boletoComplemento.BoletoSituacao)
                           .Set(p => p.StatusId, boletoComplemento.StatusId)
                           .Set(p => p.AutenticacaoPagamento, boletoComplemento.AutenticacaoPagamento)
                           .Set(p => p.NossoNumeroBanco, nossoNumeroBanco)
                           .Set(p => p.ContaPagarId, boletoComplemento.ContaPagarId)
                           .Set(p => p.DataPagamento, boletoComplemento.DataPagamento)
                           .Set(p => p.LancamentoAgrupadoId, boletoComplemento.LancamentoAgrupadoId)
                           .Update();
                    else
                        table
                           .Where(p => p.BoletoId == boletoComplemento.BoletoId)
                           .Set(p => p.BoletoSituacao, boletoComplemento.BoletoSituacao)
                           .Set(p => p.StatusId, boletoComplemento.StatusId)
                           .Set(p => p.AutenticacaoPagamento, boletoComplemento.AutenticacaoPagamento)
                           .Set(p => p.NossoNumeroBanco, nossoNumeroBanco)
                           .Set(p => p.ContaPagarId, boletoComplemento.ContaPagarId)
                           .Set(p => p.Observacao, boletoComplemento.Observacao)
                           .Set(p => p.DataPagamento, boletoComplemento.DataPagamento)
                           .Set(p => p.LancamentoAgrupadoId, boletoComplemento.LancamentoAgrupadoId)
                           .Update();
                }

                return null;
            });
        }

        public bool ExisteParaOQrCodePix(string qrCodePix)
        {
            return base.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // As with barcodes, only boletos that are not cancelled count as a match.
                return table.Count(x => x.QrCodePix == qrCodePix && x.BoletoSituacao != BoletoSituacao.Cancelado) > 0;
            });
        }

        public bool ExisteParaOQrCodePix(string linkUrlPix, string txId)
        {
            return base.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // A null or empty txId matches any TxIdPix for the link. Otherwise both the link
                // and the transaction id must match.
                return table.Count(x => x.LinkUrlPix == linkUrlPix && (string.IsNullOrEmpty(txId) || x.TxIdPix == txId) && x.BoletoSituacao != BoletoSituacao.Cancelado) > 0;
            });
        }

        public bool ExistePagamentoEmAberto()
        {
            return base.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // True when some row is its own boleto (BoletoId equal to Codigo, as Incluir sets
                // for standalone payments) and has StatusId 1.
                return table.Count(x => x.BoletoId == x.Codigo && x.StatusId == 1) > 0;
            });
        }
    }
}
