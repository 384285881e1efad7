/*
 * Computes each collection document's bank number, our-number, barcode and digitable line, then
 * prepares the documents for printing. CalcularBoleto takes the bank number from the first
 * document, adds a modulo-11 digit and copies the result to every document. It generates any blank
 * our-number and updates the account's last number. The barcode and the digitable line embed the
 * same free field, and the line copies barcode characters, so the barcode is always built first.
 * ObterBoletoParaImpressao reruns CalcularBoleto before it adjusts the display fields.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro
{

    public class BancoAbnAmroCob240ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;
        private const int NumeroDez = 10;

        public BancoAbnAmroCob240ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoAbnAmroCob150Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Taken from the first document only; an empty list yields null here and the loop does
            // nothing.
            string numerBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var itemDocumento in documentosCobranca)
            {
                itemDocumento.NumeroBanco = numerBanco;
                itemDocumento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // Only a blank our-number is generated; an existing one, check digit included, is
                // kept as given.
                if (string.IsNullOrEmpty(itemDocumento.NossoNumero?.Trim()))
                {
                    itemDocumento.NossoNumero = CalcularNossoNumero();
                    // Keeps as many leading characters as the layout's NossoNumeroMascara has:
                    // with seven, 0001234-5 is stored as 0001234.
                    ContaCorrenteCobranca.UltimoNossoNumero = itemDocumento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }

                // Must run before the digitable line, which copies the fifth character of this
                // barcode and the 14 after it.
                itemDocumento.CodigoDeBarras = CalcularCodigoBarras(itemDocumento);
                itemDocumento.LinhaDigitavel = CalcularLinhaDigitável(itemDocumento);
            }
        }


        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Keeps the text before the first hyphen and appends a newly computed modulo-11 digit,
            // so 356-0 or plain 356 becomes 356-d; null or empty passes through unchanged.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string banco = documento.NumeroBanco.Split('-')[0];
            decimal valor = documento.ValorDocumento;
            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // N2 keeps two decimals, so with the separators removed 1234.5 becomes 123450, padded
            // to 0000123450.
            string valorFormatado = valor.ToString("N2").RemoveCharacter(",.","").PadLeft(10,'0');
            
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            // Bank code, the literal 9, due-date factor, value and free field; the Substring below
            // reads the first 43 characters of this.
            string codigoBarra = banco + 9 + fatorVencimento + valorFormatado + campoLivre;
            int digitoModulo11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoBarra, NumeroDez);
            int digitoVerificador = digitoModulo11;
            // Remainders 0, 1 and 10 become 1, so the digit stays one character; any other
            // remainder, such as 7, is used as is.
            var listaValoresDigitoInvalido = new List<int> { 0, 1, 10 };

            if (listaValoresDigitoInvalido.Contains(digitoModulo11))
            {
                digitoVerificador = 1;
            }

            // Inserts the digit as the fifth character, giving 44 characters.
            string codigoFinal = codigoBarra.Substring(0,4) + digitoVerificador + codigoBarra.Substring(4,39);
            return codigoFinal;
        }


        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            string codigoClienteCedente = 0.ToString();

            // The agreement code is reduced to digits and padded or cut to exactly 9 characters. A
            // null code is treated as empty and padded with zeros.
            string codigoClienteBanco = (this.ContaCorrenteCobranca.CodigoConvenio?.NoSimbols() ?? string.Empty).PadLeft(9, '0').Substring(0,9);

            string nossoNumero = documento.NossoNumero?.NoSimbols();
            // Free field: 9, the nine-digit agreement code, the our-number padded to 11, the
            // single 0 and the portfolio padded to three (20 gives 020), 25 characters in all; the
            // digitable line splits it at 5, 15 and 25.
            var campoLivre = "9" + codigoClienteBanco + nossoNumero?.PadLeft(11, '0') + codigoClienteCedente + this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3,'0');
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            string banco = documento.NumeroBanco.Split('-')[0];

            // ALGORITMO PARA CALCULAR AS 3 PRIMEIRAS DIVISÕES - MÓDULO 10
            // 1 - CONCATENE: Código do Banco + 9 + 5 primeiras posições do campoLivre 
            // 2 - CALCULE O MODULO 10, DAS POSIÇÕES SEPARADAS ANTERIORMENTE   

            string grupo01 = banco + 9 + campoLivre.Substring(0, 5);                     // CONCATENA Código Banco + 9 + 5 primeiras posições do campo livre 
            // Example: bank 356 and a free field starting 90001 give grupo01 356990001, shown as
            // 35699.0001 followed by its modulo-10 digit.
            int digitoModulo10_01 = _moduloDeCalculo.CalculaDigitoModulo10(grupo01,true);
            
            // Groups two and three are free-field characters 6 to 15 and 16 to 25, each shown as
            // five, a dot and five, followed by its own digit.
            string grupo02 = campoLivre.Substring(5, NumeroDez);                         // 5 posição até 15
            int digitoModulo10_02 = _moduloDeCalculo.CalculaDigitoModulo10(grupo02,true);

            string grupo03 = campoLivre.Substring(15, NumeroDez);                        // posiçã 15 a 25
            int digitoModulo10_03 = _moduloDeCalculo.CalculaDigitoModulo10(grupo03, true);


            //4 linha digitavel é igual a 5 posição do código de barras
            string digitoCodigoBarra = documento.CodigoDeBarras.Substring(4, 1);
            

            // O Restante é o Código de Barras
            string codigoBarras = documento.CodigoDeBarras.Substring(5, 14);

            
            // CONCATENA TODAS AS SEÇÕES
            string linhaDigitavel = grupo01.Substring(0, 5) + "." + grupo01.Substring(5, 4) + digitoModulo10_01;
            linhaDigitavel = linhaDigitavel + " " + grupo02.Substring(0, 5) + "." + grupo02.Substring(5, 5) + digitoModulo10_02;
            linhaDigitavel = linhaDigitavel + " " + grupo03.Substring(0, 5) + "." + grupo03.Substring(5, 5) + digitoModulo10_03;
            // The fourth block is the barcode check digit alone; the fifth is the 14 barcode
            // characters after it.
            linhaDigitavel = linhaDigitavel + " " + digitoCodigoBarra;
            linhaDigitavel = linhaDigitavel + " " + codigoBarras;
            return linhaDigitavel;
        }

        // FAZ O CALCULO MÓDULO 11 PARA O NOSSO NÚMERO
        private string CalcularNossoNumero()
        {
            string nossoNumero = ObterProximoNossoNumero(Zero);
            // The digit is 11 minus the modulo-11 remainder; remainders 0 and 1, which would give
            // 11 or 10, yield 0, and remainder 3 yields 8.
            int digitoNossoNumero = _moduloDeCalculo.ObterRestoDoCalculoModulo11(nossoNumero, NumeroUm);
            int digitoVerificador = NumeroOnze - digitoNossoNumero;

            if (digitoNossoNumero == 0 || digitoNossoNumero == 1)
            {
                digitoVerificador = 0;
            }

            return $"{nossoNumero}-{digitoVerificador}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using var impressaoBoleto = new ImpressaoBoleto();

            // Recomputes everything first, so documents without an our-number are numbered while
            // printing.
            CalcularBoleto(documentosCobranca);
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

            documentosCobranca.ForEach(d =>
            {
                if (d.DescontoFinanceiro > Decimal.Zero)
                {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }

                d.SiglaMoeda = "REAL";
                // With no matching key, FirstOrDefault returns a default pair whose Value is null,
                // so the original type is kept.
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                d.NumeroDocumento = d.NumeroDocumento.Replace("_", "-");

            });

            return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }


}
