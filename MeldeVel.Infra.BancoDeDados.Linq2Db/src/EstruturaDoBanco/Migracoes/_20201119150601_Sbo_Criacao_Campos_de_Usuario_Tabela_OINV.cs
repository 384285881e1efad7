/*
 * Registers a user-defined field WB_RouteNumber on the SBO table OINV through UserFieldRepository,
 * and deletes it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20201119150601, "Criaçao do Campo [U_WB_RouteNumber] na Tabela OINV")]
	public class _20201119150601_Sbo_Criacao_Campos_de_Usuario_Tabela_OINV : MigrationSbo
	{
		public override void Down()
		{
			// Up and Down build the field with the same helper, so the field deleted here matches
			// the one that was added.
			UserFieldRepository.Delete(GetUserFieldPagaBoletoMultaJuros());
		}

		public override void Up()
		{
			UserFieldRepository.Add(GetUserFieldPagaBoletoMultaJuros());
		}

		private UserField GetUserFieldPagaBoletoMultaJuros()
		{
			// An optional alphanumeric field with an edit size of 50, no subtype, and the
			// description "Número da Rota".
			var userField = new UserField
				            {
					            SboTableName = "OINV"
				              , FieldName = "WB_RouteNumber"
				              , FieldDescription = "Número da Rota"
				              , Mandatory = SAPbobsCOM.BoYesNoEnum.tNO
				              , EditSize = 50
				              , SubType = SAPbobsCOM.BoFldSubTypes.st_None
				              , Type = SAPbobsCOM.BoFieldTypes.db_Alpha
				            };
			return userField;
		}
	}
}
