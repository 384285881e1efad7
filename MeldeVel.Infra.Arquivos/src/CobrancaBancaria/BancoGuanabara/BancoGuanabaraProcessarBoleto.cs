/*
 * Computes and formats boletos for two carteiras: code 41, matched after leading zeros are
 * stripped, and every other code, which is handled as carteira 21. CalcularBoleto sets the bank
 * number and its check digit, generates a missing nosso número from the next sequence value, then
 * builds the 44-character bar code and, from that bar code and the same campo livre, the linha
 * digitável. ObterBoletoParaImpressao runs the account's calculation, rewrites the documents into
 * printed form for their carteira, and renders them. Shared state comes from ContaCorrenteCobranca
 * and LayoutBancario: the carteira code picks each branch, and the layout's mask lengths set the
 * field widths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira021;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira041;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara
{
    public class BancoGuanabaraProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Shared calculator for the modulo 10 and modulo 11 digits, the due-date factor and the
        /// remainders that every check digit here is built from.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroDez = 10;
        private const int NumeroOnze = 11;
        /// <summary>
        /// Compared with the carteira code after leading zeros are stripped and the result is
        /// padded to two digits, so "041" and "41" both match.
        /// </summary>
        private const string Carteira41 = "41";
        /// <summary>
        /// Written as the last three characters of the carteira 41 campo livre.
        /// </summary>
        private const string Carteira101CobrancaRapidaComRegistro = "101";

        public BancoGuanabaraProcessarBoleto()
        {
            // Both layouts are registered here, while the calculations below read their mask
            // lengths and species tables through the inherited LayoutBancario.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                 new BancoGuanabaraCob400Carteira021Layout(),
                 new BancoGuanabaraCob400Carteira041Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();

        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is derived once, from the first document, and copied to every
            // document; an empty list yields null and the loop then does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var docto in documentosCobranca)
            {
                docto.NumeroBanco = numeroBanco;
                docto.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();
                // A nosso número is generated only when it is blank; a supplied one is kept and
                // UltimoNossoNumero is not advanced.
                if (string.IsNullOrEmpty(docto.NossoNumero?.Trim()))
                {
                    docto.NossoNumero = CalcularNossoNumero();
                    // Stores the leading characters of the NoSimbols output, as many as the nosso
                    // número mask has, so the check digit that CalcularNossoNumero appends at the
                    // end falls outside the stored part.
                    ContaCorrenteCobranca.UltimoNossoNumero = docto.NossoNumero.NoSimbols()
                        .Substring(0,
                            this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // The bar code must be set first, because the linha digitável copies its check
                // digit and its factor and value digits from documento.CodigoDeBarras.
                docto.CodigoDeBarras = CalcularCodigoBarras(docto);
                docto.LinhaDigitavel = CalcularLinhaDigitável(docto);
            }
        }

        /// <summary>
        /// For carteira 41 the incoming number is ignored and "033" is used. Otherwise the part
        /// before any dash gets a fresh modulo 11 digit, so "123-4" and "123" both become "123-"
        /// plus that digit. Null or empty input is returned unchanged.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Only leading zeros are trimmed here, with no padding to two digits as in the other
            // carteira checks; "041" still matches.
            if (ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0').Equals(Carteira41))
            {
                return $"033-{_moduloDeCalculo.CalculaDigitoModulo11("033").To<string>()}";
            }

            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{(numeroBanco.Split('-'))[Zero]}-{_moduloDeCalculo.CalculaDigitoModulo11((numeroBanco.Split('-'))[Zero]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var carteiraConta = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0').PadLeft(2, '0');

            // Any code other than 41, not only 21, takes the carteira 21 layout.
            switch (carteiraConta)
            {
                case Carteira41:
                    return CalculaCodigoDeBarrasParaCarteira41(documento);
                default:
                    return CalculaCodigoDeBarrasParaCarteira21(documento);
            }
        }

        private string CalculaCodigoDeBarrasParaCarteira21(DocumentoCobranca documento)
        {
            var numeroBanco = (documento.NumeroBanco.Split('-'))[Zero];
            int moeda = 9;
            var valorDoDocumento = documento.ValorDocumento;
            int fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The value becomes whole cents. Removing both ',' and '.' after ToString("N2") works
            // whichever separators the current culture uses; for example 1234.5 gives
            // "0000123450".
            var valorBoleto = valorDoDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(NumeroDez, '0');
            var campoLivreDoBoleto = ObterCampoLivreDoParaCodigoDeBarrasCarteira21(documento);
            // The string is the bank prefix before the dash, currency 9, the due factor, the
            // 10-digit value and the campo livre; the check digit goes in after the first four
            // characters.
            var barrasPreFormatado = $"{numeroBanco.ToString()}{moeda}{fatorDeVencimento}{valorBoleto}{campoLivreDoBoleto}";
            int restoDiv11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(barrasPreFormatado, NumeroUm);


            var numeroRestoDiv = $"{restoDiv11}";
            var lstRestoDiv = new List<string> { "0", "1", "10" };

            // Remainders 0, 1 and 10 become 1, and any other remainder r becomes 11 minus r, so a
            // remainder of 3 gives 8.
            var digVerificador = lstRestoDiv.Contains(numeroRestoDiv) ? 1.ToString() : (NumeroOnze - restoDiv11).ToString();
            // This gives 44 characters: the first 4, the digit, then the next 39. The prefix must
            // have at least 43 characters or Substring throws, and anything after the 43rd is left
            // out.
            var codigoDeBarras = barrasPreFormatado.Substring(Zero, 4) + digVerificador + barrasPreFormatado.Substring(4, 39);

            return codigoDeBarras;
        }

        /// <summary>
        /// Builds agency (4 characters), carteira (2), nosso número (mask width), account (at least
        /// 7) and a trailing 0; the linha digitável then splits this at positions 5, 15 and 25.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarrasCarteira21(DocumentoCobranca documento)
        {
            var propriedadesDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            var qtdPosicoesAgenciaMascara = propriedadesDaLicenca.AgenciaMascara.NoSimbols().Length;

            // The agency is first fitted to the mask width and then cut to exactly four
            // characters, keeping the leftmost ones. With a 7-character mask, "0012345" becomes
            // "12345" and then "1234".
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[Zero].PadLeft(qtdPosicoesAgenciaMascara, '0').Substring(Zero, qtdPosicoesAgenciaMascara);
            agencia = agencia.TrimStart('0').PadLeft(4, '0').Substring(Zero, 4);

            var codCarteira = documento.Carteira.TrimStart('0').PadLeft(2, '0');

            var qtdPosicoesContaMascara = propriedadesDaLicenca.ContaMascara.NoSimbols().Length;

            // Leading zeros are stripped from the account, which is then fitted to the mask width,
            // keeping the leftmost digits, and padded to at least seven.
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[Zero].TrimStart('0').PadLeft(qtdPosicoesContaMascara, '0').Substring(Zero, qtdPosicoesContaMascara).PadLeft(7, '0');

            // Uses only the part before the dash, leaving out the check digit, fitted to the mask
            // width.
            var nossoNumero = documento.NossoNumero.Split('-')[Zero]
                          .PadLeft(propriedadesDaLicenca.NossoNumeroMascara.NoSimbols().Length, '0')
                          .Substring(Zero, propriedadesDaLicenca.NossoNumeroMascara.NoSimbols().Length);

            var campoLivre = agencia + codCarteira + nossoNumero + conta + Zero.ToString();

            return campoLivre;
        }

        private string CalculaCodigoDeBarrasParaCarteira41(DocumentoCobranca documento)
        {
            var numeroBanco = (documento.NumeroBanco.Split('-'))[Zero];
            int moeda = 9;
            // Unlike carteira 21, the encoded value has ValorDesconto subtracted.
            var valorDoDocumento = documento.ValorDocumento - documento.ValorDesconto; // valor cobrado
            int fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            var valorBoleto = valorDoDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(NumeroDez, '0');
            var campoLivreDoBoleto = ObterCampoLivreDoParaCodigoDeBarrasCarteira41(documento);
            var barrasPreFormatado = $"{numeroBanco.ToString()}{moeda}{fatorDeVencimento}{valorBoleto}{campoLivreDoBoleto}";
            // Here the check digit is the remainder itself, with 0, 1 and 10 replaced by 1; a
            // remainder of 7 gives 7. The second argument differs from the one in the carteira 21
            // call.
            int restoDiv11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(barrasPreFormatado, 10);

            var digVerificador = restoDiv11;
            var lstRestoDiv = new List<int> { 0, 1, 10 };
            if (lstRestoDiv.Contains(restoDiv11))
            {
                digVerificador = 1;
            }
            var codigoDeBarras = barrasPreFormatado.Substring(0, 4) + digVerificador + barrasPreFormatado.Substring(4, 39);

            return codigoDeBarras;
        }
        private string ObterCampoLivreDoParaCodigoDeBarrasCarteira41(DocumentoCobranca documento)
        {
            var propriedadesDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            var modalidade = 0.ToString();
            // If CodigoConvenio is null, the convenio part is empty and the campo livre is shorter
            // by the mask width.
            var convenio = ContaCorrenteCobranca.CodigoConvenio?
                .NoSimbols()
               .PadLeft(propriedadesDaLicenca.ConvenioMascara.NoSimbols().Length, '0')
               .Substring(0, propriedadesDaLicenca.ConvenioMascara.NoSimbols().Length);

            var zero = "00000";
            // Unlike carteira 21, the nosso número is not split at its dash, so whatever follows
            // the dash stays in after NoSimbols.
            var nossoNumero = $"{zero}{documento.NossoNumero?.NoSimbols()}";

            // The layout is a literal 9, the convenio, the zero-prefixed nosso número, modalidade
            // 0 and carteira 101.
            var campoLivre = $"9{convenio}{nossoNumero}{modalidade}{Carteira101CobrancaRapidaComRegistro}";

            return campoLivre;
        }

        /// <summary>
        /// The campo livre is rebuilt here, not read back from the bar code, so it must match the
        /// string CalcularCodigoBarras used.
        /// </summary>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var carteiraConta = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0').PadLeft(2, '0');
            string campoLivreDeBarras;

            switch (carteiraConta)
            {
                case Carteira41:
                    campoLivreDeBarras = ObterCampoLivreDoParaCodigoDeBarrasCarteira41(documento);
                    break;
                default:
                    campoLivreDeBarras = ObterCampoLivreDoParaCodigoDeBarrasCarteira21(documento);
                    break;
            }

            var numeroBanco = (documento.NumeroBanco.Split('-'))[Zero];
            var moeda = 9;
            // Field one must be nine characters long, a three-character bank plus 9 plus five
            // campo livre characters, for the 5 + 4 split below.
            var campoUm = numeroBanco + moeda.ToString() + campoLivreDeBarras.Substring(Zero, 5);

            // Each of the three fields gets its own modulo 10 digit, which is printed right after
            // the field.
            int campoUmDigVerificador = _moduloDeCalculo.CalculaDigitoModulo10(campoUm, true);

            var campoDois = campoLivreDeBarras.Substring(5, 10);
            int campoDoisDigVerificador = _moduloDeCalculo.CalculaDigitoModulo10(campoDois, true);

            var campoTres = campoLivreDeBarras.Substring(15, 10);
            int campoTresDigVerificador = _moduloDeCalculo.CalculaDigitoModulo10(campoTres, true);

            // The bar code's general check digit and its factor-plus-value digits (characters 5 to
            // 18) are copied, not recomputed.
            var campoCinco = documento.CodigoDeBarras.Substring(4, 1);
            var campoQuatro = documento.CodigoDeBarras.Substring(5, 14);

            // The output shape is AAAAA.AAAAd BBBBB.BBBBBd CCCCC.CCCCCd K followed by 14 factor
            // and value digits, with the general digit K printed before them.
            var linhaDigitável = campoUm.Substring(0, 5) + "." + campoUm.Substring(5, 4) + campoUmDigVerificador;
            linhaDigitável += $" {campoDois.Substring(0, 5)}.{campoDois.Substring(5, 5)}{campoDoisDigVerificador}";
            linhaDigitável += $" {campoTres.Substring(0, 5)}.{campoTres.Substring(5, 5)}{campoTresDigVerificador}";
            linhaDigitável += $" {campoCinco}";
            linhaDigitável += $" {campoQuatro}";

            return linhaDigitável;
        }

        private string CalcularNossoNumero()
        {
            var carteiraConta = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0').PadLeft(2, '0');

            switch (carteiraConta)
            {
                case Carteira41:
                    return CalculaDigitoNossoNumeroCarteira41();
                default:
                    // The carteira code is passed on because the carteira 21 check digit is
                    // computed over it as well as over the number.
                    return CalculaDigitoNossoNumeroCarteira21(carteiraConta);
            }
        }

        /// <summary>
        /// Computes a modulo 11 digit over the next sequence number: 11 minus the remainder, or 0
        /// when the remainder is 0 or 1. A remainder of 4 gives "n-7".
        /// </summary>
        private string CalculaDigitoNossoNumeroCarteira41()
        {
            string nossoNumeroSemDigito = ObterProximoNossoNumero(Zero);
            var montaNossoNumero = nossoNumeroSemDigito;
            var restoDiv11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(montaNossoNumero, NumeroUm);
            var digitoVerificador = NumeroOnze - restoDiv11;
            if (restoDiv11 == Zero || restoDiv11 == NumeroUm)
            {
                digitoVerificador = Zero;
            }
            return $"{nossoNumeroSemDigito}-{digitoVerificador}";
        }


        /// <summary>
        /// The digit is computed over carteira plus number with the base-7 remainder, but only the
        /// number and digit are returned. A remainder of 0 gives "0", 1 gives "P", and any other r
        /// gives 11 minus r.
        /// </summary>
        private string CalculaDigitoNossoNumeroCarteira21(string carteira)
        {
            string nossoNumeroSemDigito = ObterProximoNossoNumero(Zero);
            string digitoVerificador;
            string montaNossoNumero = $"{carteira}{nossoNumeroSemDigito}";
            var dv = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(montaNossoNumero, NumeroUm);
            switch (dv)
            {
                case 0:
                    digitoVerificador = dv.ToString();
                    break;
                case 1:
                    digitoVerificador = "P";
                    break;
                default:
                    digitoVerificador = (NumeroOnze - dv).ToString();
                    break;
            }
            return $"{nossoNumeroSemDigito}-{digitoVerificador}";


        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                var carteiraConta = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0').PadLeft(2, '0');
                if (carteiraConta.Equals(Carteira41))
                {
                    // carteira 41 usa a logo do banco 033
                    ContaCorrenteCobranca.AtribuiLogoDoBanco("033", null);
                }
                // The carteira-specific adjustments below run after this call, so this calculation
                // sees the fields before they are reformatted.
                ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);

                switch (carteiraConta)
                {
                    case Carteira41:
                        AtualizaDocumentosParaCarteira41(documentosCobranca);
                        break;
                    default:
                        AtualizaDocumentoParaCarteira21(documentosCobranca);
                        break;
                }


                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);

            }
        }

        /// <summary>
        /// Reformats carteira 21 documents for display. Unknown document types keep their code,
        /// agency and account are zero-padded to 4 and 7 characters without cutting, and the nosso
        /// número is shown as its mask-width characters, a dash and the next character.
        /// </summary>
        private void AtualizaDocumentoParaCarteira21(List<DocumentoCobranca> documentosCobranca)
        {
            var siglaEspecieDocumento = new TabelasDoBancoGuanabaraCob400().ObterSiglaEspeciesDeDocumentos();

            documentosCobranca.ForEach(d =>
            {
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
                d.ContaCorrenteCedente.NumeroDaConta = d.ContaCorrenteCedente.NumeroDaConta.TrimStart('0').PadLeft(7, '0');
                d.NumeroDocumento = d.NumeroDocumento.RemoveCharacter("_", " ");
                // Throws if the NoSimbols value is shorter than the mask width plus one.
                d.NossoNumero = d.NossoNumero.NoSimbols().Substring(Zero,
                                LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) + "-" +
                                d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
            });
        }

        /// <summary>
        /// Uses the layout's own species table, whereas carteira 21 builds one from
        /// TabelasDoBancoGuanabaraCob400.
        /// </summary>
        private void AtualizaDocumentosParaCarteira41(List<DocumentoCobranca> documentosCobranca)
        {
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
            documentosCobranca.ForEach(d =>
            {
                // A positive DescontoFinanceiro replaces ValorDesconto; a zero or negative one
                // leaves ValorDesconto unchanged.
                if (d.DescontoFinanceiro> decimal.Zero) {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }
                // Numbered after the existing messages, so a document that already has two
                // messages gets code 3.
                var msgNegociacao = new Mensagem
                {
                    Codigo = d.Mensagens.Count + NumeroUm,
                    Descricao = "TÍTULO NEGOCIADO COM O BANCO GUANABARA S/A",
                    DestinoEnum = DestinoMensagenEnum.Boleto
                };
                d.Mensagens.Add(msgNegociacao);
                // Copies the account logo, which ObterBoletoParaImpressao sets to 033 for this
                // carteira.
                d.LogoDoBanco = ContaCorrenteCobranca.LogoDoBanco;
                d.SiglaMoeda = "REAL";
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                d.Carteira = "101-Cobrança Simples Rápida COM Registro";
                d.NumeroDocumento = d.NumeroDocumento.Replace("_", "-");
            });
        }



    }
}
