/*
 * Fills in the boleto fields for each document: the bank number with its check digit, a generated
 * nosso número when none is set, the 44-digit bar code and the typeable line, then hands the
 * documents to ImpressaoBoleto for printing. The steps run in CalcularBoleto's order because the
 * typeable line copies digits out of the bar code already stored on the document. Both are built
 * from the same 25-digit free field, taken from the contract in ContaCorrenteCobranca and from the
 * document, and that contract's UltimoNossoNumero is updated as numbers are generated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio
{
    public class BancoTornevioProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoTornevioProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoTornevioCob240Layout(),
                new BancoTornevioCob150Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }
        
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's bank number is read, and every document receives it; an
            // empty list gives null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                
                BloquearConvonioVazioSeNecessario();

                // A blank or whitespace-only nosso número is generated; a filled one is kept and
                // does not move UltimoNossoNumero.
                if(string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Keeps the first mask-length characters of a value that ends with an appended
                    // check digit; a value shorter than the mask makes Substring throw.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);                   
                }

              documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }
        
        /// <summary>
        /// Keeps the part before '-' and appends a modulo 11 digit, so "123-4" and "123" both
        /// become "123-" plus the digit over "123"; null or empty is returned unchanged.
        /// </summary>
        string CalculaDigitoDoBancoEObterNumero(string numeroBanco) 
        { 
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0])}";
        }
        
        /// <summary>
        /// Assembles bank (3) + currency (1) + due-date factor (4) + value (10) + free field (25) =
        /// 43 digits, then inserts the modulo 11 digit as the fifth character, giving 44.
        /// </summary>
        string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            //Campo 01 a 04
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            //Campo 05
            //9 = Real ou 8 = Outras Moedas
            var moeda = 9;
            //Campo 06 a 09 
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            //Campo 10 a 19 
            var valorDocumento = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.",string.Empty).PadLeft(10,'0');
            //Campo 20 a 44
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // For a value of 1234.5, N2 gives 1,234.50 under a culture using those separators;
            // with the comma and dot removed and padded to ten, the value field is 0000123450.
            var barCodePartial = $"{numeroBanco}{moeda}{fatorVencimento}{valorDocumento}{campoLivre}";

            // Substring(4, 39) needs exactly 43 characters: a shorter partial throws and a longer
            // one has its tail cut off.
            var dac = _moduloDeCalculo.CalculaDigitoModulo11(barCodePartial);

            //Monta linha 44 composta com o dac no lugar correto
            string result = barCodePartial.Substring(0, 4) + dac.ToString() + barCodePartial.Substring(4, 39);
            return result;
        }

        /// <summary>
        /// Concatenates carteira (1) + agency (4) + modality (2) + client code (7) + nosso número
        /// (8) + installment (3). With blank overrides, carteira code 09 gives 9 and a modality of
        /// 3 gives 03; an override "3" also gives 03.
        /// </summary>
        string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            ValidarCarteiraEModalidadeManualContrato();

            //Campo 20 - 1
            var carteira = (!string.IsNullOrEmpty(this.ContaCorrenteCobranca.OutrasInformacoes2?.Trim()) 
                ? this.ContaCorrenteCobranca.OutrasInformacoes2?.Trim().PadLeft(1, '0').Substring(0, 1)
                : this.ContaCorrenteCobranca.Carteira.Codigo?.TrimStart('0').Substring(0, 1));
            
            //Campo 21 a 24 - 4
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.NoSimbols().TrimStart('0').PadLeft(4, '0').Substring(0, 4);

            //Campo 25 a 26 - 2
            var modalidade = !string.IsNullOrEmpty(this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim()) 
                ? this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim().PadLeft(2,'0').Substring(0,2) 
                : this.ContaCorrenteCobranca.ModalidadeDeCobranca.To<int>().ToString("00");

            //Campo 27 a 33 - 7
            var codigoDoCliente = ObterCodigoCliente(documento, 7);

            //Campo 34 a 41 - 8
            var nossoNumero = documento.NossoNumero?.NoSimbols().PadLeft(8, '0').Substring(0, 8);

            //Campo 42 a 44 - 3
            var parcela = documento.NumeroDaParcelaDoCarne.ToString("000");
            
            // An installment above 999 formats to four digits and a null nosso número adds
            // nothing, either of which changes the 25-character length later slicing depends on.
            var campoLivre = carteira + agencia + modalidade + codigoDoCliente + nossoNumero + parcela;

            return campoLivre;
        }

        /// <summary>
        /// Checks only that the two contract overrides, when filled, hold digits only; a blank
        /// value skips its check, and a failure throws naming the layout's label.
        /// </summary>
        void ValidarCarteiraEModalidadeManualContrato()
        {
            var layout = LayoutBancario.PropriedadeDaLicenca;
            
            //Campo 20 - 1
            var carteira = this.ContaCorrenteCobranca.OutrasInformacoes2?.Trim();
            if (!string.IsNullOrEmpty(carteira))
            {
                if (!carteira.EhSomenteNumeros())
                {
                    throw new Exception($"O Campo [{layout.OutrasInformacao2Label}] do contrato bancário tem que ser preenchido somente com números por que participa do cálculo do Codigo de Barras do Boleto");
                }
            }

            var modalidade = this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim();
            if (string.IsNullOrEmpty(modalidade))
                return;

            if (!modalidade.EhSomenteNumeros())
            {
                throw new Exception($"O Campo [{layout.OutrasInformacao1Label}] do contrato bancário tem que ser preenchido somente com números por que participa do cálculo do Codigo de Barras do Boleto");
            }
        }

        /// <summary>
        /// Layouts whose code contains DEBITO in any case pass the code through
        /// RetornaSomenteNumeros first; both paths drop leading zeros, pad and cut to the width, so
        /// with width 7 "0012345" stays and "123456789" becomes "1234567".
        /// </summary>
        string ObterCodigoCliente(DocumentoCobranca documento, int tamanho)
        {
            if (!LayoutBancario.CodigoDoLayout.ToUpper().Contains("DEBITO"))
            {
                return documento.CodigoConvenio?.NoSimbols()?.TrimStart('0')?.PadLeft(tamanho, '0').Substring(0, tamanho);
            }

            return documento.CodigoConvenio?.RetornaSomenteNumeros()?.NoSimbols().TrimStart('0').PadLeft(tamanho, '0').Substring(0, tamanho);
        }

        /// <summary>
        /// Group 1 is bank + currency + free-field digits 1 to 5, groups 2 and 3 are free-field
        /// digits 6 to 15 and 16 to 25, each with a modulo 10 digit; group 4 and 5 come from the
        /// stored bar code.
        /// </summary>
        string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            //Campo 02 a 06 (5)
            var moeda = 9;
            var campo1PdfSemDAC = (numeroBanco + moeda + campoLivre.Substring(0, 5));

            //Campo 1 Com DV
            var d1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1PdfSemDAC, true);

            //Campo 07 até o 16 Campo 2 (10)
            string campo2PdfSemDAC = campoLivre.Substring(5, 10);

            //Campo 2 Com DV
            var d2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2PdfSemDAC, true);

            //Campo 17 até o 26 Campo 3 (10)
            string campo3PdfSemDAC = campoLivre.Substring(15, 10);

            //Campo 3 Com DV
            var d3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3PdfSemDAC, true);

            //Posição 05 Campo 4
            string campo4PdfSemDac = documento.CodigoDeBarras.Substring(4, 1); 

            //6 Campo 5
            string campo5 = documento.CodigoDeBarras.Substring(5, 14); 

            //montarndo 1 campo
            string linedigitable = campo1PdfSemDAC.Substring(0, 5) + "." + campo1PdfSemDAC.Substring(5, 4) + d1.ToString();

            //montarndo 2 campo
            linedigitable = linedigitable + " " + campo2PdfSemDAC.Substring(0, 5) + "." + campo2PdfSemDAC.Substring(5, 5) + d2.ToString();

            //montarndo 3 campo
            linedigitable = linedigitable + " " + campo3PdfSemDAC.Substring(0, 5) + "." + campo3PdfSemDAC.Substring(5, 5) + d3.ToString();

            //montarndo 4 campo
            linedigitable = linedigitable + " " + campo4PdfSemDac;

            //montarndo 5 campo
            linedigitable = linedigitable + " " + campo5;

            // The result reads AAAAA.AAAAD BBBBB.BBBBBD CCCCC.CCCCCD E FFFFFFFFFFFFFF, 54
            // characters including dots and spaces.
            return linedigitable;
        }

        /// <summary>
        /// The digit is computed over agency (4) + client code (10) + next sequence number, but
        /// only the sequence number and the digit are returned.
        /// </summary>
        string CalcularNossoNumero(DocumentoCobranca documento)
        {
            var NumeroBoleto = ObterProximoNossoNumero();
            
            var numeroAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            numeroAgencia = numeroAgencia.TrimStart('0').PadLeft(4, '0').Substring(0,4);

            var numeroCliente = ObterCodigoCliente(documento, 10);
            
            var keynumerico = numeroAgencia + numeroCliente + NumeroBoleto;

            int DAC = ObterDigitoNossoNumero(keynumerico);

            return $"{NumeroBoleto}{DAC}";
        }

        /// <summary>
        /// Weighs digits right to left by 3, 7, 9, 1 repeating and takes the sum mod 11: 0 or 1
        /// give 0, else 11 minus it. For "1234": 4×3 + 3×7 + 2×9 + 1×1 = 52, 52 mod 11 = 8, digit
        /// 3.
        /// </summary>
        int ObterDigitoNossoNumero(string numero)
        {
            var m1 = 0;
            var total = 0;
            var multplicacao = "3791";

            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                int PesoFator = Convert.ToInt32(multplicacao.Substring(m1, 1));
                int Constante;
                Constante = Convert.ToInt32(numero.Substring(i, 1));
                if (Constante > 0)
                {
                    int Multiplicacao;
                    Multiplicacao = Constante * PesoFator;
                    total += Multiplicacao;
                }

                m1++;
                if (m1 == multplicacao.Length)
                {
                    m1 = 0;
                }
            }

            var valorresto = total % 11;

            var DAC = 0;
            if (valorresto == 0 || valorresto == 1) return DAC;
            {
                DAC = 11 - valorresto;
                return DAC;
            }
        }
        
        /// <summary>
        /// Computes all fields first, then rewrites discount, document kind, carteira and bank
        /// number for printing, on the caller's objects, after bar code and typeable line are
        /// stored.
        /// </summary>
        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var objetoDeImpressao = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // A missing code yields the default pair with a null Value, so the original
                    // TipoDocumento is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // Keeps the first character after leading zeros, so "09" gives "9"; an empty
                    // or all-zero carteira makes Substring throw.
                    d.Carteira = d.Carteira.TrimStart('0').Substring(0,1);
                    // Drops the check digit added by CalcularBoleto, so "123-4" prints as "123".
                    d.NumeroBanco = d.NumeroBanco.Split('-')[0];
                });

                return objetoDeImpressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
