/*
 * Describes the BTG CNAB240 collection layout and fills each collection document's bank number,
 * wallet, nosso número, barcode and typeable line. BancoBTGCob240Layout exposes the wallets, the
 * boleto format and the lookup tables, and hands the tables to TabelasDoBancoBTG.
 * BancoBTGCob240ProcessarBoleto registers that layout and does the arithmetic through
 * ModuloCalculo. It reads field widths from the masks in BancoBTGCob240PropriedadeDaLicenca
 * through LayoutBancario.PropriedadeDaLicenca, so changing a mask changes the barcode length. For
 * each document the order is nosso número, then barcode, then typeable line, because the line
 * copies digits out of the finished barcode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240
{
    public class BancoBTGCob240Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoBTG _tabelasBancoBTG;
        public BancoBTGCob240Layout()
        {
            _tabelasBancoBTG = new TabelasDoBancoBTG();
            PropriedadeDaLicenca = new BancoBTGCob240PropriedadeDaLicenca();
            // Each wallet pairs a two-digit Codigo with a single-digit TipoDeCarteiraBancoBTG
            // value in Tipo. The processor copies Codigo into documents and pads it into the
            // barcode and the nosso número check.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "01",
                    Nome = "01  - Cobrança Simples",
                    Tipo = TipoDeCarteiraBancoBTG.CobrancaSimples
                },
                new Carteira
                {
                    Codigo = "02",
                    Nome = "02  - Cobrança Vinculada",
                    Tipo = TipoDeCarteiraBancoBTG.CobrancaVinculada
                },
                new Carteira
                {
                    Codigo = "03",
                    Nome = "03  - Cobrança Caucionada ",
                    Tipo = TipoDeCarteiraBancoBTG.CobrancaCaucionada
                },
                new Carteira
                {
                    Codigo = "04",
                    Nome = "04  - Cobrança Descontada",
                    Tipo = TipoDeCarteiraBancoBTG.CobrancaDescontada
                },
                new Carteira
                {
                    Codigo = "05",
                    Nome = "05  - Cobrança Vendor",
                    Tipo = TipoDeCarteiraBancoBTG.CobrancaVendor
                },
                new Carteira
                {
                    Codigo = "06",
                    Nome = "06  - Cobrança Cessão",
                    Tipo = TipoDeCarteiraBancoBTG.CobrancaCessao
                },
            };
            FormatosDeBoleto = new List<string>
            {
                "208_Boleto"
            };
        }

        public string CodigoDoLayout => "208_Cnab240";
        public string DescricaoDoLayout => "Banco BTG CNAB240";
        /// <summary>
        /// This is expression-bodied, so each read returns a new list, and adding to it has no
        /// effect on the next caller; Paises below works the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
        {
            "208"
        };
        public List<string> Paises => new List<string>
        {
            "BR"
        };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoBTG.ObterSiglaEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoBTG.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoBTG.ObterAcoesDaRemessa();
        }
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoBTG.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards to the licence properties, whose constructor sets NaoDefinido and which expose
        /// no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    public class BancoBTGCob240ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;

        public BancoBTGCob240ProcessarBoleto()
        {
            // Only the BTG CNAB240 layout is registered for this processor.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoBTGCob240Layout(),
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is computed once from the first document and written to every
            // document. For example, "208" becomes "208-" followed by the modulo 11 digit of
            // "208". An empty list leaves this null and the loop does nothing.
            var numeroBanco =CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // A nosso número is generated only when the field is null, empty or blank; an
                // existing value is kept as it is.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // The counter keeps the first 11 characters, which is the mask length and the
                    // sequence without its "-digit" suffix. This needs the generated sequence to
                    // be at least 11 characters long.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }
                // The barcode must be computed before the typeable line, which reads its check
                // digit and its factor and value digits from CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : 
                numeroBanco +"-"+ _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }
        /// <summary>
        /// CALCULO DO CODIGO DE BARRAS
        /// </summary>
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string codBarras;
            const string codigoDaMoeda = "9";
            // Only the part before '-' is used, so the check digit added in CalcularBoleto stays
            // out of the barcode.
            string numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            int codigoDaMoedaInt = codigoDaMoeda.To<int>();
            var fatorVencimetodoDoTitulo = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Example: 1234.5 formats as "1,234.50" (or "1.234,50"). Removing ',' and '.' gives
            // "123450", padded to "0000123450". Longer values are not cut.
            var valorDoDocumento = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.","").PadLeft(10, '0');
            string campoLivreParaCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // The string is bank (3) + currency (1) + due-date factor + value (10) + free field
            // (25). With a four-digit factor it is 43 characters.
            string codBarras1 = numeroDoBanco + codigoDaMoedaInt.ToString() + fatorVencimetodoDoTitulo.ToString() + valorDoDocumento + campoLivreParaCodigoDeBarras;
            int dacCodBarras = _moduloDeCalculo.CalculaDigitoModulo11(codBarras1);
            // The modulo 11 digit is inserted at index 4, which gives 44 characters. Substring(4,
            // 39) throws if codBarras1 is shorter than 43.
            codBarras = codBarras1.Substring(0, 4) + dacCodBarras.ToString() + codBarras1.Substring(4, 39);
            return codBarras;
        }

        private  string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var configuracao = LayoutBancario.PropriedadeDaLicenca;
            // The widths come from the masks: agência 4 ("0000" before '-'), conta 7 and nosso
            // número 11. The free field is therefore 4 + 2 + 11 + 7 + 1 = 25 characters.
            var tamAgenciaCodBarras = configuracao.AgenciaMascara.Split('-')[0].Length;
            var tamContaCodBarras = configuracao.ContaMascara.Split('-')[0].Length;
            var tamNossoNumeroCodBarras = configuracao.NossoNumeroMascara.NoSimbols().Length;
            // PadLeft followed by Substring keeps the leftmost digits. Agência "12" becomes
            // "0012", while "12345" is cut to "1234".
            var agenciaCodBarras = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(tamAgenciaCodBarras, '0').Substring(0, tamAgenciaCodBarras);
            var contaCodBarras = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].PadLeft(tamContaCodBarras, '0').Substring(0, tamContaCodBarras);
            var nossoNumCodBar = documento.NossoNumero.Split('-')[0].PadLeft(tamNossoNumeroCodBarras, '0').Substring(0, tamNossoNumeroCodBarras);
            var carteiraCob = documento.Carteira.PadLeft(2, '0');
            // The order is agência, carteira, nosso número, conta and a fixed trailing "0".
            // CalcularLinhaDigitável splits this exact string at 5, 15 and 25.
            string campoLivreParaCodigoDeBarras = agenciaCodBarras + carteiraCob + nossoNumCodBar + contaCodBarras + "0";
            return campoLivreParaCodigoDeBarras;
        }

         /// <summary>
         /// Rebuilds the free field and splits it into three groups, each followed by its modulo 10
         /// digit. It then appends the barcode's check digit and its 14 factor-and-value digits, so
         /// CodigoDeBarras must already be set.
         /// </summary>
         private  string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string campoLivreParaCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            const string codigoDaMoeda = "9";
            // Field 1 is bank + currency + the first 5 free-field digits, which is 9 digits,
            // printed as 5 digits, a dot, then 4 digits plus the check digit.
            string campo1Inteiro = numeroDoBanco + codigoDaMoeda + campoLivreParaCodigoDeBarras.Substring(0, 5);
            int dac_campo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1Inteiro, true);
            string campo2Inteiro = campoLivreParaCodigoDeBarras.Substring(5, 10);
            int dac_campo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2Inteiro, true);
            string campo3Inteiro = campoLivreParaCodigoDeBarras.Substring(15, 10);
            int dac_campo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3Inteiro, true);
            string dac_GeralLinhaDigitavel = documento.CodigoDeBarras.Substring(4, 1);
            string fatorVenc_E_Valor = documento.CodigoDeBarras.Substring(5, 14);

            // The result has the shape "AAAAA.AAAAD BBBBB.BBBBBD CCCCC.CCCCCD K FFFFVVVVVVVVVV".
            // Each D is the group's check digit, K is the barcode check digit, and the last 14
            // characters are the factor and the value.
            string linhaDigitavel = campo1Inteiro.Substring(0, 5) + "." + campo1Inteiro.Substring(5, 4) + dac_campo1.ToString();
            linhaDigitavel = linhaDigitavel + " " + campo2Inteiro.Substring(0, 5) + "." + campo2Inteiro.Substring(5, 5)  + dac_campo2.ToString();
            linhaDigitavel = linhaDigitavel + " " + campo3Inteiro.Substring(0, 5) + "." + campo3Inteiro.Substring(5, 5)  + dac_campo3.ToString();
            linhaDigitavel = linhaDigitavel + " " + dac_GeralLinhaDigitavel;
            linhaDigitavel = linhaDigitavel + " " + fatorVenc_E_Valor;
            return linhaDigitavel;
        }

        private  string CalcularNossoNumero(DocumentoCobranca documento)
        {
            var nossoNumero = ObterProximoNossoNumero(0);
            // Adiciona o codigo da carteira na sequencia do nosso numero
            var codigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(2, '0');
            // The two-digit wallet code feeds only the check-digit calculation; it is not part of
            // the returned number.
            string nossoNumeroCalculo = codigoCarteira + nossoNumero;
            int resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(nossoNumeroCalculo, NumeroUm);
            // A remainder of 0 gives "0" and 1 gives "P". Any other remainder gives 11 minus the
            // remainder, so a remainder of 4 gives "7".
            switch (resto)
            {
                case Zero:
                    {
                        nossoNumeroCalculo = Zero.ToString();
                        break;
                    }
                case 1:
                    nossoNumeroCalculo = "P";
                    break;
                default:
                    {
                        nossoNumeroCalculo = (11 - resto).ToString();
                        break;
                    }
            }
            // The result is returned as "sequence-digit". The barcode splits on '-' to drop the
            // digit.
            return nossoNumero+"-"+ nossoNumeroCalculo;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            using (var boletoCaixa = new ImpressaoBoleto())
            {
                // All documents are recalculated first, so printing also assigns nosso números and
                // advances UltimoNossoNumero for documents that have none.
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    // A positive DescontoFinanceiro replaces ValorDesconto; zero or a negative
                    // value leaves it unchanged.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Replaces the species code with its padded abbreviation, so "02" becomes "DM
                    // ". An unknown code yields a default pair whose Value is null, and the
                    // original text is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                });
                return boletoCaixa.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }

    /// <summary>
    /// Supplies the field labels and masks for this bank; the masks set the widths that the
    /// processor uses in the barcode free field.
    /// </summary>
    public class BancoBTGCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoBTGCob240PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Operação";
        public string OutrasInformacao2Label => "";
        /// <summary>
        /// There is one extra field, labelled "Operação" with a seven-digit mask; the second and
        /// third labels and masks are blank.
        /// </summary>
        public string OutrasInformacao1Mascara => "0000000";
        public string OutrasInformacao2Mascara => "";
        public string OutrasInformacao3Label => "";
        public string OutrasInformacao3Mascara => "";
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Convênio";
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "0000000-0";
        /// <summary>
        /// This mask gives eleven digits. CalcularBoleto uses its length to cut UltimoNossoNumero,
        /// and the barcode takes 11 nosso número digits from it.
        /// </summary>
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "208";
        public string BancoNumero => "208";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
   public class DensidadeArquivoBancoBTGCbo240
    {
        public const string BPI_1600 = "1600";
        public const string BPI_6250 = "6250";
    }
}
