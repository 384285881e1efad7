/*
 * Builds the message records that follow a boleto's detail line in a bank remittance file, filled
 * from the fiscal (TaxOne) document linked to the boleto, and rewrites Itaú remittance files
 * already on disk. AddRemitenceMessageLines reads fixed positions from a header line and a detail
 * line, reloads the boleto from the id found there, fetches its fiscal document through
 * GetTaxOneDocument and appends nine 400-character records to the caller's list. Each record is
 * made of three fixed-width parts plus a sequence number, assembled by AddFieldInNewLine.
 * FormatCnpj and GetFieldValue shape single values. The two Itaú methods rewrite a file in place
 * line by line, changing fixed positions only in detail lines or in segment R lines.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using log4net;
using Obberel.DI.B1;
using Obberel.DI.B1.Documents;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// Loads the company keyed by boe.CompanyID, opens a Document of boe.DocType against that
        /// company's database and positions it on boe.DocEntry before returning it. The boleto must
        /// already carry CompanyID, DocType and DocEntry.
        /// </summary>
        private Document ObterDocumentoDoBoleto(BillOfExchange boe)
        {
            var company = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);

            // Encontra-se o documento no SBO a partir da chave "DocEntry" do Boleto
            var document = new Document(company.CompanyDb, boe.DocType);
            document.GetByKey(boe.DocEntry);

            return document;
        }

        /// <summary>
        /// Appends nine 400-character message records to newLines. lineHeader and newLineMaster are
        /// fixed-width text read by position, so each must reach its highest slice or Substring
        /// throws ArgumentOutOfRangeException; newLineMaster needs at least 149 characters. boe is
        /// reloaded in place from the id found in newLineMaster, so its earlier state is replaced
        /// before any of its fields are read.
        /// </summary>
        private void AddRemitenceMessageLines(List<String> newLines, string newLineMaster, string lineHeader, BillOfExchange boe)
        {

            string dataDeVencimento = lineHeader.Substring(26, 4);
            string numeroDoDocumento = lineHeader.Substring(32, 6);
            // dataMulta is the four header characters, a slash, the first five characters of the
            // six-character slice, a hyphen and its last character. For example "1234" and
            // "567890" give "1234/56789-0", 12 characters long.
            string dataMulta = dataDeVencimento + "/" + numeroDoDocumento.Substring(0, 5) + "-" + numeroDoDocumento.Substring(5, 1);

            // Slices of the detail line: a 25-character id at index 37, three characters at 83,
            // two at 147 and one at 119. The last three go unchanged into the final record.
            string boeID = newLineMaster.Substring(37, 25);
            string numeroBanco = newLineMaster.Substring(83, 3);
            string moeda = newLineMaster.Substring(147, 2);
            string documentoId = newLineMaster.Substring(119, 1);
            string prazoDoProtesto = "01";

            // The id is trimmed before conversion, so surrounding blanks are allowed, but an
            // all-blank or non-numeric field throws FormatException.
            boe.GetByKey(Convert.ToInt32(boeID.Trim()));

            // Sequence numbers continue from the lines already in the list, and counter is raised
            // before each record. With four lines present, the first record written here ends in
            // "000005" and the ninth in "000013".
            int counter = newLines.Count;


            // Encontra-se o documento no TaxOne/Fiscal a partir do "boe.DocEntry"
            TaxOneDocument ObjTaxOneDocument = GetTaxOneDocument(boe);
            // The exception is raised before the first record is built, so a missing fiscal
            // document leaves newLines untouched.
            if (ObjTaxOneDocument == null) throw new Exception(string.Format("Nota Fiscal de DocEntry[{0}] não encontrada no TaxOne", boe.DocEntry));
            
            // Right-pads the description to 495 characters so the five 98-character slices taken
            // later, which end at index 490, never run past its end. A longer description keeps
            // its full length, but only characters 0 to 489 are written. A null Discriminacao
            // throws at ToString.
            var discriminacao = GetFieldValue(ObjTaxOneDocument.Discriminacao, 495);
            var cnpj = FormatCnpj(ObjTaxOneDocument.CnpjPrestador);

            #region Mensagem 1  - Dados do Registro de Identificação

            counter++;

            // Every record follows one layout. The first part starts with "7NPK" and a two-digit
            // line code and is fixed to 134 characters. The second part is fixed to 130, and the
            // third to 130 plus a six-digit sequence number. The whole is then fixed to 400, which
            // gives positions 1-134, 135-264, 265-394 and 395-400.
            string fields = string.Empty;
            string previousLine = String.Empty;

            AddFieldInNewLine(ref fields, "7NPK", 4);
            AddFieldInNewLine(ref fields, "01", 2);
            AddFieldInNewLine(ref fields, " ", 83);
            // Any null value passed to AddFieldInNewLine throws NullReferenceException at
            // ToString, so each TaxOne text field used here must be non-null. Values longer than
            // their slot, 17 here, lose their trailing characters.
            AddFieldInNewLine(ref fields, ObjTaxOneDocument.SerialNfse, 17);
            AddFieldInNewLine(ref fields, " ", 28);
            // Passing the line itself with lineLimite true replaces it with its own text padded or
            // cut to 134. Here the pieces already total 4+2+83+17+28 = 134.
            AddFieldInNewLine(ref fields, fields, 134, true);

            //Segunda linha Mensagem 1
            var strPreviousLine2 = String.Empty;
            AddFieldInNewLine(ref strPreviousLine2, "04", 2);
            AddFieldInNewLine(ref strPreviousLine2, " ", 83);
            AddFieldInNewLine(ref strPreviousLine2, ObjTaxOneDocument.DataDeEmissao.ToString("dd/MM/yyyy"), 16);
            AddFieldInNewLine(ref strPreviousLine2, " ", 29);
            AddFieldInNewLine(ref strPreviousLine2, strPreviousLine2, 130, true);

            //Terceira linha Mensagem 1
            var strPreviousLine3 = String.Empty;
            AddFieldInNewLine(ref strPreviousLine3, "07", 2);
            AddFieldInNewLine(ref strPreviousLine3, " ", 41);
            AddFieldInNewLine(ref strPreviousLine3, ObjTaxOneDocument.NumRPS, 10);
            AddFieldInNewLine(ref strPreviousLine3, " ", 32);
            AddFieldInNewLine(ref strPreviousLine3, ObjTaxOneDocument.KeyNfe, 17);
            AddFieldInNewLine(ref strPreviousLine3, " ", 28);
            AddFieldInNewLine(ref strPreviousLine3, strPreviousLine3, 130, true);
            // Length 0 makes AddFieldInNewLine append the text unpadded, so this third part
            // becomes 130 + 6 = 136 characters, the width used when it is joined below.
            AddFieldInNewLine(ref strPreviousLine3, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine, fields, 134);
            AddFieldInNewLine(ref previousLine, strPreviousLine2, 130);
            AddFieldInNewLine(ref previousLine, strPreviousLine3, 136);
            // 134 + 130 + 136 = 400, so this final cut only matters if a part came out longer.
            AddFieldInNewLine(ref previousLine, previousLine, 400, true);
            newLines.Add(previousLine);

            #endregion

            #region Mensagem 1 - Dados do Cedente

            counter++;

            string previousLine2 = string.Empty;
            string fields2 = string.Empty;

            AddFieldInNewLine(ref fields2, "7NPK", 4);
            AddFieldInNewLine(ref fields2, "10", 2);
            AddFieldInNewLine(ref fields2, " ", 31);
            // The CNPJ is already masked by FormatCnpj, so its 18 characters leave one trailing
            // blank in the 19-wide slot. An empty CNPJ passes through FormatCnpj unchanged and
            // becomes 19 blanks, while a null one throws here at ToString.
            AddFieldInNewLine(ref fields2, cnpj, 19);
            AddFieldInNewLine(ref fields2, " ", 27);
            AddFieldInNewLine(ref fields2, ObjTaxOneDocument.InscricaoMunicipalPrestador, 10);
            AddFieldInNewLine(ref fields2, " ", 41);
            AddFieldInNewLine(ref fields2, fields2, 134, true);

            //Segunda linha Mensagem 2
            var previousLine4 = String.Empty;
            AddFieldInNewLine(ref previousLine4, "11", 2);
            AddFieldInNewLine(ref previousLine4, " ", 38);
            AddFieldInNewLine(ref previousLine4, ObjTaxOneDocument.RazaoSocialPrestador, 36);
            AddFieldInNewLine(ref previousLine4, " ", 54);
            AddFieldInNewLine(ref previousLine4, previousLine4, 130, true);

            //Terceira linha Mensagem 2
            var previousLine5 = String.Empty;
            AddFieldInNewLine(ref previousLine5, "12", 2);
            AddFieldInNewLine(ref previousLine5, " ", 31);
            AddFieldInNewLine(ref previousLine5, ObjTaxOneDocument.EnderecoPrestador, 49);
            AddFieldInNewLine(ref previousLine5, " ", 48);
            AddFieldInNewLine(ref previousLine5, previousLine5, 130, true);
            AddFieldInNewLine(ref previousLine5, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine2, fields2, 134);
            AddFieldInNewLine(ref previousLine2, previousLine4, 130);
            AddFieldInNewLine(ref previousLine2, previousLine5, 136);
            AddFieldInNewLine(ref previousLine2, previousLine2, 400, true);
            newLines.Add(previousLine2);

            #endregion

            #region Mensagem 1  - Dados do Cedente Parte 2

            counter++;

            string previousLine3 = string.Empty;
            string fields3 = string.Empty;

            AddFieldInNewLine(ref fields3, "7NPK", 4);
            AddFieldInNewLine(ref fields3, "13", 2);
            AddFieldInNewLine(ref fields3, " ", 30);
            AddFieldInNewLine(ref fields3, ObjTaxOneDocument.MunicipioPrestador, 14);
            AddFieldInNewLine(ref fields3, " ", 2);
            AddFieldInNewLine(ref fields3, ObjTaxOneDocument.UfPrestador, 2);
            AddFieldInNewLine(ref fields3, " ", 9);
            // IBGE code, CEP and phone are copied as text into slots of 7, 9 and 14 characters.
            // Longer values lose their trailing characters.
            AddFieldInNewLine(ref fields3, ObjTaxOneDocument.IbgePrestador, 7);
            AddFieldInNewLine(ref fields3, " ", 3);
            AddFieldInNewLine(ref fields3, ObjTaxOneDocument.CepPrestador, 9);
            AddFieldInNewLine(ref fields3, " ", 4);
            AddFieldInNewLine(ref fields3, ObjTaxOneDocument.TelefonePrestador, 14);
            AddFieldInNewLine(ref fields3, " ", 34);
            AddFieldInNewLine(ref fields3, fields3, 134, true);

            // Segunda linha Mensagem 1 - Tomador Setar 2 = 16 banco safra 
            var previousLine6 = String.Empty;
            // The line code here comes from the class member Codigo16ParaInstrucao1BancoSafra
            // instead of a literal. Like the other codes, it is padded or cut to two characters.
            AddFieldInNewLine(ref previousLine6, Codigo16ParaInstrucao1BancoSafra, 2);
            AddFieldInNewLine(ref previousLine6, " ", 10);
            AddFieldInNewLine(ref previousLine6, ObjTaxOneDocument.CpfCnpjTomador, 18);
            AddFieldInNewLine(ref previousLine6, " ", 27);
            AddFieldInNewLine(ref previousLine6, ObjTaxOneDocument.InscricaoMunicipalTomador, 10);
            AddFieldInNewLine(ref previousLine6, " ", 63);
            AddFieldInNewLine(ref previousLine6, previousLine6, 130, true);

            //Terceira linha Mensagem 1 - Tomador
            var previousLine7 = String.Empty;
            AddFieldInNewLine(ref previousLine7, "17", 2);
            AddFieldInNewLine(ref previousLine7, " ", 16);
            // The tomador name gets 100 characters, the widest text slot in these records.
            AddFieldInNewLine(ref previousLine7, ObjTaxOneDocument.RazaoSocialTomador, 100);
            AddFieldInNewLine(ref previousLine7, " ", 12);
            AddFieldInNewLine(ref previousLine7, previousLine7, 130, true);
            AddFieldInNewLine(ref previousLine7, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine3, fields3, 134);
            AddFieldInNewLine(ref previousLine3, previousLine6, 130);
            AddFieldInNewLine(ref previousLine3, previousLine7, 136);
            AddFieldInNewLine(ref previousLine3, previousLine3, 400, true);
            newLines.Add(previousLine3);

            #endregion

            #region Mensagem 1  - Dados do Tomador
            counter++;

            string previousLine4_1 = string.Empty;
            string fields4_1 = string.Empty;

            AddFieldInNewLine(ref fields4_1, "7NPK", 4);
            AddFieldInNewLine(ref fields4_1, "18", 2);
            AddFieldInNewLine(ref fields4_1, " ", 10);
            AddFieldInNewLine(ref fields4_1, ObjTaxOneDocument.LogradouroTomador, 26);
            AddFieldInNewLine(ref fields4_1, " ", 21);
            AddFieldInNewLine(ref fields4_1, ObjTaxOneDocument.NumeroEnderecoTomador, 8);
            AddFieldInNewLine(ref fields4_1, " ", 5);
            AddFieldInNewLine(ref fields4_1, ObjTaxOneDocument.BairroTomador, 30);
            AddFieldInNewLine(ref fields4_1, " ", 46);
            // The pieces of this first part add up to 4+2+10+26+21+8+5+30+46 = 152 characters, so
            // the cut to 134 drops only trailing blanks.
            AddFieldInNewLine(ref fields4_1, fields4_1, 134, true);

            // Segunda linha
            var previousLine4_3 = String.Empty;
            AddFieldInNewLine(ref previousLine4_3, "19", 2);
            AddFieldInNewLine(ref previousLine4_3, " ", 10);
            AddFieldInNewLine(ref previousLine4_3, ObjTaxOneDocument.CidadeTomador, 39);
            AddFieldInNewLine(ref previousLine4_3, " ", 3);
            AddFieldInNewLine(ref previousLine4_3, ObjTaxOneDocument.UfTomador, 2);
            AddFieldInNewLine(ref previousLine4_3, " ", 9);
            AddFieldInNewLine(ref previousLine4_3, ObjTaxOneDocument.IbgeTomador, 8);
            AddFieldInNewLine(ref previousLine4_3, " ", 7);
            AddFieldInNewLine(ref previousLine4_3, ObjTaxOneDocument.CepTomador, 11);
            AddFieldInNewLine(ref previousLine4_3, " ", 39);
            AddFieldInNewLine(ref previousLine4_3, previousLine4_3, 130, true);

            //Terceira linha
            var previousLine4_4 = String.Empty;
            AddFieldInNewLine(ref previousLine4_4, "20", 2);
            AddFieldInNewLine(ref previousLine4_4, " ", 7);
            AddFieldInNewLine(ref previousLine4_4, ObjTaxOneDocument.TelefoneTomador, 22);
            AddFieldInNewLine(ref previousLine4_4, " ", 17);
            AddFieldInNewLine(ref previousLine4_4, ObjTaxOneDocument.EmailTomador, 53);
            AddFieldInNewLine(ref previousLine4_4, " ", 29);
            AddFieldInNewLine(ref previousLine4_4, previousLine4_4, 130, true);
            AddFieldInNewLine(ref previousLine4_4, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine4_1, fields4_1, 134);
            AddFieldInNewLine(ref previousLine4_1, previousLine4_3, 130);
            AddFieldInNewLine(ref previousLine4_1, previousLine4_4, 136);
            AddFieldInNewLine(ref previousLine4_1, previousLine4_1, 400, true);
            newLines.Add(previousLine4_1);

            #endregion

            #region Mensagem 1  - Dados do Tomador Informações Adicionais - Item 22
            counter++;

            string previousLine5_1 = string.Empty;
            string fields5_1 = string.Empty;

            AddFieldInNewLine(ref fields5_1, "7NPK", 4);
            AddFieldInNewLine(ref fields5_1, "22", 2);
            AddFieldInNewLine(ref fields5_1, " ", 26);
            // 4+2+26+99 = 131 characters, padded to 134 by the next call.
            AddFieldInNewLine(ref fields5_1, ObjTaxOneDocument.ItemListaServico, 99);
            AddFieldInNewLine(ref fields5_1, fields5_1, 134, true);
            //Linha 25 Informações Adicionais - Item 22
            var previousLine5_3 = String.Empty;
            AddFieldInNewLine(ref previousLine5_3, "25", 2);
            // With length 0 the blank is still appended as one space, so the description text
            // starts at the fourth character of this part.
            AddFieldInNewLine(ref previousLine5_3, " ", 0);
            // Length 0 in GetFieldValue means no extra padding, only the slice from 0 to 98. The
            // earlier padding to 495 keeps the slice in range.
            AddFieldInNewLine(ref previousLine5_3, GetFieldValue(discriminacao, 0, 0, 98), 98);
            AddFieldInNewLine(ref previousLine5_3, previousLine5_3, 130, true);

            //Linha 26 Informações Adicionais - Item 22
            var previousLine5_4 = String.Empty;
            AddFieldInNewLine(ref previousLine5_4, "26", 2);
            AddFieldInNewLine(ref previousLine5_4, " ", 0);
            AddFieldInNewLine(ref previousLine5_4, GetFieldValue(discriminacao, 0, 98, 196), 98);
            AddFieldInNewLine(ref previousLine5_4, previousLine5_4, 130, true);
            AddFieldInNewLine(ref previousLine5_4, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine5_1, fields5_1, 134);
            AddFieldInNewLine(ref previousLine5_1, previousLine5_3, 130);
            AddFieldInNewLine(ref previousLine5_1, previousLine5_4, 136);
            AddFieldInNewLine(ref previousLine5_1, previousLine5_1, 400, true);
            newLines.Add(previousLine5_1);

            counter++;

            string previousLine6_1 = string.Empty;
            string fields6_1 = string.Empty;
            //Montagem Linha 27 Informações Adicionais - Item 22
            AddFieldInNewLine(ref fields6_1, "7NPK", 4);
            AddFieldInNewLine(ref fields6_1, "27", 2);
            AddFieldInNewLine(ref fields6_1, " ", 0);
            AddFieldInNewLine(ref fields6_1, GetFieldValue(discriminacao, 0, 196, 294), 98);
            AddFieldInNewLine(ref fields6_1, fields6_1, 134, true);
            //Linha 28 Informações Adicionais - Item 22
            var previousLine6_3 = String.Empty;
            AddFieldInNewLine(ref previousLine6_3, "28", 2);
            AddFieldInNewLine(ref previousLine6_3, " ", 0);
            AddFieldInNewLine(ref previousLine6_3, GetFieldValue(discriminacao, 0, 294, 392), 98);
            AddFieldInNewLine(ref previousLine6_3, previousLine6_3, 130, true);

            //Linha 29 Informações Adicionais - Item 22
            var previousLine6_4 = String.Empty;
            AddFieldInNewLine(ref previousLine6_4, "29", 2);
            AddFieldInNewLine(ref previousLine6_4, " ", 0);
            AddFieldInNewLine(ref previousLine6_4, GetFieldValue(discriminacao, 0, 392, 490), 98);
            AddFieldInNewLine(ref previousLine6_4, previousLine6_4, 130, true);
            AddFieldInNewLine(ref previousLine6_4, counter.ToString().PadLeft(6, '0'));


            AddFieldInNewLine(ref previousLine6_1, fields6_1, 134);
            AddFieldInNewLine(ref previousLine6_1, previousLine6_3, 130);
            AddFieldInNewLine(ref previousLine6_1, previousLine6_4, 136);
            AddFieldInNewLine(ref previousLine6_1, previousLine6_1, 400, true);
            newLines.Add(previousLine6_1);

            // counter is raised and the buffers of the next record are declared here. The code
            // after the region marker fills them.
            counter++;

            string previousLine7_1 = string.Empty;
            string fields7_1 = string.Empty;


            #endregion

            #region Mensagem 1  - Dados do ISSQN
            //Montagem Linha 33

            AddFieldInNewLine(ref fields7_1, "7NPK", 4);
            AddFieldInNewLine(ref fields7_1, "33", 2);
            AddFieldInNewLine(ref fields7_1, " ", 2);
            // "C" uses the current thread culture's currency pattern, so the symbol, separators
            // and width depend on the machine. Under pt-BR, 1234.5 gives "R$ 1.234,50" (11
            // characters). A result longer than its slot is cut from the right and loses trailing
            // digits.
            AddFieldInNewLine(ref fields7_1, ObjTaxOneDocument.ValorPis.ToString("C"), 12);
            AddFieldInNewLine(ref fields7_1, " ", 8);
            AddFieldInNewLine(ref fields7_1, ObjTaxOneDocument.ValorCofins.ToString("C"), 10);
            AddFieldInNewLine(ref fields7_1, " ", 12);
            AddFieldInNewLine(ref fields7_1, ObjTaxOneDocument.ValorIr.ToString("C"), 12);
            AddFieldInNewLine(ref fields7_1, " ", 7);
            AddFieldInNewLine(ref fields7_1, ObjTaxOneDocument.ValorInss.ToString("C"), 12);
            AddFieldInNewLine(ref fields7_1, " ", 5);
            AddFieldInNewLine(ref fields7_1, ObjTaxOneDocument.ValorCsll.ToString("C"), 12);
            AddFieldInNewLine(ref fields7_1, fields7_1, 134, true);

            //Montagem Linha 36
            var previousLine7_3 = String.Empty;
            AddFieldInNewLine(ref previousLine7_3, "36", 2);
            AddFieldInNewLine(ref previousLine7_3, " ", 2);
            AddFieldInNewLine(ref previousLine7_3, ObjTaxOneDocument.ValorDeducoes.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine7_3, " ", 14);
            AddFieldInNewLine(ref previousLine7_3, ObjTaxOneDocument.ValorDescontoIncondicionado.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine7_3, " ", 14);
            AddFieldInNewLine(ref previousLine7_3, ObjTaxOneDocument.ValorDescontoCondicionado.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine7_3, " ", 16);
            AddFieldInNewLine(ref previousLine7_3, ObjTaxOneDocument.ValorOutrasRetencoes.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine7_3, " ", 6);
            AddFieldInNewLine(ref previousLine7_3, previousLine7_3, 130, true);

            //Montagem Linha 39
            var previousLine7_4 = String.Empty;
            AddFieldInNewLine(ref previousLine7_4, "39", 2);
            AddFieldInNewLine(ref previousLine7_4, " ", 45);
            AddFieldInNewLine(ref previousLine7_4, ObjTaxOneDocument.ValorServico.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine7_4, " ", 47);
            AddFieldInNewLine(ref previousLine7_4, previousLine7_4, 130, true);
            AddFieldInNewLine(ref previousLine7_4, counter.ToString().PadLeft(6, '0'));


            AddFieldInNewLine(ref previousLine7_1, fields7_1, 134);
            AddFieldInNewLine(ref previousLine7_1, previousLine7_3, 130);
            AddFieldInNewLine(ref previousLine7_1, previousLine7_4, 136);
            AddFieldInNewLine(ref previousLine7_1, previousLine7_1, 400, true);
            newLines.Add(previousLine7_1);

            counter++;

            //Linha 42 Parte 1 da Mensagem 1

            string fields8 = string.Empty;
            string previousLine8 = string.Empty;

            AddFieldInNewLine(ref fields8, "7NPK", 4);
            AddFieldInNewLine(ref fields8, "42", 2);
            AddFieldInNewLine(ref fields8, " ", 2);
            AddFieldInNewLine(ref fields8, ObjTaxOneDocument.ValorLiquido.ToString("C"), 12);
            AddFieldInNewLine(ref fields8, " ", 12);
            AddFieldInNewLine(ref fields8, ObjTaxOneDocument.ValorServico.ToString("C"), 12);
            AddFieldInNewLine(ref fields8, " ", 9);
            // "N2" gives two decimals with the current culture's separators; for example, 5
            // becomes "5.00" or "5,00".
            AddFieldInNewLine(ref fields8, ObjTaxOneDocument.ValorAliquotaIss.ToString("N2"), 12);
            AddFieldInNewLine(ref fields8, " ", 5);
            AddFieldInNewLine(ref fields8, ObjTaxOneDocument.ValorIss.ToString("C"), 12);
            AddFieldInNewLine(ref fields8, " ", 11);
            // Exactly one of the two boxes is marked: 'X' goes in the first when IssRetido is true
            // and in the second otherwise. The char becomes a one-letter string padded to 2.
            AddFieldInNewLine(ref fields8, ObjTaxOneDocument.IssRetido ? 'X' : ' ', 2);
            AddFieldInNewLine(ref fields8, " ", 4);
            AddFieldInNewLine(ref fields8, !ObjTaxOneDocument.IssRetido ? 'X' : ' ', 2);
            AddFieldInNewLine(ref fields8, " ", 4);
            AddFieldInNewLine(ref fields8, fields8, 134, true);


            //Linha 45 Parte 1 da Mensagem 1
            var previousLine8_1 = string.Empty;
            AddFieldInNewLine(ref previousLine8_1, "45", 2);
            AddFieldInNewLine(ref previousLine8_1, " ", 35);
            AddFieldInNewLine(ref previousLine8_1, " ", 65);
            AddFieldInNewLine(ref previousLine8_1, " ", 28);
            AddFieldInNewLine(ref previousLine8_1, previousLine8_1, 130, true);

            //Linha 49 Parte 1 da Mensagem 1
            var previousLine8_2 = string.Empty;
            AddFieldInNewLine(ref previousLine8_2, "49", 2);
            AddFieldInNewLine(ref previousLine8_2, ObjTaxOneDocument.RazaoSocialPrestador, 34);
            // Length 0 appends a single space between the name and the CNPJ.
            AddFieldInNewLine(ref previousLine8_2, " ", 0);
            AddFieldInNewLine(ref previousLine8_2, cnpj, 18);
            AddFieldInNewLine(ref previousLine8_2, " ", 30);
            // The due date comes from the reloaded boleto, not from the header slices.
            AddFieldInNewLine(ref previousLine8_2, boe.DueDate.ToString("dd/MM/yyyy"), 10);
            AddFieldInNewLine(ref previousLine8_2, " ", 10);
            AddFieldInNewLine(ref previousLine8_2, previousLine8_2, 130, true);
            AddFieldInNewLine(ref previousLine8_2, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine8, fields8, 134);
            AddFieldInNewLine(ref previousLine8, previousLine8_1, 130);
            AddFieldInNewLine(ref previousLine8, previousLine8_2, 136);
            AddFieldInNewLine(ref previousLine8, previousLine8, 400, true);
            newLines.Add(previousLine8);

            counter++;

            string fields9 = string.Empty;
            string previousLine9 = string.Empty;

            //Linha 51 - Montagem - Última linha da Mensagem 1
            AddFieldInNewLine(ref fields9, "7NPK", 4);
            AddFieldInNewLine(ref fields9, "51", 2);
            AddFieldInNewLine(ref fields9, ObjTaxOneDocument.EnderecoPrestador, 80);
            AddFieldInNewLine(ref fields9, " ", 48);
            AddFieldInNewLine(ref fields9, fields9, 134, true);

            //Linha 53 Última parte da Mensagem 1
            var previousLine9_1 = String.Empty;
            AddFieldInNewLine(ref previousLine9_1, "53", 2);
            AddFieldInNewLine(ref previousLine9_1, boe.OurNumber, 15);
            AddFieldInNewLine(ref previousLine9_1, " ", 5);
            AddFieldInNewLine(ref previousLine9_1, numeroBanco, 3);
            AddFieldInNewLine(ref previousLine9_1, " ", 11);
            AddFieldInNewLine(ref previousLine9_1, boe.BoeCurrency, 2);
            AddFieldInNewLine(ref previousLine9_1, " ", 10);
            AddFieldInNewLine(ref previousLine9_1, prazoDoProtesto, 2);
            AddFieldInNewLine(ref previousLine9_1, " ", 16);
            AddFieldInNewLine(ref previousLine9_1, ObjTaxOneDocument.ValorLiquido.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine9_1, " ", 7);
            // dataMulta is 12 characters long, so it fills this slot exactly.
            AddFieldInNewLine(ref previousLine9_1, dataMulta, 12);
            AddFieldInNewLine(ref previousLine9_1, " ", 11);
            AddFieldInNewLine(ref previousLine9_1, previousLine9_1, 130, true);

            //Linha 55 Última parte da Mensagem 1
            var previousLine9_2 = string.Empty;
            AddFieldInNewLine(ref previousLine9_2, "55", 2);
            AddFieldInNewLine(ref previousLine9_2, ObjTaxOneDocument.DataDeEmissao.ToString("dd/MM/yyyy"), 10);
            AddFieldInNewLine(ref previousLine9_2, " ", 8);
            AddFieldInNewLine(ref previousLine9_2, ObjTaxOneDocument.SerialNfse, 12);
            AddFieldInNewLine(ref previousLine9_2, " ", 2);
            AddFieldInNewLine(ref previousLine9_2, moeda, 2);
            AddFieldInNewLine(ref previousLine9_2, " ", 18);
            // Length 0 appends the one-character slice as it is.
            AddFieldInNewLine(ref previousLine9_2, documentoId, 0);
            AddFieldInNewLine(ref previousLine9_2, " ", 8);
            AddFieldInNewLine(ref previousLine9_2, boe.DocDate.ToString("dd/MM/yyyy"), 10);
            AddFieldInNewLine(ref previousLine9_2, " ", 5);
            AddFieldInNewLine(ref previousLine9_2, ObjTaxOneDocument.ValorLiquido.ToString("C"), 12);
            AddFieldInNewLine(ref previousLine9_2, " ", 28);
            AddFieldInNewLine(ref previousLine9_2, previousLine9_2, 130, true);
            AddFieldInNewLine(ref previousLine9_2, counter.ToString().PadLeft(6, '0'));

            AddFieldInNewLine(ref previousLine9, fields9, 134);
            AddFieldInNewLine(ref previousLine9, previousLine9_1, 130);
            AddFieldInNewLine(ref previousLine9, previousLine9_2, 136);
            AddFieldInNewLine(ref previousLine9, previousLine9, 400, true);
            newLines.Add(previousLine9);

            #endregion
        }

        /// <summary>
        /// Returns null or empty input unchanged. Otherwise it applies RemoveCharacter with "./-",
        /// left-pads with zeros to 14 characters and applies the 2.3.3/4-2 mask. "12345678000199"
        /// becomes "12.345.678/0001-99", and "123" becomes "00.000.000/0001-23". PadLeft never
        /// shortens, so only the first 14 characters of a longer input are used.
        /// </summary>
        private String FormatCnpj(String pCnpj)
        {
            if (String.IsNullOrEmpty(pCnpj)) return pCnpj;

            pCnpj = pCnpj.RemoveCharacter("./-");
            pCnpj = pCnpj.PadLeft(14, '0');

            var strCnpj = pCnpj.Substring(0, 2) + ".";
            strCnpj += pCnpj.Substring(2, 3) + ".";
            strCnpj += pCnpj.Substring(5, 3) + "/";
            strCnpj += pCnpj.Substring(8, 4) + "-";
            strCnpj += pCnpj.Substring(12, 2);

            return strCnpj;
        }

        /// <summary>
        /// With posFin 0 the text is only right-padded to length, never cut. Otherwise it returns
        /// the slice from posIni to posFin, after padding to length when length is not 0; posIni 98
        /// and posFin 196 give 98 characters. The text must reach posFin or Substring throws, and a
        /// null field throws at ToString.
        /// </summary>
        private string GetFieldValue(object field, int length = 0, int posIni = 0, int posFin = 0, char charPad = ' ')
        {


            if (posFin == 0)
            {
                return field.ToString().PadRight(length, charPad);
            }
            else
            {
                var tamanho = posFin - posIni;

                return length == 0 ? field.ToString().Substring(posIni, tamanho) :
                    field.ToString().PadRight(length, charPad).Substring(posIni, tamanho);
            }
        }

        /// <summary>
        /// Has three modes. Length 0 appends the value's text as it is. Otherwise the text is
        /// fitted to exactly length characters, right-padded or, when isNumeric, left-padded. The
        /// fitted text is appended, or it replaces newLine when lineLimite is true. "ab" with
        /// length 4 becomes "ab  ", or "  ab" when numeric; "abcdef" becomes "abcd" either way.
        /// </summary>
        private void AddFieldInNewLine(ref string newLine, object fiedValue, int lenght = 0, bool lineLimite = false, char charPad = ' ', bool isNumeric = false)
        {
            if (lenght == 0)
            {
                newLine += fiedValue.ToString();
            }
            else if (!lineLimite)
            {
                newLine += (isNumeric)
                    ? fiedValue.ToString().PadLeft(lenght, charPad).Substring(0, lenght)
                    : fiedValue.ToString().PadRight(lenght, charPad).Substring(0, lenght);
            }
            else
                newLine = (isNumeric)
                      ? fiedValue.ToString().PadLeft(lenght, charPad).Substring(0, lenght)
                      : fiedValue.ToString().PadRight(lenght, charPad).Substring(0, lenght);
        }

        /// <summary>
        /// Looks up the company by boe.CompanyID and asks TaxOneDocument for the document matching
        /// DocEntry and DocType, converted to int, in that company's database.
        /// AddRemitenceMessageLines treats a null result as not found.
        /// </summary>
        private TaxOneDocument GetTaxOneDocument(BillOfExchange boe)
        {
            var company = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);
            var taxOneDocument = new TaxOneDocument().GetDocument(boe.DocEntry, boe.DocType.To<int>(), company.CompanyDb);

            return taxOneDocument;
        }

        /// <summary>
        /// Returns null without querying when the company's UseTaxNfe flag is false. Otherwise it
        /// looks the document up the same way as GetTaxOneDocument, through InvProcess.
        /// </summary>
        private InvProcess GetInvoiceOneDocument(BillOfExchange boe)
        {
            var company = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);

            if (company.UseTaxNfe == false) return null;

            var taxOneDocument = new InvProcess().GetDocument(boe.DocEntry, boe.DocType.To<int>(), company.CompanyDb);

            return taxOneDocument;
        }

        /// <summary>
        /// Rewrites the file in place. Lines are read with the Windows ANSI code page of the pt-BR
        /// culture, only detail lines are changed, and all lines are written back in the same
        /// order.
        /// </summary>
        private void ItauCorrigirCasasDecimaisCampoQuantidadeMoeda(String fileName)
        {
            var codificacaoCodigoPaginaWindows = Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage);

            string[] linhasDaRemessa = File.ReadAllLines(fileName, codificacaoCodigoPaginaWindows);
            var novaListaLinhasRemessa = new List<string>();

            for (int i = 0; i < linhasDaRemessa.Length; i++)
            {
                string linhaAtual = linhasDaRemessa[i];
                #region Pega a linha Header, Body 1 e Trailler 9 e 
                // An empty line throws IndexOutOfRangeException here. Detail lines must be at
                // least 83 characters long for the slice taken below.
                char identificacao = linhaAtual[0];
                // se não for do tipo '1' então somente adiciona a linha na nova lista e vai para próxima analise
                bool naoEhCorpoDaRemessa = '1' != identificacao;
                if (naoEhCorpoDaRemessa)
                {
                    novaListaLinhasRemessa.Add(linhaAtual);
                    continue;
                }
                #endregion

                // posição na linha de 71 até 83 que resguarda o campo [quantidade/moeda]
                string quantidadeMoeda = linhaAtual.Substring(70, 13);

                // desloca o valor uma posição para a direita, completando com zero à esquerda
                quantidadeMoeda = quantidadeMoeda.Substring(0, 12).PadLeft(13, '0');

                // remover a quantidade anterior e adicionar a nova e ajustada na linha
                string linhaCompleta = linhaAtual.InsertWithRemove(70 + 1, 83, quantidadeMoeda);
                // For example "0000000012345" becomes "0000000001234": the value moves one place
                // right and its last character is dropped. The field is not parsed, so any
                // characters are shifted the same way.
                novaListaLinhasRemessa.Add(linhaCompleta);
            }

            // Written with the same encoding used for reading, so accented characters keep their
            // original bytes.
            File.WriteAllLines(fileName, novaListaLinhasRemessa, codificacaoCodigoPaginaWindows);
        }
        /// <summary>
        /// Rewrites the file so that each segment R line found two lines after the latest segment P
        /// line receives the fine type, that P line's date and the contract's fine amount. All
        /// other lines are copied unchanged. The file is read as UTF-8 and written with
        /// File.WriteAllLines' default encoding.
        /// </summary>
        private static void ItauCorrigirInformacaoMultaSegmentoR(string fileName, ContractBank contract)
        {
            var linhasDaRemessa = File.ReadAllLines(fileName, Encoding.UTF8).ToList();
            var novaListaLinhasRemessa = new List<string>();

            // muito importante esta variavel ela resguarda a data da linha anterior da posição do segmento P para a posição de linha do segmento R

            // a posição 66, 8 no segmento R representa a data para que a multa seja aplicada
            // o código 2 está relacionado a porcentagem e o código 1 para valor fixo do saldo
            string fineType = contract.FineInPercent ? 2.ToString() : 1.ToString();
            // Formats with two decimals in the invariant culture and removes the decimal point, then
            // zero-pads to 15. For example, 2.5 becomes "2.50", then "250", then "000000000000250".
            string pFine = contract.Fine.ToString("F2", CultureInfo.InvariantCulture).Replace(".", "").PadLeft(15, '0');
            // dueDate and linePosSegmentP carry state from the latest P line to the R line two
            // lines later. With these starting values, an R line at index 2 before any P line
            // still matches and receives "0" as its date.
            string dueDate = "0";
            var linePosSegmentP = 0;

            for (int i = 0; i < linhasDaRemessa.Count; i++)
            {
                String itemCurrent = linhasDaRemessa[i];
                // The segment letter is the character at index 13; a line shorter than 14
                // characters throws here.
                String segment = itemCurrent[13].To<String>();

                // verificar se é do segmento P
                if (segment.Equals("P") == true)
                {
                    // pega a data de vencimento
                    dueDate = itemCurrent.Substring(118, 8); // busca a data 
                    // The index is kept so that the R line can be recognised by its position
                    // relative to this P line.
                    linePosSegmentP = i;
                }

                // verificar se é do segmento R - cedente
                var sacadorAvalista = segment.Contains("R") && i == linePosSegmentP + 2;
                // An R line at any other distance from the latest P line is copied untouched.
                if (sacadorAvalista == false)
                {
                    novaListaLinhasRemessa.Add(itemCurrent);
                }
                else
                {
                    // colocar a data da linha com valor para que a multa possa ocorrer corretamente
                    string itemCurrenteAdjusted = itemCurrent.InsertWithRemove(66, 66, fineType.To<String>());
                    itemCurrenteAdjusted = itemCurrenteAdjusted.InsertWithRemove(66 + 1, 74, dueDate.To<String>());
                    itemCurrenteAdjusted = itemCurrenteAdjusted.InsertWithRemove(74 + 1, 88 + 1, pFine);

                    novaListaLinhasRemessa.Add(itemCurrenteAdjusted);
                }
            }

            // Nothing is returned; callers see the result only in the rewritten file.
            File.WriteAllLines(fileName, novaListaLinhasRemessa);

        }
    }
}
