/*
 * Adds the payment means listed in _listaDeNovosMeiosDePagamento to the payment-means table on Up,
 * and removes the same rows on Down. Both loops read the one readonly dictionary.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181206113536,
        description: "Atualizacao da Tabela [MeioDePagamento] - Inclusão do Meio de Pagamento [6 - Ordem de Pagamento à Disposição] "
)]
    public class _20181206113536_Atualizacao_da_Tabela_MeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");
        /// <summary>
        /// Code 6 is the value the link migration that follows pairs with bank payment form 10.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeNovosMeiosDePagamento = new Dictionary<int, string>
        {
            {6, "Ordem de Pagamento à Disposição"}
        };

        public override void Up()
        {
            foreach (var novoMeioDePagamento in _listaDeNovosMeiosDePagamento)
            {
                Insert.IntoTable(_nomeDaTabela).Row(new
                {
                    Codigo = novoMeioDePagamento.Key,
                    Descricao = novoMeioDePagamento.Value
                });
            }
        }

        public override void Down()
        {
            foreach (var novoMeioDePagamento in _listaDeNovosMeiosDePagamento)
            {
                // Rows are matched on code and description together, so this description must
                // equal the stored one for the rollback to delete anything.
                Delete.FromTable(_nomeDaTabela).Row(new
                {
                    Codigo = novoMeioDePagamento.Key,
                    Descricao = novoMeioDePagamento.Value
                });
            }
        }
    }
}
