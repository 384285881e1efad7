/*
 * Declares the read-only settings a credit-administration layout exposes: labels and masks for
 * three extra information fields and the agreement field, plus a bank code and number.
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
	public interface IPropriedadeAdminCredito
	{
		bool TemOutrasInformacoes { get; }
		string OutrasInformacao1Label { get; }
		string OutrasInformacao2Label { get; }
		string OutrasInformacao1Mascara { get; }
		string OutrasInformacao2Mascara { get; }
		string OutrasInformacao3Label { get; }
		string OutrasInformacao3Mascara { get; }
		string ConvenioLabel { get; }
		string ConvenioMascara { get; }
        string BancoCodigo { get; }
        string BancoNumero { get; }
	}


}
