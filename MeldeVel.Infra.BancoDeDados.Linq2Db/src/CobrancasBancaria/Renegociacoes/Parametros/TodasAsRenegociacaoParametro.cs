/*
 * Persists renegotiation parameters per company in an environment-prefixed table. Some
 * presentation-only members, such as the logo and the layout, are kept out of the mapping. Queries
 * filter by company, by code or by layout. Insert returns the new code. Removal also deletes the
 * parameter's logo file, inside one transaction.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Parametros
{
    public class TodasAsRenegociacaoParametro : Repositorio<RenegociacaoParametro>, ITodasAsRenegociacaoParametro
    {
        /// <summary>
        /// Kept here as well as passed to the base, because RemoverPor opens its own transaction
        /// with it.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Used only in the constructor, to prefix the table name for the current environment.
        /// </summary>
        private readonly ITipoDeAmbiente _tipoDeAmbiente;
        /// <summary>
        /// Used by RemoverPor to delete the logo referenced by LogoId.
        /// </summary>
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;

        private readonly string _nomeTabela = "RenegociacaoParametro";

        public TodasAsRenegociacaoParametro(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente, ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca)
            : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tipoDeAmbiente = tipoDeAmbiente;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;

            _nomeTabela = _tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // DiretorioENomeLogo, LogoEmpresa, NomeLogo, LayoutRelatorio and EmpresaDescricao are
            // left unmapped, so they are not read from or written to the table. Codigo is the
            // identity key.
            fluentMappingBuilder.Entity<RenegociacaoParametro>()
                .Ignore(c => c.DiretorioENomeLogo)
                .Ignore(c => c.LogoEmpresa)
                .Ignore(c => c.NomeLogo)
                .Ignore(c => c.LayoutRelatorio)
                .Ignore(c => c.EmpresaDescricao)
                .HasTableName(_nomeTabela)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public List<RenegociacaoParametro> ObterTodos()
        {
            // Hands the base ObterPor a null predicate in place of a filter lambda.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, null);
        }

        public List<RenegociacaoParametro> ObterTodosPor(List<int> empresaIds)
        {
            // An empty empresaIds list matches no rows and gives an empty result.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => empresaIds.Contains(c.EmpresaId));
        }

        public RenegociacaoParametro ObterPor(int empresaId)
        {
            // ObterPor returns a List, so sorting and FirstOrDefault run in memory over every row
            // of that company. The result is null when the company has none.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.EmpresaId == empresaId)
                .OrderByDescending(c => c.EmpresaId)
                .FirstOrDefault();
        }

        public RenegociacaoParametro Obter(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c =>
                c.Codigo == codigo);
        }

        public int Adicionar(RenegociacaoParametro renegociacaoParametro)
        {
            // Converts the IncluirComIdentity result to int with the To extension and returns it
            // as the new parameter's code.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, renegociacaoParametro)
                .To<int>();
        }

        public void Atualizar(RenegociacaoParametro renegociacaoParametro)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, renegociacaoParametro);
        }

        public void RemoverPor(int codigo)
        {
            // The parameter is read before the transaction opens. If Obter yields null for an
            // unknown code, reading LogoId throws before anything is removed.
            var renegociacaoParametro = Obter(codigo);

            // Groups the logo deletion and the row deletion in one transaction. If either call
            // throws, Complete is never reached.
            using (var transacao = _controleDeTransacao.Crie())
            {
                // The logo is removed first, using the LogoId of the row loaded above.
                _todosOsDeArquivosCobranca.Remover(renegociacaoParametro.LogoId);

                Remover(_bancoDeDadosAddon.BancoDeDados, renegociacaoParametro);

                // Marks the transaction as successful. It must come after both removals and before
                // the using block ends.
                transacao.Complete();
            }
        }

        public List<RenegociacaoParametro> ObterPorLayoutReletorioId(int layoutReletorioId)
        {
            // Returns every parameter that references the given layout id. Several companies may
            // share one layout.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.LayoutReletorioId == layoutReletorioId);
        }
    }
}
