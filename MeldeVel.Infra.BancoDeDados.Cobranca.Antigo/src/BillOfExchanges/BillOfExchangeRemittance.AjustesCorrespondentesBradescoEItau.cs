/*
 * Rewrites remittance files that a generator has already written to disk, applying corrections
 * that depend on the bank arrangement and the contract. Each routine reads every line and picks
 * the record kind from a fixed offset: the first character in 400-column layouts, or offsets 7 and
 * 13 in 240-column layouts. It then rewrites selected spans and writes the rebuilt list back over
 * the same file. Most routines first check the bank number and the contract layout, and return
 * without reading when either does not match. Counters, the current bill and due dates are passed
 * by ref from detail handling to the records after it, so record order in the file matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CobreBemX;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using Obberel.DI;
using Obberel.DI.B1.Documents;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        // *** INICIO - AJUSTE PERSONALIZADO ***//
        private void AlterarArquivoParaLayoutBancoCcb(ContractBank contract, CobreBemX.ContaCorrente conta, string fileName)
        {
            // Returns before any file access unless the service accepts the account's bank number
            // and the trimmed LayoutRemittance equals the 400 layout constant. In that case the
            // file stays exactly as generated.
            if (!_contraService.IsBancoCcb(conta.NumeroBanco) || !contract.LayoutRemittance.Trim().Equals(LayoutRemessaCnab400)) return;

            var linhas = File.ReadAllLines(fileName);            
            var newLines = new List<string>();
            // The detail counter and the data dictionary are shared by ref between the detail
            // helper and the message helper. A type-2 record therefore sees whatever the type-1
            // record before it left here, and either helper may replace the dictionary instance
            // itself.
            var linhaDetalheAtual = 0;
            var meusDadoAtual = new Dictionary<string, string>();

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                // Reading index 0 throws on an empty line, such as a blank last line. That happens
                // before WriteAllLines, so the file on disk is left unchanged.
                var primeiroCaracterLinhaAtual = linhaAtual[0]; //Tipo Registro
                // ReSharper disable once ConvertIfStatementToSwitchStatement
                if (primeiroCaracterLinhaAtual == '0')
                {
                    var newLineHeaderMaster = AlterarArquivoParaLayoutBancoCcbLayoutCnab400Header(linhaAtual);
                    newLines.Add(newLineHeaderMaster);
                }
                else if (primeiroCaracterLinhaAtual == '1')
                {
                    var newLineDetail = AlterarArquivoParaLayoutBancoCcbLayoutCnab400Detalhe(linhaAtual, ref linhaDetalheAtual, ref meusDadoAtual);
                    newLines.Add(newLineDetail);
                }
                // ReSharper disable once ConvertIfStatementToSwitchStatement
                else if (primeiroCaracterLinhaAtual == '2')
                {
                    var novaLinhaMensagem = AlterarArquivoParaLayoutBancoCcbLayoutCnab400DetalheMenssagem2(linhaAtual, ref linhaDetalheAtual, ref meusDadoAtual);
                    newLines.Add(novaLinhaMensagem);
                }
                else
                {
                    // Any record other than 0, 1 or 2, such as the trailer, is copied untouched.
                    newLines.Add(linhaAtual);
                }
            }
            // Each input line yields exactly one output line here, so the rewritten file has the
            // same line count and order as the original.
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutCnab240Bradesco(ContractBank contract, ContaCorrente conta, string fileName)
        {
            // This is the same guard pattern, but for the 240 layout constant. A 400-layout
            // contract for the same bank falls through without changes.
            if (!_contraService.IsBradesco(conta.NumeroBanco) || !contract.LayoutRemittance.Trim().Equals(LayoutRemessaFebraban240)) return;

            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                // The record type sits at offset 7 and the segment letter at offset 13, so every
                // line needs at least 14 characters. The segment is read for headers and trailers
                // too, but only type-3 lines use it.
                var tipoRegistro = linhaAtual[7];
                var segmentoRegistro = linhaAtual[13];

                if (tipoRegistro == '0')
                {
                    var newLineHeaderMaster = AlterarArquivoParaLayoutCnab240BradescoLayoutHeaderMaster(linhaAtual);
                    newLines.Add(newLineHeaderMaster);
                }
                else if (tipoRegistro == '1') //BATCH Header de Lote
                {
                    var newLineHeaderLote = AlterarArquivoParaLayoutCnab240BradescoLayoutHeaderLote(linhaAtual);
                    newLines.Add(newLineHeaderLote);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'P')
                {
                    // Only segment P needs the contract. Segment Q and any other segment keep
                    // their generated text.
                    var newLineDetail = AlterarArquivoParaLayoutCnab240BradescoLayoutDetalhe(linhaAtual, contract);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'R')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab240BradescoLayoutDetalheSegmentoR(linhaAtual);
                    newLines.Add(newLineDetail);
                }
                else
                {
                    newLines.Add(linhaAtual);
                }
            }

            // The file is overwritten in place with a line-for-line rewrite of the original.
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco(ContractBank contract, CobreBemX.ContaCorrente conta, string fileName)
        {
            // The correspondent check takes the contract as well as the bank number, so the same
            // bank number can pass or fail depending on the contract.
            if (!_contraService.IsBancoUniprimeCorrespondenteBradesco(conta.NumeroBanco, contract) || !contract.LayoutRemittance.Trim().Equals(LayoutRemessaFebraban240)) return;

            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var tipoRegistro = linhaAtual[7];
                var segmentoRegistro = linhaAtual[13];

                //HEADER ARQUIVO
                if (tipoRegistro == '0')
                {
                    var newLineHeaderMaster = AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco_LayoutHeaderMaster(linhaAtual);
                    newLines.Add(newLineHeaderMaster);
                }
                //header de lote
                else if (tipoRegistro == '1')
                {
                    var newLineHeaderLote = AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco_LayoutHeaderLote(linhaAtual);
                    newLines.Add(newLineHeaderLote);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'P')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco_LayoutSegmentoP(linhaAtual);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'R')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco_LayoutSegmentoR(linhaAtual);
                    newLines.Add(newLineDetail);
                }
                else
                {
                    // The file trailer, the batch trailer and segments other than P and R (such as
                    // Q) keep their text.
                    newLines.Add(linhaAtual);
                }
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutCnab400BancoUniprimeCorrespondenteBradesco(ContractBank contract, CobreBemX.ContaCorrente conta, string fileName)
        {
            // This guard is the same as the 240 variant above, but it requires the 400 layout, so
            // at most one of the two routines changes a given file.
            if (!_contraService.IsBancoUniprimeCorrespondenteBradesco(conta.NumeroBanco, contract) || !contract.LayoutRemittance.Trim().Equals(LayoutRemessaCnab400)) return;

            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            // The counter and the bill start empty and are threaded by ref through the detail and
            // message helpers. A type-2 record therefore works on the bill that the type-1 record
            // before it loaded or built.
            var indiceDetalhe = 0;
            var billOfExchange = new BillOfExchange();
            // The memo is split into instruction lines at "<br>" and "<b>", and CRLF becomes a
            // space. For example, "Line A<br>Line B\r\nmore" gives ["Line A", "Line B more"]. A
            // null memo throws here, before the file is read.
            var instrucaoBoleto = contract.InstructionForBillOfExchangeMemo.Replace("<br>", "|").Replace("<b>", "|");
            instrucaoBoleto = instrucaoBoleto.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoleto.Split('|');

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var tipoRegistro = linhaAtual[0];

                // ReSharper disable once ConvertIfStatementToSwitchStatement
                if (tipoRegistro == '1')
                {
                    // Only detail records receive the instruction lines. The header and trailer
                    // are copied as generated.
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoUniprimeCorrespondenteBradesco_LayoutDetail(linhaAtual, ref indiceDetalhe, ref billOfExchange, instrucaoBoletoArray);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '2')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoUniprimeCorrespondenteBradesco_LayoutMenssagem(linhaAtual, ref indiceDetalhe, ref billOfExchange);
                    newLines.Add(newLineDetail);
                }
                else
                {
                    newLines.Add(linhaAtual);
                }
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutBancoTokioMitsubshiCorrespondenteBradesco(ContractBank contract, CobreBemX.ContaCorrente conta, string fileName)
        {
            // The bank number and the contract must pass the correspondent check, and the layout
            // must be the 400 constant. Otherwise the file is not touched.
            if (!_contraService.IsBancoTokioMitsubishCorrespondenteBradesco(conta.NumeroBanco, contract) || !contract.LayoutRemittance.Trim().Equals(LayoutRemessaCnab400)) return;

            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var indiceDetalhe = 0;

            string codigoCarteira;
            const string carteiraCodigo09 = CarteiraCodigo09;
            const string carteiraCodigo19 = "19";
            codigoCarteira = conta.CodigoCarteira;

            // The issuer flag is "1" when the bank prints the bill and "3" otherwise. It goes to
            // the header helper by ref, so that helper may alter it.
            var quemEmiteBoleto = contract.BankEmitBillOfExchange ? "1" : "3";

            // The portfolio code is switched to agree with who prints. A bank-issued contract
            // whose account has "19" sends CarteiraCodigo09. A self-issued contract whose account
            // has CarteiraCodigo09 sends "19". Any other code is sent as the account has it.
            if (contract.BankEmitBillOfExchange)
            {
                if (codigoCarteira == carteiraCodigo19)
                    codigoCarteira = carteiraCodigo09;
            }
            else
            {
                if (codigoCarteira == carteiraCodigo09)
                    codigoCarteira = carteiraCodigo19;
            }

            var billOfExchange = new BillOfExchange();
            // The instruction memo is split in the same way as in the 400 correspondent routine
            // above. A null memo throws.
            var instrucaoBoleto = contract.InstructionForBillOfExchangeMemo.Replace("<br>", "|").Replace("<b>", "|");
            instrucaoBoleto = instrucaoBoleto.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoleto.Split('|');

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var tipoRegistro = linhaAtual[0];

                // ReSharper disable once ConvertIfStatementToSwitchStatement
                if (tipoRegistro == '0')
                {
                    // The header helper gets the portfolio code, bill, counter and issuer flag by
                    // ref. Any change it makes to the portfolio code or bill carries into every
                    // detail and message record after it.
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoTokioMitsubishiCorrespondenteBradesco_LayoutMaster(linhaAtual, ref indiceDetalhe, ref codigoCarteira, ref billOfExchange, instrucaoBoletoArray, ref quemEmiteBoleto);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '1')
                {
                    // The detail helper receives the portfolio code, possibly already changed by
                    // the header helper, and shares the counter and bill with the message helper
                    // on the next line.
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoTokioMitsubishiCorrespondenteBradesco_LayoutDetalhe(linhaAtual, ref indiceDetalhe, ref codigoCarteira, ref billOfExchange);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '2')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoTokioMitsubishiCorrespondenteBradesco_LayoutMenssagem(linhaAtual, ref indiceDetalhe, ref billOfExchange);
                    newLines.Add(newLineDetail);
                }
                else
                {
                    newLines.Add(linhaAtual);
                }
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutBancoPineCorrespondenteBradesco(ContractBank contract, CobreBemX.ContaCorrente conta, string fileName)
        {
            // Two guards apply: the correspondent check, then the account's bank name compared
            // with a fixed text. The check alone also accepts correspondents that share this
            // contract, and only the account whose name matches exactly is rewritten.
            if (!_contraService.IsBancoPineSaCorrespondenteBradesco(conta.NumeroBanco, contract) || !contract.LayoutRemittance.Trim().Equals(LayoutRemessaCnab400)) return;
            //O banco pine utilizana o mesmo contrato para ele e suas correspondentes
            if (!conta.NomeBanco.Equals("BANCO PINE S.A.")) return;

            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var indiceDetalhe = 0;
            var billOfExchange = new BillOfExchange();
            var instrucaoBoleto = contract.InstructionForBillOfExchangeMemo.Replace("<br>", "|").Replace("<b>", "|");
            instrucaoBoleto = instrucaoBoleto.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoleto.Split('|');
            // The detail helper sets this flag through ref. While it is true, the next detail or
            // the trailer first emits a note record built from indiceDetalhe. The note therefore
            // lands after the detail, and any message records, that raised the flag.
            var gerarRegistro4NotaFiscal = false;

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var tipoRegistro = linhaAtual[0];

                // ReSharper disable once ConvertIfStatementToSwitchStatement
                if (tipoRegistro == '0')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoPineCorrespondenteBradesco_LayoutMaster(linhaAtual);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '1')
                {
                    if (gerarRegistro4NotaFiscal)
                    {
                        // The note is built before the current detail is processed, so it belongs
                        // to the previous detail. An empty or null result adds no line.
                        var sNotaFiscal = AlterarArquivoParaLayoutCnab400BancoPineCorrespondenteBradesco_LayoutMontaNotaFiscal(ref indiceDetalhe);
                        if (!string.IsNullOrEmpty(sNotaFiscal))
                            newLines.Add(sNotaFiscal);
                    }
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoPineCorrespondenteBradesco_LayoutDetalhe(linhaAtual, ref indiceDetalhe, ref billOfExchange, instrucaoBoletoArray, ref gerarRegistro4NotaFiscal);

                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '2')
                {
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoPineCorrespondenteBradesco_LayoutMenssagem(linhaAtual, ref indiceDetalhe, ref billOfExchange);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '9')
                {
                    if (gerarRegistro4NotaFiscal)
                    {
                        // The same step runs before the trailer, so a note raised by the last
                        // detail is still written.
                        var sNotaFiscal = AlterarArquivoParaLayoutCnab400BancoPineCorrespondenteBradesco_LayoutMontaNotaFiscal(ref indiceDetalhe);
                        if (!string.IsNullOrEmpty(sNotaFiscal))
                            newLines.Add(sNotaFiscal);
                    }

                    // The trailer helper gets the counter by ref, after any final note has been
                    // added to newLines.
                    var newLineDetail = AlterarArquivoParaLayoutCnab400BancoPineCorrespondenteBradesco_LayoutTrailler(linhaAtual, ref indiceDetalhe);
                    newLines.Add(newLineDetail);
                }
                else
                {
                    // Any other record type keeps its content, but its span 395–400 is renumbered
                    // to its new position in six zero-padded digits. For example, with 7 lines
                    // already collected it becomes "000008". The count includes inserted note
                    // records.
                    linhaAtual = linhaAtual.InsertWithRemove(395, 400, (newLines.Count + 1).ToString().PadLeft(6, '0'));
                    newLines.Add(linhaAtual);
                }
            }
            File.WriteAllLines(fileName, newLines);
        }

        // *** FIM - AJUSTE PERSONALIZADO ***//
        
        private void TornevioCorrigirCadastramentoDataJurosMoraCodigoProtestoParcelaDaNota(ContractBank contract, CobreBemX.ContaCorrente conta, string fileName)
        {
            // This routine has no bank or layout guard. It fixes the 240-layout file header and
            // the "11R" batch header (covenant and instruction codes), segment P (instruction
            // code, interest code and date, protest, return term) and segment R (payment-limit and
            // fine dates).
            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            #region Corrige Convenios 

            var horaVerao = "081";
            var horaNormal = "040";

            // The covenant is the trimmed TransferorCode padded right to 20 characters. A null
            // TransferorCode leaves it null.
            var convenio = contract.TransferorCode?.Trim().PadRight(20, ' ');

            var instrucaoHoraVerao = "087";
            var instrucaoHoraNormal = "045";

            // Accounts whose CodigoCarteira is exactly one of these ten strings switch the two
            // instruction codes from "087"/"045" to "081"/"040". They also send a covenant of 20
            // spaces.
            var carteirasTornevio = new List<string>() { "3109", "3188", "3214", "3330", "3337", "3351", "4036", "4108", "5004", "5122" };
            if(carteirasTornevio.Contains(conta.CodigoCarteira))
            {
                instrucaoHoraVerao = horaVerao;
                instrucaoHoraNormal = horaNormal;
                convenio = ' '.ToString().PadRight(20, ' ');
            }

            #endregion

            // This selects which bill field DataVencimento uses to find the bill: ID when the
            // contract identifies bills by control number, OurNumber otherwise.
            var campoParaIdentificacaoDoBoleto = contract.IdentifyBOEBy == IdentifyBoeByType.ControlNumber ? BillOfExchange.FieldsName.ID : BillOfExchange.FieldsName.OurNumber;
            // indiceDoDocumento is passed by ref to IndiceCodInstrucao1 and then advanced once per
            // segment P. Its value therefore follows the number of P segments seen so far.
            var indiceDoDocumento = 0;
            // This holds the due date of the most recent segment P, which segment R reads. Each R
            // must follow its own P. An R before any P computes its dates from default(DateTime),
            // 01/01/0001.
            var dataDeVencimento = default(DateTime);

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];

                // Segments are recognised by the letter at offset 13 followed by a blank at offset
                // 14. The batch header needs offsets 6–8 to read "11R". Every line must be long
                // enough for these reads, or the loop throws before writing.
                var isLinhaSegmenP = linhaAtual[13] == 'P' && linhaAtual[14] == ' ';
                var isLinhaSegmenR = linhaAtual[13] == 'R' && linhaAtual[14] == ' ';
                var isRegistroHeaderMaster = linhaAtual[7] == '0';
                var isRegistroDetalhe = linhaAtual[7] == '1' && linhaAtual.Substring(6, 3).Equals("11R");

                if (isRegistroHeaderMaster)
                {
                    // Offset 71 is read from the original line. When it is blank, span 72 receives
                    // "0" after the covenant and instruction spans are written.
                    var valorConvenio = linhaAtual.Substring(71, 1);
                    // ReSharper disable once StringLiteralTypo
                    var newLineHeaderMaster = linhaAtual.InsertWithRemove(33, 52, convenio); //Convênio
                    // In the file header, span 164–166 takes the first instruction code chosen
                    // above.
                    newLineHeaderMaster = newLineHeaderMaster.InsertWithRemove(164, 166, instrucaoHoraVerao); //Instrução HenVer                 
                    if (string.IsNullOrEmpty(valorConvenio.Trim()))
                    {
                        newLineHeaderMaster = newLineHeaderMaster.InsertWithRemove(72, 72, "0");
                    }
                    newLines.Add(newLineHeaderMaster);
                    continue;
                }
                // ReSharper disable once ConvertIfStatementToSwitchStatement
                if (isRegistroDetalhe)
                {
                    //HEADER DO LOTE - Registro detalhe header de lotes: TIPO-1    Tipo de Operação -11 ServiÇ0-R
                    var newLine = linhaAtual.InsertWithRemove(14, 16, instrucaoHoraNormal); //Instrução HenNom 
                    newLine = newLine.InsertWithRemove(34, 53, convenio); //Convênio
                    newLines.Add(newLine);
                    continue;
                }
                if (isLinhaSegmenP)
                {
                    // IndiceCodInstrucao1 may read and change the counter. Its result is written
                    // as two digits in span 48–49; for example, 1 becomes "01".
                    var iCodInstrucao1 = IndiceCodInstrucao1(ref indiceDoDocumento);
                    var innerLineSegmentoP = iCodInstrucao1.ToString("00");
                    var newLine = linhaAtual.InsertWithRemove(48, 49, innerLineSegmentoP); //Código de Instrução 1
                    indiceDoDocumento++;
                    newLine = newLine.InsertWithRemove(59, 59, "0"); // Código do Juros de Mora
                    // The due date is read from the unmodified line through the chosen
                    // identification field. It is kept for the segment R that follows.
                    dataDeVencimento = DataVencimento(linhaAtual, campoParaIdentificacaoDoBoleto);
                    // The interest date is set only when Interest is above zero. For example, with
                    // due date 10/03/2024 and one day after due, the field becomes "11032024".
                    // Otherwise it is eight zeros.
                    newLine = newLine.InsertWithRemove(119, 126, contract.Interest > 0 ? dataDeVencimento.AddDays(contract.AplicarJurosAposDiaDoVencimento).ToString("ddMMyyyy") : "0".PadLeft(8, '0')); //Data de Juros
                    // With Protest 5, span 221 becomes "1" and span 222–223 becomes "05". With
                    // zero or less, span 221 becomes "3" and span 222–223 keeps its generated
                    // digits.
                    if (contract.Protest > 0)
                    {
                        newLine = newLine.InsertWithRemove(221, 221, "1");
                        newLine = newLine.InsertWithRemove(222, 223, contract.Protest.ToString("00"));
                    }
                    else
                    {
                        newLine = newLine.InsertWithRemove(221, 221, "3");                        
                    }
                    
                    // Only DontDownDontReturn and None blank the three-character term. Every other
                    // return code keeps what the generator wrote in 225–227.
                    if (contract.LowReturnCode == LowReturnCodeType.DontDownDontReturn  || contract.LowReturnCode == LowReturnCodeType.None)
                    {
                        //caso não tenha dias ou seja 0, não passa o campo de prazo, pois da erro na remessa.
                        newLine = newLine.InsertWithRemove(225, 227, ' '.ToString().PadLeft(3));
                    }


                    newLines.Add(newLine);
                    continue;
                }
                if (isLinhaSegmenR)
                {
                    var newLine = linhaAtual;
                    // The fine date is the due date plus AplicarMultaAposDiaDoVencimento days; for
                    // example, a due date on the 10th plus 2 gives the 12th. It is used only if
                    // Fine is positive.
                    var dataDeMulta = dataDeVencimento.AddDays(contract.AplicarMultaAposDiaDoVencimento);

                    // The payment-limit date is written only when DiaLimitePagamento is positive.
                    // Otherwise span 200–207 keeps its generated content.
                    if (contract.DiaLimitePagamento > 0)
                    {
                        var dataLimitePagamento = dataDeVencimento.AddDays(contract.DiaLimitePagamento);
                        newLine = newLine.InsertWithRemove(200, 207, dataLimitePagamento.ToString("ddMMyyyy"));
                    }

                    // The fine date is set only when Fine is above zero; otherwise it is eight
                    // zeros.
                    newLine = newLine.InsertWithRemove(67, 74, contract.Fine > 0 ? dataDeMulta.ToString("ddMMyyyy") : "0".PadLeft(8, '0')); //Data de Multa

                    newLines.Add(newLine);
                    continue;
                }
                // Headers other than "11R", trailers and segments other than P and R pass through.
                newLines.Add(linhaAtual);
            }
            File.WriteAllLines(fileName, newLines);
        }

        //Quando a forma fora Trunplin, o banco envia vigula como símbolo de desconto inicial
        //Precisa tirar essa vigula pois fica maior que 13 posições na remessa
        private void RemoverVirgulaNoCampoDescontoDaRemessa400BancoItau(string fileName, ContractBank contract, Remittance rem, IContaCorrente conta)
        {
            // The file is read and written with the ANSI code page of the pt-BR culture, so
            // accented bytes decode correctly before NoAccents strips them. The write at the end
            // uses the same encoding.
            var linhas = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();
            // This index walks conta.DocumentosCobranca in step with transaction lines, but it
            // advances only when the our-number branch runs. The collection's order must therefore
            // match the order of the file's detail records.
            int i = 0;

            for (var contLine = 0; contLine < linhas.Length; contLine++)
            {
                var linhaAtual = linhas[contLine];
                var identificacaoRegistro = linhaAtual[0];//1 = Transação, 0= nota master , 3 = complemento da nota.

                var isRegistroTransacao = '1' == identificacaoRegistro;

                // Accents are removed from every line, headers and trailers included, before the
                // record type is checked.
                linhaAtual = linhaAtual.NoAccents(); //Tira todos os acentos da linhas que está sendo escrita no aquivo remessa

                if (!isRegistroTransacao)
                {
                    newLines.Add(linhaAtual);
                    continue;
                }

                var linha = linhaAtual;

                //*******CAMPO 2 MENSAGEN NÃO VEM COM CONTEÚDO DE BANCO E RJ - PROTESTO/TARIFA**************
                if (contract.Protest > 0 && contract.MessageProtest)
                {
                    // Applies only when MessageProtest is set. The days go into span 392–393 as
                    // two digits; for example, 7 becomes "07".
                    linha = linha.InsertWithRemove(392, 393, contract.Protest.ToString("00")); //campo 4 - dias para protesto
                }

                // For any action other than _remitenceActionRemitence, when the bank generates our
                // number, the bill is loaded by the control number of the matching collection
                // document, converted to int.
                if (rem.Action != _remitenceActionRemitence && contract.BankGenerateOurNumber) //remittanceToReceive process. normal
                {
                    var contaDocumentoCobranca = conta.DocumentosCobranca[i];
                    var boe = DbMeldeVel.GetByKey<BillOfExchange>(ConvertExtentions.To<int>(contaDocumentoCobranca.NumeroControle));

                    // OurNumber is left-padded with zeros to 8 and cut to its first 8 characters.
                    // For example, "12345" becomes "00012345" and "1234567890" becomes "12345678".
                    // A null OurNumber yields null.
                    var onNumberLocal = boe.OurNumber?.PadLeft(8, '0').Substring(0, 8);
                    linha = linha.InsertWithRemove(63, 70, onNumberLocal);//Populando o Nosso Numero com as informações do nosso. (gatilho SAP) (Posições do número do título devido para o nosso número)
                    i++;
                }

                // In this branch the 30-character guarantor text is written over span 352–381.
                // That span contains the discount span 360–372, so the discount normalisation
                // below is skipped for the line.
                if (contract.AdvancementDiscount2Enum == AdvancementDiscount2EnumType.Deadline && !string.IsNullOrEmpty(contract.DrawerGuarantor?.Trim()))
                {
                    linha = linha.InsertWithRemove(352, 381, contract.DrawerGuarantor.PadRight(30, ' ').Substring(0, 30));
                    newLines.Add(linha);
                    continue;
                }

                // A 13-character discount containing a comma or a point is parsed and reformatted
                // without separators. For example, a value parsed as 1234.56 gives "1,234.56" or
                // "1.234,56" depending on the culture, then "123456", then "0000000123456".
                var descontoValorString = linha.Substring(359, 13);
                var descontoValorFormatado = descontoValorString;
                if (descontoValorString.Contains(",") || descontoValorString.Contains("."))
                {
                    var descontoDecimal = ConvertExtentions.To<decimal>(descontoValorString);
                    var formatoDecimalDesconto = descontoDecimal.ToString("n2").Replace(",", "").Replace(".", "");
                    descontoValorFormatado = formatoDecimalDesconto.PadLeft(13, '0');
                }

                // The discount span is written back even when it was left unchanged.
                linha = linha.InsertWithRemove(360, 372, descontoValorFormatado);

                newLines.Add(linha);
            }

            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        private void BancoAbcCorespondenteItauAjustaArquivo(string fileName, ContractBank contract)
        {
            // This routine runs with no bank or layout guard, so every record is rewritten.
            // Headers use the issuer flag, and P and R share dataVenctoP. Q and all remaining
            // record types get "246" in span 1–3.
            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            /*
                A razão é porque deve ser observado que, nas remessas de títulos
                com vencimento menores que "hoje" a data usada no SAP está diferente da que está no arquivo.
                Então, por opção do usuário gerou-se o erro acima, para que o usuário altere a data do SAP para o mês posterior (que não é o nosso caso)
                ou altere a data do arquivo para uma data maior ou igual "hoje" (opção que optamos).			
            */
            var quemEmiteBoleto = contract.BankEmitBillOfExchange ? "1" : "2";
            // The covenant is left-padded with '0' to 20 and cut to the first 20 characters. For
            // example, "12345" becomes fifteen zeros followed by "12345". A null TransferorCode
            // throws before the loop runs.
            var convenioTamanho20 = contract.TransferorCode.PadLeft(20, ConvertExtentions.To<char>("0")).Substring(0, 20);
            // This stays null until a segment P helper sets it by ref. The segment R helper reads
            // it, so an R before any P receives null.
            DateTime? dataVenctoP = null;

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var tipoRegistro = linhaAtual[7];
                var segmentoRegistro = linhaAtual[13];

                //HEADER ARQUIVO
                if (tipoRegistro == '0')
                {
                    // ReSharper disable once StringLiteralTypo
                    var newLineHeaderMaster = PopularHeaderMasterCnab240BancoAbcCorrespondenteItau(linhaAtual, ref quemEmiteBoleto);
                    newLines.Add(newLineHeaderMaster);
                }
                //HEADER LOTE
                else if (tipoRegistro == '1') //BATCH Header de Lote
                {
                    var newLineHeaderMaster = PopularHeaderLoteCnab240BancoAbcCorrespondenteItau(linhaAtual, ref quemEmiteBoleto);
                    newLines.Add(newLineHeaderMaster);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'P')
                {
                    // ReSharper disable once StringLiteralTypo
                    var newLineDetail = AlterarArquivoParaLayoutCnab240BancoAbcItauLayoutDetalhe(linhaAtual, contract, ref convenioTamanho20, ref dataVenctoP);
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'Q')
                {
                    // Segment Q changes only in span 1–3. Its other fields are kept.
                    var newLineDetail = linhaAtual.InsertWithRemove(1, 3, "246");
                    newLines.Add(newLineDetail);
                }
                else if (tipoRegistro == '3' && segmentoRegistro == 'R')
                {
                    // ReSharper disable once StringLiteralTypo
                    var newLineDetail = AlterarArquivoParaLayoutCnab240BancoAbcItauLayoutDetalheSegmentoR(linhaAtual, ref dataVenctoP);
                    newLines.Add(newLineDetail);
                }
                else
                {
                    // The file trailer, batch trailer and any other segment also receive "246" in
                    // span 1–3.
                    var newLineDetail = linhaAtual.InsertWithRemove(1, 3, "246");
                    newLines.Add(newLineDetail);
                }
            }

            File.WriteAllLines(fileName, newLines);
        }
     
        //*******CORRIGIR COMBRANÇA DE TAXA QUANDO NÃO EXISTE VALOR E DATA DE DESCONTO (Chamado:12143)**************
        private void CorrigirZerarDataDescontoQuandoNaoHouverValorDescontoBancoDoBrasil(string fileName)
        {
            // This routine has no bank or layout guard and processes only transaction records
            // (type 1). All other lines are copied unchanged.
            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var identificacaoRegistro = linhaAtual[0]; //1 = Transação, 0= nota master , 3 = complemento da nota.

                var isRegistroTransacao = '1' == identificacaoRegistro;

                if (!isRegistroTransacao)
                {
                    newLines.Add(linhaAtual);
                    continue;
                }

                // The 13 characters at offset 179 are converted to int. For example,
                // "0000000000000" gives 0 and clears the date, while "0000000001500" gives 1500
                // and keeps it.
                var descontoValor = ConvertExtentions.To<int>(linhaAtual.Substring(179, 13));

                if (descontoValor == 0)
                {
                    // When there is no discount value, the six-character date span 174–179 becomes
                    // "000000".
                    var linha = linhaAtual.InsertWithRemove(174, 179, "0".PadLeft(6, '0'));
                    newLines.Add(linha);
                }
                else
                    newLines.Add(linhaAtual);
            }
            File.WriteAllLines(fileName, newLines);
        }

        //*******CORRIGIR ÀS VEZES O ARQUIVO VEM COM UM SEGMENTO "Y" COMO "S", O "Y" CORRIGINDO PORÉM A LINHA FICA COM TAMANHO MAIOR QUE 400 E DANIFICA O ARQUIVO REMESAPARA O BANCO DO BRASIL.**************
        private void CorrigeArquivoBancoDoBrasilTrocaSegmentoYPorSegmentoS(string fileName)
        {
            // This routine has no bank or layout guard. It scans every line for the segment
            // letter, including headers and trailers.
            var linhas = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                // Reading offset 13 requires at least 14 characters per line. A shorter line
                // throws before WriteAllLines, so the file stays unchanged.
                var segmentoRegistro = linhaAtual[13];
                var isSegmentoRegistroCorrompido = segmentoRegistro == 'Y';

                if (!isSegmentoRegistroCorrompido)
                {
                    newLines.Add(linhaAtual);
                    continue;
                }

                // The helper returns the replacement text for a line whose offset 13 is 'Y'. All
                // other lines keep their original text.
                var newLineDetail = CorrigeArquivoBancoDoBrasilTrocaSegmentoYPorSegmentoS_Detalhe(linhaAtual);
                newLines.Add(newLineDetail);
            }
            File.WriteAllLines(fileName, newLines);
        }

        //*******-REMESSA SENDO ENVIADA **************        
        private void ItauAdicionarMensagem7NaRemessaParaFrenteDoBoleto(string fileName, ContractBank contract, CobreBemX.ContaCorrente conta)
        {
            // The file is read and written with the pt-BR ANSI code page, like the discount
            // routine above.
            var linhas = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();
            // A single bill object is reused. The message helper reloads it by key for each detail
            // before reading it.
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            // This holds the most recent header record (type 0) and starts as 400 spaces. A detail
            // that comes before any header makes the helper slice its date pieces from blanks.
            var flagMaster = " ".PadRight(400, ' ');

            for (var i = 0; i < linhas.Length; i++)
            {
                var linhaAtual = linhas[i];
                var primeiroCaracterLinha = linhaAtual[0];//1 = Registro, 0= nota master , -  /7 Mensagem text.
                var isMensagemInseridaSap = primeiroCaracterLinha == '7';
                var isRegistroMaster = primeiroCaracterLinha == '0';
                var isRegistroDetalhe = '1' == primeiroCaracterLinha;

                // Each kept line's sequence number is its position in newLines plus one, so it
                // also counts the message records already appended.
                var numeroNumeroLinha = newLines.Count;


                // Existing type-7 lines are dropped and receive no number. Every type-7 record in
                // the output comes from the helper below.
                if (isMensagemInseridaSap)
                {
                    continue;
                }
                flagMaster = isRegistroMaster ? linhaAtual : flagMaster;

                if (!isRegistroDetalhe)
                {
                    numeroNumeroLinha++;
                    var newLine = linhaAtual.InsertWithRemove(395, 400, numeroNumeroLinha.ToString().PadLeft(6, '0')); //atualiza o registro da linha    
                    newLines.Add(newLine);
                    continue;
                }

                // For example, a header at 000001 gives the first detail 000002. The helper then
                // adds 000003 and 000004, and the next detail becomes 000005.
                numeroNumeroLinha++;
                var newLine2 = linhaAtual.InsertWithRemove(395, 400, numeroNumeroLinha.ToString().PadLeft(6, '0')); //atualiza o registro da linha                
                newLines.Add(newLine2);

                // Two message records are appended right after this detail. The helper numbers
                // them from newLines.Count, so the sequence stays contiguous for the lines that
                // follow.
                AdicionarMensagem7FrenteBoleto(newLines, newLine2, flagMaster, boe, conta, contract);
            }
            File.WriteAllLines(fileName, newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        private void AdicionarMensagem7FrenteBoleto(List<string> newLines, string newLineMaster, string lineHeader,
            BillOfExchange boe, CobreBemX.ContaCorrente conta, ContractBank contractBank)
        {
            // Fixed slices of the header build dataGeracao: four characters at offset 26, then six
            // at offset 32 split into five and one. For example, "ABCD" and "123456" give
            // "ABCD/12345-6".
            var mes = lineHeader.Substring(26, 4);

            var date = lineHeader.Substring(32, 6);
            var dia = date.Substring(0, 5);
            var ano = date.Substring(5, 1);

            var dataGeracao = $"{mes}/{dia}-{ano}";
            // The bill key is taken from 25 characters at offset 37 of the detail, trimmed and
            // converted with Convert.ToInt32. Non-numeric text throws. The portfolio comes from
            // three characters at offset 83.
            var campoCodBoe = newLineMaster.Substring(37, 25);
            var carteira = newLineMaster.Substring(83, 3);

            boe.GetByKey(Convert.ToInt32(campoCodBoe.Trim()));

            var numeroNumeroLinha = newLines.Count;

            // The company record supplies the database for the document, which is loaded by the
            // bill's DocType and DocEntry. The four U_IB_Info columns are registered before
            // GetByKey, so their values are loaded with it.
            var companyData = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);
            var document = new Document(companyData.CompanyDb, boe.DocType);
            document.Collumns.Add(new TableAdapterField("U_IB_Info01", "U_IB_Info01", 200)); //campo para gravar informações de status processo Bil. Acobrança
            document.Collumns.Add(new TableAdapterField("U_IB_Info02", "U_IB_Info02", 200)); //campo para gravar informações de status processo Bil. Acobrança
            document.Collumns.Add(new TableAdapterField("U_IB_Info03", "U_IB_Info03", 200)); //campo para gravar informações de status processo Bil. Acobrança
            document.Collumns.Add(new TableAdapterField("U_IB_Info04", "U_IB_Info04", 200)); //campo para gravar informações de status processo Bil. Acobrança

            // If the document is missing, the loop is aborted with this exception. The file is
            // then not rewritten, because the write happens only after the loop.
            if (!document.GetByKey(boe.DocEntry))
            {
                throw new Exception($"Documento [{boe.DocEntry}]  do tipo [{DocumentObjectType.GetName(boe.DocType)}] não encontrado no SAP");
            }
            // The grouped bills' control and document numbers come back as text that fills the
            // 63-wide field of segment 05.
            var dicBoletosNumeroControleNumeroDocumento = new BillOfExchangeHelper().ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento(contractBank, boe, companyData.CompanyDb);

            // The first message record takes the next sequence number after the detail just added.
            numeroNumeroLinha++;

            var newLineMaster2 = string.Empty;
            var newLine2 = string.Empty;
            // The first record is built from four segments whose widths of 134, 30, 100 and 136
            // add up to the 400 passed for the whole record. In this segment the "7" plus
            // OtherInfo1 prefix takes 4, and 4+2+10+75+10+33 = 134.
            AddFieldInNewLine(ref newLine2, "7" + contractBank.OtherInfo1, 4);
            AddFieldInNewLine(ref newLine2, "01", 2);
            AddFieldInNewLine(ref newLine2, " ", 10);
            AddFieldInNewLine(ref newLine2, conta.NomeCedente, 75);
            AddFieldInNewLine(ref newLine2, boe.DueDate.ToString("dd/MM/yyyy"), 10);
            AddFieldInNewLine(ref newLine2, " ", 33);
            AddFieldInNewLine(ref newLine2, newLine2, 134, true);

            var newLine3 = string.Empty;
            AddFieldInNewLine(ref newLine3, "03", 2);
            AddFieldInNewLine(ref newLine3, " ", 20);
            AddFieldInNewLine(ref newLine3, carteira, 3);
            AddFieldInNewLine(ref newLine3, " ", 5);
            // Segment 03 is 2+20+3+5 = 30 wide and carries the portfolio read from the detail.
            AddFieldInNewLine(ref newLine3, newLine3, 30, true);

            var newLine4 = string.Empty;
            AddFieldInNewLine(ref newLine4, "04", 2);
            AddFieldInNewLine(ref newLine4, " ", 28);
            // The amount is formatted with "N2", so the group and decimal separators follow the
            // current culture.
            AddFieldInNewLine(ref newLine4, $"{boe.ValueDocument.ToString("N2")}", 20);
            AddFieldInNewLine(ref newLine4, dataGeracao, 50);
            // Segment 04 is 2+28+20+50 = 100 wide, with dataGeracao in the last 50.
            AddFieldInNewLine(ref newLine4, newLine4, 100, true);

            var newLine5 = string.Empty;
            AddFieldInNewLine(ref newLine5, "05", 2);
            AddFieldInNewLine(ref newLine5, " ", 2);
            AddFieldInNewLine(ref newLine5, boe.DateCreate.ToString("dd/MM/yyyy"), 10);
            AddFieldInNewLine(ref newLine5, " ", 8);
            AddFieldInNewLine(ref newLine5, dicBoletosNumeroControleNumeroDocumento, 63);
            AddFieldInNewLine(ref newLine5, $"{boe.ValueDocument.ToString("N2")}", 45);
            // Segment 05 is 2+2+10+8+63+45 = 130 wide. The sequence number appended next with
            // width 0 takes the total to 136.
            AddFieldInNewLine(ref newLine5, newLine5, 130, true);
            AddFieldInNewLine(ref newLine5, numeroNumeroLinha.ToString().PadLeft(6, '0'), 0);

            AddFieldInNewLine(ref newLineMaster2, newLine2, 134);
            AddFieldInNewLine(ref newLineMaster2, newLine3, 30);
            AddFieldInNewLine(ref newLineMaster2, newLine4, 100);
            AddFieldInNewLine(ref newLineMaster2, newLine5, 136);
            // The four segments are joined and the result is handled at width 400, the same
            // pattern used on each segment.
            AddFieldInNewLine(ref newLineMaster2, newLineMaster2, 400, true);
            newLines.Add(newLineMaster2);

            //Informações referente as informações de processamento de boleto agrupado, igualmente as informações que será enviadas no topo da mensagem 7 - OtherInfo1
            var u_IB_Info01 = document.Collumns["U_IB_Info01"].GetString();
            var u_IB_Info02 = document.Collumns["U_IB_Info02"].GetString();
            var u_IB_Info03 = document.Collumns["U_IB_Info03"].GetString();
            var u_IB_Info04 = document.Collumns["U_IB_Info04"].GetString();

            // The second message record takes the number after the first, so the detail is
            // followed by two consecutive numbers.
            numeroNumeroLinha++;

            var newLine6 = string.Empty;
            var newLineMaster3 = string.Empty;

            // The second record repeats the prefix and carries the four U_IB_Info values. Its
            // segment widths are 4+2+6+122 = 134, 2+4+124 = 130 and 130 plus a 6-digit sequence =
            // 136, adding up to 400.
            AddFieldInNewLine(ref newLine6, "7" + contractBank.OtherInfo1, 4);
            AddFieldInNewLine(ref newLine6, "07", 2);
            AddFieldInNewLine(ref newLine6, u_IB_Info01, 6);
            AddFieldInNewLine(ref newLine6, u_IB_Info02, 122);            
            AddFieldInNewLine(ref newLine6, newLine6, 134, true);

            var newLine7 = string.Empty;

            // Segment 7 starts with CarteiraCodigo09 in a width of 2, followed by U_IB_Info03 and
            // U_IB_Info04.
            AddFieldInNewLine(ref newLine7, CarteiraCodigo09, 2);
            AddFieldInNewLine(ref newLine7, u_IB_Info03, 4);
            AddFieldInNewLine(ref newLine7, u_IB_Info04, 124);
            AddFieldInNewLine(ref newLine7, newLine7, 130, true);

            var newLine8 = string.Empty;

            AddFieldInNewLine(ref newLine8, "11", 2);
            AddFieldInNewLine(ref newLine8, " ", 128);
            AddFieldInNewLine(ref newLine8, newLine8, 130, true);
            // The sequence number is appended after the 130-wide blank segment 11, completing the
            // last 136 characters.
            AddFieldInNewLine(ref newLine8, numeroNumeroLinha.ToString().PadLeft(6, '0'), 0);

            AddFieldInNewLine(ref newLineMaster3, newLine6, 134);
            AddFieldInNewLine(ref newLineMaster3, newLine7, 130);
            AddFieldInNewLine(ref newLineMaster3, newLine8, 136);            
            AddFieldInNewLine(ref newLineMaster3, newLineMaster3, 400, true);
            // The second record is appended after the first, so the caller's next Count reflects
            // both added lines.
            newLines.Add(newLineMaster3);
        }
    }
}
