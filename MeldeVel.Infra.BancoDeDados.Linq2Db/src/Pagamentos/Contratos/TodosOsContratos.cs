/*
 * Repository for payment contracts in the logged company's database. Every list read goes through
 * ObterListaPor, which queries with an optional predicate and then fills DescricaoComContaEBanco
 * on each result through ComDescricao. Single-record reads take the first item of such a list.
 * Filter objects are joined with AND into one predicate. Several narrow updates write only the
 * token, DDA or sequence columns, so the other columns of the row are not rewritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos
{
    /// <summary>
    /// Repository for the payment contracts (IV_IB_ContratoDePagamento) of the logged company. The
    /// contract's branches, payment forms and API parameters live in their own repositories; the
    /// enum views and the display text DescricaoComContaEBanco are not stored, the latter is built
    /// on every read.
    /// </summary>
    public class TodosOsContratos : Repositorio<ContratoBancarioDePagamento>, ITodosOsContratos, ITodasListaDeSelecao<ContratoBancarioDePagamento>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Prefixed table name, computed per instance and used only by the mapping below.
        /// </summary>
        private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

        public TodosOsContratos(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Forwards to MapearEstrutura, so the same mapping is registered here and wherever else it
        /// is called.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) => MapearEstrutura(fluentMappingBuilder);

        /// <summary>
        /// Public so that repositories that join the contracts can register the same mapping.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Each ignored member has no column. A property added to the entity without a matching
            // column must be ignored here as well, or the mapping will treat it as a column.
            // Codigo is the identity key whose generated value IncluirComIdentity returns.
            fluentMappingBuilder.Entity<ContratoBancarioDePagamento>()
                .HasTableName(_nomeDaTabela)
                .Ignore(c => c.FormasDePagamento)
                .Ignore(c => c.Filiais)
                .Ignore(c => c.ParametrosApi)
                .Ignore(c => c.LayoutDaRemessa)
                .Ignore(c => c.CodigoMovimentoRemessaEnum)
                .Ignore(c => c.TipoDeEnderecoEnum)
                .Ignore(c => c.CodigoDoTipoDeEndereco)
                .Ignore(c => c.TiposDeAprovacoesEnum)
                .Ignore(c => c.TipoValidacaoInscricsoTitularNoBancoEnum)
                .Ignore(c => c.DescricaoComContaEBanco)
                .Ignore(c => c.ContaRiscoSacadoDescricao)
                .Ignore(c => c.TemplateTransferenciaEntreContasObservacaoDiario)
                .Ignore(c => c.TemplateTransferenciaParaClienteObservacaoDiario)
                .Ignore(c => c.BancoCombo)
                .Ignore(c => c.FilialCombo)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        private static List<ContratoBancarioDePagamento> ComDescricao(List<ContratoBancarioDePagamento> contratos)
        {
            // Builds the display text in place. For example, contract 5 named Folha with bank 1,
            // agency 1234 and account 5678 gives "5 - Folha (Banco 1 Ag. 1234 C/C 5678)". The same
            // list instance is returned.
            contratos.ForEach(c => c.DescricaoComContaEBanco = $"{c.Codigo} - {c.Descricao} (Banco {c.CodigoDoBanco} Ag. {c.Agencia} C/C {c.ContaCorrente})");
            return contratos;
        }

        /// <summary>
        /// A null predicate is passed straight to the base query; ObterTodos relies on this to read
        /// every contract.
        /// </summary>
        private List<ContratoBancarioDePagamento> ObterListaPor(Expression<Func<ContratoBancarioDePagamento, bool>> predicado = null)
            => ComDescricao(ObterPor(_empresaLogada.CompanyDb, predicado));

        public List<ContratoBancarioDePagamento> ObterTodos() => ObterListaPor();

        /// <summary>
        /// Filtered in the database, then the first match is taken, or null when the code does not
        /// exist.
        /// </summary>
        public ContratoBancarioDePagamento ObterPor(int codigoDoContrato) => ObterListaPor(c => c.Codigo == codigoDoContrato).FirstOrDefault();

        /// <summary>
        /// Returns the new identity value, converted to int through the To extension.
        /// </summary>
        public int Incluir(ContratoBancarioDePagamento contrato) => IncluirComIdentity(_empresaLogada.CompanyDb, contrato).To<int>();

        public void Atualizar(ContratoBancarioDePagamento contrato) => Atualizar(_empresaLogada.CompanyDb, contrato);

        public void Remover(int codigo) => Remover(_empresaLogada.CompanyDb, c => c.Codigo == codigo);

        public List<ContratoBancarioDePagamento> ObterPor(int[] codigos) => ObterListaPor(c => codigos.Contains(c.Codigo));

        /// <summary>
        /// If several contracts are marked ContratoPadrao, no ordering here fixes which one comes
        /// first. With none marked, the result is null.
        /// </summary>
        public ContratoBancarioDePagamento ObterPadrao() => ObterListaPor(c => c.ContratoPadrao).FirstOrDefault();

        public List<ContratoBancarioDePagamento> ObterTodosQueProcessaRetornoPeloServico() => ObterListaPor(c => c.ProcessaRetornoPeloServico);

        public List<ContratoBancarioDePagamento> ObterTodosQueProcessaRetornoDdaPeloServico() => ObterListaPor(c => c.UtilizarServicoAutomatizacaoDda);

        public List<ContratoBancarioDePagamento> ObterPorFilial(int filialSelecionada) => ObterListaPor(c => c.CodigoDaFilial == filialSelecionada);

        /// <summary>
        /// The filters are joined with AND; with no filter every contract is returned.
        /// </summary>
        public List<ContratoBancarioDePagamento> ObterPor(params IFiltraContratoBancarioDePagamento[] filtros)
        {
            Expression<Func<ContratoBancarioDePagamento, bool>> expressao = null;
            // Filters that return null are skipped. Example: a description filter plus a webhook
            // filter give d AND w, and the webhook filter alone is used as it is. If every filter
            // returns null, expressao stays null, the same as passing no filters.
            foreach (var expressaoDoFiltro in filtros.Select(f => f.ObterExpressaoLambdaParaFiltro()).Where(e => e != null))
                expressao = expressao == null ? expressaoDoFiltro : expressao.CombinarComAClausulaAnd(expressaoDoFiltro);
            return ObterListaPor(expressao);
        }

        /// <summary>
        /// A contract matches when the certificate is either its payment API certificate or its DDA
        /// certificate.
        /// </summary>
        public List<ContratoBancarioDePagamento> ObterTodosPor(int certificadoApiId) => ObterListaPor(c => c.CertificadoApi == certificadoApiId || c.DdaCertificadoApi == certificadoApiId);

        /// <summary>
        /// Runs an Any query in the database, so no contract is loaded and no description is built.
        /// </summary>
        public bool ExistemContratosComCertificado(int certificadoApiId)
            => Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).Any(c => c.CertificadoApi == certificadoApiId || c.DdaCertificadoApi == certificadoApiId));

        /// <summary>
        /// Writes only the payment API session (token, its validity and refresh token).
        /// </summary>
        public void AtualizarDadosApi(ContratoBancarioDePagamento contrato)
        {
            // Only the row with the contract's Codigo is updated, and only in the listed columns.
            // The rest of the contract object is ignored, so unsaved changes to its other fields
            // are not written.
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<ContratoBancarioDePagamento>().Where(c => c.Codigo == contrato.Codigo)
                .Set(c => c.TokenApi, contrato.TokenApi)
                .Set(c => c.ValidadeTokenApi, contrato.ValidadeTokenApi)
                .Set(c => c.RefreshTokenApi, contrato.RefreshTokenApi)
                .Update());
        }

        /// <summary>
        /// Writes only the DDA API session and the last DDA record read.
        /// </summary>
        public void AtualizarDadosDdaApi(ContratoBancarioDePagamento contrato)
        {
            // Same pattern as AtualizarDadosApi, writing only the four DDA columns.
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<ContratoBancarioDePagamento>().Where(c => c.Codigo == contrato.Codigo)
                .Set(c => c.DdaTokenApi, contrato.DdaTokenApi)
                .Set(c => c.DdaValidadeTokenApi, contrato.DdaValidadeTokenApi)
                .Set(c => c.DdaRefreshTokenApi, contrato.DdaRefreshTokenApi)
                .Set(c => c.DdaNrUltimoRegistroApi, contrato.DdaNrUltimoRegistroApi)
                .Update());
        }

        /// <summary>
        /// Delegates to AtualizarSequencialPagamentoOnline, so both names write the same single
        /// column.
        /// </summary>
        public void AtualizarSquencialApi(ContratoBancarioDePagamento contrato) => AtualizarSequencialPagamentoOnline(contrato);

        public void AtualizarSequencialPagamentoOnline(ContratoBancarioDePagamento contrato)
        {
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<ContratoBancarioDePagamento>().Where(c => c.Codigo == contrato.Codigo)
                .Set(c => c.SequencialPagamentoOnline, contrato.SequencialPagamentoOnline)
                .Update());
        }

        public void AtualizarSequenciaRemessa(ContratoBancarioDePagamento contrato)
        {
            // Writes only SequencialDaProximaRemessa; all other stored fields of the contract are
            // left as they are.
            Executar(_empresaLogada.CompanyDb, db => db.GetTable<ContratoBancarioDePagamento>().Where(c => c.Codigo == contrato.Codigo)
                .Set(c => c.SequencialDaProximaRemessa, contrato.SequencialDaProximaRemessa)
                .Update());
        }

        /// <summary>
        /// Pick-list search: the base repository builds the predicate from the field name, the
        /// value and the extra conditions. The results get the display text, as in the other reads.
        /// </summary>
        public List<ContratoBancarioDePagamento> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            var predicate = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // When bancoDeDados is null, the logged company's database is used.
            return ComDescricao(ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, predicate));
        }
    }
}
