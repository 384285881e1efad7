/*
 * Creates the AdministracaoDeCreditoRemessa table, named through PrefixoDaCobranca, with an
 * identity key and nullable data columns. Down drops it along with all its rows. Version
 * 20230606160014 adds a column to this table, so FluentMigrator's ascending version order must run
 * this one first.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160008, "Criação tabela AdministracaoDeCreditoRemessa")]
    public class _20230606160008_Criacao_Da_Tabela_De_AdministracaoDeCreditoRemessa : Migration
    {
        /// <summary>
        /// Computed once per instance, so Up and Down act on the same prefixed name.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCreditoRemessa");
        
        public override void Up()
	      {
            // Codigo is the only non-nullable column and the database generates it. Its key
            // constraint is named PK_ followed by the full prefixed table name and _Id.
            Create.Table(_nomeDaTabela)
		        .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
		        .WithColumn("Descricao").AsAnsiString(150).Nullable()
		        .WithColumn("DataRemessa").AsDateTime().Nullable()
		        .WithColumn("ConvenioId").AsInt32().Nullable()
		        .WithColumn("Status").AsInt32().Nullable()
		        .WithColumn("Usuario").AsAnsiString(150).Nullable()
		        .WithColumn("SequenciaRemessa").AsInt32().Nullable()
                        .WithColumn("TipoMovimento").AsInt32().Nullable()
		        .WithColumn("AgenciaEntrega").AsAnsiString(50).Nullable()
                ;
            
        }
	      public override void Down()
	      {
		        Delete.Table(_nomeDaTabela);
	      }
    }
}
