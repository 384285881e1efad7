/*
 * Fills in the bank fields of a list of collection documents and builds their printable slips.
 * CalcularBoleto puts the check-digited bank number and the account's wallet code on every
 * document. Where a document has no sequential number, it issues one and records it on the
 * account. It then builds the bar code and, from that bar code, the typed line.
 * ObterBoletoParaImpressao runs that calculation, reshapes some fields for display and hands the
 * list to ImpressaoBoleto.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred
{
    public class BancoUnicredProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoUnicredProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>() { new BancoUnicredCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number and its check digit are worked out once, from the first document,
            // and copied onto all of them.
            string numeroBancoComDigito = CalculaDigitoDoBancoEObterNumero(documentosCobranca?.FirstOrDefault()?.NumeroBanco);
            foreach (var documentoCobranca in documentosCobranca)
            {
                documentoCobranca.NumeroBanco = numeroBancoComDigito;
                documentoCobranca.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // Only documents with a blank sequential number get a new one, and only those
                // update UltimoNossoNumero on the account.
                if (string.IsNullOrEmpty(documentoCobranca.NossoNumero?.Trim()))
                {
                    documentoCobranca.NossoNumero = CalcularNossoNumero();
                    // Keeps as many leading characters as the licence mask has once NoSimbols is
                    // applied to both, so the check digit appended by CalcularNossoNumero is left
                    // out.
                    ContaCorrenteCobranca.UltimoNossoNumero = documentoCobranca.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // The bar code must be set first, because CalcularLinhaDigitável reads its check
                // digit and the 14 characters after it from CodigoDeBarras.
                documentoCobranca.CodigoDeBarras = CalcularCodigoBarras(documentoCobranca);
                documentoCobranca.LinhaDigitavel = CalcularLinhaDigitável(documentoCobranca);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned as is. Anything after '-' is discarded and replaced
            // by a fresh modulo-11 digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            const int codigoMoeda = 9;
            var valorTitulo = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // N2 formatting adds group and decimal separators, which RemoveCharacter is given to
            // strip. The result is padded to 10 characters, so the cents are implicit.
            var number = valorTitulo.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoDeBarras = $"{numeroDoBanco}{codigoMoeda}{fatorVencimento}{number}{campoLivre}";

            // The digit is computed over the sequence without it and then inserted after the first
            // four characters. Substring(4, 39) needs at least 43 characters.
            var digitoCodigoBarras = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarras);

            var codigoBarrasRetorno = (codigoDeBarras.Substring(0, 4) + digitoCodigoBarras + codigoDeBarras.Substring(4, 39));

            return codigoBarrasRetorno;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // Leading zeros are normalised to exactly 4 characters, keeping the leftmost 4;
            // '0012-3' becomes '0012'.
            var agenciaSemDigito = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(4, '0').Substring(0, 4);
            // The account's digit is appended, so '12345-6' with digit '6' gives '123456', then
            // '0000123456'.
            var contaCorrenteSemDigito = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0] + documento.ContaCorrenteCedente.DigitoVerificadorDaConta;
            var contaCorrenteSemDigitoFormatado = contaCorrenteSemDigito.TrimStart('0').PadLeft(10, '0').Substring(0, 10);
            const int numeroDigitosSequencial = 11;
            // Padded or cut to 11, making the free field 4 + 10 + 11 = 25 characters.
            var nossoNumeroCompleto = documento.NossoNumero.NoSimbols().PadLeft(numeroDigitosSequencial, '0').Substring(0, numeroDigitosSequencial);

            var campoLivre = $"{agenciaSemDigito}{contaCorrenteSemDigitoFormatado}{nossoNumeroCompleto}";
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            const int codigoMoeda = 9;

            // There are three blocks, each followed by a modulo-10 digit: bank and currency plus
            // free-field characters 0-4, then 5-14, then 15-24. Each block is split with a dot
            // after its fifth character.
            var grupo1 = $"{numeroDoBanco}{codigoMoeda}{campoLivre.Substring(0, 5)}";
            var grupoDigitoVerificador1 = _moduloDeCalculo.CalculaDigitoModulo10(grupo1, true);
            var grupo2 = campoLivre.Substring(5, 10);
            var grupoDigitoVerificador2 = _moduloDeCalculo.CalculaDigitoModulo10(grupo2, true);
            var grupo3 = campoLivre.Substring(15, 10);
            var grupoDigitoVerificador3 = _moduloDeCalculo.CalculaDigitoModulo10(grupo3, true);
            var grupo4 = documento.CodigoDeBarras.Substring(4, 1);
            var grupo5 = documento.CodigoDeBarras.Substring(5, 14);


            var linhaDigitavel = grupo1.Substring(0, 5) + "." + grupo1.Substring(5, 4) + grupoDigitoVerificador1;
            linhaDigitavel = linhaDigitavel + " " + grupo2.Substring(0, 5) + "." + grupo2.Substring(5, 5) + grupoDigitoVerificador2;
            linhaDigitavel = linhaDigitavel + " " + grupo3.Substring(0, 5) + "." + grupo3.Substring(5, 5) + grupoDigitoVerificador3;
            linhaDigitavel = linhaDigitavel + " " + grupo4;
            linhaDigitavel = linhaDigitavel + " " + grupo5;

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var proximoSequencialNovo = ObterProximoNossoNumero(0);
            // The digit is 11 minus the remainder, and 10 or 11 become 0; for example, remainder 4
            // gives 7, and remainder 1 gives 0.
            var digitoVerificadorGeral = _moduloDeCalculo.ObterRestoDoCalculoModulo11(proximoSequencialNovo, 1);
            var digitoForm4 = 11 - digitoVerificadorGeral;
            if(digitoForm4 > 9)
            {
                digitoForm4 = 0;
            }
            
            return $"{proximoSequencialNovo}-{digitoForm4}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                        d.ValorDesconto = d.DescontoFinanceiro;
                    // When no key matches, the default pair's null Value makes ?? keep the
                    // original type.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // The dash goes back before the check digit; with a 10-digit mask,
                    // '12345678901' prints as '1234567890-1'.
                    d.NossoNumero = d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) + "-" +
                                d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
                    d.NumeroDocumento = d.NumeroDocumento.RemoveCharacter("_", " ");
                });

                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
