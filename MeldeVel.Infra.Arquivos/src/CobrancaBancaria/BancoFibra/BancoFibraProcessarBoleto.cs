/*
 * Fills in Banco Fibra slip data and renders the slips. CalcularBoleto appends a mod-11 digit to
 * the first document's bank number, then for each document sets bank and carteira, creates a nosso
 * número when none is given, and builds the barcode and after it the digitable line, which copies
 * parts of that barcode. Both read a 25-character free field built from the collection account's
 * agency, carteira, first extra field and the nosso número. ObterBoletoParaImpressao runs this
 * calculation, adjusts display fields and passes the documents to ImpressaoBoleto.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra
{
    public class BancoFibraProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        public BancoFibraProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoFibraCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's bank number is read, and the result is written to every
            // document; an empty list gives null and the loop does nothing.
            var numBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // A blank or whitespace-only nosso número is replaced; an existing one is never
                // recomputed here. The account's last number keeps as many leading characters of
                // the new number, without symbols, as the 10-character mask has.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols()
                        .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // Order matters: the digitable line copies the check digit and the factor and
                // value block out of CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            if (string.IsNullOrEmpty(numeroBanco))
            {
                return numeroBanco;
            }
            var digitoVerif = _moduloDeCalculo.ObterRestoDoCalculoModulo11(numeroBanco.Split('-')[0], 1);
            const int numeroOnze = 11;
            // Remainders 0 and 1 give 11 and 10, which become 0; a bank number '224' with
            // remainder 3 becomes '224-8'.
            var digitoVerificadorDoBanco = numeroOnze - digitoVerif;
            if (digitoVerificadorDoBanco > 9)
            {
                digitoVerificadorDoBanco = 0;
            }
            return $"{numeroBanco}-{digitoVerificadorDoBanco}";
        }
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var valorBoleto = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Separators are removed, so 1234.56 formatted as '1,234.56' becomes '123456' and then
            // '0000123456'.
            var valorBoletoFormatado =
                valorBoleto.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank 3 + currency 1 + due-date factor + value 10 + free field 25; with a four-digit
            // factor this is 43 characters, which the Substring(4, 39) below needs.
            var codigoDeBarrasSemDigito = numeroDoBanco + moeda + fatorVencimento + valorBoletoFormatado + campoLivre;
            var digitoVerif = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarrasSemDigito, 1);
            const int numeroOnze = 11;
            const int numeroUm = 1;
            var list = new List<string> { "0", "1", "10" };
            // Remainders 0, 1 and 10 map to digit 1; otherwise the digit is 11 minus the
            // remainder, e.g. remainder 4 gives 7. It is inserted at position 4, after bank and
            // currency.
            var digito = list.Contains(digitoVerif.ToString()) ? numeroUm.ToString() : (numeroOnze - digitoVerif).ToString();
            var codigoDeBarrasComDigito = codigoDeBarrasSemDigito.Substring(0, 4) + digito + codigoDeBarrasSemDigito.Substring(4, 39);
            return codigoDeBarrasComDigito;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // nossoNumeroMascara holds the agency width, 4, taken from the agency mask before '-';
            // agency '00123-4' becomes '0123', and longer agencies keep their first four digits.
            var nossoNumeroMascara = propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length;
            var agenciaDotNet =
                ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(nossoNumeroMascara, '0').Substring(0, nossoNumeroMascara);
            var carteira = documento.Carteira.PadLeft(3, '0');
            const int numeroOnze = 11;
            // Nosso número without symbols is padded or cut to 11; the free field is agency 4 +
            // carteira 3 + account 7 + number 11 = 25, with carteira '01' becoming '001'.
            var num = documento.NossoNumero.NoSimbols().PadLeft(numeroOnze, '0').Substring(0, numeroOnze);

            // The 7-digit account comes from the collection account's first extra field, not from
            // the cedente account number.
            var contaCedente = ContaCorrenteCobranca.OutrasInformacoes1.Trim().TrimStart('0').PadLeft(7, '0').Substring(0, 7);
            var campoLivre = agenciaDotNet + carteira + contaCedente + num;
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            // Field 1 is bank, currency and free-field characters 0-4; fields 2 and 3 are
            // characters 5-14 and 15-24, each followed by its mod-10 digit. Field 4 is the barcode
            // check digit and field 5 the 14 characters after it.
            var primeiraLinha = numeroDoBanco + moeda + campoLivre.Substring(0, 5);
            var primeiroDigito = _moduloDeCalculo.CalculaDigitoModulo10(primeiraLinha, true);
            var segundaLinha = campoLivre.Substring(5, 10);
            var segundoDigito = _moduloDeCalculo.CalculaDigitoModulo10(segundaLinha, true);
            var terceiraLinha = campoLivre.Substring(15, 10);
            var terceiroDigito = _moduloDeCalculo.CalculaDigitoModulo10(terceiraLinha, true);
            var quartoDigito = documento.CodigoDeBarras.Substring(4, 1);
            var ultimos14Digitos = documento.CodigoDeBarras.Substring(5, 14);
            var linhaDigitavel = primeiraLinha.Substring(0, 5) + "." + primeiraLinha.Substring(5, 4) + primeiroDigito;
            linhaDigitavel = linhaDigitavel + " " + segundaLinha.Substring(0, 5) + "." + segundaLinha.Substring(5, 5) + segundoDigito;
            linhaDigitavel = linhaDigitavel + " " + terceiraLinha.Substring(0, 5) + "." + terceiraLinha.Substring(5, 5) + terceiroDigito;
            linhaDigitavel = linhaDigitavel + " " + quartoDigito;
            linhaDigitavel = linhaDigitavel + " " + ultimos14Digitos;
            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // The mod-10 digit covers agency 4 + carteira 3 + the next sequence number, e.g.
            // '0123' + '001' + number; only 'number-digit' is returned.
            var nossoNumeroMascara = propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length;
            var agenciaDotNet =
                ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(nossoNumeroMascara, '0').Substring(0, nossoNumeroMascara);
            var numeroDoDocumento = ObterProximoNossoNumero(0);
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var campoLivre = agenciaDotNet + carteira + numeroDoDocumento;

            var digitoVerif = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre, true);

            return $"{numeroDoDocumento}-{digitoVerif}";
        }
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using var boleto = new ImpressaoBoleto();
            CalcularBoleto(documentosCobranca);
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
            documentosCobranca.ForEach(d =>
            {
                if (d.DescontoFinanceiro > 0)
                {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }
                // A code missing from the sigla table yields a default pair with a null value, so
                // the original code is kept.
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                d.CodigoConvenio = ContaCorrenteCobranca.OutrasInformacoes3.Trim().TrimStart('0').PadLeft(9, '0');
                // These changes come after CalcularBoleto and do not feed the barcode; PadLeft
                // does not cut agencies longer than four digits.
                d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia?.Split('-')[0].TrimStart('0').PadLeft(4, '0');
            });
            return boleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto,
                                                        ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
