/*
 * Adds the comprobante identifier type rows listed in one private method on Up, and removes those
 * same rows on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200520084401, "Atualização da Tabela TiposIdenticadorDeComprovante, Inclusão do Tipo Nº do TID")]
    public class _20200520084401_Atualizacao_da_Tabela_TiposIdenticadorDeComprovante : Migration
    {
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposIdenticadorDeComprovante");

        public override void Up()
        {
            // Up and Down read the same dictionary, so each row inserted here is the one Down
            // deletes.
            foreach (var identificador in ObterListaDeNovoTipoDeIdentificadorDeComprovante())
                Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = identificador.Key, Descricao = identificador.Value });
        }

        public override void Down()
        {
            // The delete matches both Codigo and Descricao, so a row whose description was changed
            // after Up is not removed.
            foreach (var identificador in ObterListaDeNovoTipoDeIdentificadorDeComprovante())
                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = identificador.Key, Descricao = identificador.Value });
        }

        Dictionary<int, string> ObterListaDeNovoTipoDeIdentificadorDeComprovante()
        {
            // Builds a new dictionary on each call. The key goes to Codigo and the value to
            // Descricao, and an entry added here is handled by both Up and Down.
            return new Dictionary<int, string>
                   {
                       {3, "Número do TID"}
                   };
        }
    }
}
