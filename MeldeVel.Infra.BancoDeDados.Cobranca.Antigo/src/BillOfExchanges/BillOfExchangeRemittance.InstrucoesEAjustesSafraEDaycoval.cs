/*
 * Post-processes CNAB 400 remittance files that are already on disk, plus two helpers that build
 * the protest and fine/interest instruction text. Most methods first check the bank number,
 * wallet, bank name or layout, and return without touching the file when the account does not
 * match. Each file method reads every line, branches on the first character (the record type: '0'
 * header, '1' detail, '9' trailer, and others), rewrites fixed columns with InsertWithRemove, and
 * writes the whole file back. Where records are dropped or inserted, the six-digit sequence field
 * in columns 395–400 is rewritten from the running count of output lines, so the numbering stays
 * continuous. Some methods read and write with the pt-BR ANSI code page and others use the File
 * default encoding.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using Obberel.DI.B1.Documents;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CobreBemX;
using Document = Obberel.DI.B1.Documents.Document;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// Builds the protest instruction only when MessageProtest and ProtestInBusinessDays are
        /// both set; contract.Protest is inserted as the day count without validation.
        /// </summary>
        private string ObterInstrucaoDeProtesto(ContractBank contractBank)
        {
            if (contractBank.MessageProtest && contractBank.ProtestInBusinessDays)
            {
                return string.Format("Protestar {0} dias uteis apos o vencimento", contractBank.Protest);
            }

            // An empty string means no protest line, so callers can test for emptiness instead of
            // null.
            return string.Empty;
        }

        /// <summary>
        /// Picks one of four outcomes in priority order: fine and interest together, fine only,
        /// interest only, or empty. A message flag is kept only when the contract enables it and
        /// the matching rate is positive.
        /// </summary>
        private string ObterInstrucaoDeMultaEJuros(BillOfExchange boe, ContractBank contract)
        {
            // Local copies so the contract flags themselves are never changed when a zero rate
            // disables a message.
            var mensagemDeMulta = contract.MessageFine;
            var mensagemDeJuros = contract.MessageInterest;

            // In percentage mode Fine and Interest are percentages of ValueDocument.
            // PercentageInBillOfExchange chooses whether the text shows the percentages or the
            // currency amounts derived from them.
            if (contract.FineInPercent)
            {
                if (contract.Fine <= 0)
                    mensagemDeMulta = false;

                if (contract.Interest <= 0)
                    mensagemDeJuros = false;

                // Currency equivalents of the percentage rates. They are computed even when the
                // percentages are printed, and are used only in the R$ variants.
                var valorDaMulta = contract.Fine / 100 * boe.ValueDocument;
                var valorDeJuros = contract.Interest / 100 * boe.ValueDocument;

                // The {0:n2} formatting follows the current thread culture, because string.Format
                // is called without a provider.
                if (mensagemDeMulta && mensagemDeJuros)
                {
                    return contract.PercentageInBillOfExchange
                        ? string.Format("Apos o vencimento cobrar Multa de {0:n2}% e Juros de {1:n2}% ao dia", contract.Fine, contract.Interest)
                        : string.Format("Apos o vencimento cobrar Multa de R$ {0:n2} e Juros de R$ {1:n2} ao dia", valorDaMulta, valorDeJuros);
                }
                
                if (mensagemDeMulta)
                {
                    return contract.PercentageInBillOfExchange
                        ? string.Format("Apos o vencimento cobrar Multa de {0:n2}%", contract.Fine)
                        : string.Format("Apos o vencimento cobrar Multa de R$ {0:n2}", valorDaMulta);
                }
                
                if (mensagemDeJuros)
                    return contract.PercentageInBillOfExchange
                        ? string.Format("Apos o vencimento cobrar Juros de {0}% ao dia", contract.Interest)
                        : string.Format("Apos o vencimento cobrar Juros de R$ {0:n2} ao dia", valorDeJuros);

                return string.Empty;
            }

            // Outside percentage mode, Fine and Interest are printed directly as R$ amounts, with
            // no reference to the document value.
            if (contract.Fine <= 0)
                mensagemDeMulta = false;

            if (contract.Interest <= 0)
                mensagemDeJuros = false;

            if (mensagemDeMulta && mensagemDeJuros)
            {
                return string.Format("Apos o vencimento cobrar Multa de R$ {0:n2} e Juros de R$ {1:n2} ao dia", contract.Fine, contract.Interest);
            }
                

            if (mensagemDeMulta)
                return string.Format("Apos o vencimento cobrar Multa de R$ {0:n2}", contract.Fine);

            if (mensagemDeJuros)
                return string.Format("Apos o vencimento cobrar Juros de R$ {0:n2} ao dia", contract.Interest);

            return string.Empty;
        }

        /// <summary>
        /// Rewrites every record of the CNAB 400 file for a Bradesco account whose wallet matches
        /// CarteiraCodigo09 and whose bank name contains the correspondent marker. Each record type
        /// is delegated to its own AddRecord… helper.
        /// </summary>
        private void AlterarArquivoParaLayoutBancoPaulistaCorrespondenteBradesco(ContractBank contract, ContaCorrente contaCorrente, string fileName)
        {
            var layoutDoTitulo = contract.LayoutRemittance;

            // Despite the variable name, this tests only that the remittance layout is CNAB 400.
            var bancoBradesco = _contraService.IsCnab400(layoutDoTitulo);

            var carteiraCodigo09 = _contraService.IsBradesco(contaCorrente.NumeroBanco) &&
                                   contaCorrente.CodigoCarteira.Equals(CarteiraCodigo09) &&
                                   contaCorrente.NomeBanco.Contains(BancoPaulistaParaCorrespondenteBradesco);

            // All three account conditions and the layout check must hold; otherwise the file is
            // left exactly as generated.
            if (!(bancoBradesco && carteiraCodigo09))
                return;

            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));

            var newLines = new List<string>();

            // Tells the detail-record helper whether to match each line to its bill by control ID
            // or by our number, as the contract configures.
            var campoParaIdentificacaoDoBoleto = contract.IdentifyBOEBy == IdentifyBoeByType.ControlNumber
                ? BillOfExchange.FieldsName.ID
                : BillOfExchange.FieldsName.OurNumber;

            // Shared across iterations and passed by ref, so the record-1 helper can replace it
            // and the following record-2 helper sees that same instance.
            var ultimoBoleto = new BillOfExchange();
            // The memo's "<br>" tags and any literal '|' both become split points, and CRLF
            // becomes a space, so each array element is one instruction line with no embedded line
            // break.
            var instrucaoBoleto = contract.InstructionForBillOfExchangeMemo.Replace("<br>", "|");
            instrucaoBoleto = instrucaoBoleto.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoleto.Split('|');
            
            foreach (var line in lines)
            {
                // An empty line throws here. Lines starting with a character other than 0, 1, 2 or
                // 9 have no case and are left out of the output.
                switch (line[0])
                {
                    case '0':
                        AddRecord0Cnab400BancoParaSaCorrespondenteBradesco(line, newLines);
                        continue;
                    case '1':
                        AddRecord1Cnab400BancoParaSaCorrespondenteBradesco(line, newLines, campoParaIdentificacaoDoBoleto, ref ultimoBoleto, instrucaoBoletoArray);
                        continue;
                    case '2':
                        AddRecord2Cnab400BancoParaSaCorrespondenteBradesco(line, newLines, ref ultimoBoleto);
                        continue;
                    case '9':
                        AddRecord9Cnab400BancoParaSaCorrespondenteBradesco(line, newLines);
                        // Inside the switch, break only leaves the switch, so the loop still goes
                        // on to any line after the trailer.
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Appends the 44-character NF-e key to each detail record for the correspondent account,
        /// drops existing type-2 records, and renumbers every kept line.
        /// </summary>
        private void AlterarArquivoParaIncluirChaveDeNfeParaOBancoParaSaCorrespondenteBradesco(ContractBank contract,
            ContaCorrente conta,
            string fileName)
        {
            var layoutCnab400 = _contraService.IsCnab400(contract.LayoutRemittance);
            var IsBancoSa = _contraService.IsBancoParaSaCorrespondenteBradesco(conta.NumeroBanco, contract);

            var continuar = layoutCnab400 && IsBancoSa;

            if (!continuar) return;

            // Reads and writes with the default encoding, unlike the methods that use the pt-BR
            // ANSI code page.
            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            // Maps each our-number string to an index into conta.DocumentosCobranca. Detail lines
            // are matched through it below.
            var lstDocumentosDeCobranca = ObterPosicaoPorNossoNumero(conta);

            foreach (var line in lines)
            {
                // The next sequence number is the output count plus one, so the first kept line
                // gets 000001 even after type-2 records have been dropped.
                var sequenciceLine = newLines.Count;
                var newLine = line;
                var begin = newLine.Substring(0, 1);
                var isRegistroDetalhe = begin == "1";

                if (!isRegistroDetalhe)
                {
                    if ("2" == begin)
                    {
                        // Type-2 records are removed outright; the renumbering closes the gap they
                        // leave.
                        continue;
                    }

                    sequenciceLine++;
                    var newLineWithSequenceLine = newLine.InsertWithRemove(395, 400, sequenciceLine.ToString().PadLeft(6, '0'));
                    newLines.Add(newLineWithSequenceLine);
                    continue;
                }

                // Zero-based offset 70 reads columns 71–82, the 12-character our number that must
                // appear exactly as a dictionary key.
                var ourNumber =  newLine.Substring(70, 12);

                // A detail line with no matching bill stops the whole rewrite with an exception,
                // and the file is not written.
                if (!lstDocumentosDeCobranca.TryGetValue(ourNumber, out var posicao))
                    throw new Exception("Não foi encontrado boleto na remessa com o nosso número [" + ourNumber + "] para substituição de valores do banco OBMELOR.");
                  
                var milMilhoes = conta.DocumentosCobranca[posicao];

                // Defaults to 44 blanks when the bill carries no key, so the appended width is the
                // same on every detail line.
                var chaveDaNota = new string(' ', 44);

                // The loop does not stop at the first match, so if several entries are named
                // CHAVE_DA_NOTA the last one wins. Its value is zero-padded on the left to 44.
                for (int i = 0; i < milMilhoes.MeusDados.Count; i++)
                {
                    var meuDado = milMilhoes.MeusDados[i];

                    if (meuDado.Nome == "CHAVE_DA_NOTA")
                    {
                        chaveDaNota = meuDado.Valor.AddZerosTheLeft(44);
                    }
                }

                sequenciceLine++;

                var newLine2 = newLine.InsertWithRemove(395, 400, sequenciceLine.ToString().PadLeft(6, '0'));

                // The key goes after column 400, so a 400-character detail line becomes 444
                // characters long.
                var newLine3 = newLine2 + chaveDaNota;

                newLines.Add(newLine3);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// This applies only to wallet 109 Itaú accounts of the bank named as the Ixmevik
        /// correspondent. Header and trailer lines pass through unchanged.
        /// </summary>
        private void AlterarArquivoParaIncluirDadosDeMultaParabancoIxmevikCorrespondenteItau(ContractBank contract, ContaCorrente contaCorrente, string fileName)
        {
            // Two rewrites are applied to each detail line: the fine code goes into columns
            // 90–105, and the field at columns 74–86 is zero-padded.
            var layoutDoTitulo = contract.LayoutRemittance;

            var bancoItau = _contraService.IsCnab400(layoutDoTitulo);

            var carteiraCodigo109 = _contraService.IsItau(contaCorrente.NumeroBanco) &&
                                   contaCorrente.CodigoCarteira.Equals(CarteiraDeCodigo109) &&
                                   contaCorrente.NomeBanco.Contains(BancoIxmevikParaCorrespondenteItau);

            // Both the CNAB 400 layout and the Itaú wallet and bank-name match are required.
            if (!(bancoItau && carteiraCodigo109))
                return;

            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            foreach (var line in lines)
            {
                var begin = line[0];
                var isRegistroDetalhe = '1' == begin;

                if (!isRegistroDetalhe)
                {
                    newLines.Add(line);
                    continue;
                }

                // The fine code depends only on the contract, so every detail line gets the same
                // value.
                var codigoDeMulta = ObterCodigoDeMultaPorRegistroDetalheCnab400BancoParaSaCorrespondenteItau(contract);
                var newLine = line.InsertWithRemove(90, 105, codigoDeMulta);

                // Zero-based offset 73 is column 74. The 13 characters are trimmed and left-padded
                // with zeros to 13, so "12345" plus blanks becomes "0000000012345". The width
                // cannot grow, because the trimmed text is at most 13 characters.
                var sn = newLine.Substring(73, 13).Trim();
                newLine = newLine.InsertWithRemove(74, 86, sn.PadLeft(13, '0'));

                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Rebuilds the file so that, for a remittance action, each detail record is followed by a
        /// freshly built type-2 fine record. Existing type-2 records are discarded, and for other
        /// actions type-6 records are dropped as well.
        /// </summary>
        private void ItauAdicionarRegistroTipo2OpcionalDeMulta(string fileName,
            ContractBank contract,
            string remitanceAction)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();
            // Starts as 400 blanks and is replaced by the header once a '0' line is seen.
            var emptyRecordMaster = " ".PadRight(400, ' ');

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                // The output count is captured before the skips below, so dropped lines never
                // consume a sequence number.
                var sequenciceLine = newLines.Count;
                if (begin == '2')
                    continue;

                if (remitanceAction != _remitenceActionRemitence && line[0] == '6')
                    continue;

                emptyRecordMaster = begin == '0' ? line : emptyRecordMaster;
                if (!isRegistroDetalheTipo1)
                {
                    sequenciceLine++;
                    // The first input line is written as the captured header without renumbering.
                    // When that line is a '0' header, it is kept exactly as read.
                    if (sequenceLine == 0)
                    {
                        newLines.Add(emptyRecordMaster);
                    }
                    else
                    {
                        var newLine1 = line.InsertWithRemove(395, 400, sequenciceLine.ToString().PadLeft(6, '0'));
                        newLines.Add(newLine1);
                    }
                    continue;
                }

                
                // The due date read from the line is moved forward by
                // AplicarJurosAposDiaDoVencimento days and written as ddMMyy into columns 386–391.
                // For example, a due date of 10/03/24 with 1 day gives "110324".
                var dataVencimento = ObterDataDaLinha(line);
                dataVencimento = dataVencimento.AddDays(contract.AplicarJurosAposDiaDoVencimento);
                line = line.InsertWithRemove(386, 391, dataVencimento.ToString("ddMMyy"));

                sequenciceLine++;
                var newLine = line.InsertWithRemove(395, 400, sequenciceLine.ToString().PadLeft(6, '0'));
                newLines.Add(newLine);

                // Only a remittance action gets the extra type-2 record. Later lines take their
                // sequence from newLines.Count, so their numbers already account for every
                // inserted record.
                if (remitanceAction != _remitenceActionRemitence)
                    continue;

                newLines.Add(ObterRegistroTipo2(newLine, contract));
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Stamps the contract's account number into each detail record and accents the header
        /// text; the record count does not change, so no renumbering is needed.
        /// </summary>
        private void TornevioAtualizarContaCorrenteNoTitulo(ContractBank contract,
            string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                if (begin == '0')
                {
                    // The ANSI code page used for reading and writing stores Ç as one byte, so the
                    // header keeps its fixed width after this replacement.
                    line = line.Replace("COBRANCA", "COBRANÇA");
                    newLines.Add(line);
                    continue;
                }

                if (!isRegistroDetalheTipo1)
                {
                    newLines.Add(line);
                    continue;
                }

                // The account passes through RemoveCharacter(".-", ""), is left-padded with zeros
                // to 9, and its rightmost 9 characters are kept. So "4567" becomes "000004567" and
                // "1234567890" becomes "234567890". The result goes into columns 23–31.
                var accountNumberValue = contract.Account.RemoveCharacter(".-", "").PadLeft(9, '0');
                accountNumberValue = accountNumberValue.Substring(accountNumberValue.Length - 9, 9);
                var newLine1 = line.InsertWithRemove(23, 31, accountNumberValue);

                newLines.Add(newLine1);
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Replaces the our-number field of each detail line with the value stored on the bill that
        /// the line refers to.
        /// </summary>
        private void TornevioAdicionaNossoNumeroNoTitulo(string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                if (!isRegistroDetalheTipo1)
                {
                    newLines.Add(line);
                    continue;
                }

                // Columns 38–62 hold the bill key. Convert.ToInt32 throws when they are blank or
                // not numeric, and that aborts the rewrite.
                var strSequencialBoe = line.Substring(37, 25).Trim();
                var nSequencialBoe = Convert.ToInt32(strSequencialBoe);
                
                var boe = DbMeldeVel.GetByKey<BillOfExchange>(nSequencialBoe);

                // An ID of 0 after GetByKey is treated as no bill found, and the line is kept
                // unchanged.
                if (boe.ID == 0)
                {
                    newLines.Add(line);
                    continue;
                }

                var boleto = boe.OurNumber;
                // Left-pads to 12 with zeros and keeps the leftmost 12, so a longer our number
                // loses its trailing characters. The result goes into columns 63–74.
                var line1 = line.InsertWithRemove(63, 74, boleto.PadLeft(12, '0').Substring(0, 12));
                newLines.Add(line1);
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// For Safra detail lines that carry instruction code 16 in either instruction slot, writes
        /// the date from which the fine applies and the fine rate.
        /// </summary>
        private void SafraAdicionarDataParaCobrancaDeMultaParaoTipoDeInstrucao16(ContractBank contract, string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                if (!isRegistroDetalheTipo1)
                {
                    newLines.Add(line);
                    continue;
                }

                // The two instruction slots are columns 157–158 and 159–160. The constant is
                // compared against both slots.
                var codigoDeInstrucao1 = line.Substring(156, 2);
                var codigoDeInstrucao2 = line.Substring(158, 2);

                if (!(codigoDeInstrucao1.Equals(Codigo16ParaInstrucao1BancoSafra) || codigoDeInstrucao2.Equals(Codigo16ParaInstrucao1BancoSafra)))
                {
                    newLines.Add(line);
                    continue;
                }

                // The due date is read from columns 121–126 as ddMMyy. The two-digit year is used
                // directly as the DateTime year, and only ddMMyy is written back, so "150324" plus
                // 2 days becomes "170324".
                var dataVencimento = line.Substring(120, 6);
                var dia = Convert.ToInt32(dataVencimento.Substring(0, 2));
                var mes = Convert.ToInt32(dataVencimento.Substring(2, 2));
                var ano = Convert.ToInt32(dataVencimento.Substring(4, 2));
                var vencimento = new DateTime(ano, mes, dia);

                var newLine1 = line.InsertWithRemove(206, 211, vencimento.AddDays(contract.AplicarMultaAposDiaDoVencimento).ToString("ddMMyy"));
                // The rate is formatted with two decimals, its separators are removed, and it is
                // zero-padded to 4: a fine of 2 becomes "2.00", then "200", then "0200". A rate of
                // 100 or more produces 5 or more characters.
                newLine1 = newLine1.InsertWithRemove(212, 215, contract.Fine.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(4).Replace(" ", "0"));
                newLines.Add(newLine1);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Fills empty instruction slots on CNAB 400 detail lines with the contract's default
        /// instruction codes, leaving any codes that are already present.
        /// </summary>
        private void SafraAdicionarTipoDeInstrucao1ETipoDeInstrucao2SenecessarioCnab400(ContractBank contract,
            string fileName)
        {
            // This is an exact, case-sensitive comparison with no trimming, unlike the Sicredi and
            // Daycoval checks.
            if (!contract.LayoutRemittance.Equals(LayoutRemessaCnab400))
                return;

            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                if (!isRegistroDetalheTipo1)
                {
                    newLines.Add(line);
                    continue;
                }

                var codigoDeInstrucao1EnvioJuros = line.Substring(156, 2);
                var codigoDeInstrucao1EnvioMulta = line.Substring(158, 2);

                // A slot counts as empty only when it is all zeros: "00" trims to "", but two
                // blanks stay non-empty and are not filled.
                if (string.IsNullOrEmpty(codigoDeInstrucao1EnvioJuros.TrimStart('0')) && !string.IsNullOrEmpty(contract.CodigoDeInstrucao1))
                {
                    // The contract code is left-padded to 2 and cut to 2 characters, so "5"
                    // becomes "05" and "123" becomes "12".
                    line = line.InsertWithRemove(157, 158, contract.CodigoDeInstrucao1.PadLeft(2, '0').Substring(0, 2));
                }

                if (string.IsNullOrEmpty(codigoDeInstrucao1EnvioMulta.TrimStart('0')) && !string.IsNullOrEmpty(contract.CodigoDeInstrucao2))
                {
                    line = line.InsertWithRemove(159, 160, contract.CodigoDeInstrucao2.PadLeft(2, '0').Substring(0, 2));
                }

                newLines.Add(line);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// For Sicredi CNAB 400 files, zeroes two fields on every detail line: columns 75–78 become
        /// "0000" and columns 320–325 become "000000".
        /// </summary>
        private void AlterarArquivoParaLayoutCnab400BancoSicredi(ContaCorrente conta,
            ContractBank contract,
            string fileName)
        {
            // The layout is trimmed and upper-cased before the comparison, so stray spaces or
            // lower case still match.
            if (!_contraService.IsSicredi(conta.NumeroBanco) || !contract.LayoutRemittance.Trim().ToUpper().Equals(LayoutRemessaCnab400))
                return;

            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var descontos = '0';

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                if (!isRegistroDetalheTipo1)
                {
                    newLines.Add(line);
                    continue;
                }

                var newLine1 = line.InsertWithRemove(75, 78, descontos.ToString().PadLeft(4, '0'));
                newLine1 = newLine1.InsertWithRemove(320, 325, descontos.ToString().PadLeft(6, '0'));
                newLines.Add(newLine1);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Rebuilds a Daycoval CNAB 400 file. Header and detail records are regenerated by
        /// dedicated builders, type-7 and type-2 records are dropped, and other records are
        /// renumbered.
        /// </summary>
        private void AlterarArquivoParaLayoutCnab400BancoDycoval(ContaCorrente conta,
            ContractBank contract,
            string fileName)
        {
            if (!_contraService.IsDaycoval(conta.NumeroBanco) || !contract.LayoutRemittance.Trim().ToUpper().Equals(LayoutRemessaCnab400))
                return;

            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));

            var newLines = new List<string>();
            var gerarRegistro4NotaFiscal = false;
            var billOfExchange = new BillOfExchange();
            var brancos = " ";
            var indiceDetalhe = 0;

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];

                // Type-7 records never reach the output.
                if (begin == '7')
                    continue;

                switch (begin)
                {
                    case '0':
                        var registroHeader = RegistroHeaderCnab400BancoDaycoval(line, conta, contract);
                        newLines.Add(registroHeader);
                        break;
                    case '1':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var registro4 = Detalhe4Daycoval(conta);
                            if (!string.IsNullOrEmpty(registro4))
                                newLines.Add(registro4);
                        }

                        var registroDetalhe = Detalhe1CnabDaycoval(line, conta, contract);
                        newLines.Add(registroDetalhe);
                        break;
                    case '2':
                        break;
                    case '9':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var registro4 = Detalhe4Daycoval(conta);
                            if (!string.IsNullOrEmpty(registro4))
                                newLines.Add(registro4);
                        }

                        // The trailer's sequence is the output count plus one, so it reflects
                        // every dropped record.
                        var line1 = line.InsertWithRemove(395, 400, (newLines.Count + 1).ToString().PadLeft(6, '0'));
                        newLines.Add(line1);
                        break;
                    default:
                        var line2 = line.InsertWithRemove(395, 400, (newLines.Count + 1).ToString().PadLeft(6, '0'));
                        newLines.Add(line2);
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// For an Itaú wallet-109 account whose bank name equals BancoDaycovalSa exactly,
        /// rearranges fixed fields of each detail line in place; the line count and numbering are
        /// untouched.
        /// </summary>
        private void ChangeFileIfDaycovalCorrespondingBankItau(string fileName, ContaCorrente conta)
        {
            if (!_contraService.IsItau(conta.NumeroBanco) || !conta.CodigoCarteira.Equals(CarteiraDeCodigo109) ||
                !conta.NomeBanco.Equals(BancoDaycovalSa))
                return;

            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var brancos = " ";
            var zero = '0';
            // The cedente name is padded and cut to exactly 30 characters, so it fills columns
            // 352–381 whatever its length.
            var nomeCedente = conta.NomeCedente.PadRight(30, brancos.To<char>()).Substring(0, 30);

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                if (!isRegistroDetalheTipo1)
                {
                    newLines.Add(line);
                    continue;
                }

                var newLine = line;
                // Zero-based offset 62 reads columns 63–70, which are copied into columns 76–83.
                // The edits below touch separate ranges, so their order does not affect the
                // result.
                var value86 = line.Substring(62, 8);
                newLine = newLine.InsertWithRemove(76, 83, value86);
                newLine = newLine.InsertWithRemove(108, 108, "4");
                newLine = newLine.InsertWithRemove(84, 107, brancos.PadRight(24));
                newLine = newLine.InsertWithRemove(157, 160, zero.ToString().PadRight(4, zero));
                newLine = newLine.InsertWithRemove(352, 381, nomeCedente);
                newLine = newLine.InsertWithRemove(386, 391, brancos.PadRight(6));
                newLine = newLine.InsertWithRemove(394, 394, 0.ToString());
                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Daycoval-as-Bradesco-correspondent variant: detail records are rebuilt by the Registro1
        /// builder, type-7 records are dropped, and every other record is renumbered, with type-2
        /// records kept.
        /// </summary>
        private void BancoDycovalCorrespondenteBradescoAdicionaRegistroTipo4Nfe(ContaCorrente conta,
            ContractBank contract, string fileName)
        {
            // The layout is compared case-insensitively on both sides after trimming.
            var continuar = _contraService.IsDycovalCorrespondenteBradesco(conta.NumeroBanco, contract) &&
                            contract.LayoutRemittance.Trim().ToUpper().Equals(LayoutRemessaCnab400.ToUpper());

            if (!continuar)
                return;

            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));

            var newLines = new List<string>();
            var gerarRegistro4NotaFiscal = false;
            var billOfExchange = new BillOfExchange();
            var brancos = " ";
            var indiceDetalhe = 0;

            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];

                if (begin == '7')
                    continue;

                switch (begin)
                {
                    case '0':

                        // The sequence is the output count plus one, so a header that is the first
                        // output line becomes 000001.
                        var line1 = line.InsertWithRemove(395, 400, (newLines.Count + 1).ToString().PadLeft(6, '0'));
                        newLines.Add(line1);
                        break;
                    case '1':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var registro4 = BancoDycovalCorrespondenteBradescoCnab400Registro4NotaFiscal(conta);
                            if (!string.IsNullOrEmpty(registro4))
                                newLines.Add(registro4);
                        }

                        var registroDetalhe = BancoDycovalCorrespondenteBradescoCnab400Registro1(line, conta, contract);
                        newLines.Add(registroDetalhe);

                        break;
                    case '2':
                        var registroDetalhe2 = line.InsertWithRemove(395, 400,
                            (newLines.Count + 1).ToString().PadLeft(6, '0'));
                        newLines.Add(registroDetalhe2);
                        break;
                    case '9':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var registro4 = BancoDycovalCorrespondenteBradescoCnab400Registro4NotaFiscal(conta);
                            if (!string.IsNullOrEmpty(registro4))
                                newLines.Add(registro4);
                        }

                        var line2 = line.InsertWithRemove(395, 400, (newLines.Count + 1).ToString().PadLeft(6, '0'));
                        newLines.Add(line2);


                        break;
                    default:
                        var line3 = line.InsertWithRemove(395, 400, (newLines.Count + 1).ToString().PadLeft(6, '0'));
                        newLines.Add(line3);
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Renumbers every line, drops type-7 records, and after each detail record lets
        /// AddRegistroTipo4DycovalCorrespondente append an NF-e type-4 record. No account check is
        /// made here.
        /// </summary>
        private void BancoDycovalCorrespondenteItauAdicionaRegistroTipo4Nfe(string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();
            // One bill object is reused for every detail line; the helper reloads it with GetByKey
            // each time.
            var billOfExchange = DbMeldeVel.CreateObject<BillOfExchange>();
            var emptyRecordMaster = " ".PadRight(400, ' ');


            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                var amountNewLines = newLines.Count;

                if (begin == '7')
                    continue;

                emptyRecordMaster = begin == '0' ? line : emptyRecordMaster;
                if (!isRegistroDetalheTipo1)
                {
                    amountNewLines++;
                    var newLine = line.InsertWithRemove(395, 400, amountNewLines.ToString().PadLeft(6, '0'));
                    newLines.Add(newLine);
                }
                else
                {
                    amountNewLines++;
                    var newLine = line.InsertWithRemove(395, 400, amountNewLines.ToString().PadLeft(6, '0'));
                    newLines.Add(newLine);

                    // Runs after the detail has been added, so the type-4 record takes the next
                    // sequence number and every later line shifts by one.
                    AddRegistroTipo4DycovalCorrespondente(newLines, newLine, billOfExchange);
                }
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Follows the same renumbering pattern as the type-4 method, but appends message lines
        /// after each detail record and does not drop type-7 records.
        /// </summary>
        private void ItauAdicionaMensagemNaRemessaParaGeracaoDoBoletoCustomizadoModeloComNfse(string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));

            var newLines = new List<string>();
            var billOfExchange = DbMeldeVel.CreateObject<BillOfExchange>();
            var emptyRecordMaster = " ".PadRight(400, ' ');


            for (int sequenceLine = 0; sequenceLine < lines.Length; sequenceLine++)
            {
                var line = lines[sequenceLine];
                var begin = line[0];
                var isRegistroDetalheTipo1 = '1' == begin;

                var amountNewLines = newLines.Count;

                emptyRecordMaster = begin == '0' ? line : emptyRecordMaster;

                if (!isRegistroDetalheTipo1)
                {
                    amountNewLines++;
                    var newLine = line.InsertWithRemove(395, 400, amountNewLines.ToString().PadLeft(6, '0'));
                    newLines.Add(newLine);
                }
                else
                {
                    amountNewLines++;
                    var newLine = line.InsertWithRemove(395, 400, amountNewLines.ToString().PadLeft(6, '0'));
                    newLines.Add(newLine);

                    // Receives the most recent header, or 400 blanks if no '0' line has been read
                    // yet.
                    AddRemitenceMessageLines(newLines, newLine, emptyRecordMaster, billOfExchange);
                }
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Builds one 400-column type-4 record from the bill named in the detail line and appends
        /// it to newLines.
        /// </summary>
        private void AddRegistroTipo4DycovalCorrespondente(List<string> newLines, string newLineMaster,
            BillOfExchange boe)
        {
            // Columns 38–62 of the detail hold the bill key. A blank or non-numeric value throws
            // in Convert.ToInt32.
            var sequentialNumberBoe = newLineMaster.Substring(37, 25);
            boe.GetByKey(Convert.ToInt32(sequentialNumberBoe.Trim()));
            var amountNewLines = newLines.Count;
            var lstDocument = ObterDocumentoDoBoleto(boe);
            // A missing invoice aborts the whole rewrite, whereas a missing NF-e process below
            // only skips the type-4 record.
            if (lstDocument == null)
                throw new Exception($"Nota Fiscal de DocEntry[{boe.DocEntry}] não encontrada");
            
            var process = GetInvoiceOneDocument(boe);

            if (process == null)
                return;

            // Count plus one is this record's own position, because it is added right after the
            // detail line.
            amountNewLines++;

            var registoDetalheTipo4 = string.Empty;
            AddFieldInNewLine(ref registoDetalheTipo4, "4", 1, false, ' ', false); // IDENTIFICACAO DO REGISTRO
            AddFieldInNewLine(ref registoDetalheTipo4, lstDocument.Serial, 15, false, '0', true); // NUMERO DA NOTA FISCAL
            AddFieldInNewLine(ref registoDetalheTipo4, lstDocument.DocTotal.ToString("N2").RemoveCharacter(".,", ""), 13, false, '0', true); // VALOR DA NOTA FISCAL
            AddFieldInNewLine(ref registoDetalheTipo4, lstDocument.DocDate.ToString("ddMMyyyy"), 8, false, ' ', false); // DATA DA EMISSAO
            AddFieldInNewLine(ref registoDetalheTipo4, process.KeyNfe, 44, false, ' ', false); // CHAVE NFE
            // The field widths 1 + 15 + 13 + 8 + 44 + 313 + 6 add up to exactly 400.
            AddFieldInNewLine(ref registoDetalheTipo4, " ", 313, false, ' ', false); // BRANCOS
            AddFieldInNewLine(ref registoDetalheTipo4, amountNewLines, 6, false, '0', true); // NUMERO SEQUENCIAL NO ARQUIVO
            AddFieldInNewLine(ref registoDetalheTipo4, registoDetalheTipo4, 400, true, ' ', false); // REMONTA A COLUNAS ORIGINAIS

            newLines.Add(registoDetalheTipo4);
        }
    }
}
