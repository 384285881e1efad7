/*
 * Rewrites or builds the 400-column lines of a bank remittance file. There is one handler per kind
 * of line: it takes the current line and a by-ref argument b and returns the new text. Handlers
 * fill fixed column ranges with InsertWithRemove and pad or cut each value to its field width.
 * Several of them stamp columns 395-400 with b.novasLinha.Count + 1 as the line's sequence number.
 * Detail-style handlers read b.conta.DocumentosCobranca at a running index kept on b and advance
 * it, so they must run once per document, in order. Some handlers look up a BillOfExchange and
 * store it on b, and a later handler for the same document reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CobreBemX;
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using Obberel.DI;
using Obberel.DI.B1;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// RemessaDetalhe 
        /// </summary>
        static string OnDetalhe(string linha, ref eu b)
        {
            // Reads the document at b.indiceDetahe. The index is only advanced at the end, so each
            // call formats the next document of b.conta.
            IDocumentoCobranca doc = b.conta.DocumentosCobranca[b.indiceDetahe];
            // Column 1 keeps the incoming line's own first character. Text fields are padded and
            // then cut with Substring, so a long value is truncated to its width instead of
            // shifting the columns after it.
            string retorno = linha.InsertWithRemove(1, 1, linha.Substring(0, 1));
            // The code "02" in columns 2-3 is fixed here, unlike the payer block below, which
            // chooses between "01" and "02".
            string cnpj = "02";
            retorno = retorno.InsertWithRemove(2, 3, cnpj);
            // ".-/" are stripped and the digits are left-padded with zeros to 14, so an 11-digit
            // CPF gets three leading zeros.
            retorno = retorno.InsertWithRemove(4, 17, b.conta.CnpjCpfCedente.RemoveCharacter(".-/", "").PadLeft(14, "0".To<char>()));
            retorno = retorno.InsertWithRemove(18, 37, " ".PadRight(20, " ".To<char>()));
            retorno = retorno.InsertWithRemove(38, 62, doc.NumeroControle.PadRight(25, " ".To<char>()).Substring(0, 25));
            retorno = retorno.InsertWithRemove(63, 73, doc.NossoNumero.PadLeft(11, "0".To<char>()).Substring(0, 11));
            retorno = retorno.InsertWithRemove(74, 107, " ".PadRight(34, " ".To<char>()));
            retorno = retorno.InsertWithRemove(108, 110, " ".PadRight(3, " ".To<char>()));
            retorno = retorno.InsertWithRemove(111, 120, doc.NumeroDocumento.PadRight(10, " ".To<char>()).Substring(0, 10));
            // Dates go out as six digits: day, month and two-digit year.
            retorno = retorno.InsertWithRemove(121, 126, doc.DataVencimento.To<DateTime>().ToString("ddMMyy"));
            // N2 followed by removing both separators works in any culture: 1234.5 gives
            // "1,234.50" or "1.234,50", in either case "123450", which is padded to
            // "0000000123450", the value in cents.
            retorno = retorno.InsertWithRemove(127, 139, doc.ValorDocumento.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(13, "0".To<char>()));
            retorno = retorno.InsertWithRemove(140, 147, " ".PadRight(8, " ".To<char>()));
            retorno = retorno.InsertWithRemove(148, 149, doc.TipoDocumentoCobranca.PadLeft(2, "0".To<char>()));
            retorno = retorno.InsertWithRemove(150, 150, " ");
            retorno = retorno.InsertWithRemove(151, 156, doc.DataDocumento.To<DateTime>().ToString("ddMMyy"));
            retorno = retorno.InsertWithRemove(157, 166, doc.NumeroDocumento.PadRight(10, " ".To<char>()).Substring(0, 10));
            retorno = retorno.InsertWithRemove(167, 173, " ".PadRight(7, " ".To<char>()));
            
            // With no discount date the field is filled with "000000".
            string dtLimitDesc = !string.IsNullOrEmpty(doc.DataLimiteDesconto) ? doc.DataLimiteDesconto.To<DateTime>().ToString("ddMMyy") : "000000";
            retorno = retorno.InsertWithRemove(174, 179, dtLimitDesc);
            retorno = retorno.InsertWithRemove(180, 192, doc.ValorDesconto.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(13, "0".To<char>()));
            retorno = retorno.InsertWithRemove(193, 218, " ".PadRight(26, " ".To<char>()));
            // The payer type is "01" when CPFSacado has text; otherwise it is "02" and CNPJSacado
            // supplies the number.
            string inscricao = !string.IsNullOrEmpty(doc.CPFSacado) ? "01" : "02";
            string cpf_cnpj = !string.IsNullOrEmpty(doc.CPFSacado) ? doc.CPFSacado : doc.CNPJSacado;
            retorno = retorno.InsertWithRemove(219, 220, inscricao);
            retorno = retorno.InsertWithRemove(221, 234, cpf_cnpj.RemoveCharacter("./-", "").PadLeft(14, "0".To<char>()));
            retorno = retorno.InsertWithRemove(235, 274, doc.NomeSacado.PadRight(40, " ".To<char>()).Substring(0, 40));
            retorno = retorno.InsertWithRemove(275, 314, doc.EnderecoSacado.PadRight(40, " ".To<char>()).Substring(0, 40));
            retorno = retorno.InsertWithRemove(315, 326, doc.BairroSacado.PadRight(12, " ".To<char>()).Substring(0, 12));
            retorno = retorno.InsertWithRemove(327, 334, doc.CepSacado.RemoveCharacter(".-", "").PadLeft(8, "0".To<char>()));
            retorno = retorno.InsertWithRemove(335, 349, doc.CidadeSacado.PadRight(15, " ".To<char>()).Substring(0, 15));
            retorno = retorno.InsertWithRemove(350, 351, doc.EstadoSacado.PadRight(2, " ".To<char>()));
            retorno = retorno.InsertWithRemove(352, 367, " ".PadRight(16, " ".To<char>()));
            retorno = retorno.InsertWithRemove(368, 394, " ".PadRight(27, " ".To<char>()).Substring(0, 27));
            // The sequence number is one more than the lines already collected: with 4 lines in
            // b.novasLinha this writes "000005". It assumes this line has not been added yet.
            retorno = retorno.InsertWithRemove(395, 400, (b.novasLinha.Count + 1).ToString("000000"));
            b.indiceDetahe++;
            return retorno;
        }

        /// <summary>
        /// RemessaInicio
        /// </summary>
        static string OnInicio(string linha, ref eu b)
        {
            // Column 1 becomes "9" whatever record type the incoming line had.
            string retorno = linha.InsertWithRemove(1, 1, "9");
            // The trailer keeps only the record type and the sequence number. Columns 2..394 are
            // blanked.
            retorno = retorno.InsertWithRemove(2, 394, " ".PadRight(393, " ".To<char>()));
            // The sequence number follows the same Count + 1 rule as the detail line.
            retorno = retorno.InsertWithRemove(395, 400, (b.novasLinha.Count + 1).ToString("000000"));
            return retorno;
        }

        /// <summary>
        /// RemessaId
        /// </summary>
        static string OnId(string linha, ref ev b)
        {
            // The assignor number is padded to 15 digits here, one wider than the 14 used in
            // OnDetalhe.
            string retorno = linha.InsertWithRemove(335, 349, b.conta.CnpjCpfCedente.RemoveCharacter(".-/", "").PadLeft(15, "0".To<char>()));
            retorno = retorno.InsertWithRemove(350, 351, " ".PadRight(2, " ".To<char>()));
            // The name is trimmed first so leading blanks don't use up the 43 columns.
            retorno = retorno.InsertWithRemove(352, 394, b.conta.NomeCedente.Trim().PadRight(43, " ".To<char>()).Substring(0, 43));
            IDocumentoCobranca doc = b.conta.DocumentosCobranca[b.indiceDetalhe];
            // This default key is kept when no MeusDados entry is named CHAVE_DA_NOTA.
            string chaveNotaFiscalEletronica = "0".AddZerosTheLeft(44);
            // The loop doesn't stop at a match, so when several entries carry the key name, the
            // last one wins.
            for (int x = 0; x < doc.MeusDados.Count; x++)
            {
                IMeuDado dado = doc.MeusDados[x];
                if (dado.Nome == "CHAVE_DA_NOTA") {
                    chaveNotaFiscalEletronica = dado.Valor.AddZerosTheLeft(44);
                }
            }
            // The key is appended after the line rather than put in a column range, so the result
            // is longer than the input by the key's length.
            retorno += chaveNotaFiscalEletronica;
            // No sequence number is stamped here; only the document index moves on.
            b.indiceDetalhe++;
            return retorno;
        }

        /// <summary>
        /// RemessaMensagem1
        /// </summary>
        string OnMensagem(string linha, ref ew b)
        {
            // Both texts are trimmed and joined with no separator. Only the first 20 characters
            // fit in columns 27-46.
            string Instrucaomessage = b.contract.OtherInfo1.Trim() + b.contract.OtherInfo2.Trim();
            string retorno_mes = linha.InsertWithRemove(27, 46, Instrucaomessage.PadRight(20, " ".To<char>()).Substring(0, 20));
            retorno_mes = retorno_mes.InsertWithRemove(395, 400, (b.novasLinha.Count + 1).ToString("000000"));
            return retorno_mes.NoAccents();
        }

        /// <summary>
        /// RemessaMensagemMovimento
        /// </summary>
        string OnMensagemMovimento(string linha, ref ew b)
        {
            // Looks up the bill by contract ID and the document's control key. FirstOrDefault
            // stores null when none matches, and OnLinhaObservacao later reads whatever was
            // stored.
            IDocumentoCobranca doc = b.conta.DocumentosCobranca[b.indiceDetalhe];
            string controlKey = doc.NumeroControle;
            b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ControlKey, controlKey)
            ).FirstOrDefault();

            // Substring(1, 2) is zero-based, so it reads columns 2-3: "02" becomes "04" and any
            // other value becomes "03".
            string lineType = linha.Substring(1, 2);
            string oportunit = lineType.Equals("02") ? "04" : "03";
            string Instrucaomessage = b.contract.OtherInfo1.Trim() + b.contract.OtherInfo2.Trim();
            string retorno_mes = linha.InsertWithRemove(2, 3, oportunit);
            retorno_mes = retorno_mes.InsertWithRemove(18, 37, Instrucaomessage.PadRight(20, " ".To<char>()).Substring(0, 20));
            retorno_mes = retorno_mes.InsertWithRemove(63, 73, "0".PadRight(11, "0".To<char>()));
            // With no fine, all of columns 90-105 (type, value and days) are zero-filled.
            if (b.contract.Fine <= 0)
            {
                retorno_mes = retorno_mes.InsertWithRemove(90, 105, "0".PadRight(16, "0".To<char>()).Substring(0, 16));
            }
            else
            {
                string multa = "2";
                // N4 with separators removed keeps four decimals as digits: Fine 2 gives "2.0000",
                // then "20000", then "0000000020000".
                string valorMulta = b.contract.Fine.ToString("N4").Replace(",", "").Replace(".", "");
                retorno_mes = retorno_mes.InsertWithRemove(90, 90, multa);
                retorno_mes = retorno_mes.InsertWithRemove(91, 103, valorMulta.PadLeft(13, '0'.To<char>()));
                // The day count is written with two digits, so 3 becomes "03".
                retorno_mes = retorno_mes.InsertWithRemove(104, 105, b.contract.AplicarMultaAposDiaDoVencimento.ToString("00"));
            }
            retorno_mes = retorno_mes.InsertWithRemove(352, 381, b.conta.NomeCedente.PadRight(30, " ".To<char>()).Substring(0, 30));
            retorno_mes = retorno_mes.InsertWithRemove(395, 400, (b.novasLinha.Count + 1).ToString("000000"));
            b.indiceDetalhe++;
            return retorno_mes.NoAccents();
        }
        
        internal string OnLinhaObservacao(ref BillOfExchangeRemittance.ew b) {

            // Uses the bill that OnMensagemMovimento stored, so it must run after that handler for
            // the same document. A null result means no observation line is produced.
            var document = this.ObterDocumentoDoBoleto(b.billOfExchange);
            if (document is null || document.Serial == null) return null;

            var invoiceOne = this.GetInvoiceOneDocument(b.billOfExchange);
            if (invoiceOne is null) return null;

            // Built from an empty string, not from linha. The widths 1+15+13+8+44+313+6 add up to
            // 400 columns.
            string observacao = string.Empty;

            // Tipo da linha
            AddFieldInNewLine(ref observacao, "4", 1, withNewLine: false);

            // Número do documento
            AddFieldInNewLine(ref observacao, document.Serial, 15, false, '0');

            // Valor do documento
            var valorDoDocumento = document.DocTotal.ToString("N2").RemoveCharacter(".,", "");
            // The total becomes cents with the separators removed, zero-padded to 13.
            AddFieldInNewLine(ref observacao, valorDoDocumento, 13, false, '0');

            // Data de emissão do documento
            AddFieldInNewLine(ref observacao, document.DocDate.ToString("ddMMyyyy"), 8, false);

            // Chave da NFe do documento
            AddFieldInNewLine(ref observacao, invoiceOne.KeyNfe, 44, false);

            // Vazio
            AddFieldInNewLine(ref observacao, " ", 313, withNewLine: false);

            // Número sequencial
            AddFieldInNewLine(ref observacao, (b.novasLinha.Count + 1), 6, false, '0');

            AddFieldInNewLine(ref observacao, observacao, maxLineLenght: 400);

            return observacao.NoAccents();
        }

        /// <summary>
        /// RemessaMensagemEndereco
        /// </summary>
        string OnMensagemEndereco(string linha, ref ew b)
        {
            // A null AddrType leaves a leading blank. The joined address is padded or cut to 40
            // characters below.
            string address = b.company.AddrType?.Trim() + " " + b.company.Street + ", " + b.company.StreetNo;
            address = address.PadRight(40, " ".To<char>()).Substring(0, 40);
            // Columns 2-3 of the incoming line decide the type: "04" gives "02", and anything else
            // gives "01".
            string lineType = linha.Substring(1, 2).Equals("04") ? "02" : "01";
            // Columns 4-17 of the incoming line are copied to columns 124-137.
            string cnpj = linha.Substring(3, 14);
            // The CEP digits are padded with zeros on the right, unlike OnDetalhe, which pads on
            // the left: "123456" becomes "12345600".
            string zipCode = b.company.ZipCode.Replace(".", "").Replace("-", "").PadRight(8, '0'.To<char>()).Substring(0, 8);
            
            // Starts a fresh 400-character line with "5" in column 1. Any column outside the
            // ranges below stays blank.
            string retorno_1 = "5".PadRight(400, ' '.To<char>());
            retorno_1 = retorno_1.InsertWithRemove(2, 121, " ".PadRight(120, " ".To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(122, 123, lineType);
            retorno_1 = retorno_1.InsertWithRemove(124, 137, cnpj);
            retorno_1 = retorno_1.InsertWithRemove(138, 177, address);
            retorno_1 = retorno_1.InsertWithRemove(178, 189, b.company.Block.PadRight(12, " ".To<char>()).Substring(0, 12));
            retorno_1 = retorno_1.InsertWithRemove(190, 197, zipCode);
            retorno_1 = retorno_1.InsertWithRemove(198, 212, b.company.City.PadRight(15, " ".To<char>()).Substring(0, 15));
            retorno_1 = retorno_1.InsertWithRemove(213, 214, b.company.State.PadRight(2, " ".To<char>()).Substring(0, 2));
            retorno_1 = retorno_1.InsertWithRemove(215, 394, " ".PadRight(180, " ".To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(395, 400, (b.novasLinha.Count + 1).ToString("000000"));
            return retorno_1.NoAccents();
        }

        /// <summary>
        /// Appends b.chaveNfeZero after the line unchanged.
        /// </summary>
        static string OnMensagemChaveNfe(string linha, ref ex b)
        {
            string retorno_1 = linha + b.chaveNfeZero;
            return retorno_1;
        }
        /// <summary>
        /// Same body as OnMensagemChaveNfe.
        /// </summary>
        static string OnTrailler(string linha, ref ex b)
        {
            string retorno_1 = linha + b.chaveNfeZero;
            return retorno_1;
        }
        string OnDetalheMensagem(string linha, ref ex b)
        {
            IDocumentoCobranca doc = b.conta.DocumentosCobranca[b.indiceDetalhe];
            string controlKey = doc.NumeroControle;
            b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ControlKey, controlKey)
            ).FirstOrDefault();

            // Unlike OnMensagemMovimento, a control key with no matching bill stops the run with
            // an exception.
            if (b.billOfExchange == null) throw new Exception("Boleto de Número de controle [" + controlKey + "] não encontrado");

            string retorno_mes = linha;
            // The helper throws rather than returning null, so the key is only empty when KeyNfe
            // itself is, and then the line is returned unchanged.
            string chaveNfe = OnInformarChaveNfeRemessa(ref b);

            if (!string.IsNullOrEmpty(chaveNfe)) retorno_mes += chaveNfe;
            // The index moves on even when no key was appended.
            b.indiceDetalhe++;

            return retorno_mes;
        }
        string OnInformarChaveNfeRemessa(ref ex b)
        {

            // Both failures name the bill's DocEntry in the exception message.
            var document = this.ObterDocumentoDoBoleto(b.billOfExchange);
            if (document is null || document.Serial == null) throw new Exception($"Nota Fiscal de DocEntry[{b.billOfExchange.DocEntry}] não encontrada");

            var invoiceOne = this.GetInvoiceOneDocument(b.billOfExchange);
            if (invoiceOne is null) throw new Exception($"Nota Fiscal Eletrônica de DocEntry[{b.billOfExchange.DocEntry}] não encontrada");

            return invoiceOne.KeyNfe;
        }

        /// <summary>
        /// RemessaMensagemMovimentoFebraban
        /// </summary>
        string OnMensagemMovimentoFebraban(string linha, ref ey b)
        {
            // Zero-based offsets: the control number sits in columns 38-62, otherwise columns
            // 71-82 are used. TrimEnd drops the padding before the lookup. The database field
            // searched comes from b.campoParaIdentificacaoDoBoleto, not from IdentifyBOEBy.
            string singleField = b.contract.IdentifyBOEBy == ContractsBanks.IdentifyBoeByType.ControlNumber 
                ? linha.Substring(37, 25).TrimEnd() 
                : linha.Substring(70, 12).TrimEnd();
            BillOfExchange billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                new KeyValuePair<string, object>(b.campoParaIdentificacaoDoBoleto, singleField)
            ).FirstOrDefault();

            // The bill, or null, is kept for OnMensagemMovimentoFebrabanInstrucao.
            b.ultimoBoleto = billOfExchange;

            // Columns 63-70 are read from the incoming line before 63-73 are zeroed in the result,
            // then moved to 74-86.
            string valorJuroMora = linha.Substring(62, 8);
            string valorJuroMoraForm = b.contract.Fine.ToString("N4").Replace(",", "").Replace(".", "");
            // tipo de cálculo dos juros
            string tipoJurosMora = b.contract.Fine > 0 ? "1" : "0";
            // When there is no fine, both the type and the day count are zero.
            string dias_apos_cobranca = b.contract.Fine > 0 ? b.contract.AplicarMultaAposDiaDoVencimento.ToString("00") : "00";

            string retorno_1 = linha.InsertWithRemove(63, 73, "0".PadLeft(11, '0'.To<char>()));

            // These slices come from the original linha (zero-based start = column - 1) and are
            // written back at the same columns.
            string trecho108a110 = linha.Substring(107, 3);
            string trecho111a120 = linha.Substring(110, 10);
            string trecho121a142 = linha.Substring(120, 22);
            string trecho148a149 = linha.Substring(147, 2);

            retorno_1 = retorno_1.InsertWithRemove(74, 86, valorJuroMora.PadLeft(13, '0'.To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(87, 89, " ".PadLeft(3, ' '.To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(90, 90, tipoJurosMora);
            retorno_1 = retorno_1.InsertWithRemove(91, 103, valorJuroMoraForm.PadLeft(13, '0'.To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(104, 105, dias_apos_cobranca);
            retorno_1 = retorno_1.InsertWithRemove(106, 107, " ".PadLeft(2, ' '.To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(108, 110, trecho108a110);
            retorno_1 = retorno_1.InsertWithRemove(111, 120, trecho111a120);
            retorno_1 = retorno_1.InsertWithRemove(121, 142, trecho121a142);
            retorno_1 = retorno_1.InsertWithRemove(143, 147, "0".PadLeft(5, '0'.To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(148, 149, trecho148a149);
            retorno_1 = retorno_1.InsertWithRemove(157, 160, "0".PadLeft(4, '0'.To<char>()));
            retorno_1 = retorno_1.InsertWithRemove(382, 391, " ".PadLeft(10, ' '.To<char>()));
            // Only column 394 is set; the sequence number in columns 395-400 is left as it came.
            retorno_1 = retorno_1.InsertWithRemove(394, 394, "0");

            return retorno_1;
        }
        internal static string OnInstrucao(int instrucaoIndex, List<string> instrucoes)
        {
            // The index is 1-based and must be at least 1. With 2 instructions, index 3 returns
            // 100 blanks.
            return instrucoes.Count >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
        }
        string OnMensagemMovimentoFebrabanInstrucao(string linha, ref ey b)
        {
            List<string> instrucoes = new List<string>();

            // Order is the fine/interest text with "<b>" removed, then the protest text, then
            // b.instrucaoBoletoArray. Only the first five reach the line.
            string instruction = ObterInstrucaoDeMultaEJuros(b.ultimoBoleto, b.contract)?.Replace("<b>", "");
            if (!string.IsNullOrEmpty(instruction)) instrucoes.Add(instruction);

            string messageProtest = this.ObterInstrucaoDeProtesto(b.contract);
            if (!string.IsNullOrEmpty(messageProtest)) instrucoes.Add(messageProtest);

            //acrescenta instruções do documento de cobrança
            foreach (var instrucaoCobranca in b.instrucaoBoletoArray)
            {
                instrucoes.Add(instrucaoCobranca);
            }

            // "2" + "0" + 5 × 69 + 47 + 6 = 400 columns. The last six keep the incoming line's
            // sequence number.
            string retorno_instr_cobranca = '2'.ToString();
            retorno_instr_cobranca += "0";
            // Each instruction is padded or cut to 69 characters, including the 100-wide blank
            // filler.
            retorno_instr_cobranca += OnInstrucao(1, instrucoes).PadRight(69).Substring(0, 69);
            retorno_instr_cobranca += OnInstrucao(2, instrucoes).PadRight(69).Substring(0, 69);
            retorno_instr_cobranca += OnInstrucao(3, instrucoes).PadRight(69).Substring(0, 69);
            retorno_instr_cobranca += OnInstrucao(4, instrucoes).PadRight(69).Substring(0, 69);
            retorno_instr_cobranca += OnInstrucao(5, instrucoes).PadRight(69).Substring(0, 69);
            retorno_instr_cobranca += " ".PadRight(47);
            retorno_instr_cobranca += linha.Substring(394, 6);
            return retorno_instr_cobranca;
        }

        /// <summary>
        /// RemessaID5
        /// </summary>
        internal static string OnId5(string linha)
        {
            string tipo = "4";
            // Blanks columns 71-82 and 93, and writes "4" in column 108 and "653" in columns
            // 140-142.
            linha = linha.InsertWithRemove(71, 82, ' '.ToString().PadLeft(12));
            linha = linha.InsertWithRemove(93, 93, ' '.ToString());
            linha = linha.InsertWithRemove(108, 108, tipo);
            linha = linha.InsertWithRemove(140, 142, "653");

            return linha.NoAccents();
        }

        /// <summary>
        /// RemessaFim5
        /// </summary>
        internal static string OnFim5(string linha)
        {
            // 79 blanks for columns 2-80 and 80 for columns 81-160; the rest of the line is kept.
            linha = linha.InsertWithRemove(2, 80, ' '.ToString().PadLeft(79));
            linha = linha.InsertWithRemove(81, 160, ' '.ToString().PadLeft(80));

            return linha.NoAccents();
        }

        internal static string OnTrailler400(string linha)
        {
            // The fixed text is padded to 15 for columns 80-94. No accent removal is applied here.
            string retorno = linha.InsertWithRemove(80, 94, "CCB BRASIL".PadRight(15));
            return retorno;
        }
    }
}
