/*
 * Stores and reads record-change log entries in the addon database through the Repositorio base
 * and the shared transaction control. The table name is the base name passed through the
 * environment's billing table prefix when the repository is built, and the fluent mapping makes Id
 * an identity primary key. Queries filter by environment, class and object; inserts and deletes
 * take whole lists.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.LogsCadastro;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.LogsCadastro
{
    public class TodosOsLogCadastro : Repositorio<Infra.Tipos.LogsCadastro.LogCadastro>,ITodosOsLogCadastro
    {
        private readonly Dominio.CobrancaBancaria.Empresa.IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "LogCadastro";
        public TodosOsLogCadastro(Dominio.Integridade.IControleDeTransacao controleDeTransacao, Dominio.CobrancaBancaria.TipoDeAmbiente.ITipoDeAmbiente tipoDeAmbiente, Dominio.CobrancaBancaria.Empresa.IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
           _bancoDeDadosAddon = bancoDeDadosAddon;
           // This constructor value replaces the field initializer, so the mapping always uses the
           // prefixed name.
           _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Infra.Tipos.LogsCadastro.LogCadastro>()
                                .HasTableName(_nomeDaTabela)
                                .Property(p => p.Id)
                                .IsIdentity()
                                .IsPrimaryKey();
        }

        public List<LogCadastro> ObterPor(string ambiente, string classe, string objeto)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var logsCadastros = ObterTabela(db);
                // All three values must match exactly; a null argument is compared as given.
                return logsCadastros.Where(x => x.Ambiente == ambiente && x.Classe == classe && x.Objeto == objeto).ToList();
            });
        }

        public void Incluir(List<LogCadastro> logsCadastro)
        {
            // The list is converted to an array for IncluirBook.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, logsCadastro.ToArray());
        }

        public void Remover(List<LogCadastro> logsCadastro)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, logsCadastro.ToArray());
        }
    }
}
