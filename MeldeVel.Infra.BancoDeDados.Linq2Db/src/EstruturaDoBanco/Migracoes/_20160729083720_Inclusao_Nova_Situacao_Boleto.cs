/*
 * Seeds the boleto situation lookup table from a dictionary, with the key in Id and the value in
 * Descricao. Here that is situation 6, Cancelado.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160729083720L, "Inclusão da Situação [Cancelado] na Tabela de Situção de Boleto")]
    public class _20160729083720_Inclusao_Nova_Situacao_Boleto : Migration
    {
        /// <summary>
        /// Internal and static, so other code in the assembly can reuse this prefixed name without
        /// building it again.
        /// </summary>
        internal static readonly string TabelaDeBoletoSituacao =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"BoletoSituacao");

        private readonly Dictionary<int, string> _situacoes = new Dictionary<int, string>
        {
            {6, "Cancelado"}
        };

        public override void Up()
        {
            foreach (var situacao in this._situacoes)
            {
                // This table keys on Id, not on the Codigo column that the other lookup seeds use.
                Insert.IntoTable(TabelaDeBoletoSituacao)
                    .Row(new
                    {
                        Id = situacao.Key,
                        Descricao = situacao.Value
                    })
                ;
            }
        }

        public override void Down()
        {
        }
    }
}
