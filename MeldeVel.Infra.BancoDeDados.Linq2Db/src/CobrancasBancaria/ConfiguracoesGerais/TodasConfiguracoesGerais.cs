/*
 * Reads and writes the single general configuration record through the shared repository base,
 * always against the add-on database exposed by the injected addon object. Obter returns the first
 * row of the entity's table, or null when that table is empty, while Incluir and Atualizar pass
 * the entity straight to the matching base-class overloads.
 */
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ConfiguracoesGerais
{
    public class TodasConfiguracoesGerais : Repositorio<ConfiguracaoGeral>, ITodasConfiguracoesGerais
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasConfiguracoesGerais(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// No fluent mapping is added here, so this class gives the entity no table-name or column
        /// overrides of its own.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder){}

        public ConfiguracaoGeral Obter()
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db => 
            {
                var tabela = ObterTabela(db);
                return tabela.FirstOrDefault();
            });
        }

        public void Incluir(ConfiguracaoGeral configuracaoGeral)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, configuracaoGeral);
        }

        public void Atualizar(ConfiguracaoGeral configuracaoGeral)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, configuracaoGeral);
        }
    }
}
