#region

using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes
{
    /// <summary>
    ///     Responsável por aplicar todas as regras específicas do layout e gerar os dados para impressão em geral.
    /// </summary>
    public class BancoBanestesProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        ///     Módulo de cálculo dos dígitos verificadores.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        /// <summary>
        ///     Constante auxiliar para o número zero (0).
        /// </summary>
        private const int Zero = 00;

        // ReSharper disable once UnusedMember.Local
        /// <summary>
        ///     Constante auxiliar para o número um (1).
        /// </summary>
        private const int NumeroUm = 01;

        // ReSharper disable once UnusedMember.Local
        /// <summary>
        ///     Constante auxiliar para o número nove (09).
        /// </summary>
        private const int NumeroNove = 09;

        /// <summary>
        ///     Constante auxiliar para o número onze (11).
        /// </summary>
        private const int NumeroOnze = 11;

        /// <summary>
        ///     Construtor da classe.
        /// </summary>
        public BancoBanestesProcessarBoleto()
        {
            // Only the CNAB 400 layout is registered for this bank.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoBanestesCob400Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        /// <summary>
        ///     Gera o Nosso Número, Linha digitável e código de barras.
        /// </summary>
        /// <param name="documentosCobranca">Uma lista de documentos que serão calculados</param>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank digit is computed once from the first document and shared by all; a null
            // list yields null here, but the foreach below then throws.
            string numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca?.FirstOrDefault()?.NumeroBanco);
            // Gera a informação necessária para cada documento da lista
            foreach (DocumentoCobranca documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                // The carteira always comes from the collection account, overwriting any value on
                // the document.
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Keeps only the leading digits matching the mask length (8), dropping the two
                    // check digits, so the next number continues from it.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        ///     Calcula e concatena o digito de conferência do Código do Banco Banestes (021) ao próprio.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Only the part before a '-' is used for the digit, so an already suffixed number gets
            // a second suffix appended.
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco + '-' + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        /// <summary>
        ///     Obtém o código de barras.
        /// </summary>
        /// <param name="documento">Documento que será calculado o código de barras</param>
        /// <returns>Retorna o código de barras já calculado</returns>
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string numeroBanco = documento.NumeroBanco.Split('-')[0];
            const int codigoMoeda = 9;
            decimal valor = documento.ValorDocumento;
            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // "N2" then stripping separators gives cents in 10 digits, e.g. 1234.5 -> "1.234,50"
            // or "1,234.50" -> "0000123450".
            string valorDocumento = valor.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank 3 + currency 1 + factor 4 + value 10 + free field 25 = 43 characters before the
            // check digit.
            string codigoBarra = numeroBanco + codigoMoeda + fatorVencimento + valorDocumento + campoLivre;
            int digito = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarra);
            // The check digit goes in position 5, giving the 44-digit barcode.
            string codigoBarraFinal = codigoBarra.Substring(0, 4) + digito + codigoBarra.Substring(4, 39);
            return codigoBarraFinal;
        }

        /// <summary>
        ///     Gera o Campo Livre do Código de Barras.
        /// </summary>
        /// <param name="documento">Documento que será calculado o campo livre para o código de barras</param>
        /// <returns>Retorna um string com o campo livre</returns>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            IPropriedadeDaLicenca licencaCobranca = LayoutBancario.PropriedadeDaLicenca;
            // Removes any suffix, then pads or cuts the number to the mask length of 8.
            string nossoNumero = documento.NossoNumero.Split('-')[0].PadLeft(licencaCobranca.NossoNumeroMascara.NoSimbols().Length, '0').Substring(0, licencaCobranca.NossoNumeroMascara.NoSimbols().Length);
            // Account number plus its digit, padded or cut to 11 digits.
            string numeroDaConta = (documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0] + documento.ContaCorrenteCedente.DigitoVerificadorDaConta).PadLeft(NumeroOnze, '0').Substring(0, NumeroOnze);
            const string tipoCarteiraVariacao = "4";
            string codigoBanco = documento.ContaCorrenteCedente.CodigoDoBanco;
            // 8 + 11 + 1 + bank code makes the 23-digit base when the code has 3 digits; two check
            // digits then complete 25.
            string campoLivreBase = nossoNumero + numeroDaConta + tipoCarteiraVariacao + codigoBanco;
            int digito01 = _moduloDeCalculo.CalculaDigitoModulo10FatorPesoMenos9(campoLivreBase);
            // Passed by ref because remainder 1 makes the callee bump the first digit.
            int digito02 = CalculaModulo11Peso7BanestesDigito2CampoLivre(campoLivreBase, ref digito01);
            string campoLivre = string.Format("{0}{1}{2}", campoLivreBase, digito01, digito02);
            return campoLivre;
        }

        /// <summary>
        /// Este cálculo é específico do Banco Banestes, visto que não segue o cálculo normal.
        /// </summary>
        /// <param name="campoLivre">Campo livre base que servirá como parametro no cálculo modulo 11</param>
        /// <param name="digito01">O primeiro digito do campo livre, este método calcula o segundo digito do campo livre.</param>
        /// <returns>Retorna o digito do campo livre.</returns>
        private int CalculaModulo11Peso7BanestesDigito2CampoLivre(string campoLivre, ref int digito01)
        {
            int resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7($"{campoLivre}{digito01}");
            switch (resto)
            {
                case 00:
                    return 0;
                case 01:
                    // Remainder 1 increments the first digit, wrapping 9 to 0, and recomputes
                    // until the remainder is not 1.
                    digito01 = digito01 == 09 ? 0 : digito01 + 1;
                    return CalculaModulo11Peso7BanestesDigito2CampoLivre(campoLivre, ref digito01);
                default:
                    return NumeroOnze - resto;
            }
        }

        /// <summary>
        /// Gera a Linha Digitavel
        /// </summary>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // Recomputes the free field rather than reading it from the barcode; the two must stay
            // in step.
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            string numeroBanco = documento.NumeroBanco.Split('-')[0];
            const int codigoDaMoeda = 9;
            // Bank 3 + currency 1 + first 5 free-field digits = 9 characters, printed as 5.4 plus
            // the check digit.
            string campo1 = numeroBanco + codigoDaMoeda + campoLivre.Substring(0, 5);
            int digito1 = _moduloDeCalculo.CalculaDigitoModulo10FatorPesoMenos9(campo1);

            string campo2 = campoLivre.Substring(5, 10);
            int digito2 = _moduloDeCalculo.CalculaDigitoModulo10FatorPesoMenos9(campo2);

            string campo3 = campoLivre.Substring(15, 10);
            int digito3 = _moduloDeCalculo.CalculaDigitoModulo10FatorPesoMenos9(campo3);

            // Barcode position 5 holds the general check digit; the next 14 are the due factor and
            // value.
            string campo4 = documento.CodigoDeBarras.Substring(4, 1);
            string campo5 = documento.CodigoDeBarras.Substring(5, 14);

            // Montando o resultado
            string resultado = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digito1;
            resultado += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digito2;
            resultado += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digito3;
            resultado += " " + campo4;
            resultado += " " + campo5;
            return resultado;
        }

        /// <summary>
        /// Responsável por gerar o "Nosso número" e seu dígito.
        /// </summary>
        /// <returns>Retorna o nosso número mais seu dígito.</returns>
        private string CalcularNossoNumero()
        {
            // 1.       Obter o próximo NossoNumero dentre os disponiveis
            string proximoNossoNumero = ObterProximoNossoNumero(Zero);
            // 2.       Calcular o DV
            int resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11(proximoNossoNumero);
            // A remainder of 0 or 1 would give 11 or 10, so both become 0.
            int digito01 = NumeroOnze - resto;
            if (resto == 0 || resto == 1)
            {
                digito01 = 0;
            }

            int digito02 = CalculaModulo11BanestesDigitoNn(proximoNossoNumero, digito01);
            string digito = string.Format("{0}{1}", digito01, digito02);
            // Result looks like "12345678.90": 8 digits, a dot, then both check digits.
            string nossoNumeroFinal = proximoNossoNumero + "." + digito;
            // 3.       Retornar o nosso numero formatado
            return nossoNumeroFinal;
        }

        /// <summary>
        /// Este cálculo é específico do Banco Banestes, visto que não segue o cálculo normal.
        /// </summary>
        /// <param name="proximoNossoNumero">Próximo nosso número que servirá como parametro no cálculo modulo 11</param>
        /// <param name="digito01">O primeiro digito do nosso número, este método calcula o segundo digito . </param>
        private int CalculaModulo11BanestesDigitoNn(string proximoNossoNumero, int digito01)
        {
            // The second digit is computed over the number followed by the first digit.
            int resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base10($"{proximoNossoNumero}{digito01}");
            switch (resto)
            {
                case 00:
                case 01:
                    return 0;
                default:
                    return NumeroOnze - resto;
            }
        }

        /// <summary>
        ///     Obtém os boletos gerados para impressão
        /// </summary>
        /// <param name="documentosCobranca">Lista de Documentos</param>
        /// <returns>Retorna o boleto de cada documento para impressão</returns>
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (ImpressaoBoleto impressaoBoleto = new ImpressaoBoleto())
            {
                // Computes every slip first, because the formatting below reads NossoNumero and
                // the barcode fields.
                CalcularBoleto(documentosCobranca);

                Dictionary<string, string> siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                string contaBancaria = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('.')[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
                // The account string must parse as a number; e.g. 12345678 -> "12.345.678".
                contaBancaria = string.Format("{0:00\\.000\\.000}", contaBancaria.To<long>());

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Replaces the document type with its abbreviation when one is mapped,
                    // otherwise keeps it as is.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    string nossoNumero = d.NossoNumero.NoSimbols();
                    // Re-inserts the dot before the last two digits, so a value stored without
                    // symbols prints like "12345678.90".
                    d.NossoNumero = nossoNumero.Substring(0, nossoNumero.Length - 2) + "." + nossoNumero.Substring(nossoNumero.Length - 2, 2);
                    // Overwrites the document's account with the formatted text, so it is meant
                    // for printing only.
                    d.ContaCorrenteCedente.NumeroDaConta = contaBancaria;
                });

                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto,  ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
