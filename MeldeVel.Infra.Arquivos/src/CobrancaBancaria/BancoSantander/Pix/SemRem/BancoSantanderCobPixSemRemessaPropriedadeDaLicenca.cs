/*
 * Supplies labels, input masks and bank codes for the Santander Pix API layout. The constructor
 * starts the slip, remittance and return layout lists and the document and action lists empty, and
 * fixes the modality to Pix. Every other member returns a constant.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Pix.SemRem;

public class BancoSantanderCobPixSemRemessaPropriedadeDaLicenca : IPropriedadeDaLicenca
{
	public BancoSantanderCobPixSemRemessaPropriedadeDaLicenca()
	{
		LayoutsDeBoleto = new List<string>();
		LayoutsDeRemessa = new List<string>();
		LayoutsDeRetorno = new List<string>();
		Documentos = new List<KeyValuePair<string, string>>();
		AcoesDaRemessa = new List<KeyValuePair<string, string>>();
		// Set once here, because the property has no setter.
		ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Pix;
	}

	/// <summary>
	/// Two extra-information fields have labels and masks; the third has an empty label and mask.
	/// </summary>
	public bool TemOutrasInformacoes => true;

	public string OutrasInformacao1Label => "Codigo de Transmissão";

	public string OutrasInformacao2Label => "Modalidade da Carteira";

	public string OutrasInformacao3Label => "";

	public string OutrasInformacao1Mascara => "000000000000000";

	public string OutrasInformacao2Mascara => "000";

	public string OutrasInformacao3Mascara => "";

	public List<string> LayoutsDeBoleto { get; set; }

	public List<string> LayoutsDeRemessa { get; set; }

	public List<string> LayoutsDeRetorno { get; set; }

	public List<KeyValuePair<string, string>> Documentos { get; set; }

	public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

	public string AgenciaLabel => "Agencia";

	public string ContaLabel => "Conta corrente";

	public string ConvenioLabel => "PSK (Código do Cliente)";

	public string AgenciaMascara => "0000-0";

	public string ContaMascara => "000000000-0";

	/// <summary>
	/// A twelve-digit our-number mask, while the Pix processor assigns our-numbers from
	/// ObterNovoGuid.
	/// </summary>
	public string NossoNumeroMascara => "000000000000";

	public string ConvenioMascara => "0000000";

	public string DescricaoDoCedente => "Cendente";

	public string BancoCodigo => "033";

	public string BancoNumero => "033";

	public bool TemSacadorAvalista => false;

	public bool AlterarBeneficiario => false;

	public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

	/// <summary>
	/// Pix key entry is always off for this layout.
	/// </summary>
	public bool HabilitaChavePix { get => false; }
}
