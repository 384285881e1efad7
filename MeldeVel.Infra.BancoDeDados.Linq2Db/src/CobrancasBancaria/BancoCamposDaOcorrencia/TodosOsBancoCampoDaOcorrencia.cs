/*
 * Reads the per-bank mapping between the bank's own field names and occurrence field names from a
 * table named "BankFieldOccr" run through the environment's prefix. ObterTodosPor filters on the
 * bank code. ObterAgrupadoComNovosCampos reads the whole table through AgruparComNovosCampos and
 * filters by bank only afterwards, in memory. Grouping removes duplicate mappings, and
 * NovosCanmposParaConversao renames legacy occurrence fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BancoCamposDaOcorrencia
{
    public class TodosOsBancoCampoDaOcorrencia : Repositorio<BancoCampoDaOcorrencia>, ITodosOsBancoCampoDaOcorrencia
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private string _nomeDaTabela = "BankFieldOccr";

        public TodosOsBancoCampoDaOcorrencia(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<BancoCampoDaOcorrencia>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Id).HasColumnName("ID")
                .Property(p => p.BancoCodigo).HasColumnName("BankCode")
                .Property(p => p.CampoDoBanco).HasColumnName("BankField")
                .Property(p => p.CampoDaOcorrencia).HasColumnName("OccrField");
        }

        public List<BancoCampoDaOcorrencia> ObterTodosPor(string bancoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.BancoCodigo == bancoCodigo);
        }
        
        /// <summary>
        /// Reads the rows of the given bank, grouped and with legacy names converted.
        /// </summary>
        public List<BancoCampoDaOcorrencia> ObterAgrupadoComNovosCampos(string bancoCodigo)
        {
            // The grouping and renaming cover every bank; the bank filter here runs in memory on
            // the returned list.
            return Executar(_bancoDeDadosAddon.BancoDeDados, AgruparComNovosCampos)
                .Where(c => c.BancoCodigo == bancoCodigo)
                .ToList();
        }

        /// <summary>
        /// Maps legacy occurrence-field names to their current names. Because these are indexer
        /// assignments, a repeated key would overwrite the earlier one.
        /// </summary>
        private Dictionary<string,string> NovosCanmposParaConversao()
        {
            return new Dictionary<string, string>()
            {
                ["TypeCollect"] = "TipoDeCobranca",
                ["TypeCollectPrev"] = "TipoDeCobrancaAnterior",
                ["ValueRelease"] = "ValorDeLancamento",
                ["ValueIOF"] = "IofDoDesconto",
                ["ValueTax"] = "JurosDoDesconto",
                ["BankPurse"] = "Carteira",
            };
        }

        private List<BancoCampoDaOcorrencia> AgruparComNovosCampos(DataConnection db)
        {
            // Grouping on the three fields collapses rows that differ only by Id into one, and the
            // results are built with Id left at its default.
            var campos = (from c in db.GetTable<BancoCampoDaOcorrencia>()
                group c by new
                {
                    c.BancoCodigo,
                    c.CampoDoBanco,
                    c.CampoDaOcorrencia
                })
                .Select(g => new BancoCampoDaOcorrencia()
                {
                    BancoCodigo = g.Key.BancoCodigo,
                    CampoDoBanco = g.Key.CampoDoBanco,
                    CampoDaOcorrencia = g.Key.CampoDaOcorrencia,
                })
                .ToList();

            var novosCampos = NovosCanmposParaConversao();
            // Lookups are case-sensitive: "ValueIOF" becomes "IofDoDesconto", but "valueiof" or
            // any unlisted name leaves campoNovo null and the row keeps its name.
            campos.ForEach(c =>
            {
                novosCampos.TryGetValue(c.CampoDaOcorrencia, out var campoNovo);
                if (campoNovo != null)
                    c.CampoDaOcorrencia = campoNovo;
            });
            
            return campos;
        }
    }
}
