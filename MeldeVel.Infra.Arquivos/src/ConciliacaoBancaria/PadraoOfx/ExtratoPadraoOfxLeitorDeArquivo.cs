/*
 * Reads an OFX bank statement into ExtratoArquivo. A FileHelpers MultiRecordEngine sorts each line
 * through RecordSelector as a header, a tag line or a skipped line.
 * ConvertaListaDeRegistrosEmExtratoArquivo fills ExtratoArquivo from the file at
 * ExtratoArquivo.NomeLocalDoArquivo: ImportOfx turns the line-based SGML into a small XML tree,
 * and every STMTTRN plus the first BANKACCTFROM are converted into record objects. Per-bank rules
 * then derive branch and account, and one ExtratoTransacao per transaction is appended with a
 * positive amount and a separate debit or credit direction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.PadraoOfx.Registros;
using MeldeVel.Infra.Tipos.Formatadoess;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.PadraoOfx
{
    /// <summary>
    /// Leitor do Padrão OFX
    /// </summary>
    public class ExtratoPadraoOfxLeitorDeArquivo: ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// Turns each XML fragment into TransacaoPadraoOfx or TransacaoHeaderPadraoOfx through
        /// ConverteXmlParaObjeto; created once in the constructor.
        /// </summary>
        private readonly IConversor _conversor;

        /// <summary>
        /// Construtor
        /// </summary>
        public ExtratoPadraoOfxLeitorDeArquivo()
        {
            this._conversor = new Conversor();
            LayoutBancario = new ExtratoPadraoOfxLayout();
        }

        /// <summary>
        /// Converter a lista de registros em extrato
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        /// <returns></returns>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }

        /// <summary>
        /// Preencher lista de extrato
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var doc = new XmlDocument();
            // The XML comes from the file path in ExtratoArquivo.NomeLocalDoArquivo; ImportOfx
            // throws if that file is missing or empty.
            var str = ImportOfx.ToXElement(ExtratoArquivo.NomeLocalDoArquivo).ToString();
            doc.LoadXml(str);
            var xRoot = doc.DocumentElement;

            var transacoes = new List<TransacaoPadraoOfx>();

            // Each STMTTRN element becomes one TransacaoPadraoOfx, kept in file order.
            var nodo = xRoot.GetElementsByTagName("STMTTRN");
            foreach (XmlNode node in nodo)
            {
                TransacaoPadraoOfx transacao = _conversor.ConverteXmlParaObjeto<TransacaoPadraoOfx>(node.OuterXml);
                transacoes.Add(transacao);
            }
            
            // Only the first BANKACCTFROM is read, so a file with several accounts takes branch
            // and account from the first one.
            TransacaoHeaderPadraoOfx header = _conversor.ConverteXmlParaObjeto<TransacaoHeaderPadraoOfx>(xRoot.GetElementsByTagName("BANKACCTFROM").Item(0)?.OuterXml);
            // Leading zeros are trimmed first, so an all-zero DTSERVER counts as empty and falls
            // back to today's date.
            string dtServer = xRoot.GetElementsByTagName("DTSERVER").Item(0)?.InnerText.TrimStart('0');

            // The bank code loses its leading zeros and is re-padded to three digits: 0001 and 1
            // both become 001, while 10003 stays 10003. An empty or all-zero BANKID falls back to
            // ExtratoArquivo.Banco.
            string bancoVindoNoCodigoInterno = string.IsNullOrEmpty(header.CodigoBanco.TrimStart('0')) ? ExtratoArquivo.Banco : header.CodigoBanco.TrimStart('0').PadLeft(3, '0');
            if (string.IsNullOrEmpty(dtServer))
            {
                DateTime defaultData = DateTime.Today;
                ExtratoArquivo.DataDoArquivo = defaultData;
            }
            else
            {
                DateTime parsedDataServer;
                // A DTSERVER with a bracketed zone suffix was already cut to eight characters by
                // GetTagValue, so it matches yyyyMMdd; a value matching none of these patterns
                // throws.
                string[] formatRestrict = { "yyyyMMddHHmmss.fff", "yyyyMMdd", "yyyyMMddHHmmss" };
                if (DateTime.TryParseExact(dtServer, formatRestrict, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDataServer))
                {
                    ExtratoArquivo.DataDoArquivo = parsedDataServer;
                }
                else
                {
                    throw new Exception("Formato de data inválido");
                }
            }
            
            // Strips any directory part, keeping only the file name with its extension.
            ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
            // The bank code from the file takes precedence; BancoDoContrato is used only when that
            // code is blank.
            ExtratoArquivo.Banco = !string.IsNullOrEmpty(bancoVindoNoCodigoInterno?.Trim()) ? bancoVindoNoCodigoInterno?.Trim(): ExtratoArquivo.BancoDoContrato;            
            
            // When BRANCHID is empty and ACCTID has a slash, ACCTID carries both: 1234/56789 gives
            // branch 1234 and account 56789. Any text after a second slash is dropped.
            var contemConta = (string.IsNullOrEmpty(header.Agencia) && header.Conta.Contains("/"));
            var agenciaDoArquivo = contemConta ? header.Conta.Split('/')[0] : header.Agencia;
            var contaDoArquivo = contemConta ?  header.Conta.Split('/')[1] : header.Conta;

            // For bank 341, ACCTID holds branch, account and check digit together. For example,
            // 1234567890 gives branch 1234 and account 56789-0. An ACCTID shorter than 10 characters
            // is too short for these substrings and skips this rule.
            if (header.CodigoBanco.TrimStart('0') == "341" && header.Conta?.Length > 9)
            {
                var dv = $"{header.Conta.Substring(4, 5)}-{header.Conta.Substring(9, 1)}";
                agenciaDoArquivo = header.Conta.Substring(0, 4);
                contaDoArquivo = dv;
            }

            // Compares the untrimmed code, so BANKID must be exactly 033. The first four ACCTID
            // characters become the branch and the rest the account: 123456789 gives 1234 and
            // 56789. This runs after the slash split and replaces its result.
            if (header.CodigoBanco == "033")
            {
                var conta =  header.Conta.Substring(4);
                agenciaDoArquivo = header.Conta.Substring(0, 4);
                contaDoArquivo = conta;
            }

            if (header.CodigoBanco.TrimStart('0') == "208" )
            {
                // Drops the last character of whatever account the earlier steps produced: 567890
                // becomes 56789.
                contaDoArquivo = contaDoArquivo.Substring(0, contaDoArquivo.Length - 1);
            }
            
            //selecionando os extratos
            foreach (var lancamento in transacoes)
            {
                // DTPOSTED is cleaned by RemovaSimbolos, left-padded with zeros to at least eight
                // characters, cut to its first eight and read as yyyyMMdd. A null from that chain
                // gives DateTime.MinValue.
                DateTime dataPostagem = lancamento.DataPostagem.RemovaSimbolos()?.Trim().PadLeft(8, '0').Substring(0, 8).ConverteStringParaData("yyyyMMdd") ?? DateTime.MinValue;
                // The amount is read as a plain decimal, whatever the culture. For example, 123.45
                // stays 123.45, and a comma separator counts as a decimal point.
                var transacaoVal = decimal.Parse(lancamento.ValorTranscao.Replace(",", "."), CultureInfo.InvariantCulture);
                var transacao = Convert.ToDecimal(transacaoVal);
                
                // The stored amount is never negative; the direction goes in TipoLancamento
                // instead. For example, -50.00 becomes 50.00 with ehNegativo true.
                bool ehNegativo = transacao < 0;
                transacao =  ehNegativo ? (transacao * (-1)) : transacao;
                // Direction looked up by TRNTYPE in the layout's category table.
                var tipomov = ObtertipoDeLancamento(lancamento);

                bool temSerUsadoOvalorDoArquivo = false;
                // For bank 001 transfers the sign decides the direction, overriding the table's
                // debit for XFER: -200 is a debit and +200 a credit. TipoOperacaoVemDoArquivo
                // records that the direction came from the file. The code is compared untrimmed,
                // so it must be exactly 001.
                if (lancamento.TipoDeLancamento == "XFER" && header.CodigoBanco == "001")
                {
                    temSerUsadoOvalorDoArquivo = true;
                    tipomov = ehNegativo ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
                }

                // BancoOrigem holds the code derived from BANKID or the earlier
                // ExtratoArquivo.Banco, while Banco holds the value settled above. Every
                // transaction in the file gets the same branch and account.
                var extratoTransacao = new ExtratoTransacao
                {
                    TipoOcorrencia = lancamento.TipoDeLancamento,
                    DataLancamento = dataPostagem,
                    DataContabil = dataPostagem,
                    ValorLancamento = transacao,
                    BancoOrigem = bancoVindoNoCodigoInterno,
                    TipoLancamento = tipomov,
                    Banco = ExtratoArquivo.Banco,
                    Agencia = agenciaDoArquivo,
                    Conta = contaDoArquivo,
                    Historico = lancamento.Oberservacao,
                    Inscricao = string.Empty,
                    TipoOperacaoVemDoArquivo = temSerUsadoOvalorDoArquivo,
                    Documento = lancamento.CheckNum
                };

                    ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// Obter o tipo de lançamento se for debito ou credito
        /// </summary>
        /// <param name="lancamento"></param>
        /// <returns></returns>
        private int ObtertipoDeLancamento(TransacaoPadraoOfx lancamento)
        {
            // A null or blank type returns NaoInformado without a table lookup.
            var tipoLancamentoSux = lancamento.TipoDeLancamento?.Trim();
            
            if (string.IsNullOrEmpty(tipoLancamentoSux))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            // Builds a fresh table on each call and matches the untrimmed type exactly. A type not
            // in the table gives the default pair, whose Value is 0.
            var tipoLancamento = new ExtratoPadraoOfxLayout()
                .ObterSituacaoDasCategorias()?.FirstOrDefault(c => c.Key == lancamento.TipoDeLancamento).Value ?? ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return tipoLancamento;
        }

        /// <summary>
        /// Criar engine de leitura do arquivo
        /// </summary>
        /// <returns></returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector classifies each line as HeaderPadraoOfx or TagsPadraoOfx, the only
            // two record types this engine produces.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(HeaderPadraoOfx), typeof(TagsPadraoOfx));
        }

        /// <summary>
        /// Selecionar os registro por layout
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="recordString"></param>
        /// <returns></returns>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The header check runs first, so a blank line, which is listed in Cabecalhos, counts
            // as a header. A line with neither bracket gets a null type, which tells FileHelpers
            // to skip it.
            Type type1;
            if (ValidaSerForHeader(recordString, out type1)) return type1;
            if (ValidaTags(recordString, out var type2)) return type2;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        /// Validar se for o Header
        /// </summary>
        /// <param name="recordString"></param>
        /// <param name="type1"></param>
        /// <returns></returns>
        private bool ValidaSerForHeader(string recordString, out Type type1)
        {                       
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof (HeaderPadraoOfx);
                return true;
            }

            if (recordString == "\n" && recordString.Length < 0)
            {
                type1 = typeof (HeaderPadraoOfx);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// Verificar se o registro é o cabeçalho do arquivo
        /// </summary>
        /// <param name="recordString"></param>
        /// <returns></returns>
        private bool SeForHeaderDoArquivo(string recordString)
        {
            // Exact, case-sensitive whole-line match, so a header line with trailing spaces is not
            // a header and falls through to the tag check.
            return IndentificacaoHeader.Cabecalhos.Contains(recordString);

        }

        /// <summary>
        /// Validar se for os conteudo lançado nas Tags
        /// </summary>
        /// <param name="recordString"></param>
        /// <param name="type2"></param>
        /// <returns></returns>
        private bool ValidaTags(string recordString, out Type type2)
        {
            if (SeForTags(recordString))
            {
                type2 = typeof (TagsPadraoOfx);
                return true;
            }

            if (IgnoraLinhaSeNaoForTag(recordString))
            {
                type2 = null;
                return true;
            }

            type2 = null;
            return false;
        }

        /// <summary>
        /// Se a linha for tag dentro do XML
        /// </summary>
        /// <param name="recordString"></param>
        /// <returns></returns>
        private bool SeForTags(string recordString)
        {
            // A single < or > anywhere in the line is enough; the line need not be a well-formed
            // tag.
            return recordString.Contains("<") || recordString.Contains(">");
        }

        /// <summary>
        /// ignorar se não for tag dentro do XML
        /// </summary>
        /// <param name="recordString"></param>
        /// <returns></returns>
        private bool IgnoraLinhaSeNaoForTag(string recordString)
        {
            return !recordString.Contains("<") && !recordString.Contains(">");
        }
        
    }

    /// <summary>
    /// Turns line-based OFX SGML, one tag per line, into XML: a root holding DTSERVER, BANKACCTFROM
    /// with BANKID, BRANCHID and ACCTID, and one STMTTRN per transaction. Only lines containing the
    /// listed opening tags pass the filters, so closing tags and all other lines are ignored.
    /// </summary>
    public static class ImportOfx
    {
        public static XElement ToXElement(string pathToOfxFile)
        {
            if (!File.Exists(pathToOfxFile))
            {
                throw new FileNotFoundException();
            }

            var originalOfx = File.ReadAllLines(pathToOfxFile);

            // An empty file throws before any parsing.
            if (!originalOfx.Any())
                throw new Exception("Arquivo no formado Invalida!");

            // Account pass: only lines with these opening tags are kept, in file order.
            var filteredAccountTags = originalOfx
                                        .Where(line => line.Contains("<BANKID>")
                                        || line.Contains("<BRANCHID>")
                                        || line.Contains("<ACCTID>")
                                        || line.Contains("<DTSERVER>")
                                        || line.Contains("<BANKACCTFROM>")
                                        );

            var mainXElement = new XElement("root");
            XElement parentNode = null;

            foreach (var line in filteredAccountTags)
            {
                // DTSERVER becomes a root child holding its value and also becomes the current
                // parent, while BANKACCTFROM opens an empty parent. BANKID, BRANCHID and ACCTID
                // lines attach to whichever of the two was opened last, so line order decides
                // their placement.
                if (line.IndexOf("<DTSERVER>") != -1)
                {
                    parentNode = new XElement("DTSERVER");
                    parentNode.Value = GetTagValue(line);
                    mainXElement.Add(parentNode);
                }
                else if (line.IndexOf("<BANKACCTFROM>") != -1)
                {
                    parentNode = new XElement("BANKACCTFROM");
                    mainXElement.Add(parentNode);
                }
                else
                {
                    string name = GetTagName(line);

                    // A line starting with FID is stored under BANKID whatever its tag name; the
                    // List overload has no such rename.
                    if (line.StartsWith("FID"))
                        name = "BANKID";

                    var node = new XElement(name);
                    node.Value = GetTagValue(line);
                    parentNode.Add(node);
                }
            }

            // Transaction pass: each <STMTTRN> opens a new element on the root, and the tag lines
            // after it attach to it until the next <STMTTRN>. A </STMTTRN> line lacks the
            // <STMTTRN> substring, so it never matches.
            var filteredTxTags = originalOfx
                    .Where(line => line.Contains("<STMTTRN>")
                    || line.Contains("<TRNTYPE>")
                    || line.Contains("<DTPOSTED>")
                    || line.Contains("<TRNAMT>")
                    || line.Contains("<FITID>")
                    || line.Contains("<CHECKNUM>")
                    || line.Contains("<MEMO>")
                    || line.Contains("<REFNUM>")
            );

            XElement txParentElement = null;
            foreach (var line in filteredTxTags)
            {
                if (line.IndexOf("<STMTTRN>") != -1)
                {
                    txParentElement = new XElement("STMTTRN");
                    mainXElement.Add(txParentElement);
                }
                else
                {
                    string name = GetTagName(line);
                    var node = new XElement(name);
                    node.Value = GetTagValue(line);
                    txParentElement.Add(node);
                }
            }
            return mainXElement;
        }
        
        /// <summary>
        /// Same two passes over an in-memory list of lines, without the file check; an empty list
        /// throws.
        /// </summary>
        public static XElement ToXElement(List<string> tags)
        {
            if (!tags.Any())
                 throw new Exception("Arquivo no formado Invalida!");

            var originalOfx = tags;

            var filteredAccountTags = originalOfx
                                        .Where(line => line.Contains("<BANKID>")
                                        || line.Contains("<BRANCHID>")
                                        || line.Contains("<ACCTID>")
                                        || line.Contains("<DTSERVER>")
                                        || line.Contains("<BANKACCTFROM>")
                                        );

            var mainXElement = new XElement("root");
            XElement parentNode = null;

            foreach (var line in filteredAccountTags)
            {
                if (line.IndexOf("<DTSERVER>") != -1)
                {
                    parentNode = new XElement("DTSERVER");
                    parentNode.Value = GetTagValue(line);
                    mainXElement.Add(parentNode);
                }
                else if (line.IndexOf("<BANKACCTFROM>") != -1)
                {
                    parentNode = new XElement("BANKACCTFROM");
                    mainXElement.Add(parentNode);
                }
                else
                {
                    string name = GetTagName(line);
                    var node = new XElement(name);
                    node.Value = GetTagValue(line);
                    parentNode.Add(node);
                }
            }

            var filteredTxTags = originalOfx
                    .Where(line => line.Contains("<STMTTRN>")
                    || line.Contains("<TRNTYPE>")
                    || line.Contains("<DTPOSTED>")
                    || line.Contains("<TRNAMT>")
                    || line.Contains("<FITID>")
                    || line.Contains("<CHECKNUM>")
                    || line.Contains("<MEMO>")
                    || line.Contains("<REFNUM>")
            );

            XElement txParentElement = null;
            foreach (var line in filteredTxTags)
            {
                if (line.IndexOf("<STMTTRN>") != -1)
                {
                    txParentElement = new XElement("STMTTRN");
                    mainXElement.Add(txParentElement);
                }
                else
                {
                    string name = GetTagName(line);
                    var node = new XElement(name);
                    node.Value = GetTagValue(line);
                    txParentElement.Add(node);
                }
            }
            return mainXElement;
        }

        private static string GetTagName(string line)
        {
            // Returns the text between the first < and the first >: <TRNAMT>-50.00 gives TRNAMT.
            int begin = line.IndexOf("<") + 1;
            int end = line.IndexOf(">");
            end = end - begin;
            return line.Substring(begin, end);
        }

        private static string GetTagValue(string line)
        {
            // Takes the trimmed text after the first > and stops at a closing tag if the line has
            // one: <MEMO>PIX</MEMO> gives PIX. A value containing [ keeps only its first eight
            // characters, so a date with a bracketed zone suffix becomes yyyyMMdd. Every & is
            // removed.
            int begin = line.IndexOf(">") + 1;
            var val = line.Substring(begin).Trim();

            if (line.Contains("</"))
            {
                int endTagBegin = line.IndexOf("</");
                int newend = endTagBegin - begin;
                val = line.Substring(begin, newend).Trim();
            }

            if (val.IndexOf("[") != -1)
            {
                val = val.Substring(0, 8);
            }

            return val.Replace("&", "");
        }
    }

    public class IndentificacaoHeader
    {
        /// <summary>
        /// The exact lines that RecordSelector treats as OFX headers; the empty string makes blank
        /// lines headers too.
        /// </summary>
        public static List<string> Cabecalhos = new List<string>() {
           "OFXHEADER:100",
            "DATA:OFXSGML",
            "VERSION:102",
            "SECURITY:NONE",
            "SECURITY:TYPE1",
            "ENCODING:USASCII",
            "CHARSET:1252",
            "COMPRESSION:NONE",
            "OLDFILEUID:NONE",
            "NEWFILEUID:NONE",
            "ENCODING:UTF-8",
             ""
        };
    }
}
