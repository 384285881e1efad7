/*
 * Changes the ParametroTransmissao column of the ContratoDePagamento table to a nullable string of
 * at most 25 characters.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231109170402, "Atualizacao do campo Parametro de transmissao na Tabela IV_IB_ContratoDePagamento")]
    public class _20231109170402_Atualizacao_Do_Campo_Parametro_Transmissao_Tabela_Contrato_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");


        public override void Up()
        {
            // AlterColumn restates the full definition, so the type, length and nullability given
            // here all replace the previous ones.
            Alter.Table(_nomeDaTabela).AlterColumn("ParametroTransmissao").AsString(25).Nullable();
        }

        public override void Down()
        {

        }
    }
}
