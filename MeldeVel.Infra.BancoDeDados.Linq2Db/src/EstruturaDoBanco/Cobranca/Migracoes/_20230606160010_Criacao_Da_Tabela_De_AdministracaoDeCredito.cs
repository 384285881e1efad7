/*
 * Creates the AdministracaoDeCredito table under PrefixoDaCobranca with an identity Codigo key and
 * nullable columns for bank, partner, amount and date data. Down drops the whole table. Versions
 * 20230606160011 and 20230606160013 alter this table afterwards: they remove ClienteDesDe and
 * NumeroBoleto and add DocumentoId. The columns listed here are therefore not the table's final
 * shape.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160010, "Criação tabela AdministracaoDeCredito")]
    public class _20230606160010_Criacao_Da_Tabela_De_AdministracaoDeCredito : Migration
    {
        /// <summary>
        /// Built once at construction and shared by Up and Down, so both target the same prefixed
        /// name.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCredito");
        
        public override void Up()
	      {
            // Every column except Codigo accepts null, so an insert can leave all but the identity
            // key unset. Text columns use AsAnsiString, which maps to non-Unicode strings, unlike
            // the AsString columns later versions add. ValorBoleto has no precision or scale, so
            // the generator's default applies. RemessaId and ConvenioId are plain integers with no
            // foreign key declared here.
            Create.Table(_nomeDaTabela)
		        .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
		        .WithColumn("CodigoBoleto").AsInt32().Nullable()
		        .WithColumn("NumeroBoleto").AsInt32().Nullable()
		        .WithColumn("PaisBanco").AsAnsiString(3).Nullable()
		        .WithColumn("NumeroBanco").AsAnsiString(30).Nullable()
		        .WithColumn("Agencia").AsAnsiString(30).Nullable()
		        .WithColumn("Conta").AsAnsiString(30).Nullable()
		        .WithColumn("StatusId").AsInt32().Nullable()
		        .WithColumn("ConvenioId").AsInt32().Nullable()
		        .WithColumn("DataBoleto").AsDateTime().Nullable()
		        .WithColumn("DataDeposito").AsDateTime().Nullable()
		        .WithColumn("DataRecibo").AsDateTime().Nullable()
		        .WithColumn("DepositoId").AsInt32().Nullable()
		        .WithColumn("Detalhes").AsAnsiString(150).Nullable()
		        .WithColumn("CodigoParceiro").AsAnsiString(20).Nullable()
		        .WithColumn("NomeParceiro").AsAnsiString(150).Nullable()
		        .WithColumn("CotasAReceberId").AsInt32().Nullable()
		        .WithColumn("ValorBoleto").AsDecimal().Nullable()
		        .WithColumn("Moeda").AsAnsiString(20).Nullable()
		        .WithColumn("RemessaId").AsInt32().Nullable()
		        .WithColumn("FilialId").AsInt32().Nullable()
		        .WithColumn("DataRemessa").AsDateTime().Nullable()
		        .WithColumn("AgenciaEntrega").AsAnsiString(30).Nullable()
		        .WithColumn("ClienteDesDe").AsDateTime().Nullable()
                ;
                
        }
	      public override void Down()
	      {
            Delete.Table(_nomeDaTabela);
        }
    }
}
