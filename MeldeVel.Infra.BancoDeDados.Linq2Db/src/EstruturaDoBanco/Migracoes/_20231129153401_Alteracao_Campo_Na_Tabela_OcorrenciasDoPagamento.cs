/*
 * On the database matched by HanaForMigration only, Up replaces JsonRetornoApi in
 * OcorrenciasDoPagamento with a nullable NCLOB column by dropping it and adding it again; Down
 * alters it to a nullable string of 4000 on any database.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231129153401, "Alteração do Tamanho do campo [JsonRetornoApi] na Tabela OcorrenciasDoPagamento")]
    public class _20231129153401_Alteracao_Campo_Na_Tabela_OcorrenciasDoPagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("OcorrenciasDoPagamento");

        public override void Up()
        {
            // The drop must come first because the new column reuses the same name; values held in
            // the old column are not copied to the new one.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Delete.Column("JsonRetornoApi").FromTable(_nomeDaTabela);
            
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Alter.Table(_nomeDaTabela)
                .AddColumn("JsonRetornoApi").AsCustom("NCLOB").Nullable();
        }

        public override void Down()
        {
            Alter.Column("JsonRetornoApi").OnTable(_nomeDaTabela)
                .AsString(4000).Nullable();
        }
    }
}
