/*
 * Stores and reads the links between a remittance and its bank slips. The mapping first registers
 * the remittance entity through TodasAsRemessaCobranca, then maps this link table and ignores the
 * properties that only joins fill. Reads go through ObterQueryRemessaBoleto, which inner-joins
 * each link row to its remittance and its slip and projects one enriched object per link. Inserts
 * and updates turn lists into arrays for the base repository. Deletes by remittance or by id run
 * as single set-based statements without loading rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using LinqToDB.Mapping;

using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca
{
    public class TodasAsRemessaCobrancaBoleto : Repositorio<RemessaCobrancaBoleto>, ITodasAsRemessaCobrancaBoleto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Concrete repository, used here only to add the remittance mapping to this repository's
        /// builder.
        /// </summary>
        private readonly TodasAsRemessaCobranca _todasAsRemessaCobranca;
        private readonly string _nomeDaTabela = "RemittanceBillOfExchange";

        public TodasAsRemessaCobrancaBoleto(IControleDeTransacao controleDeTransacao,
                                            IBancoDeDadosAddon bancoDeDadosAddon,
                                            ITipoDeAmbiente tipoDeAmbiente,
                                            TodasAsRemessaCobranca todasAsRemessaCobranca
        ) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todasAsRemessaCobranca = todasAsRemessaCobranca;

            // A readonly field can still be assigned in the constructor; the default table name is
            // replaced by the environment's name for it, which HasTableName reads in
            // DefinirExtrutura.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Registers the remittance mapping on the same builder, since the query below also
            // reads RemessaCobranca through ObterTabela.
            _todasAsRemessaCobranca.MapearEstrutura(fluentMappingBuilder);

            // Ignored members are not columns of the link table; the projection in
            // ObterQueryRemessaBoleto fills them from the remittance and slip tables. Id is the
            // identity key, so the database assigns it on insert.
            fluentMappingBuilder
                .Entity<RemessaCobrancaBoleto>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.Selecionado)
                .Ignore(p => p.NossoNumero)
                .Ignore(p => p.DataDocumento)
                .Ignore(p => p.DataVencimento)
                .Ignore(p => p.EmpresaId)
                .Ignore(p => p.TipoDeDocumento)
                .Ignore(p => p.DocumentoId)
                .Ignore(p => p.SerialNota)
                .Ignore(p => p.ParcelaId)
                .Ignore(p => p.ParceiroCodigo)
                .Ignore(p => p.ParceiroNome)
                .Ignore(p => p.LinhaDigitavel)
                .Ignore(p => p.DataEnvio)
                .Ignore(p => p.ModalidadeId)
                .Ignore(p => p.Uf)
                .Ignore(p => p.CancelarBoletoStatusEnum)
                .Ignore(p => p.RemessaStatus)
                .Ignore(p => p.ValorParcela)
                .Ignore(p => p.BoletoStatus)
                .Ignore(p => p.Situacao)
                .Ignore(p => p.DataCriacao)
                .Ignore(p => p.ParcelasAgrupadas)
                .Ignore(p => p.BoletoStatusDescricao)
                .Ignore(p => p.ModalidadeDescricao)
                .Ignore(p => p.SituacaoDescricao)
                .Property(p => p.Id).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.BoletoId).HasColumnName("BillOfExchange")
                .Property(p => p.RemessaId).HasColumnName("RemittanceID")
                .Property(p => p.CancelarBoletoStatus).HasColumnName("CancelBoeStatus")
                .Property(p => p.BoletoVencimento).HasColumnName("BoeDueDate")
                .Property(p => p.BoletoParcelaValor).HasColumnName("BoeInstallmentValue"); ;
        }

        /// <summary>
        /// The inner joins drop link rows whose remittance or slip has no match, so the list can
        /// hold fewer rows than the table has for remessaId.
        /// </summary>
        public List<RemessaCobrancaBoleto> ObterPor(int remessaId)
        {
            return Executar<List<RemessaCobrancaBoleto>>(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var query = ObterQueryRemessaBoleto(db);

                // The filter is composed onto the joined query, so it runs in the database against
                // the link row's RemittanceID.
                return query.Where(x => x.RemessaId == remessaId).ToList();
            });
        }

        private IQueryable<RemessaCobrancaBoleto> ObterQueryRemessaBoleto(DataConnection db)
        {
            var table = ObterTabela<RemessaCobrancaBoleto>(db);
            var tableRemessa = ObterTabela<RemessaCobranca>(db);

            // The link's RemessaId is matched to the remittance's Codigo, and below, BoletoId is
            // matched to the slip's Codigo.
            Expression<Func<RemessaCobrancaBoleto, int>> remessCobrancaId = cb => cb.RemessaId;
            Expression<Func<RemessaCobranca, int>> remessCobrancaCodigo = rm => rm.Codigo;

            var queryJoin = table.Join(tableRemessa, remessCobrancaId, remessCobrancaCodigo, (cb, rm) => new { cb, rm });
            var tableBoleto = ObterTabela<BoletoDeCobranca>(db);

            // The projection takes status, dates, partner and payment-line data from the slip and
            // RemessaStatus from the remittance. The stored amounts, due date and cancel status
            // come from the link row. DataVencimento copies the link's BoletoVencimento rather
            // than a slip date. Selecionado always starts false.
            return queryJoin.Join(tableBoleto, h => h.cb.BoletoId, b => b.Codigo,
                                                      (h, b) => new RemessaCobrancaBoleto
                                                      {
                                                          Id = h.cb.Id,
                                                          BoletoId = h.cb.BoletoId,
                                                          RemessaId = h.cb.RemessaId,
                                                          BoletoStatus = b.Status,
                                                          CancelarBoletoStatusEnum = h.cb.CancelarBoletoStatusEnum,
                                                          CancelarBoletoStatus = h.cb.CancelarBoletoStatus,
                                                          Situacao = b.Situacao,
                                                          DataCriacao = b.DataGeracaoBoleto,
                                                          BoletoVencimento = h.cb.BoletoVencimento,
                                                          BoletoParcelaValor = h.cb.BoletoParcelaValor,
                                                          ValorParcela = b.ValorDaParcela,
                                                          NossoNumero = b.NossoNumero,
                                                          DataDocumento = b.DataDocumento,
                                                          DataVencimento = h.cb.BoletoVencimento,
                                                          EmpresaId = b.EmpresaId,
                                                          TipoDeDocumento = b.TipoDeDocumento,
                                                          DocumentoId = b.DocumentoId,
                                                          SerialNota = b.SerialDaNf,
                                                          ParcelaId = b.ParcelaId,
                                                          ParceiroCodigo = b.ParceiroCodigo,
                                                          ParceiroNome = b.ParceiroNome,
                                                          LinhaDigitavel = b.LinhaDigitavel,
                                                          DataEnvio = b.DataDeEnvio,
                                                          ModalidadeId = b.ModalidadeId,
                                                          Uf = b.Uf,
                                                          Selecionado = false,
                                                          RemessaStatus = h.rm.Status,
                                                          ParcelasAgrupadas = b.ParcelasAgrupadas,
                                                          DescontoComissionadoValor = h.cb.DescontoComissionadoValor,
                                                          DescontoComissionadoPercentual = h.cb.DescontoComissionadoPercentual

                                                      }
                                                      );
        }

        public void Incluir(List<RemessaCobrancaBoleto> remessaBoletos)
        {
            // Converts the list to an array and hands it whole to the base IncluirBook, one call
            // for all rows.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, remessaBoletos.ToArray());
        }

        public void Atualizar(List<RemessaCobrancaBoleto> remessaBoletos)
        {
            // Resolves to the base overload that takes a connection and an array, not to this
            // method, because the argument types differ.
            Atualizar(_bancoDeDadosAddon.BancoDeDados, remessaBoletos.ToArray());
        }

        public void Remover(List<RemessaCobrancaBoleto> remessaBoletos)
        {
            // Like Atualizar, this calls the base array overload; the other Remover overloads here
            // take an int or a list of ints instead.
            Remover(_bancoDeDadosAddon.BancoDeDados, remessaBoletos.ToArray());
        }

        public void Remover(int remessaId)
        {
            // Deletes every link of the remittance in one statement without loading rows; the
            // delegate must return a value, so it returns null, which is discarded.
            ExecutarComBancoETabela<RemessaCobrancaBoleto>(_bancoDeDadosAddon.BancoDeDados, (db, table) =>
            {
                table.Where(p => p.RemessaId == remessaId).Delete();
                return null;
            });
        }

        public void Remover(List<int> ids)
        {
            ExecutarComBancoETabela<RemessaCobrancaBoleto>(_bancoDeDadosAddon.BancoDeDados, (db, table) =>
            {
                // Contains becomes an IN over the ids, so an empty list matches no rows and
                // nothing is deleted.
                table.Where(p => ids.Contains(p.Id)).Delete();
                return null;
            });
        }

        /// <summary>
        /// Finds link rows for any of the given slips whose remittance has the given status; for
        /// boletosIds [5, 9] and statusRemessa 1, it returns the links of slips 5 or 9 that sit in
        /// remittances with Status 1.
        /// </summary>
        public List<RemessaCobrancaBoleto> ObterPorRemessaAberta(List<int> boletosIds, int statusRemessa)
        {
            return Executar<List<RemessaCobrancaBoleto>>(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var query = ObterQueryRemessaBoleto(db);

                // RemessaStatus comes from the joined remittance, so both conditions run in the
                // database, not on loaded rows.
                return query.Where(x => boletosIds.Contains(x.BoletoId) && x.RemessaStatus == statusRemessa).ToList();
            });
        }
    }
}
