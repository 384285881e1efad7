/*
 * Rewrites the Descricao of MeiosDePagamento rows whose Codigo appears as a key in the map, which
 * holds only code 8.
 */
using System.Collections.Generic;
using System.Linq;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231123134500, "Atualizacao de Meios de Pagamento [Pix Transferencia] na Tabela MeiosDePagamento")]
    public class _20231123134500_Atualizacao_de_Dados_Na_Tabela_Meio_de_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");
        private readonly Dictionary<int, string> _listaDeNovosMeiosDePagamento = new Dictionary<int, string>()
        {
            { 8,"PIX Transferencia" }
        };
        public override void Up()
        {
            foreach (var item in _listaDeNovosMeiosDePagamento)
            {
                // Each key produces one UPDATE filtered by Codigo; the text written is the literal
                // given to Set, not the map's value, and a code with no matching row updates
                // nothing.
                Update.Table(_nomeDaTabela)
                   .Set(new { Descricao = "Pix Transferência" })
                   .Where(new { Codigo = item.Key });
            }
        }

        public override void Down()
        {

        }

    }


}
