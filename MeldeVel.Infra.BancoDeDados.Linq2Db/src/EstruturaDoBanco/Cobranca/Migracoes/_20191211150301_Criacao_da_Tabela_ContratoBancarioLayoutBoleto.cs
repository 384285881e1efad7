/*
 * Creates the billing-prefixed table that stores boleto layouts for a bank contract on Up and
 * removes it on Down, with the binary column's length depending on the connected database.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20191211150301, "Criação da Tabela ContratoBancarioLayoutBoleto")]
    public class _20191211150301_Criacao_da_Tabela_ContratoBancarioLayoutBoleto : Migration
    {
        /// <summary>
        /// Up and Down both use this prefixed name, so they act on the same table.
        /// </summary>
        private readonly string _nomeDaTabela = "ContratoBancarioLayoutBoleto".PrefixoDaCobranca();

        public override void Up()
        {
            // The connection type is resolved at run time: on HANA the binary column gets 5000 as
            // its length, and on other databases int.MaxValue.
            var imageLenght = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this).IsHana() ? 5000 : int.MaxValue;

            // Only Codigo is required: it is an identity primary key named PK_ plus the table name
            // plus _Codigo.
            Create.Table(_nomeDaTabela)
                  .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").Identity()
                  .WithColumn("ContratoCodigo").AsInt32().Nullable()
                  .WithColumn("NomeFormato").AsString(100).Nullable()
                  .WithColumn("Descricao").AsString(100).Nullable()
                  .WithColumn("Formato").AsBinary(imageLenght).Nullable();
        }

        public override void Down()
        {
            // Dropping the table discards every stored layout.
            Delete.Table(_nomeDaTabela);
        }
    }
}
