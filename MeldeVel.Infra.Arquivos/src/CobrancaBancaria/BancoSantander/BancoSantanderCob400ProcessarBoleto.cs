/*
 * Fills in bank number, wallet, our-number, barcode and typeable line for Santander CNAB 400 slips
 * under the standard, Ixmevik and BBM layouts, then hands them to the slip printer. CalcularBoleto
 * works through each document: bank number, wallet, convenio check, our-number when blank,
 * barcode, then a typeable line that reads the barcode just built. The free field uses a fixed
 * 13-digit our-number, and for the BBM layout it takes its convenio from OutrasInformacoes3. When
 * printing, the active layout's code is compared with the two layout instances held in fields to
 * choose wallet, currency and convenio text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander;

public class BancoSantanderCob400ProcessarBoleto : BaseProcessadorDeBoleto
{
	private readonly ModuloCalculo _moduloDeCalculo;
	/// <summary>
	/// Kept as fields so the free-field and print steps can compare the active layout's code with
	/// theirs.
	/// </summary>
	private readonly BancoSantanderCob400LayoutIxmevik _bancoSantanderCob400LayoutIxmevik;
	private readonly BancoSantanderCob400LayoutBbm _bancoSantanderCob400LayoutBocom;
	public BancoSantanderCob400ProcessarBoleto()
	{
		_bancoSantanderCob400LayoutIxmevik = new BancoSantanderCob400LayoutIxmevik();
		_bancoSantanderCob400LayoutBocom = new BancoSantanderCob400LayoutBbm();

		LayoutsBancario = new List<ILayoutDeCobranca>
			{
				new BancoSantanderCob400Layout(),
				_bancoSantanderCob400LayoutIxmevik,
				_bancoSantanderCob400LayoutBocom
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
			// This wallet code is what the print step later maps to a description; the barcode's
			// wallet comes from OutrasInformacoes2.
			documento.Carteira = ContaCorrenteCobranca.Carteira!.Codigo;

			BloquearConvonioVazioSeNecessario();

			// A present our-number is kept. A blank one is generated with its "-digit" suffix, and
			// its mask-length prefix is stored as the account's last number before the next
			// document.
			if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
			{
				documento.NossoNumero = CalcularNossoNumero();
				ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
			}

			// Must precede the typeable line, which reads the check digit and factor-plus-value
			// block from this barcode.
			documento.CodigoDeBarras = CalcularCodigoBarras(documento);
			documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
		}
	}

	private string? CalculaDigitoDoBancoEObterNumero(string? numeroBanco)
	{
		if (string.IsNullOrEmpty(numeroBanco))
		{
			return numeroBanco;
		}

		// The digit is computed on the part before any hyphen but appended to the whole input, so
		// "033" becomes "033-d".
		var digitoDoBanco = _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
		string? numeroBancoFormatado = $"{numeroBanco}-{digitoDoBanco}";
		return numeroBancoFormatado;
	}

	private string? CalcularCodigoBarras(DocumentoCobranca documento)
	{
		string codigoBanco = documento.NumeroBanco.Split('-')[0];
		decimal valorDocumento = documento.ValorDocumento;
		int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

		// Example: 1234.50 becomes "1,234.50" or "1.234,50" by culture, then "123450", then
		// "0000123450".
		string? valorDocumentoFormatado = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');

		string? campoLivreBarra = ObterCampoLivreDoParaCodigoDeBarras(documento);

		// Bank code, currency digit 9, due-date factor, value and free field; the check digit is
		// computed over this string before it is inserted.
		string? codigoDeBarras = $"{codigoBanco}{NumeroNove}{fatorVencimento}{valorDocumentoFormatado}{campoLivreBarra}";

		int digitoVerificadorBarra = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarras, 10);

		int digitoVerificadorBarraAux = digitoVerificadorBarra;

		List<int> digitoVerificadorForaDaRegra = new() { Zero, NumeroUm, NumeroDez };

		// Calculator results 0, 1 and 10 all become 1; others are used as is.
		if (digitoVerificadorForaDaRegra.Contains(digitoVerificadorBarra))
			digitoVerificadorBarraAux = NumeroUm;

		// Inserts the digit at index 4. Substring(4, 39) throws unless there are at least 43
		// characters, for example 3+1+4+10+25.
		codigoDeBarras = codigoDeBarras.Substring(0, 4) + digitoVerificadorBarraAux + codigoDeBarras.Substring(4, 39);

		return codigoDeBarras;
	}

	private const string Carteira101CobrancaRapidaComRegistro = "101";
	private const int Zero = 0;
	private const int NumeroUm = 1;
	private const int NumeroOnze = 11;
	private const int NumeroDez = 10;
	private const int NumeroNove = 9;

	/// <summary>
	/// Wallet code to printable description, trimmed when read; unlisted codes are printed
	/// unchanged.
	/// </summary>
	private readonly Dictionary<string, string> _listaDescricaoCarteira = new()
		{
			{"1", "Simples c/ Registro    "},
			{"3", "Caucionada c/ Registro "},
			{"4", "Descontada c/ Registro "},
			{"5", "Rápida c/ Registro     "}
		};

	/// <summary>
	/// Free field is "9", convenio, a 13-digit our-number, a fixed "0" and a 3-digit wallet ("101"
	/// when OutrasInformacoes2 is blank). The typeable line needs it to be at least 25 characters.
	/// </summary>
	private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
	{
		IPropriedadeDaLicenca? propriedadeLicenca = LayoutBancario.PropriedadeDaLicenca;

		string digitoVerificadorCodigoBarraFixo = 0.ToString();
		string? convenio = ContaCorrenteCobranca.CodigoConvenio?.NoSimbols()?.PadLeft(propriedadeLicenca.ConvenioMascara?.NoSimbols()?.Length ?? 0, '0')?.Substring(0, propriedadeLicenca.ConvenioMascara?.NoSimbols()?.Length ?? 0);
		// Leading zeros are dropped, then the value is padded to 13 and cut to its first 13
		// characters. For example, "000123456" becomes "0000000123456". The our-number mask is not
		// used here.
		string? nossoNumero = documento.NossoNumero?.NoSimbols()?.TrimStart('0').PadLeft(13, '0').Substring(0, 13);
		string? carteira = !string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes2?.Trim())
			? ContaCorrenteCobranca.OutrasInformacoes2?.Trim().PadLeft(3, '0')
			: Carteira101CobrancaRapidaComRegistro;

		// A case-insensitive match on the BBM instance replaces the convenio with
		// OutrasInformacoes3, sized by the digit count of OutrasInformacao3Mascara.
		if (LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoSantanderCob400LayoutBocom.CodigoDoLayout.ToUpper()))
		{
			convenio = ContaCorrenteCobranca.OutrasInformacoes3?.NoSimbols().PadLeft(propriedadeLicenca.OutrasInformacao3Mascara?.NoSimbols()?.Length ?? 0, '0')?.Substring(0, propriedadeLicenca.OutrasInformacao3Mascara?.NoSimbols()?.Length ?? 0);
		}
		return $"9{convenio}{nossoNumero}{digitoVerificadorCodigoBarraFixo}{carteira}";
	}

	/// <summary>
	/// Field 1 is bank code, 9 and free-field positions 0 to 4; fields 2 and 3 are positions 5 to
	/// 14 and 15 to 24. Each gets a modulo-10 digit and is followed by the barcode's check digit
	/// and its characters 5 to 18.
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
	/// For a modulo-11 result r, the digit is 11 minus r, or 0 when r is 0 or 1; r = 3 gives "n-8".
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
	/// Recomputes every document, then rewrites fields for display: discount, document type, REAL
	/// currency, wallet description, the 13-digit our-number and hyphenated document number,
	/// followed by layout-specific overrides.
	/// </summary>
	public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
	{
		using var impressoBoleto = new ImpressaoBoleto();

		CalcularBoleto(documentosCobranca);
		var tiposDocumentos = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

		documentosCobranca.ForEach(d =>
		{
			// Saved so the Ixmevik branch can undo the REAL overwrite below.
			string? siglaMoedaOriginal = d.SiglaMoeda;

			if (d.DescontoFinanceiro > 0)
			{
				d.ValorDesconto = d.DescontoFinanceiro;
			}

			d.TipoDocumento = tiposDocumentos.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
			d.SiglaMoeda = "REAL";
			d.Carteira = _listaDescricaoCarteira?.FirstOrDefault(x => x.Key == d.Carteira).Value?.Trim() ?? d.Carteira;
			// Runs after the barcode is already built, so it changes only the printed our-number,
			// giving it the same 13-digit form as the free field.
			d.NossoNumero = d.NossoNumero?.NoSimbols().TrimStart('0').PadLeft(13, '0').MaxLength(13);
			d.NumeroDocumento = d.NumeroDocumento?.Replace("_", "-");

			// An ordinal, case-sensitive comparison, unlike the one in the free-field step.
			// Ixmevik prints the barcode's 3-digit wallet in bold HTML instead of the description
			// and keeps the original currency acronym.
			if (LayoutBancario.CodigoDoLayout == _bancoSantanderCob400LayoutIxmevik.CodigoDoLayout)
			{
				var carteira = !string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes2?.Trim())
					? ContaCorrenteCobranca.OutrasInformacoes2?.Trim().PadLeft(3, '0')
					: Carteira101CobrancaRapidaComRegistro;

				d.Carteira = $"<b>{carteira}</b>";
				d.SiglaMoeda = siglaMoedaOriginal;
			}
			else if (LayoutBancario.CodigoDoLayout == _bancoSantanderCob400LayoutBocom.CodigoDoLayout)
			{
				// BBM prints OutrasInformacoes3 as the convenio, zero-padded to the digit count of
				// OutrasInformacao3Mascara.
				d.CodigoConvenio = ContaCorrenteCobranca.OutrasInformacoes3?.NoSimbols().Trim().PadLeft(LayoutBancario.PropriedadeDaLicenca.OutrasInformacao3Mascara.NoSimbols().Length, '0');
			}
		} );

		// The carnê printer is used only when the account asks for it and its modality is not Pix.
		if (ContaCorrenteCobranca.EhImpressaoCarne
			&& ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
			return PrepararEImprimirCarnes(documentosCobranca, impressoBoleto, null);

		return impressoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
	}
}
