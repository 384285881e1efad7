/*
 * Computes C6 boletos by changing the documents in place. Each document gets the bank number with
 * a check digit, a nosso número if it has none, then a 44-character barcode and a formatted
 * digitable line. The barcode and the digitable line share one campo livre made of convênio, nosso
 * número, carteira and carteira type. ObterBoletoParaImpressao runs this calculation first, then
 * reshapes the documents for display before passing them to ImpressaoBoleto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6
{
    public class BancoC6ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoC6ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> {new BancoC6Cob400Layout()};
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's NumeroBanco is read, and every document gets the result.
            // Text after '-' is dropped and a new mod-11 digit is appended, so "336-x" becomes
            // "336-" plus the digit of "336".
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                BloquearConvonioVazioSeNecessario();
                // A blank or whitespace-only NossoNumero is generated. The account's
                // UltimoNossoNumero then takes its first 10 characters after NoSimbols, 10 being
                // the mask width.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0,
                        LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // The barcode must be set before the digitable line, because the line reads its
                // check digit and the 14 characters after it.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            const int pMoeda = 9;

            var valorDocumento = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Keeps the digits of the value without separators and pads them to 10. For example,
            // 1234.56 formats as "1,234.56" under a comma-thousands culture and becomes
            // "0000123456".
            var valor = valorDocumento.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');

            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBarras =
                $"{numeroBanco}{pMoeda}{fatorVencimento}{valor}{campoLivre}";
            var restoTemp = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoBarras);

            // Remainders 0, 1 and 10 give check digit 1. Any other remainder r gives 11 − r, so r
            // = 3 gives 8.
            var listaValor = new List<string> {"0", "1", "10"};
            var digito = listaValor.Contains(restoTemp.ToString()) ? NumeroUm.ToString() : (NumeroOnze - restoTemp).ToString();

            // The digit is inserted at index 4, after the bank and currency. Substring(4, 39)
            // needs a body of at least 43 characters, so a short campo livre throws here.
            var barras = codigoBarras.Substring(0, 4) + digito + codigoBarras.Substring(4, 39);
            return barras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadelicenca = LayoutBancario.PropriedadeDaLicenca;
            var convenio = documento.CodigoConvenio.PadLeft(
                propriedadelicenca.ConvenioMascara.NoSimbols().Length, Zero.To<char>());
            var carteira = documento.Carteira;
            // If no carteira in the layout matches the code, Tipo adds nothing to the campo livre.
            var carteiraDic = LayoutBancario.Carteiras.FirstOrDefault(c => c.Codigo == carteira);
            // Only the part before '-' is used, which drops the check digit from
            // CalcularNossoNumero. The result is padded or cut to the 10-character mask width.
            var nossoNumero = documento.NossoNumero.Split('-')[0].PadLeft(
                propriedadelicenca.NossoNumeroMascara.NoSimbols().Length, '0')
                .Substring(0, propriedadelicenca.NossoNumeroMascara.NoSimbols().Length);
            return $"{convenio}{nossoNumero}{carteira}{carteiraDic?.Tipo}";
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            // Field 1 is the bank, currency 9 and campo livre characters 0–4. Fields 2 and 3 are
            // characters 5–14 and 15–24. Each field is followed by its mod-10 digit, so a campo
            // livre shorter than 25 characters throws.
            var campo1 = numeroBanco + 9 + campoLivre.Substring(0, 5);
            var digitoCampo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);
            var campo2 = campoLivre.Substring(5, 10);
            var digitoCampo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);
            var campo3 = campoLivre.Substring(15, 10);
            var digitoCampo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);
            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digitoCampo1;
            linhaDigitavel += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digitoCampo2;
            linhaDigitavel += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoCampo3;
            linhaDigitavel += " " + campo4;
            linhaDigitavel += " " + campo5;
            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var sequenciaNumeros = ObterProximoNossoNumero(0);
            var Carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(2, '0');
            var temp = $"0{Carteira}{sequenciaNumeros}";
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(temp);
            string digito;
            switch (resto)
            {
                // Remainder 0 gives digit 0 and remainder 1 gives "P". Otherwise the digit is 11 −
                // r, so r = 4 returns "sequence-7".
                case 0:
                    digito = resto.ToString();
                    break;
                case 1:
                    digito = "P";
                    break;
                default:
                    digito = (NumeroOnze - resto).ToString();
                    break;
            }
            return string.Format("{0}-{1}", $"{sequenciaNumeros}", $"{digito}");
        }

        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // The calculation runs before the reshaping below, so barcodes use the unpadded
                // nosso número. Callers see every change made to the documents.
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                var propriedadelicenca = LayoutBancario.PropriedadeDaLicenca;
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                        d.ValorDesconto = d.DescontoFinanceiro;

                    d.TipoDocumento = (siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento)
                                          .Value ?? d.TipoDocumento);
                    // For display, the nosso número and its check digit are padded or cut to the
                    // raw mask length of 10, so "123-4" becomes "00000123-4".
                    var nossoNumero = d.NossoNumero
                        .PadLeft(propriedadelicenca.NossoNumeroMascara.Length, '0')
                        .Substring(0, propriedadelicenca.NossoNumeroMascara.Length);
                    d.NossoNumero = nossoNumero;
                });
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca,
                    ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
