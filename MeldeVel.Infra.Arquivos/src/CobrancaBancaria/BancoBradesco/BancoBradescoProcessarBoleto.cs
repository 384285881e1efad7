/*
 * Computes Bradesco boleto data for a batch of documents (bank number with check digit, nosso
 * número, the 44-digit barcode and the digitable line) and prepares the documents for printing.
 * The constructor registers the CNAB 400/240 and partner layouts this processor serves. It also
 * keeps the UNI and Zenveren layouts in fields so their codes can be compared with the active
 * LayoutBancario. CalcularBoleto sets each document's bank number, fills a missing nosso número,
 * then builds the barcode and, from it, the digitable line; both are built from the free field
 * made by ObterCampoLivreDoParaCodigoDeBarras. ObterBoletoParaImpressao sets the logo, runs the
 * calculation through ContaCorrenteCobranca, reformats fields for display and renders either a
 * carnê or standard boletos.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.LanroDex;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.PagarMeApi;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

public class BancoBradescoProcessarBoleto : BaseProcessadorDeBoleto
{
    /// <summary>
    /// Shared calculator for the modulo 10 and modulo 11 digits and the due-date factor used by the
    /// methods below.
    /// </summary>
    private readonly ModuloCalculo _moduloDeCalculo;
    /// <summary>
    /// The UNI and Zenveren instances are kept in fields as well as in LayoutsBancario so their
    /// CodigoDoLayout can be compared, case-insensitively, with the active layout's code.
    /// </summary>
    private readonly BancoBradescoCob400LayoutUni _bancoBradescoCob400LayoutUni;
    private readonly BancoBradescoCob240LayoutUni _bancoBradescoCob240LayoutUni;
    private readonly BancoBradescoCob400LayoutZenveren _bancoBradescoCob400LayoutZenveren;

    // Números constantes
    private const int Zero = 0;
    private const int NumeroUm = 1;
    /// <summary>
    /// These must be const because CalcularNossoNumero uses Zero and NumeroUm as constant patterns
    /// in a switch; NumeroOnze - NumeroUm is the remainder 10 handled in CalcularCodigoBarras.
    /// </summary>
    private const int NumeroOnze = 11;

    public BancoBradescoProcessarBoleto()
    {
        _bancoBradescoCob400LayoutUni = new BancoBradescoCob400LayoutUni();
        _bancoBradescoCob240LayoutUni = new BancoBradescoCob240LayoutUni();
        var bancoBradescoCob400LayoutCreSol = new BancoBradescoCob400LayoutCresol();
        _bancoBradescoCob400LayoutZenveren = new BancoBradescoCob400LayoutZenveren();

        // The UNI, UNI 240, Zenveren and Cresol entries are the same instances created above.
        LayoutsBancario = new List<ILayoutDeCobranca>
        {
            new BancoBradescoCob400Layout(),
            new BancoBradescoCob240Layout(),
            _bancoBradescoCob400LayoutZenveren,
            new BancoBradescoCob400LayoutBma(),
            new BancoBradescoCob400LayoutApoio(),
            new BancoBradescoCob400LayoutRubi(),
            new BancoBradescoCob400LayoutBbm(),
            new BancoBradescoCob400LayoutRnx(),
            _bancoBradescoCob400LayoutUni,
            _bancoBradescoCob240LayoutUni,
            new BancoBradescoCob400LayoutBelsavex(),
            new BancoBradescoCob400LayoutPine(),
            new BancoBradescoCob400LayoutPau(),
            new BancoBradescoCob400LayoutPara(),
            new BancoBradescoCob400LayoutObmelor(),
            new BancoBradescoCob400LayoutDaycoval(),
            new BancoBradescoCob400LayoutIxmevik(),
            new BancoBradescoCob400LayoutValriNo(),
            new BancoBradescoCob400LayoutLsInt(),
            new BancoBradescoCob400LayoutFdic(),
            new BancoBradescoCob400LayoutSifra(),
            new BancoBradescoCob400LayoutIndusval(),
            new BancoBradescoCob400LayoutBsMelranix(),
            new BancoBradescoCob400LayoutKsf(),
            new BancoBradescoCob400LayoutPlu(),
            bancoBradescoCob400LayoutCreSol,
            new BancoBradescoCob400LayoutC6(),
            new BancoBradescoCobPagarMeApiLayout(),
            new BancoBradescoCob400OssLayout(),
            new BancoBradescoCob400LayoutPriveVik(),
            new BancoBradescoCob400DebitoCcLayout(),
            new BancoBradescoCob400LayoutTelvelorAsset(),
            new BancoBradescoCob400SerLayout(),
            new BancoBradescoCob400LayoutPrem(),
            new BancoBradescoCob400LayoutDraravia(),
            new BancoBradescoCob400LayoutM7(),
        };
        _moduloDeCalculo = new ModuloCalculo();
    }

    public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
    {
        // Only the first document's bank number is read, and it is applied to every document; with
        // an empty list it is null and the loop below does not run.
        var numeroBanco = documentosCobranca.FirstOrDefault()?.NumeroBanco;

        // The UNI layouts (CNAB 400 and 240) print under bank 084 and the Zenveren layout under 329,
        // whatever bank number the first document carries.
        if (LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoBradescoCob400LayoutUni.CodigoDoLayout.ToUpper()) ||
            LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoBradescoCob240LayoutUni.CodigoDoLayout.ToUpper()))
            numeroBanco = "084";

        if (LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoBradescoCob400LayoutZenveren.CodigoDoLayout.ToUpper()))
            numeroBanco = "329";

        var numeroBancoCalculo = CalculaDigitoDoBancoEObterNumero(numeroBanco);

        foreach (var documento in documentosCobranca)
        {
            // Set before the barcode because CalcularCodigoBarras and CalcularLinhaDigitável take
            // the bank code from the part of NumeroBanco before the hyphen.
            documento.NumeroBanco = numeroBancoCalculo;
            // A null, empty or whitespace-only nosso número is generated; any other value is kept
            // as given.
            if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
            {
                documento.NossoNumero = CalcularNossoNumero(documento);
                // Keeps only the leading characters, as many as the mask has after NoSimbols; with
                // an 11-character mask the 11-character sequence is stored and the trailing check
                // digit dropped.
                ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero
                                                                   .NoSimbols()
                                                                   .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara
                                                                                               .NoSimbols().Length);
            }

            // Order matters: CalcularLinhaDigitável reads the check digit and the factor and value
            // back out of CodigoDeBarras.
            documento.CodigoDeBarras = CalcularCodigoBarras(documento);
            documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
        }
    }

    /// <summary>
    /// Appends a hyphen and the modulo 11 digit of the part before the first hyphen to the whole
    /// input, so "237" becomes "237-d"; null or empty is returned unchanged.
    /// </summary>
    private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
    {
        return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco + "-" +
                                  _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
    }

    /// <summary>
    /// Builds the barcode from bank (3), currency 9 (1), due-date factor, 10-digit value and free
    /// field, then inserts the check digit. excetoDV must hold 43 characters because Substring(4,
    /// 39) takes everything after the first four; a shorter string throws, and a longer one is cut.
    /// </summary>
    private string CalcularCodigoBarras(DocumentoCobranca documento)
    {
        var codBanco = documento.NumeroBanco.Split('-')[0];
        var codMoeda = 9;

        var valoTotal = documento.ValorDocumento;
        var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
        // Value in cents, ten digits: 1234.56 formats as "1,234.56" or "1.234,56" depending on
        // culture; removing both separators gives "123456", padded to "0000123456".
        var valor = valoTotal.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
        var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
        var excetoDV = codBanco + codMoeda.ToString() + fatorVencimento + valor + campoLivre;

        var digitoVerificador = _moduloDeCalculo.ObterRestoDoCalculoModulo11(excetoDV, NumeroUm);

        var listaDeCondicoes = new List<string>
            { Zero.ToString(), NumeroUm.ToString(), (NumeroOnze - NumeroUm).ToString() };

        // Remainders 0, 1 and 10 give digit 1; any other remainder r gives 11 - r, so remainder 3
        // gives 8.
        var digitoVerificadorCalculado = listaDeCondicoes.Contains(digitoVerificador.ToString())
                                  ? NumeroUm.ToString()
                                  : (NumeroOnze - digitoVerificador).ToString();

        // The digit is inserted at index 4, between the currency code and the due-date factor,
        // making 44 characters.
        var codigoDeBarras = excetoDV.Substring(Zero, 4) + digitoVerificadorCalculado + excetoDV.Substring(4, 39);
        return codigoDeBarras;
    }

    /// <summary>
    /// Free field: 4-digit agency, carteira, nosso número at mask length, account at mask length
    /// minus one, then "0". With an 11-character nosso número mask and an 8-character account mask
    /// it is 4 + 2 + 11 + 7 + 1 = 25 characters, the length the barcode and digitable line expect.
    /// </summary>
    private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
    {
        IPropriedadeDaLicenca propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

        // Minus one drops the agency check-digit position; for a 6-character stripped mask,
        // "0123-4" gives "00123", then "123", then "0123".
        var tamanhoMascaraAgencia = propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1;
        var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(tamanhoMascaraAgencia, '0')
                               .Substring(0, tamanhoMascaraAgencia);
        agencia = agencia.TrimStart('0').PadLeft(4, '0').Substring(0, 4);
        // Carteira is padded to two characters but not cut, so a longer code lengthens the free
        // field.
        var carteira = documento.Carteira.PadLeft(2, '0');
        var tamanhoMascaraConta = propriedadeDaLicenca.ContaMascara.NoSimbols().Length - 1;
        // Account digits before the hyphen, leading zeros removed, padded and cut to mask length
        // minus one; a longer number keeps its leftmost digits.
        var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(tamanhoMascaraConta, '0')
                             .Substring(0, tamanhoMascaraConta);

        // Only the sequence before the hyphen enters the free field, padded or cut to the mask
        // length.
        var nossoNumero = documento.NossoNumero.Split('-')[0].PadLeft(propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, '0')
                                   .Substring(0, propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);

        var campoLivre = agencia + carteira + nossoNumero + conta + Zero.ToString();
        return campoLivre;
    }

    /// <summary>
    /// Rebuilds the free field instead of slicing the barcode. It splits bank code, currency and
    /// free field into fields of 9, 10 and 10 digits, each with a modulo 10 digit. It then appends
    /// the barcode's check digit and its 14 factor-and-value characters, so CodigoDeBarras must
    /// already be set.
    /// </summary>
    private string CalcularLinhaDigitável(DocumentoCobranca documento)
    {
        var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
        var numeroBanco = documento.NumeroBanco.Split('-')[0];
        var codMoeda = 9;

        var campo_1 = numeroBanco + codMoeda + campoLivre.Substring(0, 5);
        var DV_1 = _moduloDeCalculo.CalculaDigitoModulo10(campo_1);

        var campo_2 = campoLivre.Substring(5, 10);
        var DV_2 = _moduloDeCalculo.CalculaDigitoModulo10(campo_2);

        var campo_3 = campoLivre.Substring(15, 10);
        var DV_3 = _moduloDeCalculo.CalculaDigitoModulo10(campo_3);

        var campo_4 = documento.CodigoDeBarras.Substring(4, 1); // numero verificador
        var campo_5 = documento.CodigoDeBarras.Substring(5, 14); // Fator de vencimento e valor

        // Result shape: "AAAAA.AAAAD BBBBB.BBBBBD CCCCC.CCCCCD K FFFFVVVVVVVVVV", with a dot after
        // the fifth character of each of the first three fields.
        var linhaDigitavel = campo_1.Substring(0, 5) + "." + campo_1.Substring(5, 4) + DV_1;

        linhaDigitavel += " " + campo_2.Substring(0, 5) + "." + campo_2.Substring(5, 5) + DV_2;
        linhaDigitavel += " " + campo_3.Substring(0, 5) + "." + campo_3.Substring(5, 5) + DV_3;
        linhaDigitavel += " " + campo_4;
        linhaDigitavel += " " + campo_5;
        return linhaDigitavel;
    }

    /// <summary>
    /// When no sequence is passed, ObterProximoNossoNumero(0) supplies it. The check digit covers
    /// the two-character carteira plus the sequence, but only "sequence-digit" is returned.
    /// </summary>
    public string CalcularNossoNumero(DocumentoCobranca documento, string proxNossoNumero = null)
    {
        var proximoNossoNumero = proxNossoNumero ?? ObterProximoNossoNumero(Zero);
        var valorDaCarteira = documento.Carteira.PadLeft(2, '0');
        var nossoNumeroMaisCarteira = valorDaCarteira + proximoNossoNumero;
        var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(nossoNumeroMaisCarteira, NumeroUm);

        // Remainder 0 gives "0", 1 gives "P", and any other r gives 11 - r, so r = 4 gives "7".
        var digitoVerificador = resto switch
        {
            Zero => resto.ToString(),
            NumeroUm => "P",
            _ => (NumeroOnze - resto).ToString(),
        };

        return proximoNossoNumero + "-" + digitoVerificador;
    }

    public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
    {
        // Uses the raw mask length, symbols included, unlike the NoSimbols lengths used in the
        // calculations; it sets where the displayed nosso número is split.
        int mascaraNossoNumero = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;

        // Set before the calculation so UNI and Zenveren boletos print with the 084 or 329 logo.
        if (LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoBradescoCob400LayoutUni.CodigoDoLayout.ToUpper()) ||
            LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoBradescoCob240LayoutUni.CodigoDoLayout.ToUpper()))
            ContaCorrenteCobranca.AtribuiLogoDoBanco("084");

        if (LayoutBancario.CodigoDoLayout.ToUpper().Equals(_bancoBradescoCob400LayoutZenveren.CodigoDoLayout.ToUpper()))
            ContaCorrenteCobranca.AtribuiLogoDoBanco("329");

        using (ImpressaoBoleto impressaoBoleto = new ImpressaoBoleto())
        {
            // The calculation runs through ContaCorrenteCobranca, and only afterwards are document
            // fields rewritten for display.
            ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);

            Dictionary<string, string> siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
            documentosCobranca.ForEach(d =>
            {
                // A positive financial discount replaces ValorDesconto for printing; zero or a
                // negative value leaves it unchanged.
                if (d.DescontoFinanceiro > 0)
                    d.ValorDesconto = d.DescontoFinanceiro;
                // With no matching key, the default pair's null Value falls back to the original
                // code.
                d.TipoDocumento = siglaEspecieDocumento
                                              .FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                // Padded to at least four characters but not cut, so "0012" becomes "12", then
                // "0012" again.
                d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');

                // Splits the stripped value after mask-length characters: with an 11-character
                // mask, "00000000123P" becomes "00000000123-P". A null nosso número yields "-",
                // and a stripped value shorter than mask length plus one throws.
                string nossoNumeroFormatado = $"{d.NossoNumero?.NoSimbols()?.Substring(0, mascaraNossoNumero)}-{d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, 1)}";

                d.NossoNumero = nossoNumeroFormatado;
            });

            // Pix modality always takes the standard path; other carnê requests use the
            // "237_BoletoCarne3" template.
            if (ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                return PrepararEImprimirCarnes(documentosCobranca, impressaoBoleto, "237_BoletoCarne3");

            // Renders with the account's boleto layout name and stream; the ImpressaoBoleto is
            // disposed when either return leaves the using block.
            return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
