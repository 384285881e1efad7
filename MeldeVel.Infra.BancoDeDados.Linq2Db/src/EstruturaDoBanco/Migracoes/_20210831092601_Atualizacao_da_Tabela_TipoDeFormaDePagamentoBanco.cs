/*
 * Inserts one payment-form type, code 12, into TipoDeFormaDePagamentoBanco and removes it on
 * rollback. Both directions read the same dictionary, so the deleted row is the inserted one as
 * long as its Codigo and Descricao are unchanged.
 */
using FluentMigrator;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
    version: 20210831092601,
    description: "Carga Dados na Tabela TipoDeFormaDePagamentoBanco")]
    public class _20210831092601_Atualizacao_da_Tabela_TipoDeFormaDePagamentoBanco : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TipoDeFormaDePagamentoBanco");

        public override void Up()
        {
            foreach (var entidade in _formasDePagamentoParaAtualizar())
                Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = entidade.Key, Descricao = entidade.Value });
        }

        public override void Down()
        {
            foreach (var entidade in _formasDePagamentoParaAtualizar())
                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = entidade.Key, Descricao = entidade.Value });
        }

        /// <summary>
        /// Returns a fresh one-entry dictionary on each call. Entries added here are picked up by
        /// both Up and Down.
        /// </summary>
        private Dictionary<int, string> _formasDePagamentoParaAtualizar()
        {
            var dicionario = new Dictionary<int, string>();
            dicionario.Add(12, "Outros Tributos com Código de Barras");

            return dicionario;
        }
    }
}
