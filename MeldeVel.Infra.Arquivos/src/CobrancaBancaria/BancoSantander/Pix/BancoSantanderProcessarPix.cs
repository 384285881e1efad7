/*
 * Prepares Santander Pix charges for printing without a barcode or typeable line. CalcularBoleto
 * gives every document the first document's bank number with a modulo-11 digit, the account's
 * wallet code and, when blank, an our-number from ObterNovoGuid. ObterBoletoParaImpressao runs it
 * and passes the documents unchanged to the slip printer.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Pix.SemRem;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Pix;

public class BancoSantanderProcessarPix : BaseProcessadorDeBoleto
{
	private readonly ModuloCalculo _moduloDeCalculo;

	public BancoSantanderProcessarPix()
	{
		LayoutsBancario = new List<ILayoutDeCobranca>
		{
			new BancoSantanderCobPixSemRemessaLayout(),
		};
		_moduloDeCalculo = new ModuloCalculo();
	}

	public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
	{
		string? numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

		foreach (DocumentoCobranca documento in documentosCobranca)
		{
			documento.NumeroBanco = numeroBanco;
			documento.Carteira = ContaCorrenteCobranca.Carteira!.Codigo;

			// This path has no convenio check and no update of the account's last our-number.
			if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
			{
				documento.NossoNumero = CalcularNossoNumero();
			}
		}
	}
	private string? CalculaDigitoDoBancoEObterNumero(string? numeroBanco)
	{
		if (string.IsNullOrEmpty(numeroBanco))
		{
			return numeroBanco;
		}

		var digitoDoBanco = _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
		// Rebuilt from the part before any hyphen, so "033" and "033-7" both yield "033-" plus the
		// recomputed digit.
		string? numeroBancoFormatado = $"{numeroBanco.Split('-')[0]}-{digitoDoBanco}";
		return numeroBancoFormatado;
	}

	private string CalcularNossoNumero()
	{
		return ObterNovoGuid();
	}
	public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
	{
		using var impressoBoleto = new ImpressaoBoleto();

		CalcularBoleto(documentosCobranca);

		return impressoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
	}
}
