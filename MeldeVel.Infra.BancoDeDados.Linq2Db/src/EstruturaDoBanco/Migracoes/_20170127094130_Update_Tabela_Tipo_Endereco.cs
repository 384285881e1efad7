/*
 * Changes the descriptions of address types 1 and 2 in the TipoDeEndereco table. Up writes the new
 * labels and Down restores the earlier ones. Each dictionary entry becomes one UPDATE matched on
 * Codigo, so rows with other codes are left alone and a missing code inserts nothing.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(20170127094130, "Update da Tabela Tipo de Endereço")]
    public class _20170127094130_Update_Tabela_Tipo_Endereco : Migration
    {
        private readonly string _nomeDaTabelaDeTipoDeEndereco = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeEndereco");
        /// <summary>
        /// New labels applied by Up. Example: code 1 becomes "Pagar a".
        /// </summary>
        private readonly Dictionary<int, string> _listaDeTipoDeEndereco = new Dictionary<int, string>
        {
            {1, "Pagar a"},
            {2, "Destinatário"}
        };
        /// <summary>
        /// Earlier labels restored by Down. Example: code 2 returns to "Entrega".
        /// </summary>
        private readonly Dictionary<int, string> _listaDeTipoDeEnderecoOld = new Dictionary<int, string>
        {
            {1, "Pagamento"},
            {2, "Entrega"}
        };

        public override void Up()
        {
            foreach (var tipo in _listaDeTipoDeEndereco)
            {
                // Codigo is set to the same value it is matched on, so the key never changes and
                // only Descricao is actually rewritten.
                Update.Table(_nomeDaTabelaDeTipoDeEndereco)
                .Set(new { Codigo = tipo.Key, Descricao = tipo.Value })
                .Where(new { Codigo = tipo.Key });
            }
        }

        public override void Down()
        {
            foreach (var tipo in _listaDeTipoDeEnderecoOld)
            {
                Update.Table(_nomeDaTabelaDeTipoDeEndereco)
                .Set(new { Codigo = tipo.Key, Descricao = tipo.Value })
                .Where(new { Codigo = tipo.Key });
            }
        }
    }
}
