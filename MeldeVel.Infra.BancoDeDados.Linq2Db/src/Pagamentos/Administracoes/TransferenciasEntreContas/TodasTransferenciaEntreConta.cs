/*
 * Stores and queries inter-account transfers through LINQ to DB, and each operation runs against
 * the logged company's CompanyDb. The mapping points the entity at its prefixed table, leaves the
 * listed properties out and makes Id the generated key. Reads can load all rows, find one by id or
 * by a transfer number parsed into an id, or apply filter objects joined into one predicate.
 * AtualizarSituacao changes Situacao in bulk with a single update.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas
{
    public class TodasTransferenciaEntreConta : Repositorio<TransferenciaEntreConta>, ITodasTransferenciaEntreConta
    {
        /// <summary>
        /// Supplies CompanyDb, which is read on each call, so every method targets the current
        /// company's database.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance through PrefixoDeTabela; this is the table name that the
        /// mapping below uses.
        /// </summary>
        private readonly string _nomeDaTabela = "TransferenciaEntreConta".PrefixoDeTabela();
        public TodasTransferenciaEntreConta(IEmpresaLogada empresaLogada, IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Properties marked Ignore are neither read nor written here. Id is the primary key and an
        /// identity, so the database generates it on insert and IncluirComIdentity can return it.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TransferenciaEntreConta>()
               .HasTableName(_nomeDaTabela)
               .Ignore(x => x.Ocorrencias)
               .Ignore(x => x.NrTransferencia)
               .Ignore(x => x.MeioDePagamentoEnum)
               .Ignore(x => x.SituacaoEnum)
               .Ignore(x => x.StatusEnum)
               .Ignore(x => x.TiposDeTransferenciaEnum)
               .Ignore(x => x.SacadoBancoCodigo)
               .Ignore(x => x.SacadoBancoNome)
               .Ignore(x => x.SacadoBancoConta)
               .Ignore(x => x.SacadoBancoAgencia)
               .Ignore(x => x.SacadoBancoPais)
               .Ignore(x => x.FavorecidoNomeBanco)
               .Ignore(x => x.FavorecidoContaNome)
               .Ignore(x => x.FavorecidoTipoInscricao)
               .Ignore(x => x.FavorecidoInscricao)
               .Ignore(x => x.FavorecidoNome)
               .Ignore(x => x.FavorecidoEnderecoTipoLogradouro)
               .Ignore(x => x.FavorecidoEnderecoLogradouro)
               .Ignore(x => x.FavorecidoEnderecoComplemento)
               .Ignore(x => x.FavorecidoEnderecoNumero)
               .Ignore(x => x.FavorecidoEnderecoBairro)
               .Ignore(x => x.FavorecidoEnderecoCep)
               .Ignore(x => x.FavorecidoEnderecoMunicipio)
               .Ignore(x => x.FavorecidoEnderecoUf)
               .Ignore(x => x.TipoDePagamentoBanco)
               .Ignore(x => x.LogValidacao)
               .Ignore(x => x.FavorecidoContaDigito)
               .Ignore(x => x.ContratoOrigemCombo)
               .Ignore(x => x.ContratoDestinoCombo)
               .Ignore(x => x.SituacaoCombo)
               .Ignore(x => x.StatusCombo)
               .Ignore(x => x.TipoDeTransfrenciaCombo)
               .Ignore(x => x.FilialDestinoCombo)
               .Ignore(x => x.FormaDePagamentoBancoCombo)
               .Property(x => x.Id)
               .IsPrimaryKey()
               .IsIdentity();
        }

        /// <summary>
        /// Loads the whole table with no condition.
        /// </summary>
        public List<TransferenciaEntreConta> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb,
                        db =>
                        {
                            var dto = ObterTabela(db);
                            return dto.ToList();
                        });
        }

        /// <summary>
        /// Returns null when no row has the given id.
        /// </summary>
        public TransferenciaEntreConta? ObterPor(long id)
        {
            return Executar(_empresaLogada.CompanyDb,
                        db =>
                        {
                            var dto = ObterTabela(db);
                            return dto.FirstOrDefault(x => x.Id == id);

                        });
        }

        /// <summary>
        /// Accepts either the formatted number or the bare id: "TEC15" becomes "15" and looks up id
        /// 15. A null value, a lowercase prefix or other non-numeric text fails the parse and
        /// returns null without running a query.
        /// </summary>
        public TransferenciaEntreConta? ObterPor(string nrTransferencia)
        {
            return Executar(_empresaLogada.CompanyDb,
                        db =>
                        {
                            var dto = ObterTabela(db);
                            // The number is the id, with or without the "TEC" prefix of NrTransferencia.
                            if (!long.TryParse(nrTransferencia?.Replace("TEC", ""), out var id))
                                return null;

                            return dto.FirstOrDefault(x => x.Id == id);
                        });
        }

        public List<TransferenciaEntreConta> ObterPor(params IFiltraTransferenciaEntreConta[] filtros)
        {
            // The filter expressions are built before the connection is used. If no filter yields
            // an expression, including when filtros is an empty array, the whole table is
            // returned.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);

            return Executar(_empresaLogada.CompanyDb,
                        db =>
                        {
                            var dto = ObterTabela(db);

                            if (todosOsFiltros != null)
                            {
                                var result = dto.Where(todosOsFiltros);
                                return result.ToList();
                            }
                            else
                            {
                                return dto.ToList();
                            }
                        });
        }

        /// <summary>
        /// Folds the filters in order: the first non-null expression becomes the start, and each
        /// later one is joined to it with CombinarComAClausulaAnd. For example, Situacao, then a
        /// Lancamento filter with no dates, then Status gives Situacao joined with Status, with the
        /// date filter skipped. Returns null when no filter yields an expression.
        /// </summary>
        private static Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoDeFiltro(
            params IFiltraTransferenciaEntreConta[] filtros)
        {
            Expression<Func<TransferenciaEntreConta, bool>>? expressao = null;

            foreach (var filtro in filtros)
            {
                var filtroDaExpressao = filtro.ObterExpressaoLambdaParaFiltro();

                if (filtroDaExpressao != null)
                    expressao = expressao != null
                        ? expressao.CombinarComAClausulaAnd(filtroDaExpressao)
                        : filtroDaExpressao;
            }

            return expressao;
        }

        /// <summary>
        /// The generated key is narrowed with Convert.ToInt32, which throws OverflowException if
        /// the key exceeds the int range.
        /// </summary>
        public int Incluir(TransferenciaEntreConta transferencia)
        {
            var idIncluido = IncluirComIdentity(_empresaLogada.CompanyDb, transferencia);

            return Convert.ToInt32(idIncluido);
        }

        public void Atualizar(List<TransferenciaEntreConta> transferencias)
        {
            // The list is copied to an array for the base overload; an empty list passes an empty
            // array.
            Atualizar(_empresaLogada.CompanyDb, transferencias.ToArray());
        }

        public void Remover(List<TransferenciaEntreConta> transferencias)
        {
            // Uses the same list-to-array conversion as Atualizar, here for deletion.
            Remover(_empresaLogada.CompanyDb, transferencias.ToArray());
        }

        /// <summary>
        /// Sets Situacao for the listed ids in one UPDATE without loading the rows; ids with no
        /// matching row are ignored, and an empty list updates nothing.
        /// </summary>
        public void AtualizarSituacao(List<int> transferenciasIds, BoletoSituacao situacao)
        {
            ExecutarComBancoETabela(_empresaLogada.CompanyDb,
                        (sap, table) =>
                        {
                            // The enum is stored as its integer value, which matches the int
                            // Situacao column.
                            var valorSituacao = Convert.ToInt32(situacao);

                            table.Where(p => transferenciasIds.Contains(p.Id))
                                .Set(p => p.Situacao, valorSituacao)
                                .Update();

                            // The callback must return a value, and this update has none to give.
                            return null;
                        });
        }
    }
}
