/*
 * Computes Viacred boleto data for a batch of collection documents and prepares them for printing.
 * CalcularBoleto first sets the bank number with its mod-11 digit and fills any blank nosso número
 * from the account's sequence. It then builds the 44-character bar code and, from it, the linha
 * digitável, so that order must hold. Both of those rebuild the same campo livre from the license
 * masks, the document's account and its nosso número. ObterBoletoParaImpressao recalculates
 * through the collection account, normalizes discount, document type and agency, and then chooses
 * carnê or ordinary printing.
 */
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
  public class BancoViacredProcessarBoleto : BaseProcessadorDeBoleto
  {
    private readonly ModuloCalculo _moduloDeCalculo;

    private const int Zero = 0;
    /// <summary>
    /// Used by the bar-code check digit: 1 replaces the remainders 0, 1 and 10, and eleven minus
    /// the remainder gives every other digit.
    /// </summary>
    private const int NumeroUm = 1;
    private const int NumeroOnze = 11;

    public BancoViacredProcessarBoleto()
    {
      // Only the CNAB 240 layout is registered for this bank.
      LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new Cnab240.BancoViacredCob240Layout()
            };

      _moduloDeCalculo = new ModuloCalculo();
    }


    /// <summary> Calcula as informações de boleto como Código de barras, linha digitável e nosso Número </summary>
    /// <param name="documentosCobranca"> Documentos de cobranças que serão calculados as informações de boleto</param>
    public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
    {
      // The bank number is read from the first document only and applied to all of them; an empty
      // list leaves it null and the loop does nothing.
      var numeroBanco = documentosCobranca.FirstOrDefault()?.NumeroBanco;
      var numeroBancoComDigito = CalculaDigitoDoBancoEObterNumero(numeroBanco);

      foreach (var documento in documentosCobranca)
      {
        documento.NumeroBanco = numeroBancoComDigito;
        documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

        // A null, empty or whitespace nosso número is generated; the stored last number is
        // replaced only after the new one is built, so the document keeps the value obtained
        // before the update.
        if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
        {
          documento.NossoNumero = CalcularNossoNumero();
          ContaCorrenteCobranca.UltimoNossoNumero = ObterProximoNossoNumero();
        }

        // The bar code must come first, because the linha digitável copies the check digit and the
        // factor-plus-value out of CodigoDeBarras.
        documento.CodigoDeBarras = CalcularCodigoBarras(documento);
        documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
      }
    }

    /// <summary>
    /// Null or empty input passes through unchanged; otherwise any digit after '-' is dropped and
    /// recomputed, so "085" and "085-x" both become "085-" plus the mod-11 digit.
    /// </summary>
    private string CalculaDigitoDoBancoEObterNumero(string numeroBanco) =>
      string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";


    /// <summary> Calcula o código de barras do documento de cobrança </summary>
    /// <param name="documento"> Documento de cobrança</param>
    private string CalcularCodigoBarras(DocumentoCobranca documento)
    {
      var numeroBanco = documento.NumeroBanco.Split('-')[0];
      var codigoMoeda = 9;
      var valorDocumento = documento.ValorDocumento;
      var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
      // The value is formatted with two decimals and separators, which RemoveCharacter is given to
      // strip; the result is left-padded to ten digits, so 1234.56 becomes 0000123456.
      var valorFormatado = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
      var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
      var codigoSemDigito = $"{numeroBanco}{codigoMoeda}{fatorVencimento}{valorFormatado}{campoLivre}";

      var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoSemDigito, NumeroUm);
      var restosComDigitoUm = new List<string> { "0", "1", "10" };
      // Remainders 0, 1 and 10 give digit 1; otherwise the digit is eleven minus the remainder, so
      // a remainder of 3 gives 8.
      var digitoVerificador = restosComDigitoUm.Contains(resto.ToString()) ? NumeroUm.ToString() : (NumeroOnze - resto).ToString();

      // The digit goes at index 4, after bank and currency; the unsigned code needs at least 43
      // characters, anything past 43 is dropped, and the result has 44.
      var codigoDeBarras = codigoSemDigito.Substring(0, 4) + digitoVerificador + codigoSemDigito.Substring(4, 39);

      return codigoDeBarras;
    }


    /// <summary> Monta o campo livre do código de barras </summary>
    /// <param name="documento"> Documento de cobrança</param>
    private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
    {
      var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
      var convenio = documento.CodigoConvenio.PadLeft(6, '0');
      var carteira = documento.Carteira;
      // Both widths are the symbol-free mask length minus one.
      var qtdCaracteresConta = propriedadeDaLicenca.ContaMascara.NoSimbols().Length - 1;
      var qtdCaracteresNossoNumero = propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length - 1;

      var numeroDaConta = documento.ContaCorrenteCedente.NumeroDaConta;
      // Leading zeros are stripped, then the value is padded and cut to the mask width, so with
      // width 6 "00123" becomes "000123" and a longer account keeps only its first 6 characters.
      var conta = numeroDaConta.Split('-')[0].TrimStart('0').PadLeft(qtdCaracteresConta, '0').Substring(0, qtdCaracteresConta);
      // A "-0" digit collapses to "0"; without a hyphen, the account's separate digit field is
      // used.
      var digitoConta = numeroDaConta.Contains("-")
        ? numeroDaConta.Split('-')[1].TrimStart('0').PadLeft(1, '0')
        : documento.ContaCorrenteCedente.DigitoVerificadorDaConta;
      // The leading prefix of the nosso número is skipped, which throws if the value is shorter
      // than the prefix, and the rest is padded to 9.
      var nossoNumero = documento.NossoNumero.RemovaEspacos().Substring(qtdCaracteresNossoNumero).PadLeft(9, '0');

      return $"{convenio}{conta}{digitoConta}{nossoNumero}{carteira}";
    }


    /// <summary> Calcula a linha digitável do documento de cobrança </summary>
    /// <param name="documento"> Documento de cobrança</param>
    private string CalcularLinhaDigitável(DocumentoCobranca documento)
    {
      // The campo livre is rebuilt here rather than passed in, and it must be at least 25
      // characters long for the three slices below.
      var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
      var numeroBanco = documento.NumeroBanco.Split('-')[0];

      // With a three-digit bank number campo1 has 9 characters, which the 5+4 split of the first
      // group relies on.
      var campo1 = numeroBanco + 9.ToString() + campoLivre.Substring(0, 5);
      var digitoCampo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

      var campo2 = campoLivre.Substring(5, 10);
      var digitoCampo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

      var campo3 = campoLivre.Substring(15, 10);
      var digitoCampo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

      // Takes the bar-code check digit at index 4 and the 14 characters of factor and value that
      // follow it.
      var digitoCodigoDeBarras = documento.CodigoDeBarras.Substring(4, 1);
      var fatorEValor = documento.CodigoDeBarras.Substring(5, 14);

      var linhaDigitavel = $"{campo1.Substring(0, 5)}.{campo1.Substring(5, 4)}{digitoCampo1}";
      linhaDigitavel += $" {campo2.Substring(0, 5)}.{campo2.Substring(5, 5)}{digitoCampo2}";
      linhaDigitavel += $" {campo3.Substring(0, 5)}.{campo3.Substring(5, 5)}{digitoCampo3}";
      linhaDigitavel += $" {digitoCodigoDeBarras}";
      linhaDigitavel += $" {fatorEValor}";

      return linhaDigitavel;
    }


    /// <summary>
    /// Calcula o nosso número a partir da conta do cedente com dígito
    /// seguida do próximo nosso número sequencial
    /// </summary>
    public string CalcularNossoNumero(string proxNossoNumero = null)
    {
      // Callers may pass a sequence; otherwise the next one is fetched.
      var nossoNumero = proxNossoNumero ?? ObterProximoNossoNumero();
      var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

      var qtdCaracteresConta = propriedadeDaLicenca.ContaMascara.RemovaSimbolos().Length;
      // The account number before '-' is joined to the separate digit, leading zeros are stripped,
      // and the result is padded to the full symbol-free mask length without truncation: "00123"
      // plus "4" gives "1234", which becomes "001234" for width 6.
      var convenio = (ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta)
        .TrimStart('0').PadLeft(qtdCaracteresConta, '0');
      var nossoNumeroFormatado = $"{convenio}{nossoNumero}";

      return nossoNumeroFormatado;
    }


    /// <summary>Obtém o stream de memória dos boletos para impressão</summary>
    /// <param name="documentosCobranca">Lista de documentos de cobrança</param>
    public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(
        List<DocumentoCobranca> documentosCobranca)
    {
      var qtdCaracteresNossoNumero = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;

      using var impressaoBoleto = new ImpressaoBoleto();
      // Boleto data is recalculated through the collection account before the print fields are
      // adjusted.
      ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);
      var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

      documentosCobranca.ForEach(d =>
      {
        if (d.DescontoFinanceiro > 0)
        {
          d.ValorDesconto = d.DescontoFinanceiro;
        }

        // A type with no matching key keeps its own code, because the default pair's Value is
        // null.
        d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
        // The agency is normalized to at least four digits, so "00012" becomes "0012".
        d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
      });

      // Carnê printing is skipped for Pix even when the account requests it.
      if (ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
        return PrepararEImprimirCarnes(documentosCobranca, impressaoBoleto, "237_BoletoCarne3");
      else
        return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca,
            ContaCorrenteCobranca.LayoutDeBoleto,
            ContaCorrenteCobranca.LayoutDeBoletoStream);
    }
  }
}
