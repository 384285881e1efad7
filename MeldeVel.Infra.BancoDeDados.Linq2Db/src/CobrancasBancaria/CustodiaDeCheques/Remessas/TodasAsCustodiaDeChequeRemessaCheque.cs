/*
 * Reads and writes the link rows between remessas and custodied cheques. Reads go through
 * ObterQueryRemessaCheque, which joins each link row to its remessa and its CustodiaDeCheque. It
 * then fills a new entity with the cheque's data, the remessa's status and the link's own Codigo.
 * Each read method adds its Where to that shared query before ToList, so the filter is part of the
 * same query. Writes take lists and turn them into arrays for the inherited base methods. Deletes
 * work by entities, by remessa or by link Codigo.
 */
using LinqToDB;
using LinqToDB.Mapping;

using MeldeVel.Dominio;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;
using System.Linq;
using TodasAsCustodiaDeChequeRemessaCheques = MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.CustodiaDeChequeRemessaCheque;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas
{
    public class TodasAsCustodiaDeChequeRemessaCheque : Repositorio<TodasAsCustodiaDeChequeRemessaCheques>, ITodasAsCustodiaDeChequeRemessaCheque
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRemessaCheque(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// The list is copied to an array because the base Atualizar is called with an array.
        /// </summary>
        public void Atualizar(List<TodasAsCustodiaDeChequeRemessaCheques> remessaCheques)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, remessaCheques.ToArray());
        }

        public void Incluir(List<TodasAsCustodiaDeChequeRemessaCheques> remessaCheques)
        {
            // The base IncluirBook is given the list as an array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, remessaCheques.ToArray());
        }

        public List<TodasAsCustodiaDeChequeRemessaCheques> ObterPor(int remessaId)
        {
            return Executar(
                _bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var query = ObterQueryRemessaCheque(db);

                    return query.Where(c => c.RemessaId == remessaId).ToList();
                });
        }

        /// <summary>
        /// The joins are inner joins, so a link row whose remessa or cheque is missing is left out.
        /// Cheque fields come from c, RemessaStatus and RemessaId from rm, and Codigo from the link
        /// row cr. The IQueryable is returned unexecuted, so callers can add Where clauses before
        /// running it.
        /// </summary>
        private IQueryable<TodasAsCustodiaDeChequeRemessaCheques> ObterQueryRemessaCheque(DataConnection db)
        {
            var remessaCheques = ObterTabela<TodasAsCustodiaDeChequeRemessaCheques>(db);
            var remessas = ObterTabela<CustodiaDeChequeRemessa>(db);

            var query = from cr in remessaCheques
                        join rm in remessas on cr.RemessaId equals rm.Codigo
                        join c in ObterTabela<CustodiaDeCheque>(db) on cr.CodigoCustodiaCheque equals c.Codigo
                        select new TodasAsCustodiaDeChequeRemessaCheques
                        {
                            Agencia = c.Agencia,
                            CodigoCheque = c.CodigoCheque,
                            CodigoParceiro = c.CodigoParceiro,
                            Conta = c.Conta,
                            ContaContabil = c.ContaContabil,
                            DataCheque = c.DataCheque,
                            NumeroCheque = c.NumeroCheque,
                            CotasAReceberId = c.CotasAReceberId,
                            DataRecibo = c.DataRecibo,
                            EhPreDatado = c.EhPreDatado,
                            NomeParceiro = c.NomeParceiro,
                            NumeroBanco = c.NumeroBanco,
                            PaisBanco = c.PaisBanco,
                            StatusChequeId = c.StatusId,
                            RemessaStatus = rm.Status,
                            ValorCheque = c.ValorCheque,
                            CodigoCustodiaCheque = c.Codigo,
                            RemessaId = rm.Codigo,
                            Codigo = cr.Codigo,
                            CodigoDeBarraCheque = c.CodigoDeBarra,
                            AgenciaContrato = c.AgenciaContrato,
                            ContaContrato = c.ContaContrato
                        };

            return query;
        }

        /// <summary>
        /// Keeps link rows whose cheque id is in chequeIds and whose remessa has the given status.
        /// For example, chequeIds [10, 11] with status 1 returns the links of cheques 10 and 11
        /// that sit in remessas with Status 1. An empty list returns nothing.
        /// </summary>
        public List<TodasAsCustodiaDeChequeRemessaCheques> ObterPorRemessaAberta(List<int> chequeIds, int statusRemessa)
        {
            return Executar(
                _bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var query = ObterQueryRemessaCheque(db);

                    return query.Where(c => chequeIds.Contains(c.CodigoCustodiaCheque) && c.RemessaStatus == statusRemessa).ToList();
                });
        }

        public void Remover(List<TodasAsCustodiaDeChequeRemessaCheques> remessaCheques)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, remessaCheques.ToArray());
        }

        /// <summary>
        /// Deletes all link rows of one remessa by predicate on RemessaId.
        /// </summary>
        public void Remover(int remessaId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        /// <summary>
        /// The ids are link-row Codigo values, not cheque ids (CodigoCustodiaCheque) and not
        /// remessa ids.
        /// </summary>
        public void Remover(List<int> ids)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => ids.Contains(c.Codigo));
        }

        /// <summary>
        /// Filters on the link-row Codigo, unlike ObterPor(int), which filters on RemessaId. Rows
        /// come from the joined query, so each carries cheque data and remessa status.
        /// </summary>
        public List<TodasAsCustodiaDeChequeRemessaCheques> ObterPor(List<int> codigos)
        {
            return Executar(
                _bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var query = ObterQueryRemessaCheque(db);

                    return query.Where(c => codigos.Contains(c.Codigo)).ToList();
                });
        }
    }
}
