/*
 * Prepares Banco do Brasil Pix documents with the single Pix API layout. Every document gets the
 * first document's bank number with a modulo 11 digit and the account's carteira. Blank nosso
 * números are filled from ObterNovoGuid. No barcode or typed line is built, and
 * ObterBoletoParaImpressao runs this calculation and then passes the documents straight to
 * ImpressaoBoleto.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Pix.SemRem;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Pix
{
    public class BancoDoBrasilProcessarPix : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoDoBrasilProcessarPix()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoDoBrasilCobPixSemRemessaLayout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                }
            }
        }


        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            if (string.IsNullOrEmpty(numeroBanco)) return numeroBanco;

            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]);

            // Any existing "-digit" suffix is dropped before the new one is appended, so "001-5"
            // and "001" give the same result.
            return numeroBanco.Split('-')[0] + "-" + digitoVerificador.To<string>();
        }

        private string CalcularNossoNumero()
        {
            return ObterNovoGuid();
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressao = new ImpressaoBoleto())
            {
                // Runs before printing so that each document carries its bank number and nosso
                // número.
                CalcularBoleto(documentosCobranca);

                return impressao.ObterBoletoParaImpressao(documentosCobranca,
                    ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
