/*
 * Prepares Itau Pix charge documents and passes them to boleto printing. The constructor registers
 * the 750 file layout and the API layout, and keeps one ModuloCalculo for check digits.
 * CalcularBoleto gives every document the same bank number with check digit, taken from the first
 * document, plus the account's carteira code, and fills any blank nosso número.
 * ObterBoletoParaImpressao runs that step on the caller's list before rendering, so the documents
 * are changed in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix
{
    public class BancoItauProcessarPix : BaseProcessadorDeBoleto
    {
        private readonly ModulosDeCalculos.ModuloCalculo _moduloDeCalculo;

        public BancoItauProcessarPix()
        {
            LayoutsBancario = new System.Collections.Generic.List<ILayoutDeCobranca>
            {
                new Pix750.BancoItauCobPix750Layout(),
                new PixApi.BancoItauCobPixApiLayout()
            };
            _moduloDeCalculo = new ModulosDeCalculos.ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's bank number is read, and the result overwrites every
            // document's. An empty list gives null and the loop does nothing.
            var numero = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numero;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // Trim makes a whitespace-only value count as blank. Existing numbers are kept;
                // only blank ones get the value from ObterNovoGuid.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                }
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input comes back unchanged. Otherwise the module-11 digit is computed
            // over the text before the first hyphen and appended after a hyphen, so "341" becomes
            // "341-" followed by that digit.
            return string.IsNullOrEmpty(numeroBanco) ?
                numeroBanco :
                numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularNossoNumero()
        {
            return ObterNovoGuid();
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {

            using (ImpressaoBoleto imp = new ImpressaoBoleto())
            {
                this.CalcularBoleto(documentosCobranca);

                return imp.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
