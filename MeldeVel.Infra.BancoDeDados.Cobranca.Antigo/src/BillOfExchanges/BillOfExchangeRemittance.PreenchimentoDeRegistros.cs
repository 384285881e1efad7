/*
 * Fills the fixed-width records of bank collection remittance files. One family is the 240-column
 * segments P, Q and Y plus a header, stamped with bank code 246. The other is 400-column lines:
 * the 611 header, detail and instruction records, type-4 invoice records and type-2 fine records.
 * Most methods take a line already generated elsewhere and a per-file state struct passed by ref,
 * then overwrite or re-concatenate fields and return the new line. The struct carries data between
 * calls: the P segment stores the due date the Q segment reads, the 611 detail stores the bill its
 * instruction record uses, invoice details advance a document index and keep the bill for the
 * type-4 record, and fine records bump a shared sequence counter. The static readers at the end
 * parse due dates from fixed offsets of a line.
 */
using CobreBemX;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Base.TE;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BeFooters.Historic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.InvoicesProccesses;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using Obberel.DI.B1.BP.History;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Documents;
using Obberel.DI.B1.Extensions;
using Obberel.DI.B1.Helpers;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// Preencher cabeçalho do arquivo remessa de cobrança
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string PreencherHeaderDoLoteRemessaCobranca(string linha, ref arquivoRemessa246 b)
        {
            // InsertWithRemove receives start and end columns sized to the value written, such as
            // 1–3 for the three-character bank code, while Substring calls in this class use
            // zero-based offsets, so keep the two numbering schemes apart when moving a field.
            var headerLine = linha.InsertWithRemove(1, 3, "246");
            // Código da empresa para cobrança.
            headerLine = headerLine.InsertWithRemove(34, 53, b.convenioTamanho20);
            headerLine = headerLine.InsertWithRemove(54, 73, b.convenioTamanho20);


            return headerLine;
        }

        /// <summary>
        /// Preencher a Detalhe do Segmento P
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [SuppressMessage("Style", "IDE0010:Add missing cases", Justification = "<Pending>")]
        [SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
        [SuppressMessage("ReSharper", "SwitchStatementMissingSomeEnumCasesNoDefault")]
        [SuppressMessage("Style", "IDE0066:Converter a instrução switch para expressão", Justification = "<Pending>")]
        private static string PreencherDetalheRemessaCobranca(string linha, ref arquivoRemessa246 b)
        {

            // Combined at 4.13 with b.quemEmiteBoleto and a trailing "1" into the five columns
            // 58–62, so quemEmiteBoleto has to be exactly one character for the field to keep its
            // width.
            const string cobranca = "112";   // SPM03 - c062 - Cobrança com registro É 112

            // Collection code for column 118: "1" when the contract charges interest (Interest
            // above zero), otherwise "3", which also covers zero or negative interest.
            var emitirBoletoParaRemessa = b.contract.Interest > 0 ? "1" : "3";

            // Bank number and document number are read from the incoming line at offsets 37 and 40
            // before anything is written; the document number becomes the 11-digit,
            // left-zero-padded nosso número at columns 47–57.
            var numBanco = linha.Substring(37, 3);
            var numDocumento = linha.Substring(40, 9);


            // Código da Moeda cnab240 - SEGMENTO P
            var cnabMoeda = linha.Substring(224, 2);
            //        4.4  
            b.dataVenctoP = linha.Substring(77, 8);
            // b.dataVenctoP keeps the raw eight characters from offset 77 so that
            // PreencherSegmentoRemessaCobrancaExtra, which fills the Q segment of the same title,
            // can derive its fine date from them; the P segment therefore has to be filled before
            // its Q segment.
            var dataVencimentoParaRemessa = ObterDataVencimento(b.dataVenctoP, ref b);

            // Each call's result feeds the next; none of the column ranges written below overlap,
            // so their order does not change the outcome.
            var headerLine = linha.InsertWithRemove(1, 3, "246");

            // 4.5  - código da empresa para cobrança
            headerLine = headerLine.InsertWithRemove(18, 37, b.convenioTamanho20);

            // 4.7  - campo zeros
            headerLine = headerLine.InsertWithRemove(38, 38, "0");

            // 4.8  - campo zeros
            headerLine = headerLine.InsertWithRemove(39, 41, "0".PadLeft(3, '0'));

            // 4.9  - campo zeros
            headerLine = headerLine.InsertWithRemove(42, 43, "0".PadLeft(2, '0'));

            // 4.12 - código do banco
            headerLine = headerLine.InsertWithRemove(44, 46, numBanco);

            // 4.11 - NOSSO NÚMERO
            headerLine = headerLine.InsertWithRemove(47, 57, numDocumento.PadLeft(11, '0'));

            // 4.13 - VARIAÇÃO DA CARTEIRA
            headerLine = headerLine.InsertWithRemove(58, 62, cobranca + b.quemEmiteBoleto + "1");

            // 4.21 - Aceite
            headerLine = headerLine.InsertWithRemove(109, 109, "N");

            // 4.23 - Código de Cobrança
            headerLine = headerLine.InsertWithRemove(118, 118, emitirBoletoParaRemessa);

            // 4.24 - Data de Vencimento
            headerLine = headerLine.InsertWithRemove(119, 126, dataVencimentoParaRemessa);

            // 4.53 - Código da Moeda
            headerLine = headerLine.InsertWithRemove(225, 227, cnabMoeda.PadLeft(3, '0'));
            // Closing columns: the carteira code from CarteiraCodigo09 at 228–229, ten zeros at
            // 230–239 and a blank at 240, the last column of the segment.
            headerLine = headerLine.InsertWithRemove(228, 229, CarteiraCodigo09);
            headerLine = headerLine.InsertWithRemove(230, 239, "0".PadLeft(10, '0'));
            headerLine = headerLine.InsertWithRemove(240, 240, " ");
            return headerLine;
        }

        /// <summary>
        /// Preencher a Detalhe do Segmento Q
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [SuppressMessage("Style", "IDE0066:Converter a instrução switch para expressão", Justification = "<Pending>")]
        [SuppressMessage("ReSharper", "SwitchStatementMissingSomeEnumCasesNoDefault")]
        private static string PreencherSegmentoRemessaCobrancaExtra(string linha, ref arquivoRemessa246 b)
        {
            // Fine code: "1" for a percentage fine, "2" for a fixed amount, "0" when Fine is zero
            // or less; the outer conditional tests Fine above zero before looking at
            // FineInPercent.
            var codigoDaMulta = b.contract.Fine > 0 ? b.contract.FineInPercent ? "1" : "2" : "0";
            // A percentage keeps four decimals and a fixed amount two, and both separators are
            // stripped whatever the culture: a 2 percent fine gives "2.0000", then "20000", padded
            // to "000000000020000" at columns 75–89; a fixed 1,234.50 gives "123450".
            var valorDaMulta = b.contract.Fine > 0 ?
                b.contract.FineInPercent ?
                Convert.ToDecimal(b.contract.Fine).ToString("N4").Replace(".", "").Replace(",", "") :
                Convert.ToDecimal(b.contract.Fine).ToString("N2").Replace(".", "").Replace(",", "") : "0";
            // Rebate and discount are read as 15 characters from offsets 26 and 50 with commas
            // removed; each code is "1" only when the parsed value is above zero.
            // Convert.ToDecimal throws a FormatException if those columns hold text that does not
            // parse as a number.
            var valorAbatimento = linha.Substring(26, 15).Replace(",", "");
            var codigoAbatimento = Convert.ToDecimal(valorAbatimento) > 0 ? "1" : "0";
            var valorDesconto = linha.Substring(50, 15).Replace(",", "");
            var codigoDesconto = Convert.ToDecimal(valorDesconto) > 0 ? "1" : "0";
            // The fine date at columns 67–74 is derived from b.dataVenctoP, the value left by the
            // preceding PreencherDetalheRemessaCobranca call.
            var dataVencimentoParaRemmessa = GetDataVencimentoParaRemessa(b.dataVenctoP, ref b);
            // After the fine fields end at column 89, columns 208–230 and 232–240 are blanked and
            // column 231 is set to "0", closing the 240-column segment.
            var headerLine = linha.InsertWithRemove(1, 3, "246");
            headerLine = headerLine.InsertWithRemove(18, 18, codigoAbatimento);
            headerLine = headerLine.InsertWithRemove(27, 41, valorAbatimento.PadLeft(15, '0'));
            headerLine = headerLine.InsertWithRemove(42, 42, codigoDesconto);
            headerLine = headerLine.InsertWithRemove(51, 65, valorDesconto.PadLeft(15, '0'));
            headerLine = headerLine.InsertWithRemove(66, 66, codigoDaMulta);
            headerLine = headerLine.InsertWithRemove(67, 74, dataVencimentoParaRemmessa);
            headerLine = headerLine.InsertWithRemove(75, 89, valorDaMulta.PadLeft(15, '0'));

            // Preencher brancos depois do código da moéda
            headerLine = headerLine.InsertWithRemove(208, 230, " ".PadLeft(23));
            // conta do banco que receberá o pagamento do sacador avalista

            headerLine = headerLine.InsertWithRemove(231, 231, "0");

            // complementar do registro - brancos
            headerLine = headerLine.InsertWithRemove(232, 232 + 8, " ".PadLeft(9));

            return headerLine;
        }

            /// <summary>
            /// Preencher a Detalhe do Segmento Y
            /// </summary>
            /// <param name="linhaSegmentoY"></param>
            /// <returns></returns>
#pragma warning disable S1856 // "‍this" pointer' should not be accessed from a static context
        [SuppressMessage("Style", "IDE0022:Usar o corpo da expressão para os métodos", Justification = "<Pending>")]
        private string PreencherSegmentoRemessaCobrancay(string linhaSegmentoY)
        {
            var resultado = string.Empty;

            // The line is rebuilt from nothing: the first 13 source characters, "S", a blank, the
            // two characters at offset 15, "8", two zero-filled positions, the 50 characters at
            // offset 19 placed in a 140-wide field, two more zeros and 78 blanks, so
            // 13+1+1+2+1+2+140+2+78 = 240.
            AddFieldInNewLine(ref resultado, linhaSegmentoY.Substring(0, 13), 13, false, ' ', false);
            AddFieldInNewLine(ref resultado, "S", 1, false, ' ', false);
            AddFieldInNewLine(ref resultado, " ", 1, false, ' ', false);
            AddFieldInNewLine(ref resultado, linhaSegmentoY.Substring(15, 2), 2, false, ' ', false);
            AddFieldInNewLine(ref resultado, "8", 1, false, ' ', false);
            AddFieldInNewLine(ref resultado, "0", 2, false, "0".To<char>(), false);
            AddFieldInNewLine(ref resultado, linhaSegmentoY.Substring(19, 50), 140, false, ' ', false);
            AddFieldInNewLine(ref resultado, "0", 2, false, "0".To<char>(), false);
            AddFieldInNewLine(ref resultado, " ", 78, false, ' ', false);
            AddFieldInNewLine(ref resultado, resultado, 240, true, ' ', false);
            return resultado;
        }
#pragma warning restore S1856 // "‍this" pointer' should not be accessed from a static context

        /// <summary>
        /// Agência e conta usadas na remessa
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string ObterAgenciaEConta(ref arquivoRemessa611 b)
        {
            string resultado;
            // With RemittanceAccountEnabled the remittance branch and account are used, otherwise
            // the contract's main ones, in the same layout. Branch "123-4" yields "0123" and
            // account "45678-9" yields "000045678" plus "9", so every result has 14 characters;
            // longer parts are cut to their leading characters.
            if (b.contract.RemittanceAccountEnabled)
            {
                resultado = b.contract.RemittanceBranch.Split('-')[0].PadLeft(4, '0').Substring(0, 4);
                resultado += b.contract.RemittanceAccount.Split('-')[0].PadLeft(9, '0').Substring(0, 9);
                // The account must contain a hyphen before its check digit, since element [1] of
                // the split is read; without one the index throws IndexOutOfRangeException.
                resultado += b.contract.RemittanceAccount.Split('-')[1].PadLeft(1, '0').Substring(0, 1);
                return resultado;
            }

            resultado = b.contract.Branch.Split('-')[0].PadLeft(4, '0').Substring(0, 4);
            resultado += b.contract.Account.Split('-')[0].PadLeft(9, '0').Substring(0, 9);
            resultado += b.contract.Account.Split('-')[1].PadLeft(1, '0').Substring(0, 1);
            return resultado;
        }

        /// <summary>
        /// Código do cedente com dígito
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string ObterCodigoDoCedente(ref arquivoRemessa611 b)
        {
            string resultado;
            // With a hyphen, "123456-7" gives "000123456" plus "7". Without one, the whole code
            // goes through To<int>() and back to text, which drops leading zeros, and is then
            // left-padded to ten. Both paths yield ten characters.
            var partes = b.contract.TransferorCode.Split('-');
            if (partes.Length > 1)
            {
                resultado = partes[0].PadLeft(9, '0').Substring(0, 9);
                resultado += partes[1].PadLeft(1, '0').Substring(0, 1);
                return resultado;
            }

            resultado = b.contract.TransferorCode.To<int>().ToString().PadLeft(10, '0').Substring(0, 10);
            return resultado;
        }

        /// <summary>
        /// Cabeçalho do arquivo remessa CNAB400
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherHeaderRemessaCobranca611(string linha, ref arquivoRemessa611 b)
        {
            // Rebuilt by concatenation to exactly 400 columns: 26 copied, 14 of agency and
            // account, 6 blanks, 30 copied from offset 46, the code "611", the bank name padded to
            // 15, 6 copied from offset 94, 294 blanks and the six-character sequence copied from
            // offset 394.
            var resultado = linha.Substring(0, 26);
            resultado += ObterAgenciaEConta(ref b);
            resultado += " ".PadRight(6, ' ');
            resultado += linha.Substring(46, 30);
            resultado += "611";
            resultado += "BANCO PAULISTA".PadRight(15, ' ');
            resultado += linha.Substring(94, 6);
            resultado += " ".PadRight(294, ' ');
            resultado += linha.Substring(394, 6);
            return resultado;
        }

        /// <summary>
        /// Código da carteira conforme a modalidade do contrato
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string ObterCodigoDaCarteira(ref arquivoRemessa611 b)
        {
            // Maps the contract mode to the one-character carteira code of the 611 detail:
            // Discounting gives 2, Linked 4 and Warranty 5, and every other mode, listed or not,
            // gives 1.
            switch (b.contract.ModeId)
            {
                case BoeModeEnum.Discounting:
                    return "2";

                case BoeModeEnum.Linked:
                    return "4";

                case BoeModeEnum.Warranty:
                    return "5";

                case BoeModeEnum.None:
                case BoeModeEnum.Normal:
                case BoeModeEnum.NotChanged:
                    return "1";

                default:
                    return "1";
            }
        }

        /// <summary>
        /// Detalhe do arquivo remessa CNAB400
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherDetalheRemessaCobranca611(string linha, ref arquivoRemessa611 b)
        {
            // The lookup key depends on the contract: the 25 characters at offset 37 when bills
            // are identified by control number, otherwise the 12 at offset 70, in both cases
            // without trailing blanks. The database column compared is taken from
            // b.campoParaIdentificacaoDoBoleto and is not chosen here.
            var identificacao = b.contract.IdentifyBOEBy == IdentifyBoeByType.ControlNumber
                ? linha.Substring(37, 25).TrimEnd()
                : linha.Substring(70, 12).TrimEnd();

            var boleto = DbMeldeVel.GetAll<BillOfExchange>(new[]
            {
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                new KeyValuePair<string, object>(b.campoParaIdentificacaoDoBoleto, identificacao)
            }).FirstOrDefault();

            // Stored even when null, because PreencherRegistroDeInstrucoes builds its fine and
            // interest instruction from b.ultimoBoleto, so the instruction record has to be filled
            // after its own detail.
            b.ultimoBoleto = boleto;

            // When no bill matches, city and state stay a single blank and are padded later to 15
            // and 2 blanks.
            var cidade = " ";
            var estado = " ";

            if (boleto != null)
            {
                // City and state come from the partner's default bill-to address in the database
                // of the bill's company. When the address's County number resolves to a county
                // record, that record's name replaces the plain City text.
                var empresa = DbMeldeVel.GetByKey<CompanyLocal>(boleto.CompanyID);
                var parceiro = B1Helper.GetBusinessPartner(boleto.CardCode, empresa.CompanyDb);
                var endereco = B1Helper.GetBusinessPartnerAddress(parceiro.CardCode, parceiro.BillToDef, eAdresType.BillTo, empresa.CompanyDb);
                cidade = endereco.City;
                var municipio = B1Helper.GetCounty(endereco.County.To<int>(), empresa.CompanyDb);
                if (municipio != null) cidade = municipio.Name;
                estado = endereco.State;
            }

            // Built field by field to 400 columns. The control number is cut from 25 to 21
            // characters, and the source fields at offsets 173 and 179 are copied twice: once
            // right after the transferor code and again at their own offsets. From offset 108 on,
            // copied fields land where they sat in the source, while 139–146, 314–325 and
            // everything from 334 are replaced.
            var resultado = linha.Substring(0, 1);
            resultado += " ".PadRight(16, ' ');
            resultado += ObterAgenciaEConta(ref b);
            resultado += " ".PadRight(6, ' ');
            resultado += linha.Substring(37, 25).Trim().PadRight(21, ' ').Substring(0, 21);
            resultado += linha.Substring(70, 12);
            resultado += ObterCodigoDoCedente(ref b);
            resultado += " ".PadRight(8, ' ');
            resultado += linha.Substring(173, 6);
            resultado += linha.Substring(179, 13);
            resultado += ObterCodigoDaCarteira(ref b);
            resultado += linha.Substring(108, 2);
            resultado += linha.Substring(110, 10);
            resultado += linha.Substring(120, 6);
            resultado += linha.Substring(126, 13);
            resultado += "0".PadLeft(7, '0');
            resultado += " ";
            resultado += linha.Substring(147, 2);
            resultado += "N";
            resultado += linha.Substring(150, 6);
            resultado += linha.Substring(156, 4);
            resultado += linha.Substring(160, 13);
            resultado += linha.Substring(173, 6);
            resultado += linha.Substring(179, 13);
            resultado += linha.Substring(192, 26);
            resultado += linha.Substring(218, 96);
            resultado += " ".PadRight(12, ' ');
            resultado += linha.Substring(326, 8);
            // NoAccents is applied to the city and the guarantor, and all three values are cut to
            // width, so longer names are truncated: 15 columns for the city, 2 for the state and
            // 40 for the drawer guarantor.
            resultado += ConvertExtentions.NoAccents(cidade).PadRight(15, ' ').Substring(0, 15);
            resultado += estado.PadRight(2, ' ').Substring(0, 2);
            resultado += ConvertExtentions.NoAccents(b.contract.DrawerGuarantor).PadRight(40, ' ').Substring(0, 40);
            resultado += " ".PadRight(2, ' ');
            resultado += "0";
            resultado += linha.Substring(394, 6);
            return resultado;
        }

        /// <summary>
        /// Retorna a instrução da posição informada ou brancos
        /// </summary>
        /// <param name="instrucaoIndex"></param>
        /// <param name="instrucoes"></param>
        /// <returns></returns>
        internal static string ObterInstrucao(int instrucaoIndex, List<string> instrucoes)
        {
            // instrucaoIndex is one-based: with two instructions, index 2 returns the second one
            // and index 3 returns 100 blanks, which the caller then cuts to its 69-column slot.
            return instrucoes.Count >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
        }

        /// <summary>
        /// Registro de instruções do boleto
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherRegistroDeInstrucoes(string linha, ref arquivoRemessa611 b)
        {
            // Instructions are queued in a fixed order. First comes the fine and interest text for
            // the bill kept by the preceding detail, with "<b>" markers removed, then the protest
            // text, then b.instrucaoBoletoArray. Null or empty texts are skipped, and only the
            // first five reach the record; any beyond that are dropped.
            var instrucoes = new List<string>();

            var instrucaoMultaEJuros = ObterInstrucaoDeMultaEJuros(b.ultimoBoleto, b.contract)?.Replace("<b>", "");
            if (!string.IsNullOrEmpty(instrucaoMultaEJuros)) instrucoes.Add(instrucaoMultaEJuros);

            var instrucaoProtesto = ObterInstrucaoDeProtesto(b.contract);
            if (!string.IsNullOrEmpty(instrucaoProtesto)) instrucoes.Add(instrucaoProtesto);

            foreach (var instrucao in b.instrucaoBoletoArray)
            {
                instrucoes.Add(instrucao);
            }

            // The first character is copied from the source line, then "1", 15 blanks, agency and
            // account, 6 blanks, and five 69-column instruction slots each followed by "3":
            // 1+1+15+14+6+5×70+7+6 = 400 columns.
            var resultado = linha.Substring(0, 1);
            resultado += "1";
            resultado += " ".PadRight(15, ' ');
            resultado += ObterAgenciaEConta(ref b);
            resultado += " ".PadRight(6, ' ');
            resultado += ObterInstrucao(1, instrucoes).PadRight(69).Substring(0, 69);
            resultado += "3";
            resultado += ObterInstrucao(2, instrucoes).PadRight(69).Substring(0, 69);
            resultado += "3";
            resultado += ObterInstrucao(3, instrucoes).PadRight(69).Substring(0, 69);
            resultado += "3";
            resultado += ObterInstrucao(4, instrucoes).PadRight(69).Substring(0, 69);
            resultado += "3";
            resultado += ObterInstrucao(5, instrucoes).PadRight(69).Substring(0, 69);
            resultado += "3";
            resultado += " ".PadRight(7, ' ');
            resultado += linha.Substring(394, 6);
            return resultado;
        }

        internal static string ManterLinha(string linha)
        {
            return linha;
        }

        /// <summary>
        /// Código e valor da multa
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string ObterCodigoEValorDaMulta(ref arquivoRemessaMulta b)
        {
            // A zero fine gives sixteen zeros. Otherwise the code is 2 for a percentage and 1 for
            // a fixed amount, followed by the fine with four decimals and separators removed in 13
            // digits, then "01". A fine of 2.5 gives "2" + "0000000025000" + "01". Digit strings
            // longer than 13 keep their leading 13.
            if (b.contract.Fine == 0)
            {
                return "0".PadLeft(16, '0');
            }

            var codigoDaMulta = b.contract.FineInPercent ? 2 : 1;
            var resultado = codigoDaMulta.ToString();
            resultado += b.contract.Fine.ToString("N4").Replace(",", "").Replace(".", "").PadLeft(13, '0').Substring(0, 13);
            resultado += "1".PadLeft(2, '0');
            return resultado;
        }

        /// <summary>
        /// Builds a complete 400-column type-2 fine record. b.sequenciceLine is bumped first, so
        /// the record carries the next sequence number. The fine date is the due date read by
        /// GetDataVencimento from offset 120 of the master line plus
        /// AplicarMultaAposDiaDoVencimento days. The widths are 1+1+8+13+371+6, and the fine uses
        /// "N" (the culture's default decimals) with separators removed.
        /// </summary>
        private static string ObterCodigoMultaComBaseNaData(string linhaMaster, ref arquivoRemessaMultaRegistro2 b)
        {
            int codigoDaMulta;
            DateTime dataDaMulta;

            b.sequenciceLine += 1;
            codigoDaMulta = b.contract.FineInPercent ? 2 : 1;
            dataDaMulta = GetDataVencimento(linhaMaster).AddDays(b.contract.AplicarMultaAposDiaDoVencimento);
            return "2" + codigoDaMulta.ToString() + dataDaMulta.ToString("ddMMyyyy") + Convert.ToDecimal(b.contract.Fine).ToString("N").Replace(",", "").Replace(".", "").PadLeft(13, '0').Substring(0, 13) + " ".PadLeft(371) + b.sequenciceLine.ToString().PadLeft(6, '0');
        }

        /// <summary>
        /// Cabeçalho da remessa com o código da empresa
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherHeaderRemessaCobrancaNotaFiscal(string linha, ref arquivoRemessaNotaFiscal b)
        {
            // The company code from OtherInfo2 goes into 27–38, left-padded with zeros, and
            // b.brancos fills 39–46. The sequence at 395–400 is b.newLines.Count + 1, which
            // assumes b.newLines already holds every line emitted before this one; with none yet
            // the header gets "000001".
            var resultado = linha.InsertWithRemove(27, 38, b.contract.OtherInfo2?.Trim().PadLeft(12, '0'));
            resultado = resultado.InsertWithRemove(39, 46, b.brancos.PadRight(8));
            resultado = resultado.InsertWithRemove(395, 400, (b.newLines.Count + 1).ToString().PadLeft(6, '0'));
            return resultado;
        }

        /// <summary>
        /// Detalhe da remessa com o nosso número e o cedente
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherDetalheRemessaCobrancaNotaFiscal(string linha, ref arquivoRemessaNotaFiscal b)
        {
            // Detail lines are matched to b.conta.DocumentosCobranca by position. Each detail uses
            // the document at b.indiceDetalhe, which is advanced at the end, so details must
            // arrive in the same order as that list and be no more numerous than its entries, or
            // the indexer throws.
            var documento = b.conta.DocumentosCobranca[b.indiceDetalhe];
            var numeroControle = documento.NumeroControle;

            // The bill found by contract and control key is kept in b.billOfExchange for
            // PreencherRegistro4NotaFiscal; it is null when nothing matches.
            b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(new[]
            {
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ControlKey, numeroControle)
            }).FirstOrDefault();

            var resultado = linha.InsertWithRemove(18, 29, b.contract.OtherInfo2?.Trim().PadLeft(12, '0'));
            resultado = resultado.InsertWithRemove(30, 37, b.brancos.PadRight(8));

            // Nosso número loses its last character, then its leading zeros, and is padded back to
            // eight: "000123457" becomes "00012345", then "12345", then "00012345". Values longer
            // than eight keep their first eight characters.
            var nossoNumero = documento.NossoNumero.Substring(0, documento.NossoNumero.Length - 1).TrimStart('0');
            nossoNumero = nossoNumero.Trim().PadLeft(8, '0').Substring(0, 8);
            resultado = resultado.InsertWithRemove(63, 70, nossoNumero);

            // The transferor name from the account fills 352–381 when the contract has no drawer
            // guarantor or the bank does not emit the bill; otherwise this method leaves those
            // columns untouched.
            if (string.IsNullOrEmpty(b.contract.DrawerGuarantor?.Trim()) || !b.contract.BankEmitBillOfExchange)
                resultado = resultado.InsertWithRemove(352, 381, b.conta.NomeCedente.PadRight(30, ' ').Substring(0, 30));

            resultado = resultado.InsertWithRemove(395, 400, (b.newLines.Count + 1).ToString().PadLeft(6, '0'));
            // After every detail the index moves on to the next document and
            // b.gerarRegistro4NotaFiscal is set, while b.billOfExchange still holds this detail's
            // bill.
            b.indiceDetalhe++;
            b.gerarRegistro4NotaFiscal = true;
            return resultado;
        }

        /// <summary>
        /// Registro 4 com os dados da nota fiscal do boleto
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherRegistro4NotaFiscal(ref arquivoRemessaNotaFiscal b)
        {
            // Returns null, and so no type-4 line, when either the bill's document or its invoice
            // process cannot be found.
            var documento = ObterDocumentoDoBoleto(b.billOfExchange);
            if (documento == null) return null;

            var processo = GetInvoiceOneDocument(b.billOfExchange);
            if (processo == null) return null;

            var resultado = string.Empty;
            // Fields: "4", the serial in 15 columns, the total in 13 with separators removed
            // ("1,234.50" becomes "123450"), the document date as ddMMyyyy, the 44-character
            // KeyNfe, b.brancos in 313 and the next sequence: 1+15+13+8+44+313+6 = 400.
            AddFieldInNewLine(ref resultado, "4", 1, false, ' ', false);
            AddFieldInNewLine(ref resultado, documento.Serial, 15, false, '0', true);
            AddFieldInNewLine(ref resultado, ConvertExtentions.RemoveCharacter(documento.DocTotal.ToString("N2"), ".,", ""), 13, false, '0', true);
            AddFieldInNewLine(ref resultado, documento.DocDate.ToString("ddMMyyyy"), 8, false, ' ', false);
            AddFieldInNewLine(ref resultado, processo.KeyNfe, 44, false, ' ', false);
            AddFieldInNewLine(ref resultado, b.brancos, 313, false, ' ', false);
            AddFieldInNewLine(ref resultado, b.newLines.Count + 1, 6, false, '0', true);
            AddFieldInNewLine(ref resultado, resultado, 400, true, ' ', false);
            return resultado;
        }

        /// <summary>
        /// Detalhe da remessa com o sequencial do registro
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherDetalheRemessaCobrancaSimples(string linha, ref arquivoRemessaNotaFiscalSimples b)
        {
            // Same lookup and index bookkeeping as PreencherDetalheRemessaCobrancaNotaFiscal, but
            // only the sequence number at 395–400 is written into the line.
            var documento = b.conta.DocumentosCobranca[b.indiceDetalhe];
            var numeroControle = documento.NumeroControle;

            b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(new[]
            {
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.ControlKey, numeroControle)
            }).FirstOrDefault();

            var resultado = linha.InsertWithRemove(395, 400, (b.newLines.Count + 1).ToString().PadLeft(6, '0'));
            b.indiceDetalhe++;
            b.gerarRegistro4NotaFiscal = true;
            return resultado;
        }

        /// <summary>
        /// Registro 4 com os dados da nota fiscal do boleto, obrigatória
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string PreencherRegistro4NotaFiscalObrigatoria(ref arquivoRemessaNotaFiscalSimples b)
        {
            // Unlike PreencherRegistro4NotaFiscal, a missing document raises an exception naming
            // the bill's DocEntry; a missing invoice process still yields null.
            var documento = ObterDocumentoDoBoleto(b.billOfExchange);
            if (documento == null)
                throw new Exception(string.Format("Nota Fiscal de DocEntry[{0}] não encontrada", b.billOfExchange.DocEntry));

            var processo = GetInvoiceOneDocument(b.billOfExchange);
            if (processo == null) return null;

            var resultado = string.Empty;
            // Same 400-column layout as PreencherRegistro4NotaFiscal.
            AddFieldInNewLine(ref resultado, "4", 1, false, ' ', false);
            AddFieldInNewLine(ref resultado, documento.Serial, 15, false, '0', true);
            AddFieldInNewLine(ref resultado, ConvertExtentions.RemoveCharacter(documento.DocTotal.ToString("N2"), ".,", ""), 13, false, '0', true);
            AddFieldInNewLine(ref resultado, documento.DocDate.ToString("ddMMyyyy"), 8, false, ' ', false);
            AddFieldInNewLine(ref resultado, processo.KeyNfe, 44, false, ' ', false);
            AddFieldInNewLine(ref resultado, b.brancos, 313, false, ' ', false);
            AddFieldInNewLine(ref resultado, b.newLines.Count + 1, 6, false, '0', true);
            AddFieldInNewLine(ref resultado, resultado, 400, true, ' ', false);
            return resultado;
        }

        /// <summary>
        /// Preencher o Segmento da Cobrança
        /// </summary>
        /// <param name="linhaMestre"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string GetLineMultaEJuros(string linhaMestre, ref arquivoRemessaMultaJuros b)
        {
            int codigoDaMulta;
            DateTime dataDaMulta;
            decimal valorBoleto, ValorDeMulta;
            string valorDaMulta, linhaMulta;
            // The counter is bumped before use, so this record takes the next number and the
            // shared count includes it for later records.
            b.sequenciceLine += 1;
            codigoDaMulta = b.contract.FineInPercent ? 2 : 1;
            // The fine date is the due date at offset 87 of the master line, read by
            // GetDataVencimentoParaRemessa, moved forward by AplicarMultaAposDiaDoVencimento days.
            dataDaMulta = GetDataVencimentoParaRemessa(linhaMestre).AddDays(b.contract.AplicarMultaAposDiaDoVencimento);
            valorBoleto = Convert.ToDecimal(linhaMestre.Substring(93, 11) + "," + linhaMestre.Substring(104, 2), b.provider);
            // Used only on the fixed-value branch below.
            ValorDeMulta = b.contract.Fine;
            // Percent fines send the rate itself, while fixed fines send the amount; a fine of
            // 20.00 is sent as "0000000002000".
            valorDaMulta = b.contract.FineInPercent ? Convert.ToDecimal(b.contract.Fine).ToString("N").Replace(",", "").Replace(".", "").PadLeft(13, '0').Substring(0, 13) : Convert.ToDecimal(ValorDeMulta).ToString("N2").Replace(",", "").Replace(".", "").PadLeft(13, '0').Substring(0, 13);
            // Starts from 400 blanks and writes only the record type "2", the fine code (2 for a
            // percentage, 1 for a fixed amount), the ddMMyyyy date at 3–10, the 13-digit value at
            // 11–23 and the six-digit sequence at 395–400.
            linhaMulta = " ".PadLeft(400);
            linhaMulta = linhaMulta.InsertWithRemove(1, 1, "2");
            linhaMulta = linhaMulta.InsertWithRemove(2, 2, codigoDaMulta.ToString());
            linhaMulta = linhaMulta.InsertWithRemove(3, 10, dataDaMulta.ToString("ddMMyyyy"));
            linhaMulta = linhaMulta.InsertWithRemove(11, 23, valorDaMulta);
            linhaMulta = linhaMulta.InsertWithRemove(395, 400, b.sequenciceLine.ToString("000000"));
            return linhaMulta;
        }

        /// <summary>
        /// Preencher p Segmento da Cobrança
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="b"></param>
        /// <returns></returns>
