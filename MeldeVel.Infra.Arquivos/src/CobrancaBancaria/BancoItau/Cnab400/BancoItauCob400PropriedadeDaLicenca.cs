/*
 * Supplies the fixed labels, input masks and capability flags for an Itaú 341 license, and is the
 * object BancoItauCob400Layout exposes as PropriedadeDaLicenca.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400;

public class BancoItauCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
{
	public bool TemOutrasInformacoes => true;

	public string OutrasInformacao1Label => "Código Flash";

	public string OutrasInformacao2Label => "Tipo de Carteira";

	public string OutrasInformacao1Mascara => "";

	public string OutrasInformacao2Mascara => "0";

	/// <summary>
	/// Only the first two extra fields are labelled; the third has an empty label and an empty
	/// mask.
	/// </summary>
	public string OutrasInformacao3Label => "";

	public string OutrasInformacao3Mascara => "";

	public List<string> LayoutsDeBoleto { get; set; }

	public List<string> LayoutsDeRemessa { get; set; }

	public List<string> LayoutsDeRetorno { get; set; }

	public List<KeyValuePair<string, string>> Documentos { get; set; }

	public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

	public string AgenciaLabel => "Agência";

	public string ContaLabel => "Conta corrente";

	public string ConvenioLabel => "Convênio";

	public string AgenciaMascara => "0000";

	/// <summary>
	/// Five positions, a dash, then a single position after the dash for the account check digit.
	/// </summary>
	public string ContaMascara => "00000-0";

	public string NossoNumeroMascara => "00000000";

	public string ConvenioMascara => "";

	public string DescricaoDoCedente => "Cedente";

	/// <summary>
	/// BancoCodigo and BancoNumero both hold 341, the same code the layout lists in CodigosDeBanco.
	/// </summary>
	public string BancoCodigo => "341";

	public string BancoNumero => "341";

	public bool TemSacadorAvalista => true;

	public bool AlterarBeneficiario => true;

	public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

	public bool HabilitaChavePix => true;

	/// <summary>
	/// The list properties start empty rather than null, and nothing is added to them here.
	/// ModalidadeDeBoleto has no setter, so the NaoDefinido assigned here lasts for the object's
	/// lifetime.
	/// </summary>
	public BancoItauCob400PropriedadeDaLicenca()
	{
		LayoutsDeBoleto = new List<string>();
		LayoutsDeRemessa = new List<string>();
		LayoutsDeRetorno = new List<string>();
		Documentos = new List<KeyValuePair<string, string>>();
		AcoesDaRemessa = new List<KeyValuePair<string, string>>();
		ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
	}
}
