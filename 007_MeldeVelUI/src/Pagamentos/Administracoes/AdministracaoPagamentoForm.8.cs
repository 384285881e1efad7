using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos;
using MeldeVel.UI.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Properties;
using Obberel.DB.Connection;
using Obberel.DB.Providers;
using Obberel.DI.DIContext;
using Obberel.UI;
using Obberel.UI.Helpers.UIElements;
using System.Collections.Generic;
using System.Windows.Forms;
using Obberel.Framework.Models;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Arquivos;
using MeldeVel.UI.Pagamentos.Parcelas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Bancos;
using Obberel.Framework;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
	public partial class AdministracaoPagamentoForm : Obberel.UI.Form
	{
		private void FormatarListaDeDda()
		{
			// Combo columns translate stored codes into descriptions through the lookup
			// collections, so _status, _filiais, the contract dictionary and the type dictionaries
			// must be filled before this runs. Only the document value is totalled in the footer;
			// the other amounts are shown per row.
			viewDDA
				.DefinirColunasCom<Dda>()
				.IncluirCampo(c => c.EmpresaInscricao, "Cnpj da Empresa")
				.IncluirCampo(c => c.StatusId, "Status")
								.ComoCombo(_status, c => c.Codigo, c => c.Descricao)
				.IncluirCampo(c => c.ChaveBoleto, "Nº Pagamento")
				.IncluirCampo(c => c.CodigoDoContasAPagar, "Conta a pagar SAP").ComSetaLaranja()
				.IncluirCampo(c => c.CompanyId, "Filial").ComoCombo(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")
				.IncluirCampo(c => c.CodigoDoContrato, "Contrato").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco)
				.IncluirCampo(c => c.EmpresaCodigoBanco, "Nº Banco")
				.IncluirCampo(c => c.CodigoParceiro, "Código do PN").ComSetaLaranja()
				.IncluirCampo(c => c.CedenteNome, "Nome do Parceiro")
				.IncluirCampo(c => c.CedenteNumeroInscricao, "Inscrição do Parceiro")
				.IncluirCampo(c => c.SacadorAvalistaNumeroInscricao, "Inscrição Beneficiário Final")
				.IncluirCampo(c => c.ContratoVinculo, "Contrato Vínculo").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco)
				.IncluirCampo(c => c.SacadorAvalistaNome, "Beneficiário Final")
				.IncluirCampo(c => c.NumeroTituloCobranca, "Documento")
				.IncluirCampo(c => c.EmissaoTitulo, "Data emissão").ComoData()
				.IncluirCampo(c => c.VencimentoTitulo, "Vencimento").ComoData()
								.IncluirCampo(c => c.ValorNominalTitulo, "Valor documento").ComoDecimal().SomarNoRodape()
								.IncluirCampo(c => c.CobrancaBancoCodigo, "Banco da Cobrança")
								.IncluirCampo(c => c.CodigoDeBarras, "Código de barras")
								.IncluirCampo(c => c.DataLimitePagamento, "Dt Para Protesto")
								.IncluirCampo(c => c.CodigoDeProtesto, "Tipo de Protesto").ComoCombo(_tipoDeProtesto, c => c.Key, c => c.Value)
								.IncluirCampo(c => c.DiasProtesto, "Dias Para Protesto")
								.IncluirCampo(c => c.Codigo1Desconto, "Tipo do 1º Desconto").ComoCombo(_tipoDeDesconto, c => c.Key, c => c.Value)
								.IncluirCampo(c => c.Data1Desconto, "Data 1º Desconto")
								.IncluirCampo(c => c.Percentual1Desconto, "% 1º Desconto").ComoDecimal(2)
								.IncluirCampo(c => c.Valor1Desconto, "Valor 1º Desconto").ComoDecimal(2)
								.IncluirCampo(c => c.Codigo2Desconto, "Tipo do 2º Desconto").ComoCombo(_tipoDeDesconto, c => c.Key, c => c.Value)
								.IncluirCampo(c => c.Data2Desconto, "Data 2º Desconto")
								.IncluirCampo(c => c.Percentual2Desconto, "% 2º Desconto").ComoDecimal(2)
								.IncluirCampo(c => c.Valor2Desconto, "Valor 2º Desconto").ComoDecimal(2)
								.IncluirCampo(c => c.Codigo3Desconto, "Tipo do 3º Desconto").ComoCombo(_tipoDeDesconto, c => c.Key, c => c.Value)
								.IncluirCampo(c => c.Data3Desconto, "Data 3º Desconto")
								.IncluirCampo(c => c.Percentual3Desconto, "% 3º Desconto").ComoDecimal(2)
								.IncluirCampo(c => c.Valor3Desconto, "Valor 3º Desconto").ComoDecimal(2)
								.IncluirCampo(c => c.CodigoMulta, "Tipo de Multa").ComoCombo(_tipoDeMulta, c => c.Key, c => c.Value)
								.IncluirCampo(c => c.DataMulta, "Data da Multa")
								.IncluirCampo(c => c.PercentualMulta, "% Multa").ComoDecimal(2)
								.IncluirCampo(c => c.ValorDaMulta, "Valor da Multa").ComoDecimal(2, "{0:N2}")
								.IncluirCampo(c => c.CodigoJurosMora, "Tipo de Juros").ComoCombo(_tipoJuroMota, c => c.Key, c => c.Value)
								.IncluirCampo(c => c.PercentualJuroMora, "% de Juros").ComoDecimal(2)
								.IncluirCampo(c => c.JurosMora, "Valor de Juros").ComoDecimal(2)
								.IncluirCampo(c => c.NomeDoArquivo, "Arquivo de Origem")				
				.IncluirCampo(c => c.DataDoArquivo, "Data do Arquivo")
				.IncluirCampo(c => c.UsuarioDoProcesso, "Usuário do Processo")
				.IncluirCampo(c => c.DataDoProcesso, "Data do Processo")
				.IncluirCampo(c => c.MotivoDeCancelamento, "Motivo do Cancelamento")
				.IncluirCampo(c => c.VinculoAutomaticoServico, "Vínculo Automático Serviço").ComoBooleano()
				.IncluirCampo(c => c.LogVinculo, "Log")
				.IncluirCampo(c => c.ErroVinculoAutomatico, "Erro Vínculo Automático").ComoBooleano()
				.MultiSelecaoComCheckBox()
				.ExibirRodape();
				viewDDA.ImprimirNumeroDeLinhas();
				viewDDA.CreateMenuExport();
				viewDDA.OptionsView.ShowDetailButtons = false;
				// Each call adds another handler, so the method should run once per form, or the
				// instalment grid reloads several times for a single focus change.
				viewDDA.FocusedRowChanged += ViewDdaFocusedRowChanged;

				// This branch runs after the column chain so that the columns named by string
				// already exist; renaming a property in Dda breaks these lookups without a compile
				// error.
				if (!_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
				{
					// The payment number gets a link to the SAP payment object only when the SAP
					// slip feature is in use, since only then does the key point at an SAP
					// document.
					viewDDA.Columns["ChaveBoleto"].ComoSetaLaranja(BoLinkedObject.Payment);
				}
				else
				{
					// The SAP payable column is removed only when the SAP slip feature is off; the
					// column must have been added above, or Remove would be handed a missing
					// column.
					viewDDA.Columns.Remove(viewDDA.Columns["CodigoDoContasAPagar"]);
				}
            // Rows whose automatic link failed are painted red; the value 1 matches the boolean
            // column ErroVinculoAutomatico, and the final true applies the colour to the whole row
            // rather than the single cell.
            var formatCondition = new StyleFormatCondition(FormatConditionEnum.Equal, viewDDA.Columns["ErroVinculoAutomatico"], 1, 1, 1, true);
            formatCondition.Appearance.BackColor = System.Drawing.Color.Red;
            viewDDA.FormatConditions.Add(formatCondition);
        }

		/// <summary>
		/// Refreshes the instalment grid for the slip under focus, using the preloaded instalment
		/// list rather than querying again.
		/// </summary>
		private void ViewDdaFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			var dda = viewDDA.GetFocusedRow() as Dda;

			// Focus can land on no data row, for example while the grid is empty or the focused
			// row is a group row, so the instalment grid keeps its last content.
			if (dda == null)
				return;

			// With the SAP slip feature switched off the instalments are looked up by ChaveBoleto,
			// otherwise by NumeroBoleto; both branches must match how the instalments were linked,
			// or the lower grid shows nothing.
			var chavePagamento = _parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap ? dda.ChaveBoleto : dda.NumeroBoleto;
			var lista = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(chavePagamento);
			gridControlParcelasDDA.DataSource = lista;
		}
	}
}