#pragma warning disable S1481 // Unused local variables should be removed
        [SuppressMessage("Style", "IDE0066:Converter a instrução switch para expressão", Justification = "<Pending>")]
        private static string PreencherSegmentoRemessaCobrancaComplementar(string linha, ref arquivoRemessaMultaJuros b)
        {
            // The transferor code goes into 20–29, left-padded to ten and cut to its first ten
            // characters.
            var resultado = linha.InsertWithRemove(20, 29, b.contract.TransferorCode.PadLeft(10, '0').Substring(0, 10));

            // Modes other than Normal, Discounting and Warranty leave columns 73–75 as they
            // arrived.
            switch (b.contract.ModeId)
            {
                case BoeModeEnum.Normal:
                    resultado = resultado.InsertWithRemove(73, 75, "300");
                    break;

                case BoeModeEnum.Discounting:
                    resultado = resultado.InsertWithRemove(73, 75, "100");
                    break;

                case BoeModeEnum.Warranty:
                    resultado = resultado.InsertWithRemove(73, 75, "200");
                    break;
            }

            // To<int> reads the eleven characters at offset 156; when they come out as zero, the
            // six columns 151–156 are filled with zeros.
            var _c307a311 = resultado.Substring(156, 11).To<int>();
            // zero no codigoOperacao se 307 a 311 forem zeros
            if (_c307a311 == 0)
            {
                var _codigoOperacao = "000000";
                resultado = resultado.InsertWithRemove(151, 156, _codigoOperacao);
            }

            // Columns 289–291 are blanked last, whatever the mode.
            resultado = resultado.InsertWithRemove(289, 291, " ".PadLeft(3));
            return resultado;
        }
