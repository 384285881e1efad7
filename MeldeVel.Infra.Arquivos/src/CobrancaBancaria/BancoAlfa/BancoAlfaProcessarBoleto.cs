/*
 * Fills the payment fields of Banco Alfa boletos and prepares them for printing. CalcularBoleto
 * works one document at a time: it sets the bank number with its check digit and the carteira,
 * creates a NossoNumero when the document has none, then builds the barcode and, from it, the
 * typable line. The typable line reads the general check digit and the due-date and value digits
 * from CodigoDeBarras, so the barcode must be set first. ContaCorrenteCobranca and LayoutBancario
 * come from the base class and must be set before any calculation. ObterBoletoParaImpressao runs
 * CalcularBoleto again before it converts discounts and document types and renders.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;

public class BancoAlfaProcessarBoleto : BaseProcessadorDeBoleto
{
    /// <summary>
    /// One calculator instance serves every modulo-10, modulo-11 and due-factor step of this
    /// processor.
    /// </summary>
    private readonly ModuloCalculo _moduloDeCalculo;
    private const int Zero = 0;
    private const int NumeroUm = 1;
    private const int NumeroOnze = 11;

    public BancoAlfaProcessarBoleto()
    {
        // Only the CNAB400 layout is registered, so LayoutBancario.PropriedadeDaLicenca, which is
        // used when a NossoNumero is created, comes from that layout.
        LayoutsBancario = new List<ILayoutDeCobranca>
                              {
                                  new BancoAlfaCob400Layout()
                              };

        _moduloDeCalculo = new ModuloCalculo();
    }

    public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
    {
        // The bank number and digit are worked out once, from the first document only, and copied
        // to every document. An empty list gives null here, and the loop then does nothing.
        var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

        foreach (var documento in documentosCobranca)
        {
            documento.NumeroBanco = numeroBanco;
            documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

            // A NossoNumero that is null, empty or only spaces counts as missing. Any other value
            // is kept as it is and is not recalculated.
            if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
            {
                documento.NossoNumero = CalcularNossoNumero();
                // Keeps the generated number after NoSimbols, cut to as many leading characters as
                // the mask has after NoSimbols. With a mask as long as the number part, the
                // trailing check digit is left out of UltimoNossoNumero.
                ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
            }

            // Order matters: CalcularLinhaDigitável reads CodigoDeBarras, so the barcode must be
            // assigned first.
            documento.CodigoDeBarras = CalcularCodigoBarras(documento);
            documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
        }
    }

    private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
    {
        // Takes the text before the first '-' and appends a fresh modulo-11 digit. For example,
        // "025" or "025-7" becomes "025-" plus the computed digit. A null or empty value is
        // returned unchanged.
        return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
    }

    private string CalcularCodigoBarras(DocumentoCobranca documento)
    {
        var codigoDoBanco = documento.NumeroBanco.Split('-')[0];
        var codigoDaMoeda = 9;
        var valorDoDocumento = documento.ValorDocumento;
        var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
        // The value is formatted with two decimals and its group and decimal separators are
        // removed, so 1234.5 becomes "123450" and then "0000123450". It is padded but never cut.
        var valorDoDocumentoFormatado = valorDoDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
        var campoLivreDoParaCodigoDeBarrasFormatado = ObterCampoLivreDoParaCodigoDeBarras(documento);
        var codigoDeBarras = codigoDoBanco + codigoDaMoeda + fatorVencimento + valorDoDocumentoFormatado + campoLivreDoParaCodigoDeBarrasFormatado;
        var digitoDoModulo11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarras, NumeroUm);
        // A remainder of 0, 1 or 10 gives digit 1. Any other remainder r gives 11 - r, so a
        // remainder of 3 gives 8.
        var digito = new List<string> { "0", "1", "10" }.Contains(digitoDoModulo11.ToString()) ? NumeroUm.ToString() : (NumeroOnze - digitoDoModulo11).ToString();
        // The digit goes in at index 4, after the bank code and currency. The 39 characters after
        // it are kept, so the code before the digit must have at least 43 characters and the
        // result has 44.
        var codigoDeBarrasCompleto = codigoDeBarras.Substring(0, 4) + digito + codigoDeBarras.Substring(4, 39);

        return codigoDeBarrasCompleto;
    }

    /// <summary>
    /// The free field is agency (4), carteira (2), NossoNumero (11), account plus digit (7) and a
    /// final "0", which is 25 characters when every part fits its width.
    /// </summary>
    private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
    {
        var numeroDaAgencia = 4;
        // The agency is the text before '-', with leading zeros dropped, then padded and cut to 4.
        // "0123-4" gives "0123", and "123456" gives "1234".
        var agenciaFormatado = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(numeroDaAgencia, '0').Substring(0, numeroDaAgencia);
        // A null carteira stays null and adds nothing to the interpolated field, which makes the
        // field shorter.
        var carteiraFormatado = documento.Carteira?.TrimStart('0').PadLeft(2, '0').Substring(0, 2);
        var numeroCarteira = 7;
        var contaEDigito = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0] + documento.ContaCorrenteCedente.DigitoVerificadorDaConta;
        // The account before '-' is joined with its digit and padded to 7 but not cut, so "12345"
        // with digit "6" gives "0123456". A longer value lengthens the free field.
        var contaEDigitoFormatada = contaEDigito.Trim()?.TrimStart('0').PadLeft(numeroCarteira, '0');
        var numeroNossoNumeroCorreio = NumeroOnze;
        // Only the NossoNumero characters after NoSimbols are used, padded or cut to 11. A value
        // longer than 11 keeps its first 11.
        var nossoNumeroFormatado = documento.NossoNumero.NoSimbols()?.TrimStart('0').PadLeft(numeroNossoNumeroCorreio, '0').Substring(0, numeroNossoNumeroCorreio);
        var campoLivreDoParaCodigoDeBarrasFormatado = $"{agenciaFormatado}{carteiraFormatado}{nossoNumeroFormatado}{contaEDigitoFormatada}{Zero}";

        return campoLivreDoParaCodigoDeBarrasFormatado;
    }

    private string CalcularLinhaDigitável(DocumentoCobranca documento)
    {
        var campoLivreDoParaCodigoDeBarrasFormatado = ObterCampoLivreDoParaCodigoDeBarras(documento);
        var numeroBanco = documento.NumeroBanco.Split('-')[0];
        var codigoDaMoeda = 9;
        // The first field is bank code, currency 9 and free-field characters 0 to 4, which is 9
        // characters when the bank code has 3, followed by its modulo-10 digit.
        var campoLivre1 = numeroBanco + codigoDaMoeda + campoLivreDoParaCodigoDeBarrasFormatado.Substring(0, 5);
        var digito1 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre1, true);
        // The second and third fields are free-field characters 5 to 14 and 15 to 24, and each
        // gets its own modulo-10 digit.
        var campoLivre2 = campoLivreDoParaCodigoDeBarrasFormatado.Substring(5, 10);
        var digito2 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre2, true);
        var campoLivre3 = campoLivreDoParaCodigoDeBarrasFormatado.Substring(15, 10);
        var digito3 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre3, true);
        // The general digit is the barcode character at index 4. The last field is the 14
        // characters after it: the due factor and the value.
        var digitoVerificadorGeral = documento.CodigoDeBarras.Substring(NumeroUm * 4, NumeroUm);
        var campoLivre4 = documento.CodigoDeBarras.Substring(NumeroUm * 5, NumeroUm * 14);
        // Each field is split with a dot after its fifth character and ends with its digit, for
        // example "02599.0123" followed by digit1.
        var linhaDigitavel = $"{campoLivre1.Substring(0, 5)}.{campoLivre1.Substring(5, 4)}{digito1}";

        linhaDigitavel += $" {campoLivre2.Substring(0, 5)}.{campoLivre2.Substring(5, 5)}{digito2}";
        linhaDigitavel += $" {campoLivre3.Substring(0, 5)}.{campoLivre3.Substring(5, 5)}{digito3}";
        linhaDigitavel += $" {digitoVerificadorGeral}";
        linhaDigitavel += $" {campoLivre4}";

        return linhaDigitavel;
    }

    private string CalcularNossoNumero()
    {
        // ObterProximoNossoNumero(Zero) supplies the number part. The carteira serves only to
        // compute the check digit and is not part of the returned value.
        var nossoNumeroFormatado = ObterProximoNossoNumero(Zero);
        var carteiraFormatado = ContaCorrenteCobranca.Carteira.Codigo?.TrimStart('0').PadLeft(2, '0');

        // Carteiras 11, 21, 31 and 41, which are all the carteiras the layout lists, are replaced
        // by "00" in the digit calculation. Any other code is used zero-padded to two characters.
        carteiraFormatado = new List<string> { "11", "21", "31", "41" }.Contains(carteiraFormatado) ? Zero.ToString("00") : carteiraFormatado;
        var codigoDaCarteiraMaisNossoNumero = carteiraFormatado + nossoNumeroFormatado;
        var digitoDoModulo11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDaCarteiraMaisNossoNumero, NumeroUm);

        // A remainder of 0 or 1 gives "0". Any other remainder r gives 11 - r, so a remainder of 5
        // gives "6". The value is returned as "number-digit".
        var digito = digitoDoModulo11 switch
        {
            Zero => digitoDoModulo11.ToString(),
            NumeroUm => "0",
            _ => (NumeroOnze - digitoDoModulo11).ToString()
        };

        return $"{nossoNumeroFormatado}-{digito}";
    }

    public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
    {
        // The printer is disposed when the method returns, so the streams in the returned
        // dictionary are produced before disposal.
        using (var impressaoBoleto = new ImpressaoBoleto())
        {
            CalcularBoleto(documentosCobranca);
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

            documentosCobranca.ForEach(d =>
            {
                // A positive DescontoFinanceiro replaces ValorDesconto. A zero or negative value
                // leaves ValorDesconto as it is.
                if (d.DescontoFinanceiro > decimal.Zero)
                {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }

                // When TipoDocumento is not a key in the table, FirstOrDefault yields a pair whose
                // Value is null, so the original TipoDocumento is kept.
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
            });
            return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
