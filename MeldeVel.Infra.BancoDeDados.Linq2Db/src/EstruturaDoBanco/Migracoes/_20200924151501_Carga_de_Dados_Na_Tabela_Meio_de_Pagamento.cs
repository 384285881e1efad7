/*
 * Inserts three payment methods, codes 7, 8 and 9, into MeiosDePagamento, one row per dictionary
 * entry; Down is empty, so rolling back leaves these rows in place.
 */
using FluentMigrator;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200924151501L, "Inclusão de Novos Meios de Pagamento [Transferência para cliente,Pix Transferencia,Pix Qr Code] na Tabela MeiosDePagamento")]
    public class _20200924151501_Carga_de_Dados_Na_Tabela_Meio_de_Pagamento : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");

        /// <summary>
        /// Keys become the Codigo column and values the Descricao column through the anonymous
        /// object in Up, whose property names have to match the column names.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeNovosMeiosDePagamento = new()
        {
            {7, "Transferência para cliente"},
            { 8, "Pix Transferência"},
            { 9, "Pix Qr Code"}
        };

        public override void Up()
        {
            foreach (var item in _listaDeNovosMeiosDePagamento)
            {
                Insert.IntoTable(_nomeDaTabela).Row(new
                {
                    Codigo = item.Key,
                    Descricao = item.Value
                });
            }
        }

        public override void Down()
        {   
            
        }
    }
}
