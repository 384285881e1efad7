/*
 * Changes the CodigoDocumento column of the prefixed AssinaturasAprovacao table to a non-Unicode
 * string type, but only when the column exists.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190821111210, "Alterar tipo do Campo [CodigoDocumento] para String tabela [AssinaturasAprovacao]")]
    public class _20190821111210_Alteracao_Tipo_Do_Campo_CodigoDocumento_Para_String_Tebela_Assinaturas_Aprovacao : Migration
    {
        private readonly string _nomeTabelaAssinaturasAprovacao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AssinaturasAprovacao");

        public override void Up()
        {
            // Without the column the migration does nothing. AsAnsiString is given no length, so
            // the column takes the processor's default string size.
            if (Schema.Table(_nomeTabelaAssinaturasAprovacao).Column("CodigoDocumento").Exists())
                Alter.Table(_nomeTabelaAssinaturasAprovacao).AlterColumn("CodigoDocumento").AsAnsiString();
        }

        public override void Down()
        {

        }
    }
}
