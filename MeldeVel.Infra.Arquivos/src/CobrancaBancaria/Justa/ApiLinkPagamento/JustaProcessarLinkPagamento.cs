/*
 * Fills in and prints link-payment documents for the Justa layout. CalcularBoleto gives every
 * document one bank number, built from the first document's NumeroBanco plus a modulo 11 digit. It
 * also sets each document's carteira code from the inherited ContaCorrenteCobranca. Documents
 * without a NossoNumero get the value of ObterNovoGuid. ObterBoletoParaImpressao runs this step
 * before rendering, so the printed documents carry these values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Justa.ApiLinkPagamento
{
    public class JustaProcessarLinkPagamento : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        public JustaProcessarLinkPagamento()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>() { new JustaCobLinkPagamentoApiLayout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's bank number is used for the whole list. An empty list
            // gives null, and the loop does nothing.
            var docto = documentosCobranca.FirstOrDefault();
            // An input that already has a digit, such as "10004-x", is split at the dash and gets
            // its digit recomputed.
            var numBanco = CalculaDigitoDoBancoEObterNumero(docto?.NumeroBanco);
            foreach (var documentoCobranca in documentosCobranca)
            {
                documentoCobranca.NumeroBanco = numBanco;
                documentoCobranca.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // A non-blank NossoNumero is kept; a null, empty or whitespace-only one is
                // replaced.
                if (!string.IsNullOrEmpty(documentoCobranca.NossoNumero?.Trim()))
                    continue;
                documentoCobranca.NossoNumero = CalcularNossoNumero();
            }
        }

        /// <summary>
        /// Appends a modulo 11 digit to the part before any dash, computed from it, e.g. "10004" becomes
        /// "10004-d" where d is that digit. Null or empty input is returned unchanged.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularNossoNumero()
        {
            return ObterNovoGuid();
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            // The ImpressaoBoleto is disposed when the method returns, after the dictionary has
            // been built.
            using var boleto = new ImpressaoBoleto();
            CalcularBoleto(documentosCobranca);
            return boleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
