/*
 * Maps card sale movements to the "@IB_MOVVENDACARTAO" table and reads the movements that no
 * remittance line points to yet. DefinirExtrutura registers this entity's columns and then hands
 * the same builder to the remittance-line repository, so both entities are mapped together.
 * ObterPor queries the logged company's database through Executar. It keeps only movements whose
 * Code is not used as MovimentoCode by any remittance line, copies each row into a new object and
 * applies the caller's filters joined with AND.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB.Mapping;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class TodosOsMovimentoDeVendaEExtrato : Repositorio<MovimentoDeVendaEExtrato>, ITodosOsMovimentoDeVendaEExtrato
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Used here only to add the remittance-line mapping to this repository's builder; this
        /// class runs no queries through it.
        /// </summary>
        private readonly TodasAsRemessaEExtratoLinha _todasAsRemessaEExtratoLinha;
        private readonly string _nomeDaTabela = "@IB_MOVVENDACARTAO";

        public TodosOsMovimentoDeVendaEExtrato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, TodasAsRemessaEExtratoLinha todasAsRemessaEExtratoLinha) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todasAsRemessaEExtratoLinha = todasAsRemessaEExtratoLinha;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Every column except Code has a "U_" prefix; a property left out of this chain has no
            // column name set here.
            fluentMappingBuilder.Entity<MovimentoDeVendaEExtrato>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Code).HasColumnName("Code")
                .Property(p => p.Id).HasColumnName("U_ID")
                .Property(p => p.FilialId).HasColumnName("U_BPLID")
                .Property(p => p.Serial).HasColumnName("U_Serial")
                .Property(p => p.SerieStr).HasColumnName("U_SerieStr")
                .Property(p => p.ChaveAcesso).HasColumnName("U_ChaveAcesso")
                .Property(p => p.TipoPagamento).HasColumnName("U_DS_TIPO_PAGAMENTO")
                .Property(p => p.ValorRecebido).HasColumnName("U_VALOR_RECEBIDO")
                .Property(p => p.ValorDeduzido).HasColumnName("U_VALOR_DEDUZIDO")
                .Property(p => p.DataProcessamento).HasColumnName("U_DT_PROCESSAMENTO")
                .Property(p => p.DataVencimento).HasColumnName("U_DT_VENCIMENTO")
                .Property(p => p.Parcelas).HasColumnName("U_NPARCELAS")
                .Property(p => p.NoTef).HasColumnName("U_NO_TEF")
                .Property(p => p.NoAutorizador).HasColumnName("U_NO_AUTORIZADOR")
                .Property(p => p.NoCartao).HasColumnName("U_NO_CARTAO")
                .Property(p => p.NuOperacao).HasColumnName("U_NU_OPERACAO")
                .Property(p => p.NsuTef).HasColumnName("U_NSU_TEF")
                .Property(p => p.NsuAutorizadora).HasColumnName("U_NSU_AUTORIZADORA")
                .Property(p => p.NuAutorizacao).HasColumnName("U_NU_AUTORIZACAO")
                .Property(p => p.Bandeira).HasColumnName("U_BANDEIRA")
                .Property(p => p.Operadora).HasColumnName("U_OPERADORA")
                .Property(p => p.Operacao).HasColumnName("U_OPERACAO");

            // ObterPor reads RemessaEExtratoLinha through this repository's mapping, so that
            // entity has to be registered in the same builder as the movement.
            _todasAsRemessaEExtratoLinha.MapearExtrutura(fluentMappingBuilder);
        }

        public List<MovimentoDeVendaEExtrato> ObterPor(params IFiltroMovimentoDeVendaEExtrato[] filtros)
            => Executar(_empresaLogada.CompanyDb,
                db => {
                    // Nothing runs here; queryRem stays a query and is used inside the where
                    // clause below.
                    var queryRem = from rem in ObterTabela<RemessaEExtratoLinha>(db, _empresaLogada.CompanyDb) select rem;

                    // The Count test keeps a movement only when no remittance line has its Code as
                    // MovimentoCode. For example, movement "A" with two lines pointing to it is
                    // left out, and movement "B" with none is returned.
                    var query = from doc in ObterTabela<MovimentoDeVendaEExtrato>(db)
                                where queryRem.Count(r => r.MovimentoCode == doc.Code) <= 0
                                select new MovimentoDeVendaEExtrato
                                {
                                    Code = doc.Code,
                                    Id = doc.Id,
                                    FilialId = doc.FilialId,
                                    Serial = doc.Serial,
                                    SerieStr = doc.SerieStr,
                                    ChaveAcesso = doc.ChaveAcesso,
                                    TipoPagamento = doc.TipoPagamento,
                                    ValorRecebido = doc.ValorRecebido,
                                    ValorDeduzido = doc.ValorDeduzido,
                                    DataProcessamento = doc.DataProcessamento,
                                    DataVencimento = doc.DataVencimento,
                                    Parcelas = doc.Parcelas,
                                    NoTef = doc.NoTef,
                                    NoAutorizador = doc.NoAutorizador,
                                    NoCartao = doc.NoCartao,
                                    NuOperacao = doc.NuOperacao,
                                    NsuTef = doc.NsuTef,
                                    NsuAutorizadora = doc.NsuAutorizadora,
                                    NuAutorizacao = doc.NuAutorizacao,
                                    Bandeira = doc.Bandeira,
                                    Operadora = doc.Operadora,
                                    Operacao = doc.Operacao
                                };

                    // The filter expression is built over MovimentoDeVendaEExtrato properties and
                    // applied to the projected query, after the remittance exclusion.
                    var expressaoDeFiltro = ObterExpressaoDeFiltro(filtros);
                    // A null expression means there were no filters or none produced an
                    // expression, so every unlinked movement is returned.
                    return expressaoDeFiltro != null ? query.Where(expressaoDeFiltro).ToList() : query.ToList();
                }
            );

        /// <summary>
        /// Joins the filters' lambdas one by one with CombinarComAClausulaAnd in the order given. A
        /// filter whose lambda is null is skipped. For filters [f1, f2, f3] where f2 returns null,
        /// the result is f1 AND f3. An empty array returns null.
        /// </summary>
        private static Expression<Func<MovimentoDeVendaEExtrato, bool>> ObterExpressaoDeFiltro(params IFiltroMovimentoDeVendaEExtrato[] filtros)
        {
            Expression<Func<MovimentoDeVendaEExtrato, bool>> expressao = null;
            foreach (var filtro in filtros) {
                var expressaoFiltro = filtro.ObterExpressaoLambdaParaFiltro();
                if (expressaoFiltro == null) continue;

                expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoFiltro) : expressaoFiltro;
            }

            return expressao;
        }
    }
}
