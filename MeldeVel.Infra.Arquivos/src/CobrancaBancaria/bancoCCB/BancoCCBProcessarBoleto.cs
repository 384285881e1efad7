/*
 * Computes the boleto data for the CCB CNAB400 layout and prepares documents for printing.
 * CalcularBoleto gives each document the bank number with its check digit, the portfolio code, and
 * a generated nosso número when it has none. It then builds the 44-digit barcode and, from it, the
 * digitable line. Both embed the same 25-character free field built from agency, account and nosso
 * número. ObterBoletoParaImpressao runs that calculation first, changes discount and document
 * type, and hands the documents to ImpressaoBoleto. The documents are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.bancoCCB.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.bancoCCB
{
    public class BancoCCBProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoCCBProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> {new BancoCCBCob400Layout()};
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is read from the first document only and then applied to all of
            // them. An empty list yields null here, and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // The number stored as the account's last one is cut to the length of the mask
                    // (both passed through NoSimbols). This drops the check digit that
                    // CalcularNossoNumero appends after the hyphen.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols()
                        .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // The barcode must be set before the digitable line, because that method copies
                // its general digit and its factor-and-value digits from documento.CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Keeps the part before any hyphen and appends that part's modulo-11 digit, so "320"
            // or "320-0" both become "320-" followed by the digit computed for "320". Null or
            // empty input is returned unchanged.
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var banco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var valor = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // N2 gives two decimals with the culture's separators, and removing ',' and '.' leaves
            // the value in cents: 1234.5 gives "1,234.50", then "123450", then "0000123450".
            // PadLeft pads but never cuts.
            var valorBoleto = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank (3), currency 9 (1), due-date factor, value (10) and free field (25).
            // Substring(4, 39) below needs 43 characters, which leaves four for the factor.
            var codigoDeBanco = banco + moeda + fatorVencimento + valorBoleto + campoLivre;
            var digitoVerificador = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBanco, NumeroUm);
            var listaDigitos = new List<string> {Zero.ToString(), NumeroUm.ToString(), "10"};
            // Remainders 0, 1 and 10 all give digit 1, because 11 minus 0 or 1 would be two
            // digits. Any other remainder gives 11 minus it; for example, remainder 7 gives 4.
            var resultado = listaDigitos.Contains(digitoVerificador.ToString())
                ? NumeroUm.ToString()
                : (NumeroOnze - digitoVerificador).ToString();
            var codigoDeBarras = codigoDeBanco.Substring(0, 4) + resultado + codigoDeBanco.Substring(4, 39);
            return codigoDeBarras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            const int tamanhoAgencia = 3;
            // Takes the agency digits before the hyphen, drops leading zeros, pads to 3 and keeps
            // the first 3: "0045-6" gives "045", and "12345" gives "123".
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0')
                .PadLeft(tamanhoAgencia, '0').Substring(0, tamanhoAgencia);

            const int tamanhoConta = 9;
            var contaCorrente =
                documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0] +
                documento.ContaCorrenteCedente.DigitoVerificadorDaConta;
            // Account number plus its check digit, with leading zeros dropped, padded to 9
            // characters. "1234" with digit "5" gives "000012345"; longer values are not cut.
            var contaCedente = contaCorrente.Trim()?.TrimStart('0').PadLeft(tamanhoConta, '0');

            const int tamanhoNossoNumero = 7;
            // Leading zeros are trimmed, then the value is padded to 7 and cut to its first 7
            // characters. The nosso número's own check digit stays in this value once NoSimbols
            // removes the hyphen.
            var nossoNumero = documento.NossoNumero.NoSimbols()?.TrimStart('0').PadLeft(tamanhoNossoNumero, '0')
                .Substring(0, tamanhoNossoNumero);

            const string constante = "00000";
            const string tipoCobranca = "2";

            // 3 + 9 + 7 + 5 + 1 = 25 characters; the digitable line slices this at 0–5, 5–15 and
            // 15–25.
            var campoLivre = agencia + contaCedente + nossoNumero + constante + tipoCobranca;
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            const int numeroNove = 9;
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var banco = documento.NumeroBanco.Split('-')[0];
            var campoUm = banco + numeroNove.ToString() + campoLivre.Substring(0, 5);
            var digitoCampoUm = _moduloDeCalculo.CalculaDigitoModulo10(campoUm, true);
            var campoDois = campoLivre.Substring(5, 10);
            var digitoDoCampoDois = _moduloDeCalculo.CalculaDigitoModulo10(campoDois, true);
            var campoTres = campoLivre.Substring(15, 10);
            var digitoDoCampoTres = _moduloDeCalculo.CalculaDigitoModulo10(campoTres, true);
            // Field four is the barcode's general check digit at index 4. Field five is the 14
            // characters after it, the due-date factor followed by the value.
            var campoCinco = documento.CodigoDeBarras.Substring(4, 1);
            var campoSeis = documento.CodigoDeBarras.Substring(5, 14);
            var linhaDigitavel = campoUm.Substring(0, 5) + "." + campoUm.Substring(5, 4) + digitoCampoUm;
            linhaDigitavel += " " + campoDois.Substring(0, 5) + "." + campoDois.Substring(5, 5) + digitoDoCampoDois;
            linhaDigitavel += " " + campoTres.Substring(0, 5) + "." + campoTres.Substring(5, 5) + digitoDoCampoTres;
            linhaDigitavel += " " + campoCinco;
            linhaDigitavel += " " + campoSeis;

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            // ObterProximoNossoNumero, inherited from the base class, supplies the next number in
            // its masked form; a hyphen and its modulo-11 digit are then appended.
            var nossoNumeroComMascara = ObterProximoNossoNumero(0);

            var restoDoNossoNumero = _moduloDeCalculo.CalculaDigitoModulo11(nossoNumeroComMascara);
            return nossoNumeroComMascara + "-" + restoDoNossoNumero;
        }


        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // Replaces the document type with its abbreviation when the table has that
                    // key. Otherwise FirstOrDefault yields a pair with a null Value, and the
                    // original type is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ??
                                      d.TipoDocumento;
                });

                return impressaoBoleto.ObterBoletoParaImpressao(
                    documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
