/*
 * Reads and creates SAP user-defined field metadata for a company database. Reads go through the
 * linq2db mapping of table CUFD and raw queries on OUTB, always against the company's database
 * name. Creation goes through the Service Layer, posting JSON to UserFieldsMD or UserTablesMD and
 * blocking until each post completes. The public Incluir and CriarTabelaUsuario first run an
 * existence check, so a field or table that already exists is skipped instead of posted again.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario
{
	public class TodosOsCamposDeUsuariosDoSapSl : Repositorio<CampoDeUsuarioDoSap>, ITodosOsCamposDeUsuariosDoSap
	{
		private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
		private readonly IServiceLayerApi _serviceLayerApi;

		public TodosOsCamposDeUsuariosDoSapSl(IControleDeTransacao controleDeTransacao
			, IEmpresaDoSapConectada empresaDoSapConectada
			, IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
		{
			_empresaDoSapConectada = empresaDoSapConectada;
			_serviceLayerApi = serviceLayerApi;
		}

		/// <summary>
		/// Maps the entity to CUFD and ignores five properties, so rows read here leave Type,
		/// SubType, ValoresValidos, LinkedTo and TabelaDeUsuario at their defaults.
		/// </summary>
		protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
		{
			fluentMappingBuilder.Entity<CampoDeUsuarioDoSap>()
			  .HasTableName("CUFD")
			  .Ignore(c => c.Type)
			  .Ignore(c => c.SubType)
			  .Ignore(c => c.ValoresValidos)
			  .Ignore(c => c.LinkedTo)
			  .Ignore(c => c.TabelaDeUsuario);
		}

		public List<CampoDeUsuarioDoSap> ObterTodos(IEmpresaLogada empresa, params string[] tabelas)
		{
			// No table names means no filter: every CUFD row of the company database is returned;
			// otherwise only rows whose TableID is one of the given names.
			if (!tabelas.Any()) return base.ObterTodos(empresa.CompanyDb);

			return base.ObterPor(empresa.CompanyDb, c => tabelas.Contains(c.TableID));
		}

		public bool ExisteCampo(IEmpresaLogada empresa, string tabela, string nomeDoCampo)
		{
			// Campo de usuario sem o prefixo U_
			var campoSemPrefixo = nomeDoCampo.StartsWith("U_")
				? nomeDoCampo.Substring(2, nomeDoCampo.Length - 2)
				: nomeDoCampo;

			// TableID must match exactly, while AliasID is compared upper-cased; for example
			// "U_Cor" becomes "Cor" and matches a stored alias "COR" or "cor".
			return this.ExecutarComBancoETabela(empresa.CompanyDb, (db, tab) =>
			{
				var retorno = tab.Count(x => x.TableID.Equals(tabela) && x.AliasID.ToUpper() == campoSemPrefixo.ToUpper()) > 0;

				return retorno;
			});
		}

		public bool ExisteCampos(IEmpresaLocal empresaLocal, CampoDeUsuarioDoSap camposDeUsuarioDoSap)
		{
			// With no local company, the connected company's database is used.
			var bancoDeDados = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;

			// A user table is looked up with an "@" prefix on its TableID, and AliasID is compared
			// as given, with no case folding or "U_" stripping.
			return  this.ExecutarComBancoETabela(bancoDeDados, (db, tab) =>
			 tab.Any(x =>
			 x.TableID.Equals(camposDeUsuarioDoSap.TabelaDeUsuario ? $"@{camposDeUsuarioDoSap.TableID}" : camposDeUsuarioDoSap.TableID)
			 && x.AliasID == camposDeUsuarioDoSap.AliasID
			 ));
		}

		public void Incluir(EmpresaLocal empresaLocal = null, params CampoDeUsuarioDoSap[] camposDeUsuarioDoSap)
		{
			foreach (var camposDeUsuario in camposDeUsuarioDoSap)
			{
				// The existence check uses the "@"-prefixed name for user tables, as CUFD does.
				var nomeDaTabela = camposDeUsuario.TabelaDeUsuario ? $"@{camposDeUsuario.TableID}" : camposDeUsuario.TableID;

				// The check runs against the connected company, whatever empresaLocal is passed.
				if (ExisteCampo(_empresaDoSapConectada, nomeDaTabela, camposDeUsuario.AliasID)) continue;

				// Fields are posted one at a time, and each post finishes before the next field is
				// checked.
				Incluir(camposDeUsuario);
			}
		}

		public void CriarTabelaUsuario(string nomeDaTabela, string descricaoDaTabela, EmpresaLocal empresaLocal = null)
		{
			if (ExisteTabelaDeUsuario(nomeDaTabela)) return;

			var parameter = new SimpleJson.JsonObject();
			parameter.AddNew("TableName", nomeDaTabela);
			parameter.AddNew("TableDescription", descricaoDaTabela);
			// Creates the table with the type "bott_NoObject".
			parameter.AddNew("TableType", "bott_NoObject");

			var b1SLayer = _serviceLayerApi.ObterServiceLayer();

			var request = b1SLayer.Request("UserTablesMD");
			// Await blocks the caller until the Service Layer responds.
			request.PostAsync(parameter).Await();
		}

		public bool ExisteTabelaDeUsuario(string nomeDaTabela, EmpresaLocal empresaLocal = null)
		{
			// The name is compared without its leading "@", for example "@MINHA" is compared as
			// "MINHA".
			var nomeTabelaSemPrefixo = nomeDaTabela.StartsWith("@") ? nomeDaTabela.Substring(1, nomeDaTabela.Length - 1) : nomeDaTabela;
			var bancoDeDados = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;

			return this.ExecutarComBancoETabela(bancoDeDados, (db, tab) =>
			{
				// Reads every table name from OUTB, then filters the rows in memory with a
				// case-insensitive comparison.
				var tabelas = db.Query<Tabela>("SELECT \"TableName\" FROM OUTB")
					.Where(b => b.TableName.ToUpper() == nomeTabelaSemPrefixo.ToUpper())
					.ToList();

				return tabelas.Count > 0;
			});
		}
		
		/// <summary>
		/// Builds the UserFieldsMD body: Name, Description, TableName and Type are always sent, and
		/// Mandatory is always "tNO"; the other keys are added only when the field carries a value.
		/// </summary>
		private void Incluir(CampoDeUsuarioDoSap campoDeUsuario)
		{
			var parameter = new SimpleJson.JsonObject();
			parameter.AddNew("Name", campoDeUsuario.AliasID);
			parameter.AddNew("Description", campoDeUsuario.Descr);
			parameter.AddNew("TableName", campoDeUsuario.TableID);
			parameter.AddNew("Type", ObterTipo(campoDeUsuario.Type));
			parameter.AddNew("Mandatory", "tNO");
			if (!string.IsNullOrWhiteSpace(campoDeUsuario.LinkedTo))
			{
				parameter.AddNew("LinkedTable", campoDeUsuario.LinkedTo);
			}
			if (!string.IsNullOrWhiteSpace(campoDeUsuario.ValorPadrao))
			{
				parameter.AddNew("DefaultValue", campoDeUsuario.ValorPadrao);
			}
			if (campoDeUsuario.SubType != SubTiposDeCamposDoSap.st_None)
			{
				parameter.AddNew("SubType", ObterSubTipo(campoDeUsuario.SubType));
			}
			// A null or zero EditSize leaves the size out of the request.
			if (campoDeUsuario.EditSize != null && campoDeUsuario.EditSize != 0)
			{
				parameter.AddNew("EditSize", (int)campoDeUsuario.EditSize);
			}
			if (campoDeUsuario.LinkedSystemObject > 0)
			{
				parameter.AddNew("LinkedSystemObject", campoDeUsuario.LinkedSystemObject);
			}

			// Each ValoresValidos entry becomes a Value/Description pair taken from its Key and
			// Value.
			var validValues = new SimpleJson.JsonArray();
			if (campoDeUsuario.ValoresValidos != null)
			{
				
				foreach (var item in campoDeUsuario.ValoresValidos)
				{
					var validValue = new SimpleJson.JsonObject();
					validValue.AddNew("Value", item.Key);
					validValue.AddNew("Description", item.Value);
					validValues.Add(validValue);
				}
			}
			
			// The ValidValuesMD key is sent only when there is at least one valid value.
			if (validValues.Any())
			{
				parameter.Add("ValidValuesMD", validValues);
			}


			var b1SLayer = _serviceLayerApi.ObterServiceLayer();

			var request = b1SLayer.Request("UserFieldsMD");
			request.PostAsync(parameter).Await();
		}

		private string ObterSubTipo(SubTiposDeCamposDoSap subTipo)
		{
			// Maps each listed subtype to its Service Layer name.
			switch (subTipo)
			{
				case SubTiposDeCamposDoSap.st_Address:
					return "st_Address";
				case SubTiposDeCamposDoSap.st_Image:
					return "st_Image";
				case SubTiposDeCamposDoSap.st_Link:
					return "st_Link";
				case SubTiposDeCamposDoSap.st_Measurement:
					return "st_Measurement";
				case SubTiposDeCamposDoSap.st_Percentage:
					return "st_Percentage";
				case SubTiposDeCamposDoSap.st_Phone:
					return "st_Phone";
				case SubTiposDeCamposDoSap.st_Price:
					return "st_Price";
				case SubTiposDeCamposDoSap.st_Quantity:
					return "st_Quantity";
				case SubTiposDeCamposDoSap.st_Rate:
					return "st_Rate";
				case SubTiposDeCamposDoSap.st_Sum:
					return "st_Sum";
				case SubTiposDeCamposDoSap.st_Time:
					return "st_Time";
			}

			// Any subtype not listed above is sent as "st_None".
			return "st_None";
		}

		private string ObterTipo(TiposDeCamposDoSap tipoCampo)
		{
			switch (tipoCampo)
			{
				case TiposDeCamposDoSap.db_Alpha:
					return "db_Alpha";

				case TiposDeCamposDoSap.db_Date:
					return "db_Date";

				case TiposDeCamposDoSap.db_Float:
					return "db_Float";

				case TiposDeCamposDoSap.db_Memo:
					return "db_Memo";

				case TiposDeCamposDoSap.db_Numeric:
					return "db_Numeric";

				// Any type not listed above is sent as "db_Alpha".
				default:
					return "db_Alpha";
			}
		}

		/// <summary>
		/// Row shape for the OUTB query, holding its single TableName column.
		/// </summary>
		private class Tabela
		{
			public string TableName { get; set; }
		}
	}
}
