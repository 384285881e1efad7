/*
 * Computes the bank number with check digit, the nosso número, the 44-character barcode and the
 * typed line for each billing document, then passes the documents to the slip printer.
 * CalcularBoleto is the entry point: it fixes one bank number for the batch and assigns a nosso
 * número only where a document has none, recording it as the account's last used one. It then
 * builds the barcode before the typed line, because the typed line copies the barcode's check
 * digit and factor/value digits. Both derive from the same 25-character free field built from
 * agreement, nosso número and portfolio.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240
{
    public class BancoOfAmericaCob240ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;
        private const int NumeroDez = 10;
        private const char NumeroZero = '0';
        private const char Hifen = '-';

        public BancoOfAmericaCob240ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>()
            {
                new BancoOfAmericaCob240Layout()
            }; 
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The first document's bank number, with its recomputed check digit, is applied to
            // every document; an empty list yields null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Keeps as many leading characters of the new nosso número as the mask has
                    // (10), which is the sequence without its "-digit" suffix when the sequence is
                    // 10 digits long.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0,
                        LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty is returned unchanged; otherwise any suffix after the hyphen is
            // dropped and replaced, so "755" and "755-0" both become "755-" plus the
            // CalculaDigitoModulo11 digit of "755".
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0])
                      .To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0]; //Posição 1 a 4
            const int codigoDaMoeda = 9; //Posição 5

            var dataFatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento); //Posição 6 a 9
            // Two decimals with both separators stripped, then left-padded to 10 digits: 1234.56
            // formats as "1,234.56" under a comma-grouping culture, becomes "123456", then
            // "0000123456". PadLeft never truncates, so a value needing more than 10 digits
            // lengthens the barcode.
            var valor = documento.ValorDocumento.ToString("N2")
                .RemoveCharacter(",.", string.Empty)
                .PadLeft(NumeroDez, NumeroZero); //Posição 10 a 19
            //O campo livre de 25 posições é composto pelos elementos definidos na Tabela I 
            //e formatado conforme a regra individual de cada carteira/convênio,assim denominados:
            //Campo Livre – parte 1 (Posição 20 a 44).
            var campoLivreDocumento = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Without the digit this is 43 characters: 3-digit bank, currency 9, 4-digit factor,
            // 10-digit value and 25-character free field; the Substring calls below need at least
            // 43.
            var codigoDeBarrasSemDigito =
                $"{numeroBanco}{codigoDaMoeda}{dataFatorVencimento}{valor}{campoLivreDocumento}";

            var digitoVerificadorDoCodigoDeBarras = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarrasSemDigito,
                NumeroUm);
            // The digit is 11 minus the remainder, except remainders 0, 1, 10 and 11, which give
            // 1: a remainder of 3 gives 8, a remainder of 1 gives 1 instead of 10.
            var digitoAtual = NumeroOnze - digitoVerificadorDoCodigoDeBarras;
            var digitosUm = new List<int>
                { Zero, NumeroUm, NumeroDez, NumeroOnze }; // caso o resto da divisão for 10 ou 11
            if (digitosUm.Contains(digitoVerificadorDoCodigoDeBarras)) digitoAtual = NumeroUm;

            // Inserts the digit as the fifth character, giving the 44-character barcode whose
            // index 4 the typed line later reads.
            var codigoDeBarrasCompleto = codigoDeBarrasSemDigito.Substring(0, 4) + digitoAtual +
                                         codigoDeBarrasSemDigito.Substring(4, 39);
            return codigoDeBarrasCompleto;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedade = LayoutBancario.PropriedadeDaLicenca;
            // Width of the nosso número inside the free field, taken from the mask without
            // symbols; with the ten-zero mask it is 10, making the field 12 + 10 + 2 + 1 = 25
            // characters.
            var lengthCampoLivre = propriedade.NossoNumeroMascara.NoSimbols().Length;
            var codigoDoConvenio = documento.CodigoConvenio.PadLeft(12, NumeroZero).Substring(0, 12);
            // Removing only the hyphen keeps the check digit; leading zeros are dropped and the
            // result is refitted to the width, so "0000000123-4" becomes "1234" and then
            // "0000001234", and longer values keep only their leftmost digits.
            var nossoNumero = documento.NossoNumero
                .Replace(Hifen.ToString(), string.Empty)
                .TrimStart(NumeroZero)
                .PadLeft(lengthCampoLivre, NumeroZero).Substring(0, lengthCampoLivre);
            var carteira = documento.Carteira.PadLeft(2, NumeroZero).Substring(0, 2);
            return $"{codigoDoConvenio}{nossoNumero}{carteira}4";
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            const int moeda = 9;

            // Field one is bank, currency and the first 5 free-field characters (9 characters);
            // fields two and three take free-field characters 5-14 and 15-24, each followed by its
            // own CalculaDigitoModulo10 digit.
            var campoUm = $"{numeroDoBanco}{moeda}{campoLivre.Substring(0, 5)}";
            var digitoPrimeiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(campoUm, true);

            var campoDois = campoLivre.Substring(5, NumeroDez);
            var digitoSegundoCampo = _moduloDeCalculo.CalculaDigitoModulo10(campoDois, true);

            var campoTres = campoLivre.Substring(15, NumeroDez);
            var digitoTerceiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(campoTres, true);

            // Reads the barcode, so CodigoDeBarras must already be set; characters 5-18 are the
            // factor and value.
            var digitoCodigoBarra = documento.CodigoDeBarras.Substring(4, 1);
            var codigoBarra = documento.CodigoDeBarras.Substring(5, 14);

            // Groups render as five characters, a dot, four characters and digit for field one,
            // five-dot-five plus digit for fields two and three, then the barcode digit and the 14
            // factor/value digits, all separated by spaces.
            var linhaDigitavel = $"{campoUm.Substring(0, 5) + '.' + campoUm.Substring(5, 4) + digitoPrimeiroCampo}";
            linhaDigitavel += " " + $"{campoDois.Substring(0, 5) + '.' + campoDois.Substring(5, 5) + digitoSegundoCampo}";
            linhaDigitavel += " " + $"{campoTres.Substring(0, 5) + '.' + campoTres.Substring(5, 5) + digitoTerceiroCampo}";
            linhaDigitavel += " " + $"{digitoCodigoBarra}";
            linhaDigitavel += " " + $"{codigoBarra}";
            
            return linhaDigitavel;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            var numeroSequencial = ObterProximoNossoNumero(0);
            var propriedade = LayoutBancario.PropriedadeDaLicenca;
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            // Pads the agency to the width of the mask's part before the hyphen, 4 for "0000-0",
            // so agency "12-3" gives "0012".
            agencia = agencia.PadLeft(propriedade.AgenciaMascara.Split('-')[0].Length, NumeroZero);
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(2, NumeroZero);
            var valorBaseCalculo = agencia + carteira + numeroSequencial;

            // The digit covers agency + portfolio + sequence, e.g. "0012" + "01" + sequence, and
            // is appended after a hyphen.
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(valorBaseCalculo, true);

            return $"{numeroSequencial}-{digitoVerificador}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            using (var imprimirBoleto = new ImpressaoBoleto())
            {
                // Recalculates numbers, barcode and typed line before printing, so documents
                // without a nosso número get one here and advance the account's last number too.
                CalcularBoleto(documentosCobranca);
				var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
				documentosCobranca.ForEach(d =>
				{
					// A positive financial discount overwrites ValorDesconto; zero or negative
					// leaves it unchanged.
					if (d.DescontoFinanceiro > decimal.Zero)
					{
						d.ValorDesconto = d.DescontoFinanceiro;
					}
					// When the abbreviation table has no matching key, the default pair's null
					// Value makes the ?? keep the original TipoDocumento.
					d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ??
									  d.TipoDocumento;
				});
                return imprimirBoleto.ObterBoletoParaImpressao(documentosCobranca,
	                ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
