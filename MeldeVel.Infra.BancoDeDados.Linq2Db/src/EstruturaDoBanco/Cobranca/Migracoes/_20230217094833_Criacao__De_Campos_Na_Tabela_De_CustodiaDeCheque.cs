/*
 * Adds CodigoDeBarra, a nullable ANSI string of up to 300 characters, to the prefixed
 * CustodiaDeCheque table on Up, and drops it on Down.
 */
using FluentMigrator;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230217094833, "Criação de campos [CodigoDeBarra] na tabela CustodiaDeCheque")]
    public class _20230217094833_Criacao__De_Campos_Na_Tabela_De_CustodiaDeCheque : Migration
    {
        /// <summary>
        /// This migration targets the same table as the earlier CustodiaDeCheque migration. Its
        /// version number, not the file order, makes it run after that one.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca("CustodiaDeCheque");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("CodigoDeBarra").AsAnsiString(300).Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoDeBarra").FromTable(_nomeDaTabela);
        }
    }
}
