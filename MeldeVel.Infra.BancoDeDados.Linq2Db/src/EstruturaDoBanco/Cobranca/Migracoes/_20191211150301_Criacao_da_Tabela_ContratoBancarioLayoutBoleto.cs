using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20191211150301, "Criação da Tabela ContratoBancarioLayoutBoleto")]
    public class _20191211150301_Criacao_da_Tabela_ContratoBancarioLayoutBoleto : Migration
    {
        private readonly string _nomeDaTabela = "ContratoBancarioLayoutBoleto".PrefixoDaCobranca();

        public override void Up()
        {
            // IfDatabase returns null when the running database is not HANA. Then the binary
            // column gets int.MaxValue as its length, and on HANA it gets 5000.
            var imageLenght = IfDatabase(ConstantesDoBancoDados.HanaForMigration) == null ? int.MaxValue : 5000;

            Create.Table(_nomeDaTabela)
                  .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").Identity()
                  .WithColumn("ContratoCodigo").AsInt32().Nullable()
                  .WithColumn("NomeFormato").AsString(100).Nullable()
                  .WithColumn("Descricao").AsString(100).Nullable()
                  .WithColumn("Formato").AsBinary(imageLenght).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
