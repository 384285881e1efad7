/*
 * Maps protest-instruction entities to a table whose name gets an environment prefix, and offers
 * list, lookup, insert, update and delete operations over it. Each public method takes the
 * database name from the addon and passes it, with the entities or a predicate, to the inherited
 * repository helpers. The searchable ObterPor can also be given a different database name. The
 * mapping built in DefinirExtrutura spells the key column differently by connection type, so both
 * the table name and the key column depend on collaborators set in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.InstrucoesDeProtesto
{
    public class TodasAsInstrucaoDeProtesto : Repositorio<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto>,
        ITodasAsInstrucaoDeProtesto, ITodasListaDeSelecao<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto>
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Holds the unprefixed base name only until the constructor replaces it. The field
        /// initializer runs first, so the constructor can pass this base value in.
        /// </summary>
        private readonly string _nomeDaTabela = "InstructionProtest";

        public TodasAsInstrucaoDeProtesto(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            // The result replaces the base name, so every later table reference in this class uses
            // the prefixed form.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // On HANA the identifier is quoted so it is used exactly as written, "Id", instead of
            // being folded to upper case as unquoted identifiers are. Other connections get the
            // bare name.
            var idColumn = _tiposDeConexaoComBancoDeDados.IsHana() ? "\"Id\"" : "Id";
            fluentMappingBuilder.Entity<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Codigo).HasColumnName(idColumn).IsPrimaryKey().IsIdentity()
                .Property(p => p.Descricao).HasColumnName("Description")
                .Property(p => p.Dias).HasColumnName("Days")
                .Property(p => p.ProtestarEmDiaUtil).HasColumnName("ProtestInBusinessDays")
                .Property(p => p.MensagemDeProtesto).HasColumnName("MessageProtest");
        }

        public List<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto> ObterTodas()
        {
            return ObterTodas(_bancoDeDadosAddon.BancoDeDados);
        }

        public void Incluir(List<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto> instrucoes)
        {
            // ToArray throws on a null list. An empty list passes through as an empty array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, instrucoes.ToArray());
        }

        public void Atualizar(List<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto> instrucoes)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, instrucoes.ToArray());
        }

        public void Remover(List<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto> instrucoes)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, instrucoes.ToArray());
        }

        public Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto ObterPor(int instrucaoProtestoId)
        {
            // Matches on Codigo, the property mapped to the Id column, and returns the single
            // entity the helper builds.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Codigo == instrucaoProtestoId);
        }

        public List<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto> ObterPor(string campoDePesquisa,
            string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // A null result here means no filter; see the branch below.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // A non-null bancoDeDados overrides the addon's database for this one query only.
            var bdBanco = bancoDeDados ?? _bancoDeDadosAddon.BancoDeDados;
            return Executar(bdBanco, db =>
            {
                // The explicit TableName puts the prefixed name on this table reference.
                var table = ObterTabela<Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto>(db, null)
                    .TableName(_nomeDaTabela);


                var query = table
                    .Select(trns => new Dominio.CobrancaBancaria.InstrucoesDeProtesto.InstrucaoDeProtesto()
                    {
                        Codigo = trns.Codigo,
                        Descricao = trns.Descricao,
                        Dias = trns.Dias,
                        MensagemDeProtesto = trns.MensagemDeProtesto,
                        NaoProtesta = trns.NaoProtesta,
                        ProtestarEmDiaUtil = trns.ProtestarEmDiaUtil
                    });
                // The filter runs against the projected entities. With no expression every row is
                // returned. ToList runs the query inside the delegate, so the returned list is
                // already materialised.
                var atividades = expressao == null ? query.ToList() : query.Where(expressao).ToList();
                return atividades;
            });
        }
    }
}
