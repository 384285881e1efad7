/*
 * Fills in the bank-computed fields of Caixa collection documents: the bank number with its check
 * digit, the nosso número, the convênio with its digit, the 44-character barcode and the formatted
 * linha digitável. CalcularBoleto works through each document in a fixed order, because the
 * barcode reads the nosso número and convênio and the linha digitável reads the finished barcode.
 * ObterBoletoParaImpressao runs that calculation, rewrites several fields into their printed form
 * and hands the list to ImpressaoBoleto. ContaCorrenteCobranca is shared state: its carteira code
 * is read, and its last nosso número is updated whenever a new one is generated.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa
{
    public class BancoCaixaCobProcessarBoleto:BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        /// <summary>
        /// Check digits here are 11 minus the remainder returned by ObterRestoDoCalculoModulo11,
        /// and NumeroNove is the currency code placed after the bank number in both the barcode and
        /// the linha digitável.
        /// </summary>
        private const int NumeroOnze = 11;
        private const int NumeroNove = 9;
        private const int NumeroZero = 0;
        
        public BancoCaixaCobProcessarBoleto()
        {
            // Registers the CNAB 240, 400 and 150 Caixa layouts in LayoutsBancario.
            LayoutsBancario = new List<ILayoutDeCobranca>()
                {
                    new BancoCaixaCob240Layout(),
                    new BancoCaixaCob400Layout(),
                    new BancoCaixaCob150Layout()
                };
            _moduloDeCalculo = new ModuloCalculo();
        }
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's bank number is read, and the resulting number with its
            // digit is then written onto every document in the list; an empty list yields null
            // here and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();

                // A nosso número is generated only when the field is null, empty or whitespace; an
                // existing one is kept as given.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                }

                // Order matters: the barcode reads the NumeroBanco, NossoNumero and CodigoConvenio
                // set above, and CalcularLinhaDigitável reads documento.CodigoDeBarras, so it must
                // run last.
                documento.CodigoConvenio = CalcularDigitoConvenio(documento);
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalcularDigitoConvenio(DocumentoCobranca documento)
        {
            var convenio = documento.CodigoConvenio?.NoSimbols();
            var digitoConvenio = _moduloDeCalculo.ObterRestoDoCalculoModulo11(convenio);
            // If the remainder is 5, the digit is 11 - 5 = 6; remainders of 0 and 1 give 11 and
            // 10, which become 0. The digit is appended after a hyphen.
            var restoConvenio = NumeroOnze - digitoConvenio;
            if (restoConvenio > 9)
            {
                restoConvenio = NumeroZero;
            }

            return $"{convenio}-{restoConvenio}";
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // A null or empty bank number is returned unchanged, without a digit.
            if (string.IsNullOrEmpty(numeroBanco))
            {
                return numeroBanco;
            }

            // Only the part before any hyphen feeds the digit, but the whole input string receives
            // the new hyphen-and-digit suffix.
            var digitoNumeroBanco = _moduloDeCalculo.ObterRestoDoCalculoModulo11(numeroBanco.Split('-')[0]);
            var restoBanco = NumeroOnze - digitoNumeroBanco;
            if (restoBanco > 9)
            {
                restoBanco = NumeroZero;
            }

             return $"{numeroBanco}-{restoBanco}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            // The joined string must be at least 43 characters, since Substring(4, 39) below reads
            // up to index 42; the general check digit is inserted at index 4, right after the bank
            // number and currency, giving 44.
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = NumeroNove;
            var valor = documento.ValorDocumento;
            var fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);            
            // The value is formatted with two decimals and both separators are stripped, so 1234.5
            // becomes "1,234.50" or "1.234,50" depending on culture, then "123450", then
            // "0000123450".
            var valorDoDocumento = valor.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');            
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoDeBarra = numeroBanco + moeda + fatorDeVencimento + valorDoDocumento + campoLivre;

            var digitoCodigoDeBarra = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarra);
            var exatoCodigoDeBarra = NumeroOnze - digitoCodigoDeBarra;
            // Unlike the other digits in this class, a result of 0 or above 9 becomes 1, not 0;
            // for example, a remainder of 1 gives 10, which becomes 1.
            if (exatoCodigoDeBarra == 0 || exatoCodigoDeBarra > 9)
            {
                exatoCodigoDeBarra = 1;
            }
            var codigoDeBarraFinal = codigoDeBarra.Substring(0, 4) + exatoCodigoDeBarra + codigoDeBarra.Substring(4, 39);
            return codigoDeBarraFinal;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            
            // The convênio is stripped of symbols, left-padded with zeros to seven characters and
            // cut to its first seven, so "12345" becomes "0012345".
            var codigoConvenio = documento.CodigoConvenio.RemovaSimbolos().PadLeft(7, '0').Substring(0, 7);

            // NossoNumero must be at least 17 characters, since positions 8 to 16 are read below.
            // When CalcularNossoNumero generates it, its first two characters are the carteira
            // code, so carteira "14" gives seq1 "1" and seq2 "4".
            var seq1 = documento.NossoNumero.Substring(0, 1);// Nosso numero sequencial 1
            var seq2 = documento.NossoNumero.Substring(1, 1);// Nosso numero sequencial 2            
            var ordem = documento.NossoNumero.Substring(2, 3);// 3 Posições
            var sequencia = documento.NossoNumero.Substring(5, 3);// 3 Posições
            var numeroSequencial = documento.NossoNumero.Substring(8, 9);// 9 Posições
            
            // The pieces are reordered rather than kept in nosso número order: convênio (7), ordem
            // (3), seq1, sequencia (3), seq2, numeroSequencial (9), for 24 characters before the
            // digit.
            var campoLivre = codigoConvenio + ordem + seq1 + sequencia + seq2 + numeroSequencial;

            var codigoDeBarra = campoLivre;
            var digitoCodigoDeBarra = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarra);
            var exatoCodigoDeBarra = NumeroOnze - digitoCodigoDeBarra;
            // A result above 9 becomes 0, so the returned campo livre is 25 characters, which
            // CalcularLinhaDigitável relies on.
            if (exatoCodigoDeBarra > 9)
            {
                exatoCodigoDeBarra= NumeroZero;
            }

            return $"{codigoDeBarra}{exatoCodigoDeBarra}";
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            
            // The campo livre is rebuilt from the document instead of being cut from the barcode,
            // so it uses the same convênio and nosso número the barcode used.
            var campoLivre= ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = NumeroNove;
            // The first field is the bank number, the currency and the first five campo livre
            // characters; each of the first three fields gets its own modulo-10 digit.
            var primeiroCampo = numeroBanco + moeda + campoLivre.Substring(0, 5);
            var digitoprimeiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(primeiroCampo);

            var segundoCampo = campoLivre.Substring(5, 10);
            var digitoSegundoCampo = _moduloDeCalculo.CalculaDigitoModulo10(segundoCampo);

            var terceiroCampo = campoLivre.Substring(15, 10);
            var digitoTerceiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(terceiroCampo);
            // The fourth field is the barcode's general check digit at index 4, and the fifth is
            // the 14 characters that follow it, which carry no extra digit.
            var campoLivreQuartoCampo = documento.CodigoDeBarras.Substring(4, 1);
            var fatorDeVencimentoEValorDoDocumento = documento.CodigoDeBarras.Substring(5, 14);

            // Each of the first three fields is printed with a dot after its fifth character,
            // followed by its digit and a space.
            var linhaDigitavel = primeiroCampo.Substring(0, 5) + "." + primeiroCampo.Substring(5, 4) + digitoprimeiroCampo + " ";
            linhaDigitavel += segundoCampo.Substring(0, 5) + "." + segundoCampo.Substring(5, 5) + digitoSegundoCampo + " ";
            linhaDigitavel += terceiroCampo.Substring(0, 5) + "." + terceiroCampo.Substring(5, 5) + digitoTerceiroCampo + " ";
            linhaDigitavel += campoLivreQuartoCampo + " " + fatorDeVencimentoEValorDoDocumento;

            return linhaDigitavel;

        }

        private string CalcularNossoNumero()
        {

            //Gerar Novo Nosso numero no padrao da caixa, pois eh obrigatorio o uso noa padrao de cobranca (RG) 

            var ultimoNossoNumero = ObterProximoNossoNumero();
            // The new sequence value is saved on the account, so the shared state records the
            // number just issued.
            ContaCorrenteCobranca.UltimoNossoNumero = ultimoNossoNumero;            
           
            var seq = ContaCorrenteCobranca.Carteira.Codigo;

            var numeroSequencial = ultimoNossoNumero;
            var aux = $"{seq}{numeroSequencial}";

            // The digit covers the carteira code plus the sequence, and a result above 9 becomes
            // 0; the nosso número is the carteira code, the sequence and that digit.
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11(aux);
            var restoCalculo = NumeroOnze - resto;
            if (restoCalculo > 9)
            {
                restoCalculo = NumeroZero;
            }

            var nossoNumero = $"{seq}{numeroSequencial}{restoCalculo}";
            return nossoNumero;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // Calculation runs first because the steps below overwrite Carteira and
                // NossoNumero with their printed forms; the caller's documents are changed in
                // place.
                CalcularBoleto(documentosCobranca);

                Dictionary<string, string> siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // The type code is replaced by its sigla when the table has a matching key;
                    // otherwise the code stays as it was.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.Carteira = "RG";
                    // A null, empty, whitespace-only or "00" currency prints as "R$".
                    d.SiglaMoeda = string.IsNullOrEmpty(d.SiglaMoeda?.Trim()) || d.SiglaMoeda.Equals("00") ? "R$" : d.SiglaMoeda;
                    // The nosso número is printed as its first two characters, a slash, the
                    // middle, a hyphen and the last character, so "1412345" becomes "14/1234-5";
                    // it needs at least three characters.
                    d.NossoNumero = d.NossoNumero.Substring(0, 2) + "/"+d.NossoNumero.Substring(2, d.NossoNumero.Length-3) + "-"+ d.NossoNumero.Substring(d.NossoNumero.Length - 1, 1);


                });

                // The result is built before the using block disposes impressaoBoleto.
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca,ContaCorrenteCobranca.LayoutDeBoleto,ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
           
        }
    }     
}
