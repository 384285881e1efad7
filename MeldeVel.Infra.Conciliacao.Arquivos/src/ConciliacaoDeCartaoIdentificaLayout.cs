/*
 * Works out which card reconciliation layout a file uses by finding its header line and mapping
 * that header to a layout code. The public method builds a FileHelpers MultiRecordEngine whose
 * record selector, CustomRecordSelector, tests each line against provider-specific text and column
 * rules. It returns a header type for the first line that matches, and the Identificado flag then
 * makes it return null for every later line, so the read yields at most one header object.
 * ObterOpcaoDeExtrato turns that object's exact type, and for Ralnodex and Sipag one of its
 * fields, into a code string. That code is matched against CodigoDoLayout of the layouts the
 * injected service returns. Identificado is instance state written by the selector callback, so it
 * must be reset before every read, and concurrent calls on one instance share it.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex.V3;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V12;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._01Venda;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._02Pagamento;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._03Antecipacao;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._01Venda;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._02Pagamento;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._03Antecipacao;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.Gold.V16B;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
{
    /// <summary>
    /// Each call reads a file, detects its header, and resolves a layout. Adding a provider means
    /// keeping three places in step: the engine's type list, a selector rule, and a code in
    /// ObterOpcaoDeExtrato.
    /// </summary>
    public class ConciliacaoDeCartaoIdentificaLayout : IConciliacaoDeCartaoIdentificaLayout
    {
        /// <summary>
        /// Supplies the candidate layouts. The detected code is matched against their
        /// CodigoDoLayout.
        /// </summary>
        private readonly IServicoDeLayoutDeConciliacaoDeCartao _servicoDeLayoutDeConciliacaoDeCartao;

        /// <summary>
        /// Stores the service only. No file is touched until IdentiLayoutDeConciliacaoDeCartao is
        /// called.
        /// </summary>
        public ConciliacaoDeCartaoIdentificaLayout(
            IServicoDeLayoutDeConciliacaoDeCartao servicoDeLayoutDeConciliacaoDeCartao)
        {
            _servicoDeLayoutDeConciliacaoDeCartao = servicoDeLayoutDeConciliacaoDeCartao;            
        }

        //HackAround classe nao thread safe
        public ILayoutDeConciliacaoDeCartao IdentiLayoutDeConciliacaoDeCartao(string nomeELocalDoArquivo)
        {
            // A new engine is built on every call. Its type list should include every header type
            // CustomRecordSelector can return, or the selector's choice has no registered record
            // class to parse into.
            var engine = new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof(Registro0HeaderDoArquivo),           //RALNODEX 012
                typeof(Registro0HeaderDoArquivoV13),        //RALNODEX 013
                typeof(Registro0HeaderDoArquivoV14),        //RALNODEX 014
                typeof(Registro0HeaderDoArquivoV15),        //RALNODEX 015
                typeof(Eefi030HeaderDoArquivo),             //REDECARD EEFI
                typeof(Eevc002HeaderDoArquivo),             //REDECARD EEVC
                typeof(Eevd00HeaderDoArquivo),              //REDECARD EEVD
                typeof(AccRegistro00HeaderDoArquivoVenda),  //ACC 003 Venda
                typeof(AccRegistro00HeaderDoArquivoPagamento),//ACC 003 Pagamento
                typeof(Amex0HeaderDoArquivoV3),             //AMERICAN EXPRESS 
                typeof(GetNet0HeaderArquivoV8),             //GET NET 8.0
                typeof(GetNet0HeaderArquivoV10),            //GET NET 10.0
                typeof(Pago0HeaderArquivoV107),             //PAGO 
                typeof(SafrapayA0HeaderArquivoV0017),       //Safrapay 001.7 
                typeof(SafrapayA0HeaderArquivoV0020),       //Safrapay 002.0 
                typeof(PagSeguro0HeaderVendaV200C), // PagSeguro 2.00c venda
                typeof(PagSeguro0HeaderPagamentoV200C), // PagSeguro 2.00c pagamento
                typeof(PagSeguro0HeaderAntecipacaoV200C), // PagSeguro 2.00c antecipacao
                typeof(PagSeguro0HeaderVendaV201), // PagSeguro 2.01 venda
                typeof(PagSeguro0HeaderPagamentoV201), // PagSeguro 2.01 pagamento
                typeof(PagSeguro0HeaderAntecipacaoV201), // PagSeguro 2.01 antecipacao
                typeof(SoftwareExpressValeCardA0HeaderV16B), // Software Express Vale Card 1.6b
                typeof(SoftwareExpressValeShopA0HeaderV16B),  //Software Express Vale Shop 1.6b
                typeof(SoftwareExpressCredSystemA0HeaderV16B),//Software Express Cred System 1.6b  
                typeof(SoftwareExpressGoldCardA0HeaderV16B),//Software Express Gold Card 1.6b
                typeof(SoftwareExpressFitCardA0HeaderV18A),//Software Express Fit Card 1.8a
                typeof(Equals00HeaderV41), // Equals 4.1
                typeof(LinxPayA0HeaderArquivoV16E), // LinxPay 001.6e
                typeof(LinxPayA0HeaderArquivoV17E), // LinxPay 001.7e
                typeof(LinxPayA0HeaderArquivoV40), // LinxPay 004.00
                typeof(LinxPayA0HeaderArquivoV402), // LinxPay 004.02
                typeof(Sorocred.V2C.SorocredHdHeaderV2C),//Sorocred
                typeof(EExtrato.V64.EExtrato0HeaderV64),//EExtrato
                typeof(WynkPayA0HeaderArquivoV0020),//WynkPay version 0020 
                typeof(BellunoA0HeaderArquivoV1),//Belluno
                typeof(Zoop.Registros.ZoopHeaderArquivoV1),//Zoop
                typeof(SoftwareExpress.SiTef.V43.SoftwareExpressSiTefHeaderV43),//Software Express SiTef ext 4.3
                typeof(Sipag.V704.SipagHeaderArquivoV704),
                typeof(GetNet0HeaderArquivoV101)//GET NET 10.1
                );
            // Must be reset before reading because the instance can be reused. If a previous call
            // left it true, the selector would return null for every line, linhas would be empty,
            // tipo null, the code empty, and the call would throw "Arquivo não identificado!" even
            // for a valid file.
            Identificado = false;
            // ReadFile passes every line through CustomRecordSelector. Lines it answers with null
            // are skipped, so linhas holds only the first recognized header, which need not be the
            // file's first line.
            object[] linhas = engine.ReadFile(nomeELocalDoArquivo);            
            // FirstOrDefault on the array gives null when no line matched. ObterOpcaoDeExtrato
            // turns that null into an empty code.
            var tipo = linhas.FirstOrDefault();            
            // The code depends on the exact runtime type of the header object, plus a parsed field
            // for Ralnodex and Sipag.
            var opcaoDeExtrato = ObterOpcaoDeExtrato(tipo);

            // Covers three cases: no header matched, a Ralnodex or Sipag header carried an option
            // value that is not mapped, or a header type has no rule in ObterOpcaoDeExtrato.
            if (opcaoDeExtrato == string.Empty) throw new Exception("Arquivo não identificado!");

            // The first layout whose CodigoDoLayout equals the code wins. If none matches,
            // FirstOrDefault yields null, and that null is returned to the caller rather than
            // raising an error. For example, the code "EEVC" picks whichever layout is registered
            // under "EEVC".
            var layoutDeConciliacaoDeCartao =  _servicoDeLayoutDeConciliacaoDeCartao.ObterTodosLayouts().FirstOrDefault(x => x.CodigoDoLayout == opcaoDeExtrato);

            // May be null when the code is known here but no layout carries it.
            return layoutDeConciliacaoDeCartao;
        }

        /// <summary>
        /// Shared between the public method, which clears it, and the selector, which sets it on
        /// the first match and then stops matching. It is public and settable, so outside code can
        /// change it between calls too.
        /// </summary>
        public bool Identificado { get; set; }

        /// <summary>
        /// Turns the identified header type, plus for Ralnodex and Sipag a field from it, into the
        /// CodigoDoLayout key. Types are compared exactly, so subclasses of a header do not match.
        /// Codes must stay unique across providers; for example PagSeguro 2.00c antecipacao returns
        /// "03", the same code as Ralnodex 012 option 03.
        /// </summary>
        private static string ObterOpcaoDeExtrato(object objTipo)
        {
            // Covers a file where no line produced a header, so linhas was empty.
            if (objTipo == null) return string.Empty;

                // Ralnodex 012 keeps the bare option code, for example "03", while later versions add
                // a suffix such as "03V13". Option "05" is not mapped for 012, so it falls through
                // to an empty result.
                if (objTipo.GetType() == typeof(Registro0HeaderDoArquivo))//  RALNODEX 012               
            {
                // The exact type check above means the as-cast cannot yield null here. An
                // OpcaoDeExtrato value outside the cases leaves the switch and falls through all
                // later checks to the empty result.
                switch ((objTipo as Registro0HeaderDoArquivo)?.OpcaoDeExtrato)
                {
                    case "03":
                        return "03";
                    case "04":
                        return "04";
                }
            }
            // Ralnodex 013 maps options 03, 04 and 05, each with a V13 suffix. For example,
            // OpcaoDeExtrato "05" gives "05V13".
            if (objTipo.GetType() == typeof(Registro0HeaderDoArquivoV13))//  RALNODEX 013
            {
                switch ((objTipo as Registro0HeaderDoArquivoV13)?.OpcaoDeExtrato)
                {
                    case "03":
                        return "03V13";
                    case "04":
                        return "04V13";
                    case "05":
                        return "05V13";
                }
            }
            // Same mapping as 013, with a V14 suffix. For example, "04" gives "04V14".
            if (objTipo.GetType() == typeof(Registro0HeaderDoArquivoV14))//  RALNODEX 014
            {
                switch ((objTipo as Registro0HeaderDoArquivoV14)?.OpcaoDeExtrato)
                {
                    case "03":
                        return "03V14";
                    case "04":
                        return "04V14";
                    case "05":
                        return "05V14";
                }
            }
            // Every block compares an exact type, so at most one block can apply, and the position
            // of this Sipag check among the Ralnodex ones does not change any result.
            if (objTipo.GetType() == typeof(Sipag.V704.SipagHeaderArquivoV704))
            {
                // TipoArquivo must match one of the two texts exactly, case and accents included.
                // Any other value returns an empty code.
                switch ((objTipo as Sipag.V704.SipagHeaderArquivoV704)?.TipoArquivo)
                {
                    case "Movimento de Vendas":
                        return "V7.0.4V";
                    case "Movimento Financeiro":
                        return "V7.0.4P";
                }
            }                    
            // Same mapping as 013 and 014, with a V15 suffix.
            if (objTipo.GetType() == typeof(Registro0HeaderDoArquivoV15))//  RALNODEX 015
            {
                switch ((objTipo as Registro0HeaderDoArquivoV15)?.OpcaoDeExtrato)
                {
                    case "03":
                        return "03V15";
                    case "04":
                        return "04V15";
                    case "05":
                        return "05V15";
                }
            }              
            // From here on the header type alone fixes the code, so no field of the parsed header
            // is read.
            if (objTipo.GetType() == typeof(Eefi030HeaderDoArquivo))//  Redecard EEFI               
                return "EEFI";
            if (objTipo.GetType() == typeof(Eevc002HeaderDoArquivo))//  Redecard EEVC                
                return "EEVC";
            if (objTipo.GetType() == typeof(Eevd00HeaderDoArquivo))//   Redecard EEVD                
                return "EEVD";
            if (objTipo.GetType() == typeof(AccRegistro00HeaderDoArquivoVenda))// ACC003 Venda               
                return "ACC_003V";
            if (objTipo.GetType() == typeof(AccRegistro00HeaderDoArquivoPagamento))// ACC003 Pagamento               
                return "ACC_003P";
            if (objTipo.GetType() == typeof(Amex0HeaderDoArquivoV3))// Amex003             
                return "V3.0";
            if (objTipo.GetType() == typeof(GetNet0HeaderArquivoV8))// GetNet Version 8.0             
                return "V8.0";
            // GetNet 10.0 and 10.1 use distinct codes, "V.10" and "V.10.1". The selector decides
            // which one a file gets.
            if (objTipo.GetType() == typeof(GetNet0HeaderArquivoV10))// GetNet Version 10.0             
                return "V.10";
            if (objTipo.GetType() == typeof(GetNet0HeaderArquivoV101))// GetNet Version 10.1             
                return "V.10.1";
            if (objTipo.GetType() == typeof(Pago0HeaderArquivoV107))// PAGO Version 1.07             
                return "V1.07";
            if (objTipo.GetType() == typeof(SafrapayA0HeaderArquivoV0017))// Safrapay 001.7             
                return "V001.7";
            if (objTipo.GetType() == typeof(SafrapayA0HeaderArquivoV0020))// Safrapay 002.0             
                return "V002.0";
            // PagSeguro 2.00c uses bare codes "01" to "03", while 2.01 appends "V01".
            if (objTipo.GetType() == typeof(PagSeguro0HeaderVendaV200C))//PagSeguro v2.00c             
                return "01";
            if (objTipo.GetType() == typeof(PagSeguro0HeaderPagamentoV200C))//PagSeguro v2.00c             
                return "02";
            if (objTipo.GetType() == typeof(PagSeguro0HeaderAntecipacaoV200C))//PagSeguro v2.00c             
                return "03";
            if (objTipo.GetType() == typeof(PagSeguro0HeaderVendaV201))//PagSeguro v2.01
                return "01V01";
            if (objTipo.GetType() == typeof(PagSeguro0HeaderPagamentoV201))//PagSeguro v2.01
                return "02V01";
            if (objTipo.GetType() == typeof(PagSeguro0HeaderAntecipacaoV201))//PagSeguro v2.01
                return "03V01";
            if (objTipo.GetType() == typeof(SoftwareExpressValeCardA0HeaderV16B))//Software Express versao 1.6b Vale card             
                return "VC1.6b";
            // The code comes from a constant in TipoOpcaoExtratoSoftwareExpress rather than a
            // literal. Its value is defined there, and it must equal the CodigoDoLayout of the
            // matching layout.
            if (objTipo.GetType() == typeof(SoftwareExpress.SiTef.V43.SoftwareExpressSiTefHeaderV43))//Software Express versao 4.3             
                return TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress43SiTef;
            if (objTipo.GetType() == typeof(SoftwareExpressValeShopA0HeaderV16B))//Software Express versao 1.6b Vale Shop             
                return "VS1.6b";
            if (objTipo.GetType() == typeof(SoftwareExpressCredSystemA0HeaderV16B))//Software Express versao 1.6b Credito cred system             
                return "CS1.6b";
            if (objTipo.GetType() == typeof(SoftwareExpressGoldCardA0HeaderV16B))//Software Express versao 1.6b GoldCard             
                return TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress16BGoldCard;
            if (objTipo.GetType() == typeof(SoftwareExpressFitCardA0HeaderV18A))//Software Express versao 1.8a FitCard             
                return TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress18AFitCard;
            if (objTipo.GetType() == typeof(LinxPayA0HeaderArquivoV16E))//LinxPay versao 001.6e                 
                return "001.6e";
            if (objTipo.GetType() == typeof(LinxPayA0HeaderArquivoV17E))//LinxPay versao 001.7e                 
                return "001.7e";
            if (objTipo.GetType() == typeof(LinxPayA0HeaderArquivoV40))//LinxPay versao 004.00                 
                return "004.00";
            if (objTipo.GetType() == typeof(LinxPayA0HeaderArquivoV402))//LinxPay versao 004.02                 
                return "004.02";
            if (objTipo.GetType() == typeof(Equals00HeaderV41))//Equals versao 4.1                 
                return "V4.1";
            if (objTipo.GetType() == typeof(Sorocred.V2C.SorocredHdHeaderV2C))//  Sorocred                
                return "SC2C";
            if (objTipo.GetType() == typeof(EExtrato.V64.EExtrato0HeaderV64))// EExtrato versao 6.4                 
                return "EEX64";
            if (objTipo.GetType() == typeof(WynkPayA0HeaderArquivoV0020))//wynkpay versao 002.0                 
                return "VW002.0";
            if (objTipo.GetType() == typeof(BellunoA0HeaderArquivoV1))//Belluno versao 1                 
                return "VB000001";
            if (objTipo.GetType() == typeof(Zoop.Registros.ZoopHeaderArquivoV1))// Zoop 1.4.5                 
                return "V1.4.5";

            // Reached for a header type that has no block above, or for a Ralnodex or Sipag field
            // value outside its switch. The caller then throws.
            return string.Empty;
        }

        /// <summary>
        /// FileHelpers calls this for each line, in file order, to pick the record class. The rules
        /// are tried top to bottom and the first one that matches wins, so a line that fits several
        /// rules is decided by their order.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Once a header has been found, every further line is skipped. This is why the read
            // returns at most one object.
            if (Identificado) return null;

            // Redecard EEVD headers start with the comma-separated "00,". Substring(0, 3) needs a
            // line of at least three characters.
            if (recordString.Substring(0, 3).Equals("00,") && recordString.Contains("EEVD"))//redecard EEVD
            {
                Identificado = true;
                return typeof(Eevd00HeaderDoArquivo);
            }
            // EEVC and EEFI are both recognized by a record-code prefix plus the file-type name
            // anywhere in the line.
            if (recordString.StartsWith("002") && recordString.Contains("EEVC"))//redecard EEVC
            {
                Identificado = true;
                return typeof(Eevc002HeaderDoArquivo);
            }


            if (recordString.StartsWith("030") && recordString.Contains("EEFI"))//redecard EEFI
            {
                Identificado = true;
                return typeof(Eefi030HeaderDoArquivo);
            }


            // Substring(70, 3) throws ArgumentOutOfRangeException when the line is shorter than 73
            // characters. An unmatched short line that starts with "0" and contains "RALNODEX03"
            // therefore fails the whole read instead of being skipped. The V12 rule takes any
            // version field other than 013, 014 or 015.
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX03") && !recordString.Substring(70, 3).Equals("013")
                && !recordString.Substring(70, 3).Equals("014") && !recordString.Substring(70, 3).Equals("015"))
            {//Ralnodex V12 RALNODEX03
                Identificado = true;
                return typeof(Registro0HeaderDoArquivo);
            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX03") && recordString.Substring(70, 3).Equals("013"))
            {//Ralnodex V13 RALNODEX03
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV13);
            }

            // The RALNODEX text in the line only chooses among these rules. The layout code is
            // later built from the parsed OpcaoDeExtrato field, not from this text.
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX04") && !recordString.Substring(70, 3).Equals("013")
                && !recordString.Substring(70, 3).Equals("014") && !recordString.Substring(70, 3).Equals("015"))
            {//Ralnodex V12 RALNODEX04
                Identificado = true;
                return typeof(Registro0HeaderDoArquivo);

            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX04") && recordString.Substring(70, 3).Equals("013"))
            {//Ralnodex V13 RALNODEX04
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV13);

            }
            // There is no V12 rule for RALNODEX05, so a RALNODEX05 header whose version field is not
            // 013, 014 or 015 falls through to the later rules.
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX05") && recordString.Substring(70, 3).Equals("013"))
            {//Ralnodex V13 RALNODEX05
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV13);
            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX03") && recordString.Substring(70, 3).Equals("014"))
            {//Ralnodex V14 RALNODEX03
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV14);
            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX04") && recordString.Substring(70, 3).Equals("014"))
            {//Ralnodex V14 RALNODEX04
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV14);

            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX05") && recordString.Substring(70, 3).Equals("014"))
            {//Ralnodex V14 RALNODEX05
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV14);
            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX03") && recordString.Substring(70, 3).Equals("015"))
            {//Ralnodex V15 RALNODEX03
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV15);
            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX04") && recordString.Substring(70, 3).Equals("015"))
            {//Ralnodex V15 RALNODEX04
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV15);

            }
            if (recordString.StartsWith("0") && recordString.Contains("RALNODEX05") && recordString.Substring(70, 3).Equals("015"))
            {//Ralnodex V15 RALNODEX05
                Identificado = true;
                return typeof(Registro0HeaderDoArquivoV15);
            }
            // The three GetNet rules all require a line starting with "0" that contains
            // "CEADM100", and they differ in the version text they look for.
            if (recordString.StartsWith("0") && recordString.Contains("CEADM100") && recordString.Contains("SANT. V.8.0 400 BYTES"))//GetNet versao 8.0 
            {
                Identificado = true;
                return typeof(GetNet0HeaderArquivoV8);
            }
            // Tested before the 10.0 rule. "V.10.1 400 BYTES" does not contain "V.10 400 BYTES",
            // so order matters here only for the length test below.
            if (recordString.StartsWith("0") && recordString.Contains("CEADM100") && recordString.Contains("V.10.1 400 BYTES"))//GetNet versao 10.1 
            {
                Identificado = true;
                return typeof(GetNet0HeaderArquivoV101);
            }

            // Besides the 10.0 and 9.0 texts, any CEADM100 header exactly 200 characters long is
            // treated as 10.0. Such a line that also carries the 8.0 or 10.1 text has already been
            // taken by the rules above.
            if (recordString.StartsWith("0") && recordString.Contains("CEADM100") && (recordString.Contains("V.10 400 BYTES")||recordString.Contains("V.9.0 400 BYTES") || recordString.Count() ==200) )//GetNet versao 10.0 
            {
                Identificado = true;
                return typeof(GetNet0HeaderArquivoV10);
            }                
            // A line starting with "0" and containing "PAGO SA" anywhere matches, whatever its
            // other content.
            if (recordString.StartsWith("0") && recordString.Contains("PAGO SA"))//PAGO versao 1.07
            {
                Identificado = true;
                return typeof(Pago0HeaderArquivoV107);
            }
            // Columns 2 to 6 hold the version, trimmed. Safrapay 002.0 and WynkPay 002.0 share the
            // version "002.0" and are told apart only by the company name in the line.
            if (recordString.StartsWith("A0") && recordString.Substring(2, 5).Trim().Equals("001.7") && recordString.Contains("SAFRA CREDENCIADORA"))//Safrapay versao 001.7
            {
                Identificado = true;
                return typeof(SafrapayA0HeaderArquivoV0017);
            }
            if (recordString.StartsWith("A0") && recordString.Substring(2, 5).Trim().Equals("002.0") && recordString.Contains("SAFRA CREDENCIADORA"))//Safrapay versao 002.0
            {
                Identificado = true;
                return typeof(SafrapayA0HeaderArquivoV0020);
            }
            if (recordString.StartsWith("A0") && recordString.Substring(2, 5).Trim().Equals("002.0") && recordString.Contains("WYNK PAY"))//WynkPay versao 002.0
            {
                Identificado = true;
                return typeof(WynkPayA0HeaderArquivoV0020);
            }
            // LinxPay reads six columns, 2 to 7, so versions such as "001.6e" fit. A Safrapay line
            // has "001.7" or "002.0" there and was caught above.
            if (recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("001.6e"))//LinxPay versao 001.6e
            {
                Identificado = true;
                return typeof(LinxPayA0HeaderArquivoV16E);
            }
            // Software Express lines carry the version in the "A0001.8a" prefix and the network
            // name within the 30 characters starting at column 28. That test needs a line of at
            // least 58 characters.
            if (recordString.StartsWith("A0001.8a") && recordString.Substring(28, 30).Contains("FITCARD"))//SoftExpress Fit v001.8
            {
                Identificado = true;
                return typeof(SoftwareExpressFitCardA0HeaderV18A);
            }
            if (recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("001.7e"))//LinxPay versao 001.7e
            {
                Identificado = true;
                return typeof(LinxPayA0HeaderArquivoV17E);
            }
            if (recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("004.00"))//LinxPay versao 004.00
            {
                Identificado = true;
                return typeof(LinxPayA0HeaderArquivoV40);
            }
            if (recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("004.02"))//LinxPay versao 004.02
            {
                Identificado = true;
                return typeof(LinxPayA0HeaderArquivoV402);
            }
            // "002.002c" does not contain "002.01", so 2.00c lines reach only the first three
            // PagSeguro rules. Each version is checked for venda, pagamento and antecipacao
            // through PAGSG01, PAGSG02 and PAGSG03.
            if (recordString.StartsWith("0") && recordString.Contains("PAGSG01") && recordString.Contains("002.002c"))//PagSeguro V200c venda
            {
                Identificado = true;
                return typeof(PagSeguro0HeaderVendaV200C);
            }
            if (recordString.StartsWith("0") && recordString.Contains("PAGSG02") && recordString.Contains("002.002c"))//PagSeguro V200c pagamento
            {
                Identificado = true;
                return typeof(PagSeguro0HeaderPagamentoV200C);
            }
            if (recordString.StartsWith("0") && recordString.Contains("PAGSG03") && recordString.Contains("002.002c"))//PagSeguro V200c antecipacao
            {
                Identificado = true;
                return typeof(PagSeguro0HeaderAntecipacaoV200C);
            }
            if (recordString.StartsWith("0") && recordString.Contains("PAGSG01") && recordString.Contains("002.01"))//PagSeguro V201 venda
            {
                Identificado = true;
                return typeof(PagSeguro0HeaderVendaV201);
            }
            if (recordString.StartsWith("0") && recordString.Contains("PAGSG02") && recordString.Contains("002.01"))//PagSeguro V201c pagamento
            {
                Identificado = true;
                return typeof(PagSeguro0HeaderPagamentoV201);
            }
            if (recordString.StartsWith("0") && recordString.Contains("PAGSG03") && recordString.Contains("002.01"))//PagSeguro V201c antecipacao
            {
                Identificado = true;
                return typeof(PagSeguro0HeaderAntecipacaoV201);
            }
            // Checked before the ACC rule, which also accepts any line starting with "00".
            if (recordString.StartsWith("00") && recordString.Contains("CRC-FIN-4.1"))//equals versao 4.1
            {
                Identificado = true;
                return typeof(Equals00HeaderV41);
            }
            // Columns 61 to 63 must read "003". The same header becomes the venda type when the
            // line contains "Vendas Conciliadas", and the pagamento type in every other case.
            if (recordString.StartsWith("00") && recordString.Substring(61, 3).Equals("003"))//ACC 003 venda
            {
                Identificado = true;
                return recordString.Contains("Vendas Conciliadas") ? typeof(AccRegistro00HeaderDoArquivoVenda) : typeof(AccRegistro00HeaderDoArquivoPagamento);
            }
            // All four 1.6b rules share the "A0001.6b" prefix and differ only in the network name
            // within columns 28 to 57. VALECARD is tested first.
            if (recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Contains("VALECARD")) //software Express 1.6b Vale Card
            {
                Identificado = true;
                return typeof(SoftwareExpressValeCardA0HeaderV16B);
            }
            if (recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Contains("TRIPAR"))//  software Express 1.6b Vale Shop
            {
                Identificado = true;
                return typeof(SoftwareExpressValeShopA0HeaderV16B);
            }
            if (recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Contains("CRED-SYSTEM")) //software Express 1.6b  Cred System
            {
                Identificado = true;
                return typeof(SoftwareExpressCredSystemA0HeaderV16B);
            }
            if (recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Contains("GOLDICARD"))  //  software Express 1.6b GOLD-CARD
            {
                Identificado = true;
                return typeof(SoftwareExpressGoldCardA0HeaderV16B);
            }

            // Strips double quotes for the rules below only. Reassigning the parameter changes
            // this local copy, while the engine still parses the original line.
            recordString = recordString.Replace("\"", "");
            // A semicolon-separated header whose first field is 0, as seen after quote removal,
            // and that mentions "V4.3" anywhere.
            if (recordString.StartsWith("0;") && recordString.Contains("V4.3"))//software Express SiTef  4.3
            {
                Identificado = true;
                return typeof(SoftwareExpress.SiTef.V43.SoftwareExpressSiTefHeaderV43);
            }
            // Columns 14 and 15 of the unquoted line must contain "02".
            if (recordString.Contains("HDSOROCRED") && recordString.Substring(14, 2).Contains("02"))//Sorocred          
            {
                Identificado = true;
                return typeof(Sorocred.V2C.SorocredHdHeaderV2C);
            }
            // Columns 1 to 3 of the unquoted line must hold "005".
            if (recordString.Contains("EEXTRATO") && recordString.Substring(1, 3).Contains("005"))//EExtrato Versão v0.6.4
            {
                Identificado = true;
                return typeof(EExtrato.V64.EExtrato0HeaderV64);
            }
            if (recordString.StartsWith("A0000001") && recordString.Substring(28, 30).Contains("BELLUNO"))
            {
                Identificado = true;
                return typeof(BellunoA0HeaderArquivoV1);
            }            
            // Zoop is recognized only by the "01.4.5" prefix of the unquoted line.
            if (recordString.StartsWith("01.4.5"))//Zoop versao 1.4.5
            {
                Identificado = true;
                return typeof(Zoop.Registros.ZoopHeaderArquivoV1);
            }
            // Files from this provider are matched by a "000" prefix and the case-sensitive text
            // "Sipag". The file kind is told apart later from TipoArquivo.
            if (recordString.Substring(0, 3).Equals("000") && recordString.Contains("Sipag"))//Sipag 7.0.4
            {
                Identificado = true;
                return typeof(Sipag.V704.SipagHeaderArquivoV704);
            }
            // Amex is the last rule and is tried only by reading fixed columns: "0,0" at 44 to 46,
            // "EXTRATO ELETR AMEX" at 71 to 88 and "V 3.0" at 102 to 106. Each failed check
            // returns null so the line is skipped, and a line must be at least 47 characters long
            // for the first check to be evaluated.
            if (!recordString.Substring(44, 3).Equals("0,0")) return null;
            if (!recordString.Substring(71, 18).Equals("EXTRATO ELETR AMEX")) return null;
            if (!recordString.Substring(102, 5).Equals("V 3.0")) return null;
            // Reached only when all three Amex columns match. Only then is the flag set, which
            // stops the selector for the rest of the file.
            Identificado = true;
            return typeof(Amex0HeaderDoArquivoV3);
        }
    }
}
