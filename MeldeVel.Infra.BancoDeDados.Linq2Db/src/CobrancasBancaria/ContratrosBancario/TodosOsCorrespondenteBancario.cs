/*
 * Reads correspondent bank records from an environment-prefixed table, mapping Id, Descricao and
 * BancoNumero to the Id, Description and BankCode columns. ObterTodos returns every row. ObterPor
 * returns the rows whose bank code equals either the given bank or the invariant-culture text of
 * decimal zero.
 */
using System.Collections.Generic;
using System.Globalization;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsCorrespondenteBancario : Repositorio<CorrespondenteBancario>, ITodosOsCorrespondenteBancario
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "CorrespondingBank";

        public TodosOsCorrespondenteBancario(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<CorrespondenteBancario>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Id)
                .HasColumnName("Id")
                .IsPrimaryKey()
                .Property(p => p.Descricao)
                .HasColumnName("Description")
                .Property(p => p.BancoNumero)
                .HasColumnName("BankCode");
        }

        public List<CorrespondenteBancario> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public List<CorrespondenteBancario> ObterPor(string banco)
        {
            // The second entry is decimal.Zero formatted with the invariant culture, which is "0",
            // so rows stored with bank code "0" come back for any bank. For example,
            // ObterPor("001") matches BankCode "001" or "0".
            var bancos = new List<string>
            {
                banco,
                $"{decimal.Zero.ToString(CultureInfo.InvariantCulture)}"
            };

            // Contains over the local list is translated by the query provider into an IN
            // condition on the BankCode column.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => bancos.Contains(c.BancoNumero));
        }
    }
}
