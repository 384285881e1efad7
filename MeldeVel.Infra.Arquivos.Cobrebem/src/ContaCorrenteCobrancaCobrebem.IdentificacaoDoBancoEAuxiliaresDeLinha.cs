/*
 * Identifies banks from a bank number and rewrites fixed-width remittance lines column by column.
 * Most predicates test the leading three digits of the number. The ones named
 * CorrespondenteBradesco also require the 237 prefix and a matching value in the instance's
 * CorrespondenteBancarioEnum. The static editors overwrite column ranges of an existing line
 * through InsertWithRemove and return a new string, so callers must chain them and keep each
 * result. The instance helpers walk DocumentosCobranca through an index held in a state object
 * passed by ref. Each builder that stamps a sequence number derives it from how many lines that
 * state already holds.
 */
namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    using CobreBemX;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Exceptions;
    using MeldeVel.Infra.Arquivos.DocumentosFiscais.Dimob;
    using MeldeVel.Infra.Arquivos.NotasFiscais;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.Infra.Tipos.Ranges;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Serialization;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BoletosPorContaCorrente;

    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
        #region Metodos

        /// <summary>
        /// Determina Se é Banco Ixmevik.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhIxmevikBankCorrespondenteBradesco(string numeroBanco)
        {
            // This checks a Bradesco prefix together with
            // CorrespondenteBancarioEnum.BradescoIxmevik.
            return !(String.IsNullOrWhiteSpace(numeroBanco)) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoIxmevik;
        }

        /// <summary>
        /// Determina se é Banco Bradesco.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoBradesco(string numeroBanco)
        {
            // A null or empty number returns false before StartsWith runs. The test checks only
            // the beginning, so "237" and "2379" both match. StartsWith(string) compares with the
            // current culture, which makes no difference for plain digits.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("237");
        }

        /// <summary>
        /// Determina se é Banco Caixa Econômica Federal
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoCaixa(string numeroBanco)
        {
            // Matches any number beginning with "104". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("104");
        }

        /// <summary>
        /// Determina se é Banco Bco Industrial
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoIndustrial(string numeroBanco)
        {
            // Matches any number beginning with "604". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("604");
        }

        /// <summary>
        /// Determina se é Banco Citibank
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoCitiBank(string numeroBanco)
        {
            // Matches any number beginning with "745". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("745");
        }

        /// <summary>
        /// Determina se é Banco Votorantim
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoVotorantim(string numeroBanco)
        {
            // Matches any number beginning with "655". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("655");
        }
        
        /// <summary>
        /// Determina se é Banco Sifra
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoSifraCorrespondenteBradesco(string numeroBanco)
        {
            // The result depends on the 237 prefix and also on instance state: the same number is
            // true only while CorrespondenteBancarioEnum is BradescoSifra. The null check here
            // repeats the one inside EhBancoBradesco.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoSifra;
        }

        /// <summary>
        /// Determina se é Banco FDIC.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoFdicCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoFDIC. This is a different enum member from the one
            // EhBancoRnxFdicCorrespondenteBradesco checks.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoFDIC;
        }

        /// <summary>
        /// Determina se é Banco LS Inter.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoLsInterCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoLSInter.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoLSInter;
        }

        /// <summary>
        /// Determina se é Banco Na Fomento Mercantil.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoNaFomentoMercantilCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoNaFomentoMercantil.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoNaFomentoMercantil;
        }

        /// <summary>
        /// Determina se é Banco Ixmevik.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoIxmevikCorrespondenteBradesco(string numeroBanco)
        {
            // Gives the same result as EhIxmevikBankCorrespondenteBradesco for every input. That
            // method's whitespace check adds nothing, because a whitespace-only string already
            // fails the 237 prefix test.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoIxmevik;
        }
        
        /// <summary>
        /// Determina se é Banco Obmelor.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoObmelorCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoObmelor.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoObmelor;
        }

        /// <summary>
        /// Determina se é Banco ParaSa.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoParaSaCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoParaSa.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoParaSa;
        }

        /// <summary>
        /// Determina se é Banco Pine Banco.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoPineBancoCorrespondenteBradesco(string numeroBanco)
        {
            // Same pattern as the other correspondent checks: non-empty, 237 prefix, and
            // CorrespondenteBancarioEnum equal to BradescoPineBanco.
            return !String.IsNullOrEmpty(numeroBanco)
                && EhBancoBradesco(numeroBanco)
                && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoPineBanco;
        }

        /// <summary>
        /// Determina se é Banco Comercial e Consorcio
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoCcb(string numeroBanco)
        {
            // Matches any number beginning with "320". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("320");
        }

        /// <summary>
        /// Determina se é Banco Tokio Mitsubish.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoTokioMitsubishCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoTokioMitsubish.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoTokioMitsubish;
        }

        /// <summary>
        /// Determina se é Banco Uniprime.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoUniprimeCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is
            // BradescoUniprime.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoUniprime;
        }

        /// <summary>
        /// Determina se é Banco Dycoval.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoDycovalCorrespondenteBradesco(string numeroBanco)
        {
            // The enum member compared here is Dycoval, which has no Bradesco prefix in its name,
            // yet the number must still start with 237.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.Dycoval;
        }

        /// <summary>
        /// Determina se é Banco Sicredi.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoSicredi(string numeroBanco)
        {
            // Matches any number beginning with "748". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("748");
        }   
        
        /// <summary>
        /// Determina se é Banco Ixmevik.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoIxmevikCorrespondenteSantander(string numeroBanco)
        {
            // The Santander prefix and CorrespondenteBancarioEnum.Ixmevik are both required.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoSantander(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.Ixmevik;
        }

        /// <summary>
        /// Determina se é Banco BradescoRnx.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoRnxFdicCorrespondenteBradesco(string numeroBanco)
        {
            // Despite Fdic in the method name, this compares against
            // CorrespondenteBancarioEnum.BradescoRnx, so it is independent of
            // EhBancoFdicCorrespondenteBradesco.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoRnx;
        }

        /// <summary>
        /// Determina se é Banco Bradesco BBM.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoBbmCorrespondenteBradesco(string numeroBanco)
        {
            // True only for a 237-prefixed number while CorrespondenteBancarioEnum is BradescoBbm.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BradescoBbm;
        }

        /// <summary>
        /// Determina se é Banco Safra.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoSafra(string numeroBanco)
        {
            // Matches any number beginning with "422". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("422");
        }

        /// <summary>
        /// Determina se é Banco Tornevio.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoTornevio(string numeroBanco)
        {
            // Matches any number beginning with "756". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("756");
        }

        /// <summary>
        /// Determina se é Banco Apoio Securitizadora.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoApoioSecuritizadoraCorrespondenteBradesco(string numeroBanco)
        {
            // The enum member compared is ApoioSecuritizadora, not a Bradesco-prefixed member, but
            // the 237 prefix is still required.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.ApoioSecuritizadora;
        }
        
        /// <summary>
        /// Determina se é Banco Quata Investimentos.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoQuataInvestimentosCorrespondenteBradesco(string numeroBanco)
        {
            // The enum member compared is QuataInvestimentos, and the 237 prefix is still
            // required.
            return !String.IsNullOrEmpty(numeroBanco) && EhBancoBradesco(numeroBanco) && CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.QuataInvestimentos;
        }

        /// <summary>
        /// Determina se é Banco Fibra.
        /// </summary>
        /// <param name="numeroBanco"></param>
        /// <returns></returns>
        private bool EhBancoFibra(string numeroBanco)
        {
            // Matches any number beginning with "224". Null or empty input gives false.
            return !String.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("224");
        }

        /// <summary>
        /// Both writes keep the line length: each written value has exactly end minus start plus
        /// one characters. For example, the eight letters of "COBRANCA" fill positions 12 to 19.
        /// </summary>
        internal static string FormatBradescoHeaderLine(string linha)
        {

            string novaLinha = linha.InsertWithRemove(12, 19, "COBRANCA");
            // Puts "237" at positions 77 to 79. This is the same prefix EhBancoBradesco tests for.
            novaLinha = novaLinha.InsertWithRemove(77, 79, "237");
            return novaLinha;

        }

        /// <summary>
        /// Writes the three characters "341" over positions 1 to 3 and leaves the rest of the line
        /// as it was.
        /// </summary>
        internal static string SetItauBankCodeHeader(string linha)
        {

            string novaLinha = linha.InsertWithRemove(1, 3, "341");
            return novaLinha;

        }

        /// <summary>
        /// Has the same body as SetItauBankCodeHeader. Both exist so header and detail lines are
        /// stamped through separate entry points.
        /// </summary>
        internal static string SetItauBankCodeLine(string linha)
        {

            string novaLinha = linha.InsertWithRemove(1, 3, "341");
            return novaLinha;

        }

        /// <summary>
        /// Two steps run in sequence: the bank code is written first, then three characters are
        /// copied into positions 38 to 40.
        /// </summary>
        internal static string SetItauBankCodeAndCopyAgency(string linha)
        {
            //insere o codigo do banco
            string novaLinha = linha.InsertWithRemove(1, 3, "341");
            // The three characters are read from the original linha, not from novaLinha. The read
            // is zero-based (indexes 43 to 45), while InsertWithRemove takes the positions used
            // elsewhere in this file.
            var codEmpresa = linha.Substring(43, 3);
            novaLinha = novaLinha.InsertWithRemove(38, 40, codEmpresa);


            return novaLinha;
        }

        internal static DateTime ParseDateFromLine(string linha)
        {
            // Six characters starting at zero-based index 120 are read as ddMMyy. For example
            // "150324" splits into day 15, month 3 and the two-digit value 24, which is expanded
            // to a four-digit year.
            string dcvItau = linha.Substring(120, 6);
            int ano = dcvItau.Substring(4, 2).To<int>();
            int mes = dcvItau.Substring(2, 2).To<int>();
            int dia = dcvItau.Substring(0, 2).To<int>();
            // The two-digit year goes through the invariant calendar's ToFourDigitYear before
            // building the date. An impossible day or month, such as "310224", makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            DateTime novodcvItau = new DateTime(CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(ano), mes, dia);
            return novodcvItau;
        }


        /// <summary>
        /// Pads the single "0" out to a three-character zero field and writes it over positions 164
        /// to 166.
        /// </summary>
        internal static string ZeroFillRange164(string linha)
        {
            string novaLinha = linha.InsertWithRemove(164, 166, "0".PadLeft(3, "0".To<char>()));
            return novaLinha;
        }


        /// <summary>
        /// Same three-character zero fill as ZeroFillRange164, but over positions 14 to 16.
        /// </summary>
        internal static string ZeroFillBankField(string linha)
        {
            string novaLinha = linha.InsertWithRemove(14, 16, "0".PadLeft(3, "0".To<char>()));
            return novaLinha;
        }

        /// <summary>
        /// Blanks and zeroes several fields in one call. Positions 200 to 207, 216 and 229 to 230
        /// are left untouched between the written ranges.
        /// </summary>
        internal static string ClearOptionalFields(string linha)
        {
            // Twenty spaces fill positions 180 to 199. The following writes use zeros, matching
            // each range width: 3, 5, 12 and then a single character at 231.
            string novaLinha = linha.InsertWithRemove(180, 199, " ".PadLeft(20, " ".To<char>()));
            novaLinha = novaLinha.InsertWithRemove(208, 210, "0".PadLeft(3, "0".To<char>()));
            novaLinha = novaLinha.InsertWithRemove(211, 215, "0".PadLeft(5, "0".To<char>()));
            novaLinha = novaLinha.InsertWithRemove(217, 228, "0".PadLeft(12, "0".To<char>()));
            novaLinha = novaLinha.InsertWithRemove(231, 231, "0");
            return novaLinha;
        }

        /// <summary>
        /// Itau: Acrescenta o nosso numero sem dígitos
        /// </summary>
        /// <param name="novaLinha"></param>
        /// <param name="documento"></param>
        /// <returns></returns>
        internal static string InsertOurNumber(string novaLinha, DocumentoCobranca documento)
        {
            // Pads to twelve characters on the left, then cuts with Substring(0, 12). A long value
            // keeps its leftmost twelve characters, while a short one such as "98765" becomes
            // "000000098765".
            string strNossoNumero = documento.NossoNumero.RemovaSimbolos().PadLeft(12, '0').Substring(0, 12);

            // The twelve characters land at positions 71 to 82.
            novaLinha = novaLinha.InsertWithRemove(71, 82, strNossoNumero);
            return novaLinha;
        }

        /// <summary>
        /// Grava o valor do Desconto 2 (se tiver) para o Itau
        /// </summary>
        /// <param name="novaLinha"></param>
        /// <param name="documento"></param>
        /// <returns></returns>
        internal static string InsertSecondDiscountValue(string novaLinha, IDocumentoCobranca documento)
        {
            // Stays empty unless MeusDados holds an entry named ValorDesconto2. If the name
            // repeats, the last entry wins because the loop does not stop early.
            string valorDesconto2 = string.Empty;
     
         
            foreach (var meuDado in documento.MeusDados)
            {
                switch (meuDado.Nome)
                {
                    case "ValorDesconto2": valorDesconto2 = meuDado.Valor; break;
                }
            }

            //Quando o valor do desconto 2 é Nulo, então não deve mandar desconto.
            if (!String.IsNullOrEmpty(valorDesconto2))
            {
                // Removes '.' and ',' so the amount becomes bare digits. For example "12,50"
                // becomes "1250", then "0000001250" after left padding to ten. A value longer than
                // ten is not cut.
                valorDesconto2 = valorDesconto2.RemoveCharacter(".,", "").PadLeft(10, '0');
                novaLinha = novaLinha.InsertWithRemove(83, 92, valorDesconto2);
                // Zeroes positions 174 to 192 after writing the value.
                // InsertSecondDiscountWithPadding writes a code and the amount into this same
                // range, so whichever of the two runs last decides its content.
                novaLinha = novaLinha.InsertWithRemove(174, 179, '0'.ToString().PadLeft(6, '0'));
                novaLinha = novaLinha.InsertWithRemove(180, 192, '0'.ToString().PadLeft(13, '0'));
            }

            // With no ValorDesconto2 entry, the line comes back unchanged.
            return novaLinha;

        }

        /// <summary>
        /// Itau: Acrescenta a data do desconto2 e o valor para o registro detalhe 
        /// </summary>
        /// <param name="novaLinha"></param>
        /// <param name="documento"></param>
        /// <returns></returns>
        internal static string InsertSecondDiscountWithPadding(string novaLinha, IDocumentoCobranca documento)
        {
            // Reads the same MeusDados entry as InsertSecondDiscountValue, with the same
            // last-one-wins behaviour.
            string valorDesconto2 = string.Empty;


            foreach (var meuDado in documento.MeusDados)
            {
                switch (meuDado.Nome)
                {
                    case "ValorDesconto2": valorDesconto2 = meuDado.Valor; break;
                }
            }
            //Quando o valor do desconto 2 é Nulo, então não deve mandar desconto.
            if (!String.IsNullOrEmpty(valorDesconto2))
            {
                // Here the amount is padded to thirteen, not ten: "12,50" becomes "0000000001250"
                // for positions 180 to 192.
                valorDesconto2 = valorDesconto2.RemoveCharacter(".,", "").PadLeft(13, '0');
                // Builds six '7' characters for positions 174 to 179. InsertSecondDiscountValue
                // writes zeros over this same slot instead.
                var strCodigo = String.Empty.PadLeft(6, '7');
                novaLinha = novaLinha.InsertWithRemove(174, 179, strCodigo); 
                novaLinha = novaLinha.InsertWithRemove(180, 192, valorDesconto2);
            }
            return novaLinha;
        }

        /// <summary>
        /// Acrescenta o campos de desconto 2 e desconto 3
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="dc"></param>
        private void ReadDiscountFields(DocumentoCobranca doc, ref DescontoAvancadoState dc)
        {
            // All six fields are reset first, so values left from a previous document never carry
            // over when the new document lacks an entry. This method reads MeusCampos, not the
            // MeusDados collection the static discount writers use.
            dc.codigoDesconto2 = ""; dc.valorDesconto2 = ""; dc.dataDesconto2 = "";
            dc.codigoDesconto3 = ""; dc.valorDesconto3 = ""; dc.dataDesconto3 = "";
            foreach (var mc in doc.MeusCampos)
            {
                switch (mc.Nome)
                {
                    case "CodigoDesconto2": dc.codigoDesconto2 = mc.Valor.ToString(); break;
                    case "ValorDesconto2": dc.valorDesconto2 = mc.Valor.ToString(); break;
                    case "DataLimiteDesconto2": dc.dataDesconto2 = mc.Valor.ToString(); break;
                }
                // Runs on every pass of the loop, so while DescontoPorDiaDeAntecipacao is true the
                // final code is always codigoDescontoPorDiaAntecipacao, whatever CodigoDesconto2
                // entry was read. If MeusCampos is empty, the loop never runs and the code stays
                // "".
                dc.codigoDesconto2 = DescontoPorDiaDeAntecipacao ? dc.codigoDescontoPorDiaAntecipacao : dc.codigoDesconto2;

                if (DescontoAvancado3Enum == TipoDeDescontoAvancadoEnum.Nenhum)
                {
                    // Skips only the discount 3 switch for this entry. The discount 2 fields above
                    // are still read, and the discount 3 fields keep the "" set at the start.
                    continue;
                }
                switch (mc.Nome)
                {
                    case "CodigoDesconto3": dc.codigoDesconto3 = mc.Valor.ToString(); break;
                    case "ValorDesconto3": dc.valorDesconto3 = mc.Valor.ToString(); break;
                    case "DataLimiteDesconto3": dc.dataDesconto3 = mc.Valor.ToString(); break;
                }
                // Same override as for discount 2, but reached only when DescontoAvancado3Enum is
                // not Nenhum.
                dc.codigoDesconto3 = DescontoPorDiaDeAntecipacao ? dc.codigoDescontoPorDiaAntecipacao : dc.codigoDesconto3;
            }

        }

        /// <summary>
        /// Coloca os codigos de descontos 2 e 3 
        /// </summary>
        /// <param name="novaLinha"></param>
        /// <param name="documento"></param>
        /// <returns></returns>
        internal static string InsertDiscountLine(string novaLinha, IDocumentoCobranca documento)
        {
            string desconto2 = string.Empty;
            string valorDesconto2 = string.Empty;
            string dataDesconto2 = string.Empty;
            string desconto3 = string.Empty;
            string valorDesconto3 = string.Empty;
            string dataDesconto3 = string.Empty;

            // Collects all six discount values from MeusDados. Later entries with the same name
            // overwrite earlier ones.
            foreach (var meuDado in documento.MeusDados)
            {
                switch (meuDado.Nome)
                {
                    case "CodigoDesconto2": desconto2 = meuDado.Valor; break;
                    case "ValorDesconto2": valorDesconto2 = meuDado.Valor; break;
                    case "DataLimiteDesconto2": dataDesconto2 = meuDado.Valor; break;
                    case "CodigoDesconto3": desconto3 = meuDado.Valor; break;
                    case "ValorDesconto3": valorDesconto3 = meuDado.Valor; break;
                    case "DataLimiteDesconto3": dataDesconto3 = meuDado.Valor; break;
                }
            }
            //Quando o valor do desconto 2 é Nulo, então não deve mandar desconto.
            if (!String.IsNullOrEmpty(valorDesconto2))
            {
                // Only one discount is written, and discount 2 takes precedence. Discount 3 is
                // used only when ValorDesconto2 is empty, and the line is unchanged when both are
                // empty.
                valorDesconto2 = valorDesconto2.RemoveCharacter(".,", "").PadLeft(15, '0');
                // Removing '/' from a date such as "10/05/2024" gives the eight characters
                // "10052024" for positions 143 to 150.
                dataDesconto2 = dataDesconto2.RemoveCharacter("/", "");
                // The code goes into the single position 142 as read, with no padding or length
                // check.
                novaLinha = novaLinha.InsertWithRemove(142, 142, desconto2);
                novaLinha = novaLinha.InsertWithRemove(143, 150, dataDesconto2);
                novaLinha = novaLinha.InsertWithRemove(151, 165, valorDesconto2);
            }
            else if (!String.IsNullOrEmpty(valorDesconto3))
            {
                // Fills the same three fields, at positions 142 to 165, as the discount 2 branch,
                // using the discount 3 values.
                valorDesconto3 = valorDesconto3.RemoveCharacter(".,", "").PadLeft(15, '0');
                dataDesconto3 = dataDesconto3.RemoveCharacter("/", "");
                novaLinha = novaLinha.InsertWithRemove(142, 142, desconto3);
                novaLinha = novaLinha.InsertWithRemove(143, 150, dataDesconto3);
                novaLinha = novaLinha.InsertWithRemove(151, 165, valorDesconto3);
            }
            return novaLinha;
        }

        private string AppendFiscalNoteLine(string linha, ref Cnab444BradescoState c)
        {
            var novaLinha = linha;
            // The key must be read before the index moves. GetFirstFiscalNoteKey reads
            // DocumentosCobranca at the current c.indiceDetalhe.
            var codigoDesconto = GetFirstFiscalNoteKey(ref c);
            if (!String.IsNullOrEmpty(codigoDesconto))
                novaLinha += codigoDesconto;
            // The index advances whether or not a key was appended, so one call consumes exactly
            // one document.
            c.indiceDetalhe = c.indiceDetalhe + 1;
            return novaLinha;
        }

        private string GetFirstFiscalNoteKey(ref Cnab444BradescoState c)
        {
            DocumentoCobranca doc = DocumentosCobranca[c.indiceDetalhe];
            INotaFiscal nf = doc.NotasFiscais.FirstOrDefault();
            // FirstOrDefault gives null when NotasFiscais is empty, and the null-conditional then
            // yields null instead of throwing. Only the first note's key is used.
            return nf?.Chave;
        }

        private static string BuildFactorHeaderLine(string linha, ref ApoioSecuritizadoraState c)
        {
            // The first eleven characters, at indexes 0 to 10, are written back over positions 1
            // to 11 of the same line.
            var novaLinha = linha.Substring(0, 11);
            novaLinha = linha.InsertWithRemove(1, 11, novaLinha);
            // "FACTORCLIENTE" has thirteen letters, so PadLeft(15) adds two leading spaces to fill
            // positions 12 to 26.
            novaLinha = novaLinha.InsertWithRemove(12, 26, "FACTORCLIENTE".PadLeft(15));
            novaLinha = novaLinha.InsertWithRemove(27, 76, " ".PadRight(50));
            novaLinha = novaLinha.InsertWithRemove(77, 79, "EJS");
            // Positions 80 to 394 become 315 spaces, so nothing from the incoming line survives
            // there.
            novaLinha = novaLinha.InsertWithRemove(80, 394, " ".PadRight(315));
            // The sequence number is the count of lines already stored plus one, formatted to six
            // digits. With no stored lines this writes "000001". The header must be built before
            // it is added to c.novasLinha.
            novaLinha = novaLinha.InsertWithRemove(395, 400, (c.novasLinha.Count + 1).ToString("000000"));
            return novaLinha;
        }

        private static string BuildDetailRecordLine(string linha, ref ApoioSecuritizadoraState c)
        {
            // Uses c.indiceDetahe to pick the document. Calls must follow the order of
            // c.conta.DocumentosCobranca, since the index advances at the end.
            IDocumentoCobranca documentoBoleto = c.conta.DocumentosCobranca[c.indiceDetahe];
            string novaLinha = linha.InsertWithRemove(1, 1, linha.Substring(0, 1));
            string novaLinha2 = "02";
            novaLinha = novaLinha.InsertWithRemove(2, 3, novaLinha2);
            // Removes '.', '-' and '/' from the CNPJ/CPF and left-pads with zeros to fourteen
            // digits.
            novaLinha = novaLinha.InsertWithRemove(4, 17, c.conta.CnpjCpfCedente.RemoveCharacter(".-/", "").PadLeft(14, '0'));
            novaLinha = novaLinha.InsertWithRemove(18, 37, " ".PadRight(20));
            // PadRight then Substring(0, 25) forces exactly 25 characters, cutting long values and
            // space-filling short ones. The other text fields below use the same pattern with
            // their own widths.
            novaLinha = novaLinha.InsertWithRemove(38, 62, documentoBoleto.NumeroControle.PadRight(25).Substring(0, 25));
            // Left-pads with zeros and keeps the leftmost eleven characters. "4321" becomes
            // "00000004321".
            novaLinha = novaLinha.InsertWithRemove(63, 73, documentoBoleto.NossoNumero.PadLeft(11, '0').Substring(0, 11));
            novaLinha = novaLinha.InsertWithRemove(74, 107, " ".PadRight(34));
            novaLinha = novaLinha.InsertWithRemove(108, 110, " ".PadRight(3));
            novaLinha = novaLinha.InsertWithRemove(111, 120, documentoBoleto.NumeroDocumento.PadRight(10).Substring(0, 10));
            // Dates are written as ddMMyy. For example, a due date of 5 March 2024 becomes
            // "050324".
            novaLinha = novaLinha.InsertWithRemove(121, 126, documentoBoleto.DataVencimento.To<DateTime>().ToString("ddMMyy"));
            // "N2" formats with two decimals and the current culture's separators. Stripping both
            // '.' and ',' leaves the amount in cents under a culture using those separators. For
            // example, 1234.5 gives "1,234.50", then "123450", then "0000000123450".
            novaLinha = novaLinha.InsertWithRemove(127, 139, documentoBoleto.ValorDocumento.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(13, '0'));
            novaLinha = novaLinha.InsertWithRemove(140, 147, " ".PadRight(8));
            novaLinha = novaLinha.InsertWithRemove(148, 149, documentoBoleto.TipoDocumentoCobranca.PadLeft(2, '0'));
            novaLinha = novaLinha.InsertWithRemove(150, 150, " ");
            novaLinha = novaLinha.InsertWithRemove(151, 156, documentoBoleto.DataDocumento.To<DateTime>().ToString("ddMMyy"));
            novaLinha = novaLinha.InsertWithRemove(157, 166, documentoBoleto.NumeroDocumento.PadRight(10).Substring(0, 10));
            novaLinha = novaLinha.InsertWithRemove(167, 173, " ".PadRight(7));
            // An empty DataLimiteDesconto writes "000000" instead of parsing a date.
            string novaLinha3 = !string.IsNullOrEmpty(documentoBoleto.DataLimiteDesconto) ? documentoBoleto.DataLimiteDesconto.To<DateTime>().ToString("ddMMyy") : "000000";
            novaLinha = novaLinha.InsertWithRemove(174, 179, novaLinha3);
            // Formats the discount amount the same way as the document value, into thirteen digits
            // at positions 180 to 192.
            novaLinha = novaLinha.InsertWithRemove(180, 192, documentoBoleto.ValorDesconto.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(13, '0'));
            novaLinha = novaLinha.InsertWithRemove(193, 218, " ".PadRight(26));
            // When CPFSacado is filled, both the code and the number come from the CPF branch.
            // Otherwise the code is "02" and the CNPJ is used.
            string novaLinha4 = !string.IsNullOrEmpty(documentoBoleto.CPFSacado) ? CodigoAcaoRemessaItauInclusao : "02";
            string novaLinha5 = !string.IsNullOrEmpty(documentoBoleto.CPFSacado) ? documentoBoleto.CPFSacado : documentoBoleto.CNPJSacado;
            novaLinha = novaLinha.InsertWithRemove(219, 220, novaLinha4);
            // Removes '.', '/' and '-' and left-pads the document number to fourteen digits.
            novaLinha = novaLinha.InsertWithRemove(221, 234, novaLinha5.RemoveCharacter("./-", "").PadLeft(14, '0'));
            // Like the neighbouring fields, the name is padded and cut to 40 characters.
            novaLinha = novaLinha.InsertWithRemove(235, 274, documentoBoleto.NomeSacado.PadRight(40).Substring(0, 40));
            novaLinha = novaLinha.InsertWithRemove(275, 314, documentoBoleto.EnderecoSacado.PadRight(40).Substring(0, 40));
            novaLinha = novaLinha.InsertWithRemove(315, 326, documentoBoleto.BairroSacado.PadRight(12).Substring(0, 12));
            // The postal code is only left-padded to eight. A longer value is not cut.
            novaLinha = novaLinha.InsertWithRemove(327, 334, documentoBoleto.CepSacado.PadLeft(8, '0'));
            novaLinha = novaLinha.InsertWithRemove(335, 349, documentoBoleto.CidadeSacado.PadRight(15).Substring(0, 15));
            // The state code is right-padded to two characters and is not cut.
            novaLinha = novaLinha.InsertWithRemove(350, 351, documentoBoleto.EstadoSacado.PadRight(2));
            novaLinha = novaLinha.InsertWithRemove(352, 367, " ".PadRight(16));
            novaLinha = novaLinha.InsertWithRemove(368, 394, " ".PadRight(27).Substring(0, 27));
            // Uses the same count-plus-one numbering as the header. Each built line must be added
            // to c.novasLinha before the next builder runs, or two lines would share a number.
            novaLinha = novaLinha.InsertWithRemove(395, 400, (c.novasLinha.Count + 1).ToString("000000"));
            // Advancing here makes the next call use the following document.
            c.indiceDetahe++;
            return novaLinha;
        }

        private static string BuildTrailerLine(string linha, ref ApoioSecuritizadoraState c)
        {
            // The trailer has "9" at position 1, 393 spaces at positions 2 to 394, and the running
            // sequence number.
            var novaLinha = linha.InsertWithRemove(1, 1, "9");
            novaLinha = novaLinha.InsertWithRemove(2, 394, " ".PadRight(393));
            // With a header and two detail lines already stored, the count is 3 and this writes
            // "000004".
            novaLinha = novaLinha.InsertWithRemove(395, 400, (c.novasLinha.Count + 1).ToString("000000"));
            return novaLinha;
        }

        private int GetInstallmentNumber(ref DueDateContext c)
        {
            // Reads the installment number of the document at c.indiceDetalhe without advancing
            // the index.
            DocumentoCobranca doc = DocumentosCobranca[c.indiceDetalhe];
            return doc.NumeroDaParcelaDoCarne;
        }

        private DateTime ParseDueDateAndStore(string linha, ref DueDateContext c)
        {
            // Eight characters starting at zero-based index 77 are read as ddMMyyyy. For example
            // "05072024" gives day 5, month 7 and year 2024 directly, with no two-digit year
            // expansion.
            string dataTexto = linha.Substring(77, 8);
            int ano = dataTexto.Substring(4, 4).To<int>();
            int mes = dataTexto.Substring(2, 2).To<int>();
            int dia = dataTexto.Substring(0, 2).To<int>();
            DateTime vencimento = new DateTime(ano, mes, dia);
            // The parsed date is kept in the shared context as well as returned, so later steps
            // can read it from c.dataDeVenciomento.
            c.dataDeVenciomento = vencimento;
            return vencimento;
        }  
        #endregion
    }
}