#pragma warning restore S1481 // Unused local variables should be removed
        /// <summary>
        /// Reads a ddMMyy date at offset 87 and adds 2000 to the two-digit year, so only years
        /// 2000–2099 can result. An impossible day or month makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static DateTime GetDataVencimentoParaRemessa(string linha)
        {
            var linhaData = linha.Substring(87, 6);
            var ano = linhaData.Substring(4, 2).To<int>() + 2000; var mes = linhaData.Substring(2, 2).To<int>(); var dia = linhaData.Substring(0, 2).To<int>();
            var data = new DateTime(ano, mes, dia);
            return data;
        }

        /// <summary>
        /// Retorna a data de vencimento de acordo com o que está na proposta.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        internal static DateTime GetDataVencimento(string linha)
        {
            // Same ddMMyy parsing and 2000 offset as GetDataVencimentoParaRemessa, but from offset
            // 120.
            var linhaData = linha.Substring(120, 6);
            var ano = linhaData.Substring(4, 2).To<int>() + 2000; var mes = linhaData.Substring(2, 2).To<int>(); var dia = linhaData.Substring(0, 2).To<int>();
            var data = new DateTime(ano, mes, dia);
            return data;
        }

        /// <summary>
        /// Retorna a data de vencimento de acordo com o que está na proposta.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        internal static DateTime ObterDataVencimento(string linha)
        {
            // Reads the same offset-120 ddMMyy field as GetDataVencimento but uses the two digits
            // as the year without adding 2000, so "25" becomes year 25.
            var linhaData = linha.Substring(120, 6);
            var ano = linhaData.Substring(4, 2).To<int>(); var mes = linhaData.Substring(2, 2).To<int>(); var dia = linhaData.Substring(0, 2).To<int>();
            var data = new DateTime(ano, mes, dia);
            return data;
        }

        /// <summary>
        /// Retorna a data de vencimento de acordo com o que está na proposta.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        internal static DateTime GetDataVencimentoDaProposta(string linha)
        {
            // Same body as ObterDataVencimento: offset 120, two-digit year used as it stands.
            var linhaData = linha.Substring(120, 6);
            var ano = linhaData.Substring(4, 2).To<int>(); var mes = linhaData.Substring(2, 2).To<int>(); var dia = linhaData.Substring(0, 2).To<int>();
            var data = new DateTime(ano, mes, dia);
            return data;
        }

        /// <summary>
        /// Retorna a data de vencimento de acordo com o que está na proposta.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        internal static DateTime GetDataVencimentoDoBoleto(string linha)
        {
            // Unlike the other date readers here, this one takes a four-digit year: ddMMyyyy at
            // offset 77, the same eight characters PreencherDetalheRemessaCobranca keeps in
            // b.dataVenctoP.
            var linhaData = linha.Substring(77, 8);
            var ano = linhaData.Substring(4, 4).To<int>(); var mes = linhaData.Substring(2, 2).To<int>(); var dia = linhaData.Substring(0, 2).To<int>();
            var data = new DateTime(ano, mes, dia);
            return data;
        }
    }
}
