/*
 * Seeds the DDA status lookup table by turning each dictionary entry into one row, with the key in
 * Codigo and the value in Descricao. Here that means one row, code 2 Cancelado.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160728133330L, "Inclusão de Novo Status na Tabela Status de DDA")]
    public class _20160728133330_Inclusao_Novo_Status_DDA : Migration
    {
        /// <summary>
        /// Static, so the prefixed table name is computed once and shared by every instance.
        /// </summary>
        private static readonly string TabelaStatusDda = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"StatusDaDDA");

        /// <summary>
        /// Each entry becomes one inserted row, so a new status needs only a new pair here.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeStatus = new Dictionary<int, string>
        {
            {2, "Cancelado"}
        };


        public override void Up()
        {
            foreach (var status in _listaDeStatus)
            {
                Insert.IntoTable(TabelaStatusDda)
                    .Row(new
                    {
                        Codigo = status.Key,
                        Descricao = status.Value
                    })
                ;
            }
        }

        public override void Down()
        {
        }
    }
}
