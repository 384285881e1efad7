/*
 * Fills in bank number, wallet, our-number, barcode and typeable line for Santander collection
 * slips under the CNAB 240, CNAB 150 and JALRAVIO 240 layouts, then hands them to the slip
 * printer. CalcularBoleto works through each document in a fixed order: bank number, wallet,
 * convenio check, our-number when blank, barcode, then typeable line. The typeable line reads the
 * barcode written just before it. Barcode and typeable line both rebuild the same free field from
 * the inherited ContaCorrenteCobranca account and the active LayoutBancario masks.
 * ObterBoletoParaImpressao recalculates everything before turning codes into printable text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander;

/// <summary>
/// Computes slip data for the CNAB 240, CNAB 150 and JALRAVIO 240 layouts listed in the constructor.
/// </summary>
public class BancoSantanderCob240ProcessarBoleto : BaseProcessadorDeBoleto
{
	/// <summary>
	/// Check-digit and due-date-factor calculator, created once in the constructor and shared by
	/// every calculation method.
	/// </summary>
	private readonly ModuloCalculo _moduloDeCalculo;

	public BancoSantanderCob240ProcessarBoleto()
	{
		LayoutsBancario = new List<ILayoutDeCobranca>
		{
			new BancoSantanderCob240Layout(),
			new BancoSantaderCob150Layout(),
			new BancoSantanderJalravioCob240Layout(),
		};
		_moduloDeCalculo = new ModuloCalculo();
	}

	public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
	{
		// Only the first document's bank number is read, and every document receives the formatted
		// result; with an empty list this is null and the loop does nothing.
		string? numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

		foreach (DocumentoCobranca documento in documentosCobranca)
		{
			documento.NumeroBanco = numeroBanco;
			// This wallet code is what ObterBoletoParaImpressao later turns into a description;
			// the wallet inside the barcode comes from OutrasInformacoes2 instead.
			documento.Carteira = ContaCorrenteCobranca.Carteira!.Codigo;

			BloquearConvonioVazioSeNecessario();

			// A present our-number is kept. A blank or whitespace one is generated with its
			// "-digit" suffix, and the account's last number is set to its first mask-length
			// characters before the next document is processed.
			if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
			{
				documento.NossoNumero = CalcularNossoNumero();
				ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
			}

			// Must come before the typeable line, which copies the check digit and the
			// factor-plus-value block out of this barcode.
			documento.CodigoDeBarras = CalcularCodigoBarras(documento);
			documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
		}
	}

	/// <summary>
	/// Computes a modulo-11 digit on the part before any hyphen and appends it to the whole input,
	/// so "033" becomes "033-d". Null or empty input is returned unchanged.
	/// </summary>
	private string? CalculaDigitoDoBancoEObterNumero(string? numeroBanco)
	{
		if (string.IsNullOrEmpty(numeroBanco))
		{
			return numeroBanco;
		}

		var digitoDoBanco = _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
		string? numeroBancoFormatado = $"{numeroBanco}-{digitoDoBanco}";
		return numeroBancoFormatado;
	}

	private string? CalcularCodigoBarras(DocumentoCobranca documento)
	{
		string codigoBanco = documento.NumeroBanco.Split('-')[0];
		decimal valorDocumento = documento.ValorDocumento;
		int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

		// Example: 1234.50 formats as "1,234.50" or "1.234,50" depending on culture, loses its
		// separators to give "123450", then pads to "0000123450".
		string? valorDocumentoFormatado = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');

		string? campoLivreBarra = ObterCampoLivreDoParaCodigoDeBarras(documento);

		// Bank code, currency digit 9, due-date factor, value and free field. A 3-digit code,
		// 4-digit factor, 10-digit value and 25-character free field give 43 characters.
		string? codigoDeBarras = $"{codigoBanco}{NumeroNove}{fatorVencimento}{valorDocumentoFormatado}{campoLivreBarra}";

		// The check digit is computed over the string that does not yet contain it.
		int digitoVerificadorBarra = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarras, 10);

		int digitoVerificadorBarraAux = digitoVerificadorBarra;

		List<int> digitoVerificadorForaDaRegra = new() { Zero, NumeroUm, NumeroDez };

		// Calculator results 0, 1 and 10 are all replaced by 1; any other result is used as is.
		if (digitoVerificadorForaDaRegra.Contains(digitoVerificadorBarra))
			digitoVerificadorBarraAux = NumeroUm;

		// Inserts the digit at index 4, after bank code and currency digit. Substring(4, 39)
		// throws unless the string already has at least 43 characters, so the parts above must add
		// up.
		codigoDeBarras = codigoDeBarras.Substring(0, 4) + digitoVerificadorBarraAux + codigoDeBarras.Substring(4, 39);

		return codigoDeBarras;
	}

	private const string Carteira101CobrancaRapidaComRegistro = "101";
	/// <summary>
	/// Zero, NumeroUm and NumeroDez form the set of barcode check-digit results that become 1.
	/// </summary>
	private const int Zero = 0;
	private const int NumeroUm = 1;
	private const int NumeroOnze = 11;
	private const int NumeroDez = 10;
	private const int NumeroNove = 9;

	/// <summary>
	/// Wallet code to printable description. Values are space-padded and trimmed when read, and
	/// unlisted codes are printed unchanged.
	/// </summary>
	private readonly Dictionary<string, string> _listaDescricaoCarteira = new()
		{
			{"1", "Simples c/ Registro    "},
			{"3", "Caucionada c/ Registro "},
			{"4", "Descontada c/ Registro "},
			{"5", "Rápida c/ Registro     "}
		};

	/// <summary>
	/// Free field is "9", convenio, our-number, a fixed "0" and a 3-digit wallet. Convenio is
	/// zero-padded and cut to the digit count of the convenio mask. Our-number is sized to the
	/// our-number mask length plus one. A 7-digit convenio mask and a 12-digit our-number mask give
	/// 1+7+13+1+3 = 25 characters.
	/// </summary>
	private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
	{
		IPropriedadeDaLicenca? propriedadeLicenca = LayoutBancario.PropriedadeDaLicenca;

		string digitoVerificadorCodigoBarraFixo = 0.ToString();
		string? convenio = ContaCorrenteCobranca.CodigoConvenio?.NoSimbols()?.PadLeft(propriedadeLicenca.ConvenioMascara?.NoSimbols()?.Length ?? 0, '0')?.Substring(0, propriedadeLicenca.ConvenioMascara?.NoSimbols()?.Length ?? 0);
		string? nossoNumero = documento.NossoNumero?.NoSimbols()?.PadLeft(propriedadeLicenca.NossoNumeroMascara.Length + 1, '0').Substring(0, propriedadeLicenca.NossoNumeroMascara.Length + 1);
		// A wallet from OutrasInformacoes2 is trimmed and zero-padded, so "1" becomes "001"; when
		// it is blank, "101" is used.
		string? carteira = !string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes2?.Trim())
			? ContaCorrenteCobranca.OutrasInformacoes2?.Trim().PadLeft(3, '0')
			: Carteira101CobrancaRapidaComRegistro;
		return $"9{convenio}{nossoNumero}{digitoVerificadorCodigoBarraFixo}{carteira}";
	}

	/// <summary>
	/// Cuts the free field into three groups, each shown as 5.5 (field 1 as 5.4) followed by a
	/// modulo-10 digit. It then appends the barcode's check digit and its factor-plus-value block.
	/// CodigoDeBarras must already be set, and the free field needs at least 25 characters.
	/// </summary>
	private string? CalcularLinhaDigitável(DocumentoCobranca documento)
	{
		string? campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

		// Campo 1 - Parte 1
		string codigoBanco = documento.NumeroBanco.Split('-')[0];
		int codigoMoeda = NumeroNove;
		string campo1Parte1 = $"{codigoBanco}{codigoMoeda}{campoLivre.Substring(0, 5)}";
		int campo1Modulo10 = _moduloDeCalculo.CalculaDigitoModulo10(campo1Parte1, true);

		// Campo 2 - Parte 2
		string campo2Parte2 = campoLivre.Substring(5, NumeroDez);
		int campo2Modulo10 = _moduloDeCalculo.CalculaDigitoModulo10(campo2Parte2, true);
		string campo3Parte3 = campoLivre.Substring(15, NumeroDez);
		int campo3Modulo10 = _moduloDeCalculo.CalculaDigitoModulo10(campo3Parte3, true);

		// Index 4 holds the digit inserted by CalcularCodigoBarras; indexes 5 to 18 hold the
		// due-date factor and value.
		string digitoVerificadorGeral = documento.CodigoDeBarras.Substring(4, 1);
		string fatorVencimentoValor = documento.CodigoDeBarras.Substring(5, 14);

		string? linhaDigitavel = $"{campo1Parte1.Substring(0, 5)}.{campo1Parte1.Substring(5, 4)}{campo1Modulo10}";
		linhaDigitavel += $" {campo2Parte2.Substring(0, 5)}.{campo2Parte2.Substring(5, 5)}{campo2Modulo10}";
		linhaDigitavel += $" {campo3Parte3.Substring(0, 5)}.{campo3Parte3.Substring(5, 5)}{campo3Modulo10}";
		linhaDigitavel += $" {digitoVerificadorGeral}";
		linhaDigitavel += $" {fatorVencimentoValor}";
		return linhaDigitavel;
	}

	/// <summary>
	/// Takes the next base number and a modulo-11 result r, then appends 11 minus r as the digit,
	/// or 0 when r is 0 or 1. For example, r = 3 gives "n-8".
	/// </summary>
	private string CalcularNossoNumero()
	{
		string? nossoNumero = ObterProximoNossoNumero(0);

		string? nossoNumeroSequenciaNumerica = nossoNumero;
		int digitoNossoNumero = _moduloDeCalculo.ObterRestoDoCalculoModulo11(nossoNumeroSequenciaNumerica, 1);

		int valorModulo = NumeroOnze - digitoNossoNumero;
		if (digitoNossoNumero == 0 || digitoNossoNumero == 1)
			valorModulo = 0;
		return $"{nossoNumero}-{valorModulo}";
	}

	/// <summary>
	/// Recomputes all documents through CalcularBoleto, then rewrites fields for display. A
	/// positive financial discount becomes ValorDesconto, and the currency becomes REAL. Document
	/// type and wallet codes are swapped for descriptions, keeping the code when there is no match,
	/// and underscores in the document number become hyphens.
	/// </summary>
	public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
	{
		using var impressoBoleto = new ImpressaoBoleto();
		CalcularBoleto(documentosCobranca);
		var tiposDocumentos = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
		documentosCobranca.ForEach(d =>
		{
			if (d.DescontoFinanceiro > 0)
			{
				d.ValorDesconto = d.DescontoFinanceiro;
			}

			d.SiglaMoeda = "REAL";
			// On a miss, FirstOrDefault returns a default pair with a null Value, so the ?? keeps
			// the original code.
			d.TipoDocumento = tiposDocumentos.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
			d.Carteira = _listaDescricaoCarteira?.FirstOrDefault(x => x.Key == d.Carteira).Value?.Trim() ?? d.Carteira;
			d.NumeroDocumento = d.NumeroDocumento.Replace("_", "-");
		});

		// The carnê printer is used only when the account asks for it and its modality is not Pix.
		if (ContaCorrenteCobranca.EhImpressaoCarne
			&& ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
			return PrepararEImprimirCarnes(documentosCobranca, impressoBoleto, null);

		return impressoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
	}
}
