/*
 * Rewrites fixed-width 400-column lines of a bank remittance file and parses parts of return
 * lines, one record at a time. Each step takes the incoming line and a ref state object: the
 * current collection document, the contract, the matched BillOfExchange record, and the lines
 * already emitted. It returns the changed line. Several steps advance a document index held in
 * that state, so they must run once per detail record in file order. Lookup steps store the
 * matched BillOfExchange in the state, so the instruction and invoice steps for that record have
 * to run after them. The InsertWithRemove ranges are paired throughout with zero-based Substring
 * offsets one lower, for example Substring(32, 20) with 33–52, so they read as one-based inclusive
 * columns.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;

using CobreBemX;

using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;

using Obberel.DI.B1.Documents;
using Obberel.Framework;

using SAPbobsCOM;

using static MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.BoletoBase;

#endregion

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        private static string ProssegintDetail(string linha, ref ProcessandoLinhaDetalheData b)
        {
            // b.linhaDetalheAtual selects the document. It moves forward only after a type "2"
            // line further down, so lines of other types reuse the same document.
            var documentoCobranca = b.conta.DocumentosCobranca[b.linhaDetalheAtual];

            // The record type is the single character at zero-based offset 352.
            var tipoDeRegistro = linha.Substring(352, 1);

            var newLine = linha;

            // The document's custom data is rebuilt for every line, and ProssegintDetail2 reads it
            // later. Dictionary.Add throws if two entries share a Nome.
            b.meusDadoAtual = new Dictionary<string, string>();
            foreach (IMeuDado meuDado in documentoCobranca.MeusDados) b.meusDadoAtual.Add(meuDado.Nome, meuDado.Valor);

            if (documentoCobranca.PercentualDesconto > 0 || documentoCobranca.ValorDesconto > 0)
            {
                // A percentage takes precedence over a fixed amount. For example, 5 percent of a
                // 200.00 document gives 10.00.
                var valorDesconto = documentoCobranca.PercentualDesconto > 0
                    ? (documentoCobranca.PercentualDesconto * documentoCobranca.ValorDocumento) / 100
                    : (double) documentoCobranca.ValorDesconto;

                var dataLimite = Convert.ToDateTime(documentoCobranca.DataLimiteDesconto);
                newLine = newLine.InsertWithRemove(174, 179, dataLimite.ToString("ddMMyy"));
                // N2 formatting followed by removal of both '.' and ',' leaves only digits under
                // any culture. For example, 1234.5 becomes "1,234.50", then "123450", then
                // "0000000123450".
                newLine = newLine.InsertWithRemove(180, 192, valorDesconto.ToString("N2")
                                                                          .Replace(".", "")
                                                                          .Replace(",", "")
                                                                          .PadLeft(13, '0'));
            }

            // Lines that are not type "2" get only the discount fields and leave the document
            // index unchanged.
            if (tipoDeRegistro != "2")
            {
                return newLine;
            }

            // The contract fine is written as 13 zero-padded digits with no separators. For
            // example, 2.5 becomes "250", then "0000000000250".
            var valorMulta = b.contract.Fine.ToString("N2")
                              .Replace(",", "")
                              .Replace(".", "");

            newLine = newLine.InsertWithRemove(360, 372, valorMulta.PadLeft(13, '0'));

            b.linhaDetalheAtual++;

            return newLine;
        }

        /// <summary>
        /// This depends on b.meusDadoAtual as filled by ProssegintDetail for the same document, so
        /// that method must run first. Second and third discounts come from custom data entries
        /// instead of document fields.
        /// </summary>
        private static string ProssegintDetail2(string linha, ref ProcessandoLinhaDetalheData b)
        {
            if (b.meusDadoAtual.ContainsKey("ValorDesconto2"))
            {
                // An entry "ValorDesconto2" needs a matching "DataLimiteDesconto2", otherwise the
                // dictionary indexer throws KeyNotFoundException.
                var dataLimite2 = Convert.ToDateTime(b.meusDadoAtual["DataLimiteDesconto2"]);
                // The stored text only has its separators removed, so "12,50" is written as
                // "0000000001250". It is not reformatted to two decimals.
                var valorDesconto2 = b.meusDadoAtual["ValorDesconto2"]
                                      .Replace(",", "")
                                      .Replace(".", "");

                linha = linha.InsertWithRemove(235, 240, dataLimite2.ToString("ddMMyy"));
                linha = linha.InsertWithRemove(241, 253, valorDesconto2.PadLeft(13, '0'));
            }

            if (b.meusDadoAtual.ContainsKey("ValorDesconto3"))
            {
                var dataLimite3 = Convert.ToDateTime(b.meusDadoAtual["DataLimiteDesconto3"]);
                var valorDesconto3 = b.meusDadoAtual["ValorDesconto3"]
                                      .Replace(",", "")
                                      .Replace(".", "");

                linha = linha.InsertWithRemove(254, 259, dataLimite3.ToString("ddMMyy"));
                linha = linha.InsertWithRemove(260, 272, valorDesconto3.PadLeft(13, '0'));
            }

            if (!b.contract.BankEmitBillOfExchange)
            {
                return linha;
            }

            // When the bank itself issues the bill, columns 165–204 are blanked with 40 spaces.
            linha = linha.InsertWithRemove(165, 204, " ".PadLeft(40));
            return linha;
        }

        #region Fields Values

        internal static string BENEFICIARIO(string linha)
        {
            // The 20 characters read here are trimmed and zero-padded back to 20, so "  12345"
            // becomes fifteen zeros followed by "12345".
            var documentCode = linha.Substring(32, 20).Trim().PadLeft(20, '0');
            var newLine = linha.InsertWithRemove(33, 52, documentCode);
            newLine = newLine.InsertWithRemove(167, 171, "06250");
            return newLine;
        }

        internal static string BENEFICIARIO1(string linha)
        {
            // This reads one column further right than BENEFICIARIO and writes the result back
            // over 34–53.
            var documentCode = linha.Substring(33, 20).Trim().PadLeft(20, '0');
            var newLine = linha.InsertWithRemove(14, 16, "041");
            newLine = newLine.InsertWithRemove(34, 53, documentCode);
            return newLine;
        }

        private static string Processando0(string linha, ref ProcessandoLinhaDetalhe1Data b)
        {
            var newLine = linha.InsertWithRemove(59, 59, "1");
            newLine = newLine.InsertWithRemove(60, 60, "1");

            // The number of days is written only when it is positive and the contract uses the
            // DownReturn code. It is formatted to three digits, so 30 becomes "030".
            if (b.contract.DiasParaBaixaOuDevolucao > 0 && b.contract.LowReturnCode == LowReturnCodeType.DownReturn)
            {
                newLine = newLine.InsertWithRemove(225, 227, b.contract.DiasParaBaixaOuDevolucao.ToString("000"));
            }

            return newLine;
        }

        internal static string Header01(string linha)
        {
            var newLine = linha.InsertWithRemove(231, 231, "2");
            return newLine;
        }

        internal static string Header02(string linha)
        {
            // This works like BENEFICIARIO, except that columns 164–166 get a different fixed
            // value.
            var documentCode = linha.Substring(32, 20).Trim().PadLeft(20, '0');
            var newLine = linha.InsertWithRemove(33, 52, documentCode);
            newLine = newLine.InsertWithRemove(164, 166, "082");
            return newLine;
        }

        internal static string Header03(string linha)
        {
            var documentCode = linha.Substring(33, 20).Trim().PadLeft(20, '0');
            var newLine = linha.InsertWithRemove(14, 16, "041");
            newLine = newLine.InsertWithRemove(34, 53, documentCode);
            return newLine;
        }

        internal static string Header04(string linha)
        {
            // Twelve characters from offset 45 are right-padded with spaces to fill the 20-column
            // field 38–57.
            var cedente = linha.Substring(45, 12).PadRight(20, " ".To<char>());
            var newLine = linha.InsertWithRemove(38, 57, cedente);
            newLine = newLine.InsertWithRemove(58, 58, "1");
            newLine = newLine.InsertWithRemove(59, 59, "1");
            return newLine;
        }

        internal static string Header05(string linha)
        {
            // This zero-fills columns 19–65, which is exactly 47 characters.
            var newLine = linha.InsertWithRemove(19, 65, "0".PadRight(47, "0".To<char>()));
            return newLine;
        }

        #endregion

        /// <summary>
        /// The BillOfExchange found here is kept in b.billOfExchange, and ProcessingLine1Info reads
        /// it for the fine instruction, so this must run before that step for the same document.
        /// </summary>
        private string ProcessingLine1DataBeneficiary(string linha, ref ProcessandoLinhaDetalhe2Data b)
        {
            var documentoCobranca = b.conta.DocumentosCobranca[b.indiceDetalhe];

            var controlKey = documentoCobranca.NumeroControle;

            // The match uses both the contract ID and the document's control number.
            // FirstOrDefault leaves null when nothing matches.
            b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                                            new KeyValuePair<string, object>
                                                (BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                                            new KeyValuePair<string, object>
                                                (BillOfExchange.FieldsName.ControlKey, controlKey))
                                        .FirstOrDefault();

            var newLine = linha.InsertWithRemove(63, 65, "237");

            // Each call consumes one document, so this step must run exactly once per detail
            // record.
            b.indiceDetalhe++;

            return newLine;
        }

        /// <summary>
        /// The index is one-based. If the list has fewer entries than the index, a run of 100
        /// spaces stands in, and the caller cuts it back to the slot width.
        /// </summary>
        internal static string JoinBillOfExchangeInstructions(int instrucaoIndex, List<string> instrucoes)
        {
            return instrucoes.Count >= instrucaoIndex
                ? instrucoes[instrucaoIndex - 1]
                : " ".PadLeft(100);
        }

        private string ProcessingLine1Info(string linha, ref ProcessandoLinhaDetalhe2Data b)
        {
            // Instructions are ordered with the fine and interest text first, then protest, then
            // the contract's free-text lines. Only the first four reach the line.
            var instrucoes = new List<string>();

            // "<b>" markup is stripped because the file holds plain text. A null result passes
            // through the null-conditional operator and is skipped by the empty check.
            var instrucaoMulta = this.ObterInstrucaoDeMultaEJuros(b.billOfExchange, b.contract)
                                     ?.Replace("<b>", "");

            if (!string.IsNullOrEmpty(instrucaoMulta))
                instrucoes.Add(instrucaoMulta);

            var instrucaoProtesto = this.ObterInstrucaoDeProtesto(b.contract);

            if (!string.IsNullOrEmpty(instrucaoProtesto))
                instrucoes.Add(instrucaoProtesto);

            foreach (var linhaDeInstrucao in b.instrucaoBoletoArray) instrucoes.Add(linhaDeInstrucao);

            // The output is column 1 kept, four 80-column uppercase slots, then the last 79
            // original characters, for a total of 1 + 320 + 79 = 400.
            var newLine = linha.Substring(0, 1);
            newLine += JoinBillOfExchangeInstructions(1, instrucoes).PadRight(80).Substring(0, 80).ToUpper();
            newLine += JoinBillOfExchangeInstructions(2, instrucoes).PadRight(80).Substring(0, 80).ToUpper();
            newLine += JoinBillOfExchangeInstructions(3, instrucoes).PadRight(80).Substring(0, 80).ToUpper();
            newLine += JoinBillOfExchangeInstructions(4, instrucoes).PadRight(80).Substring(0, 80).ToUpper();

            newLine += linha.Substring(321, 79);

            return newLine;
        }

        private string ProcessingLine1StartData(string linha, ref ProcessandoLinhaDetalhe3Data b)
        {
            // Dots and dashes are removed, and the integer conversion drops leading zeros before
            // padding to 10. For example, "012.345-6" becomes "0000123456". A code that is not
            // numeric fails in To<int>.
            var transferorCompanyCode = b.contract.TransferorCode.RemoveCharacter(".-", "")
                                         .To<int>()
                                         .ToString()
                                         .PadLeft(10, '0');

            var newLine = linha.InsertWithRemove(27, 36, "0".PadRight(10, '0'));
            newLine = newLine.InsertWithRemove(37, 46, transferorCompanyCode);
            return newLine;
        }

        internal static string JoinBillOfExchangeInstructions2(int instrucaoIndex, List<string> instrucoes)
        {
            return instrucoes.Count >= instrucaoIndex
                ? instrucoes[instrucaoIndex - 1]
                : " ".PadLeft(100);
        }

        /// <summary>
        /// This builds the same four instruction slots as ProcessingLine1Info, then appends account
        /// data. The widths 1+320+45+3+5+8+12+6 give 400 columns.
        /// </summary>
        private string ProcessingLine1BeneficiaryInfo(string linha, ref ProcessandoLinhaDetalhe3Data b)
        {
            var instrucoes = new List<string>();

            var instrucaoMulta = this.ObterInstrucaoDeMultaEJuros(b.billOfExchange, b.contract)
                                     ?.Replace("<b>", "");

            if (!string.IsNullOrEmpty(instrucaoMulta))
                instrucoes.Add(instrucaoMulta);

            var instrucaoProtesto = this.ObterInstrucaoDeProtesto(b.contract);

            if (!string.IsNullOrEmpty(instrucaoProtesto))
                instrucoes.Add(instrucaoProtesto);

            foreach (var linhaDeInstrucao in b.instrucaoBoletoArray) instrucoes.Add(linhaDeInstrucao);

            var newLine = linha.Substring(0, 1);
            newLine += JoinBillOfExchangeInstructions2(1, instrucoes)
                .PadRight(80)
                .Substring(0, 80)
                .ToUpper();

            newLine += JoinBillOfExchangeInstructions2(2, instrucoes)
                .PadRight(80)
                .Substring(0, 80)
                .ToUpper();

            newLine += JoinBillOfExchangeInstructions2(3, instrucoes)
                .PadRight(80)
                .Substring(0, 80)
                .ToUpper();

            newLine += JoinBillOfExchangeInstructions2(4, instrucoes)
                .PadRight(80)
                .Substring(0, 80)
                .ToUpper();

            newLine += " ".PadRight(45, " ".To<char>());
            newLine += b.codigoCarteira.PadLeft(3, '0');
            // Branch and account are stripped of separators, zero-padded, and cut to 5 and 8
            // characters. This keeps the rightmost digits only when the value is already at full
            // width, because Substring takes from the left.
            newLine += b.contract.Branch.RemoveCharacter(",-.", "")
                        .PadLeft(5, '0')
                        .Substring(0, 5);

            newLine += b.contract.Account.RemoveCharacter(",-.", "")
                        .PadLeft(8, '0')
                        .Substring(0, 8);

            // Twelve original characters from offset 382 are kept unchanged ahead of the sequence
            // number.
            newLine += linha.Substring(382, 12);

            // The sequence number is the count of lines already emitted plus one, so it numbers
            // this line.
            newLine += (b.newLines.Count + 1).ToString().PadLeft(6, '0');
            return newLine;
        }

        private string ProcessingLine1Date(string linha, ref ProcessandoLinhaDetalhe3Data b)
        {
            // The lookup is the same as in ProcessingLine1DataBeneficiary, with its own state
            // type. The result is stored for the instruction steps that follow.
            var documentoCobranca = b.conta.DocumentosCobranca[b.indiceDetalhe];

            var controlKey = documentoCobranca.NumeroControle;

            b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                                            new KeyValuePair<string, object>
                                                (BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                                            new KeyValuePair<string, object>
                                                (BillOfExchange.FieldsName.ControlKey, controlKey))
                                        .FirstOrDefault();

            var newLine = linha.InsertWithRemove(21, 22, "0".PadLeft(2, '0'));
            newLine = newLine.InsertWithRemove(23, 24, b.codigoCarteira);
            newLine = newLine.InsertWithRemove(25, 37, "0".PadLeft(13, '0'));
            newLine = newLine.InsertWithRemove(63, 65, " ".PadLeft(3));

            // Columns 71–82 are zeroed only when the bank issues the bill. Otherwise they keep
            // their incoming content.
            if (b.contract.BankEmitBillOfExchange)
                newLine = newLine.InsertWithRemove(71, 82, "0".PadLeft(12, "0".To<char>()));

            // Column 93 gets the single character held in b.quemEmiteBoleto. A longer value would
            // change the line length.
            newLine = newLine.InsertWithRemove(93, 93, b.quemEmiteBoleto);

            b.indiceDetalhe++;

            return newLine;
        }

        internal static string ProcessingLine1Job(string linha)
        {
            // Columns 101–394, 294 characters, are blanked. The record type and the sequence
            // columns stay as they are.
            var newLine = linha.InsertWithRemove(101, 394, " ".PadRight(294)
                                                               );
            return newLine;
        }

        internal static string JoinBillOfExchangeInstructions3(int instrucaoIndex, List<string> instrucoes)
        {
            return instrucoes.Count >= instrucaoIndex
                ? instrucoes[instrucaoIndex - 1]
                : " ".PadLeft(100);
        }

        /// <summary>
        /// This layout has five 69-column slots, not four 80-column ones, and the slots are not
        /// uppercased. The total is 1+1+345+47+6 = 400.
        /// </summary>
        private string ProcessingLine1Message(string linha, ref ProcessandoLinhaDetalhe4Data b)
        {
            var instrucoes = new List<string>();

            var instrucaoMulta = this.ObterInstrucaoDeMultaEJuros(b.billOfExchange, b.contract)
                                     ?.Replace("<b>", "");

            if (!string.IsNullOrEmpty(instrucaoMulta))
                instrucoes.Add(instrucaoMulta);

            var instrucaoProtesto = this.ObterInstrucaoDeProtesto(b.contract);

            if (!string.IsNullOrEmpty(instrucaoProtesto))
                instrucoes.Add(instrucaoProtesto);

            foreach (var linhaDeInstrucao in b.instrucaoBoletoArray) instrucoes.Add(linhaDeInstrucao);

            var newLine = linha.Substring(0, 1);
            newLine += 0.To<string>();
            newLine += JoinBillOfExchangeInstructions3(1, instrucoes)
                .PadRight(69)
                .Substring(0, 69);
            newLine += JoinBillOfExchangeInstructions3(2, instrucoes)
                .PadRight(69)
                .Substring(0, 69);
            newLine += JoinBillOfExchangeInstructions3(3, instrucoes)
                .PadRight(69)
                .Substring(0, 69);
            newLine += JoinBillOfExchangeInstructions3(4, instrucoes)
                .PadRight(69)
                .Substring(0, 69);
            newLine += JoinBillOfExchangeInstructions3(5, instrucoes)
                .PadRight(69)
                .Substring(0, 69);

            newLine += " ".PadRight(47, " ".To<char>());

            newLine += (b.newLines.Count + 1).ToString().PadLeft(6, '0');

            return newLine;
        }

        private string ProcessingLine1MessageFeeInComments(string linha, ref ProcessandoLinhaDetalhe4Data data)
        {
            // A percentage fine keeps four decimals and a fixed fine keeps two, with separators
            // removed. For example, 2 percent becomes "20000" and 15.5 becomes "1550".
            var multaEmDecimalFormatoBar = data.contract.FineInPercent
                ? data.contract.Fine
                            .ToString("N4")
                            .Replace(".", "")
                            .Replace(",", "")
                : data.contract.Fine
                            .ToString("N2")
                            .Replace(".", "")
                            .Replace(",", "");

            // The fine type code is "0" for no fine, "2" for a percentage and "1" for a fixed
            // amount.
            var tipoCodigoMulta = data.contract.Fine <= 0
                ? "0"
                : data.contract.FineInPercent
                    ? "2"
                    : "1";

            var newLine = linha;

            // Fourteen characters from offset 62 lose their leading zeros and are padded to 11.
            // For example, "00000012345678" becomes "00012345678".
            var cedente = newLine.Substring(62, 14)
                                 .TrimStart('0')
                                 .PadLeft(11, '0');

            var documentoCobranca = data.conta.DocumentosCobranca[data.indiceDetalhe];

            var controlKey = documentoCobranca.NumeroControle;

            data.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                                                new KeyValuePair<string, object>
                                                    (BillOfExchange.FieldsName.ContractBank, data.contract.ID),
                                                new KeyValuePair<string, object>
                                                    (BillOfExchange.FieldsName.ControlKey, controlKey))
                                           .FirstOrDefault();

            // The fine as formatted above, percentage or fixed amount. With no fine, a single "0"
            // is written, which is later padded to 13 zeros.
            var multaEmDecimalFormatoBoleto = tipoCodigoMulta == "0"
                ? "0"
                : multaEmDecimalFormatoBar;

            // With no fine, the days field becomes "00". Otherwise the contract's days after due
            // date are written with two digits.
            var diasParaAplicarMultaJuros = tipoCodigoMulta == "0"
                ? "0".PadLeft(2, "0".To<char>())
                : data.contract.AplicarMultaAposDiaDoVencimento.ToString("00");

            // Each copy of this form writes back the text already in that range, because the
            // Substring offset is one lower than the column start. Those columns keep their
            // incoming content, and only the literal and computed fields change.
            newLine = newLine.InsertWithRemove(1, 37, newLine.Substring(0, 37));
            // The matched record's control key is left-aligned in a 25-column field.
            newLine = newLine.InsertWithRemove(38, 62, data.billOfExchange?.ControlKey.ToString()
                                                                         .PadRight(25, " ".To<char>()));
            newLine = newLine.InsertWithRemove(63, 73, cedente);
            newLine = newLine.InsertWithRemove(74, 86, "0".PadRight(13, "0".To<char>()));
            newLine = newLine.InsertWithRemove(87, 89, " ".PadRight(3, " ".To<char>()));
            newLine = newLine.InsertWithRemove(90, 90, tipoCodigoMulta);
            newLine = newLine.InsertWithRemove(91, 103, multaEmDecimalFormatoBoleto.PadLeft(13, '0'));
            newLine = newLine.InsertWithRemove(104, 105, diasParaAplicarMultaJuros);
            newLine = newLine.InsertWithRemove(106, 107, " ".PadRight(2, " ".To<char>()));
            newLine = newLine.InsertWithRemove(108, 108, "1");
            newLine = newLine.InsertWithRemove(109, 142, newLine.Substring(108, 34));
            newLine = newLine.InsertWithRemove(143, 147, "0".PadLeft(5, '0'));
            newLine = newLine.InsertWithRemove(148, 149, newLine.Substring(147, 2));
            newLine = newLine.InsertWithRemove(150, 150, newLine.Substring(149, 1));
            newLine = newLine.InsertWithRemove(151, 156, newLine.Substring(150, 6));
            newLine = newLine.InsertWithRemove(157, 158, newLine.Substring(156, 2));
            newLine = newLine.InsertWithRemove(159, 160, newLine.Substring(158, 2));
            newLine = newLine.InsertWithRemove(161, 173, newLine.Substring(160, 13));
            newLine = newLine.InsertWithRemove(174, 179, newLine.Substring(173, 6));
            newLine = newLine.InsertWithRemove(180, 192, newLine.Substring(179, 13));
            newLine = newLine.InsertWithRemove(193, 205, "0".PadLeft(13, '0'));
            newLine = newLine.InsertWithRemove(206, 218, newLine.Substring(205, 13));
            newLine = newLine.InsertWithRemove(219, 220, newLine.Substring(218, 2));
            newLine = newLine.InsertWithRemove(221, 234, newLine.Substring(220, 14));
            newLine = newLine.InsertWithRemove(235, 351, newLine.Substring(234, 117));
            newLine = newLine.InsertWithRemove(352, 391, newLine.Substring(351, 40));
            // The contract's protest value is written as two digits in columns 392–393.
            newLine = newLine.InsertWithRemove(392, 393, data.contract.Protest.ToString("00")); //Protesto
            newLine = newLine.InsertWithRemove(394, 394, "0");
            newLine = newLine.InsertWithRemove(395, 400, (data.newLines.Count + 1).ToString().PadLeft(6, '0'));

            // Consuming the document here and raising gerarRegistro4NotaFiscal tells the caller to
            // emit an invoice record through ProcessingLine4 next.
            data.indiceDetalhe++;
            data.gerarRegistro4NotaFiscal = true;

            return newLine;
        }

        private string ProcessingLine4(ref ProcessandoLinhaDetalhe4Data data)
        {
            // This uses the BillOfExchange stored by the preceding detail step. A missing document
            // or one with no Serial stops the run with an exception.
            var billOfExchange = this.ObterDocumentoDoBoleto(data.billOfExchange);

            if (billOfExchange?.Serial is null)
                throw new Exception(
                                    $"Nota Fiscal de DocEntry[{data.billOfExchange.DocEntry}] não encontrada");

            var chave = GetInvoiceOneDocument(data.billOfExchange);

            // If no invoice key is found, null is returned, which signals that no type 4 line
            // should be written.
            if (chave is null)
                return null;

            var newLine = string.Empty;
            // The record is the "4" type, then serial (15), total (13), date ddMMyyyy (8), invoice
            // key (44), filler (313) and sequence (6), which totals 400 columns.
            AddFieldInNewLine(ref newLine, "4");
            AddFieldInNewLine(ref newLine, billOfExchange.Serial, 15, false, '0', true);
            AddFieldInNewLine(ref newLine, billOfExchange.DocTotal.ToString("N2")
                                                         .RemoveCharacter(".,", ""), 13, false, '0', true);
            AddFieldInNewLine(ref newLine, billOfExchange.DocDate.ToString("ddMMyyyy"), 8);
            AddFieldInNewLine(ref newLine, chave.KeyNfe, 44);
            AddFieldInNewLine(ref newLine, " ", 313);
            AddFieldInNewLine(ref newLine, (data.newLines.Count + 1), 6, false, '0', true);
            AddFieldInNewLine(ref newLine, newLine, 400, true);

            return newLine;
        }

        private string ProcessingLine9(string linha, ref ProcessandoLinhaDetalhe4Data data)
        {
            // The trailer's sequence is one more than the lines already emitted, so it also counts
            // the lines before it.
            var linhasCount = data.newLines.Count + 1;

            var newLine = linha.InsertWithRemove(1, 1, '9'.ToString());
            // The line is padded to 400 before columns 2–394 are blanked, so a short input still
            // gives a full-width trailer.
            newLine = newLine.PadRight(400, " ".To<char>());
            newLine = newLine.InsertWithRemove(2, 394, " ".PadRight(393));
            newLine = newLine.InsertWithRemove(395, 400, linhasCount.ToString().PadLeft(6, '0'));

            return newLine;
        }

        private static int FindInstallmentIndex(ref ProcessarRetornoDotalheData b)
        {
            var documentoCobranca = b.conta.DocumentosCobranca[b.indiceDoDocumento];

            // The contract chooses whether a return line is matched by control number or by
            // our-number. b.campoParaIdentificacaoDoBoleto names the column to compare against.
            var bOIDocValor = b.contract.IdentifyBOEBy == IdentifyBoeByType.ControlNumber
                ? documentoCobranca.NumeroControle
                : documentoCobranca.NossoNumero;

            var billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                                              new KeyValuePair<string, object>(
                                                  BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                                              new KeyValuePair<string, object>(b.campoParaIdentificacaoDoBoleto,
                                                  bOIDocValor))
                                          .FirstOrDefault();

            // When there is no matching record, or its InstallmentID is the -1 marker, installment
            // 1 is used.
            return billOfExchange != null && billOfExchange.InstallmentID != -1
                ? billOfExchange.InstallmentID
                : 1.To<int>();
        }

        private static DateTime MountDateVencto(string linha, ref ProcessarRetornoDotalheData b)
        {
            //DataVencto
            var dt = linha.Substring(77, 8);
            var year = dt.Substring(4, 4).To<int>();
            var month = dt.Substring(2, 2).To<int>();
            var day = dt.Substring(0, 2).To<int>();

            var dataVencto = new DateTime(year, month, day);
            // The due date is also stored in the state for later steps of the same return line.
            b.dataDeVenciomento = dataVencto;
            return dataVencto;
        }

        private static string MountInterestDate(string dataVencto, ref ProcessandoLinhaConvenioData b)
        {
            var day = dataVencto.Substring(0, 2).To<int>();
            var month = dataVencto.Substring(2, 2).To<int>();
            var year = dataVencto.Substring(4, 4).To<int>();

            // AddDays rolls over month and year ends, so day 30 plus 3 days lands in the next
            // month.
            var interestSendDate = new DateTime(year, month, day)
                .AddDays(b.contract.AplicarJurosAposDiaDoVencimento);

            // With no interest, eight zeros are written in place of a date.
            return b.contract.Interest > 0
                ? interestSendDate.ToString("ddMMyyyy")
                : "0".PadLeft(8, '0');
        }

        private static string MountFinaDate(string dataVencto, ref ProcessandoLinhaConvenioData b)
        {
            var day = dataVencto.Substring(0, 2).To<int>();
            var month = dataVencto.Substring(2, 2).To<int>();
            var year = dataVencto.Substring(4, 4).To<int>();

            // The fine date is calculated the same way as the interest date, using the fine offset
            // and the contract's Fine, and it falls back to eight zeros when there is no fine.
            var interestSendDate = new DateTime(year, month, day)
                .AddDays(b.contract.AplicarMultaAposDiaDoVencimento);

            return b.contract.Fine > 0
                ? interestSendDate.ToString("ddMMyyyy")
                : "0".PadLeft(8, '0');
        }

        private static string MountTrailerAndChangeDocumentCode(string linha, ref ProcessandoLinhaConvenioData b)
        {
            var newLine = linha.InsertWithRemove(1, 3, "246");
            // The same 20-character agreement value fills both 33–52 and 53–72. It must be exactly
            // 20 characters to keep the line length.
            newLine = newLine.InsertWithRemove(33, 52, b.convenioTamanho20);
            newLine = newLine.InsertWithRemove(53, 72, b.convenioTamanho20);
            newLine = newLine.InsertWithRemove(103, 132, "BCO ABC BRASIL".PadRight(30, ' '));
            newLine = newLine.InsertWithRemove(164, 166, "101");
            newLine = newLine.InsertWithRemove(167, 171, "01600");

            // Columns 172–240 are blanked after the fixed values are set.
            newLine = newLine.InsertWithRemove(172, 240, " ".PadRight(69));
            return newLine;
        }
    }
}
