/*
 * Reads customised contract layouts from an environment-prefixed table. Each layout has an id, a
 * name and front and back HTML held as memory streams. The mapping checks the connection type so
 * that the key column name suits the database in use. Lookups go by id, by name or over all rows,
 * each using the add-on's current database.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioLayoutCustomizado : Repositorio<ContratoBancarioLayoutCustomizado>, ITodosOsContratoBancarioLayoutCustomizado
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Consulted only while building the mapping, to tell whether the connection targets SAP
        /// HANA.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly string _nomeDaTabela = "ContractBankLayoutCustom";

        public TodosOsContratoBancarioLayoutCustomizado(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // HANA folds unquoted identifiers to upper case, so the mixed-case key is quoted
            // there. For example, a HANA connection maps Id to the column "Id", while other
            // connections use Id as is.
            var idColumnName = _tiposDeConexaoComBancoDeDados.IsHana() ? "\"Id\"" : "Id";
            
            fluentMappingBuilder.Entity<ContratoBancarioLayoutCustomizado>()
                .HasTableName(_nomeDaTabela)
                .Property<int>(p => p.Id).HasColumnName(idColumnName).IsPrimaryKey()
                .Property<string>(p => p.NameDoLayout).HasColumnName("LayoutName")
                .Property<System.IO.MemoryStream>(p => p.HtmlFrente).HasColumnName("HtmlFrente")
                .Property<System.IO.MemoryStream>(p => p.HtmlVerso).HasColumnName("HtmlVerso");
        }
        
        public ContratoBancarioLayoutCustomizado ObterPor(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Id == id);
        }

        /// <summary>
        /// Matches on the exact layout name stored in LayoutName.
        /// </summary>
        public ContratoBancarioLayoutCustomizado ObterPor(string nome)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.NameDoLayout == nome);
        }
        
        public System.Collections.Generic.List<ContratoBancarioLayoutCustomizado> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        // Nothing calls this and it names no layout to write, so there is nothing it could update.
        public void Atualizar() => throw new System.NotSupportedException();
    }
}
