/*
 * Adds a nullable MotivoDeCancelamento text column of up to 200 characters to IV_IB_DDA, so rows
 * that already exist need no value.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using FluentMigrator;

    [Migration(20160728112230L, "Criação do Campo[MotivoDeCancelamento] na Tabela de DDA")]
    public class _20160728112230_Criacao_Campo_Tabela_DDA : Migration
    {
        public override void Up()
        {
            Alter.Table("IV_IB_DDA")
                .AddColumn("MotivoDeCancelamento").AsString(200).Nullable()
            ;
        }

        public override void Down()
        {
        }
    }
}
