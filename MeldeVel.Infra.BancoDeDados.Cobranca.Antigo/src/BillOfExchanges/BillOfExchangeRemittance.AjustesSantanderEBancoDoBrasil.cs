/*
 * Rewrites bank remittance files that are already on disk, for Santander, Banco do Brasil and
 * several banks reached through a Bradesco or Santander correspondent. Each pass reads the whole
 * file, sorts records either by the record-type character at the start of the line (CNAB 400) or
 * by the segment letter at index 13 (CNAB 240), overwrites fixed positions through
 * InsertWithRemove, and writes the file back in place. A pass run after another on the same file
 * therefore sees the earlier pass's output. Several passes count detail or P records to index
 * conta.DocumentosCobranca, so the file's record order must match the document list. Some passes
 * also carry state from one line to the next. The last pair of methods writes boleto due dates
 * back to SAP Business One installments inside a DI API transaction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CobreBemX;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using Obberel.Framework;
using SAPbobsCOM;
using ContaCorrente = CobreBemX.ContaCorrente;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        private void CorrigirArquivoBancoDoBrasilAjustarDescontoPorDiaDeAntecipacao(
            string fileName,
            ContaCorrente conta,
            ContractBank contract)
        {
            // The file is loaded whole and rewritten only after every line is processed, so an
            // exception part way through leaves the file on disk unchanged.
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            // Counts only records whose first character is '7', so the nth such record is paired
            // with the nth document in conta.DocumentosCobranca. A file with more of these records
            // than documents throws when indexing.
            var index = 0;
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var typeCharacter =
                    line[0];
                var isDetalhe = '7' == typeCharacter;
                var newLine = line;
                if (isDetalhe)
                {
                    newLine = AjustarDescontoPorDiaDeAntecipacao(newLine, conta.DocumentosCobranca[index]);
                    index++;
                }
                newLines.Add(newLine);
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarRemessaBancoSantanderRemoverZerosPosicao42a65SegmentoR(
            string fileName)
        {
            // Each line must be at least 15 characters long, because positions 13 and 14 are read
            // with no length check.
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                // A segment R record is recognised only when index 13 is 'R' and index 14 is a
                // space. A line with another character at index 14 passes through untouched.
                var isSegmentoR =
                    line[13] == 'R' &&
                    line[14] == ' ';
                if (!isSegmentoR)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }
                // Blanks the span 42–65. The 24 spaces match that span's inclusive width.
                line = line.InsertWithRemove(
                    42,
                    65,
                    " ".PadLeft(24, ' '));
                newLines.Add(line);
                index++;
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarRemessaBancoSantanderDescontoAvancacoApartirDoSegmentoP(
            ContaCorrente conta,
            string fileName,
            ContractBank contract)
        {
            // Runs only when advancement discount is enabled and the first discount mode is per
            // day. Otherwise the file is not even read.
            if ((!contract.EnableAdvancementDiscount) || (contract.AdvancementDiscount1Enum != AdvancementDiscountEnum.PorDia)) return;
            string[] lines = File.ReadAllLines(fileName);
            List<string> newLines =
                new List<string>();
            // These variables live outside the loop on purpose. A P record fills them, and the R
            // record that follows it reads the third-discount values back.
            string codigoDescontoPorDiaDeAntecipacao = "3";
            string codigoDesconto2 =
                "";
            string valorDesconto2 =
                "";
            string dataDesconto2 =
                "";
            string codigoDesconto3 =
                "";
            string valorDesconto3 =
                "";
            string dataDesconto3 =
                "";
            var index = 0;
            // Only P and R segments are touched, and only P segments advance index. Each P record
            // is therefore matched with the next document in conta.DocumentosCobranca, and each R
            // record uses whatever the preceding P left behind.
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var isSegmentoP = line[13] == 'P' && line[14] == ' ';
                var isSegmentoR = line[13] == 'R' && line[14] == ' ';
                if ((!isSegmentoP) && (!isSegmentoR))
                {
                    newLines.Add(line);
                    continue;
                }
                if (isSegmentoP)
                {
                    var boe =
                        conta.DocumentosCobranca[index];
                    // A document that already carries a fixed discount keeps its P record as is.
                    // The third-discount values are cleared so the R record that follows ends up
                    // with zeroed discount fields.
                    if (boe.ValorDesconto.To<decimal>() > 0)
                    {
                        codigoDesconto3 = "";
                        valorDesconto3 = "";
                        dataDesconto3 = "";
                        newLines.Add(line);
                        index++;
                        continue;
                    }

                    // Fills both the second and third discount values from the document and
                    // contract through the ref parameters. Discount 2 goes into the current P
                    // record, and discount 3 is held for the following R record.
                    SetDiscountInformation(boe, contract, codigoDescontoPorDiaDeAntecipacao,
                        ref codigoDesconto2, ref valorDesconto2, ref dataDesconto2,
                        ref codigoDesconto3, ref valorDesconto3, ref dataDesconto3);

                    if (!string.IsNullOrEmpty(valorDesconto2))
                    {
                        // Writes the code, date and amount of discount 2 into 142, 143–150 and
                        // 151–165. The date and amount go through RemoveCharacter and are
                        // left-padded with zeros, so an amount reduced to "1250" becomes
                        // "000000000001250".
                        line = line.InsertWithRemove(142, 142, codigoDesconto2);
                        line = line.InsertWithRemove(143, 150,
                            dataDesconto2.RemoveCharacter("/", "")
                                .PadLeft(8, '0'));
                        line = line.InsertWithRemove(151, 165, valorDesconto2.RemoveCharacter(",.", "")
                            .PadLeft(15, '0'));
                    }

                    newLines.Add(line);
                    index++;
                }
                if (isSegmentoR)
                {
                    // Every R segment first gets a zero code, a zero date, a zero amount and a
                    // blank 42–65. Discount 3 is written over these only when a value is held, so
                    // an R record with nothing to carry still ends up zero-filled.
                    line = line.InsertWithRemove(18, 18, "0");
                    line = line.InsertWithRemove(19, 26, "0".PadLeft(8, '0'));
                    line = line.InsertWithRemove(27, 41, "0".PadLeft(15, '0'));
                    line = line.InsertWithRemove(42, 65, " ".PadLeft(24, ' '));
                    if (!string.IsNullOrEmpty(valorDesconto3))
                    {
                        line = line.InsertWithRemove(18, 18, codigoDesconto3);
                        line = line.InsertWithRemove(19, 26, dataDesconto3.RemoveCharacter("/", "")
                            .PadLeft(8, '0'));
                        line = line.InsertWithRemove(27, 41, valorDesconto3.RemoveCharacter(",.", "")
                            .PadLeft(15, '0'));
                    }

                    newLines.Add(line);
                }
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarRemessaBancoSantanderSegmentoPPosicao61e62PreencherComBrancos(
           string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                // Blanks the two characters at 61–62 of each P segment and leaves every other
                // record as it is.
                var isSegmentoP = line[13] == 'P' && line[14] == ' ';
                if (!isSegmentoP)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }
                line = line.InsertWithRemove(61, 62, string.Empty.PadLeft(2));
                newLines.Add(line);
                index++;
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoCobrancaSantaderCnab240ParaEnviarProtestoDiaUtil(
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                var isSegmentoP =
                    line[13] == 'P' && line[14] == ' ';
                if (!isSegmentoP)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }
                // Sets the single character at 221 of every P segment to "2". The value comes from
                // no input, so every P record gets the same value.
                line = line.InsertWithRemove(221, 221, "2");
                newLines.Add(line);
                index++;
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void RemoverSegmentoReQdoArquivoQuandoForOcorenciaDeBaixaOuAlteracaoVencimento(
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];

                // Q and R segments are dropped entirely. Because of that, the sequence and count
                // fields of the records kept after them have to be recomputed below.
                var isSegmentoR = line[13] == 'R' && line[14] == ' ';
                var isSegmentoQ = line[13] == 'Q' && line[14] == ' ';
                if (isSegmentoR || isSegmentoQ)
                {
                    index++;
                    continue;
                }
                var newLine = line;
                // Each line starting with "03300013" is renumbered at 9–13 as one more than the
                // count of such lines already kept. Three kept lines before it give "00004".
                if (line.StartsWith("03300013"))
                {
                    var quantidade = newLines.Count(x => x.StartsWith("03300013")) + 1;
                    newLine = line.InsertWithRemove(9,
                        13,
                        quantidade.ToString("00000"));
                }
                // The prefix counted here, "0330001", is shorter than the matched prefix, so every
                // kept line starting with it is counted. For example, one "03300011" line and two
                // "03300013" lines already kept give "000004" at 18–23.
                if (line.StartsWith("03300015"))
                {
                    var quantidade = newLines.Count(x => x.StartsWith("0330001")) + 1;
                    newLine = line.InsertWithRemove(18, 23, quantidade.ToString("000000"));
                }
                // A line starting with "03399999" gets the total number of kept lines including
                // itself. Five lines kept before it give "000006".
                if (line.StartsWith("03399999"))
                {
                    var quantidade = newLines.Count + 1;
                    newLine = line.InsertWithRemove(24, 29, quantidade.ToString("000000"));
                }
                newLines.Add(newLine);
                index++;
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void RemoverConteudoDoCampoExcusivoFebraban208A240HeaderDoLote(
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();

            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                // The two characters at indices 7–8 are compared with "1R". Only lines that match
                // have 208–240 replaced with 33 spaces. Any line shorter than nine characters
                // throws on Substring.
                var versao = line.Substring(7, 2);
                var isSegRegistroDeDetalhe = "1R".Equals(versao);
                var newLine =
                    line;
                if (isSegRegistroDeDetalhe)
                {
                    newLine = newLine
                    .InsertWithRemove(208, 240, " ".PadLeft(33));
                }
                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void CorrigeArquivoBancoDoBrasilAjustarDescontoPorAntecipacaoParaSegmentoR(string fileName,
            ContaCorrente conta, ContractBank contract)
        {
            // The whole pass is skipped unless the contract flag for a per-day advance discount is
            // set.
            if (!contract.DescontoPorDiaDeAnteripacao) return;

            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index =
                0;
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                // Only index 13 is checked here, not index 14. Any line with 'P' or 'R' at that
                // index is treated as a segment.
                var typeCharacter =
                    line[13];
                var isSegmentoR =
                    'R' == typeCharacter;
                var isSegmentoP =
                    'P' == typeCharacter;
                var newLine = line;
                if (isSegmentoP)
                {
                    // The P record's discount is rebuilt from the nth document, where n counts the
                    // P records seen so far. R records do not move this counter.
                    newLine = AjustarDescontoPorDiaDeAntecipacaoSegmentoP(
                        newLine,
                        conta.DocumentosCobranca[index]);
                    index++;
                }
                if(isSegmentoR)
                {
                    // Forty-eight zeros fill 18–65 of each R segment, clearing everything written
                    // in that span.
                    var zero =
                        '0'.ToString()
                            .PadLeft(48, '0');
                    newLine = newLine.InsertWithRemove(18, 65, zero);
                }
                newLines.Add(newLine);
            }
            File.WriteAllLines(fileName,
                newLines);
        }

        private void AtualizaFormaDeCadastramentoDoTipoParaCobrancaNovaSantader(
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                var isSegmentoP =
                    line[13] == 'P' && line[14] == ' ';
                if (!isSegmentoP)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }
                // Writes "1" at 59 of each P segment and leaves every other record unchanged.
                var newLine =
                    line.InsertWithRemove(59, 59, "1");
                newLines.Add(newLine);
                index++;
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutCnab444BancoQuataInvestimentoCorrespondenteBradesco(
            ContractBank contract, ContaCorrente conta, string fileName)
        {
            // Runs only when the account's bank and contract match this correspondent check and
            // the remittance layout, trimmed, equals the CNAB 400 layout constant.
            if (!_contraService.IsQuataInvestimentoCorrespondenteBradesco(conta.NumeroBanco,
                contract) || (!contract.LayoutRemittance.Trim()
                    .Equals(LayoutRemessaCnab400)))
                return;
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var indiceDetalhe = 0;
            // A single BillOfExchange instance is passed by ref into every detail adjustment, so
            // whatever one detail line stores in it is seen by the next.
            var billOfExchange = new BillOfExchange();
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[0];
                switch (tipoRegistro)
                {
                    // Only detail records starting with '1' are adjusted. Header, trailer and any
                    // other record are copied through unchanged.
                    case '1':
                        var newLine = AjustarRemessaSantanderCorrespondenteBradesco(line, contract, conta,
                            ref indiceDetalhe, ref billOfExchange);
                        newLines.Add(newLine);
                        break;
                    default:
                        newLines.Add(line);
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutCnab400BancoApoioSecuritizadoraCorrespondenteBradesco(
            ContractBank contract, ContaCorrente conta, string fileName)
        {
            if (
                !_contraService.IsBancoApoioSecuritizadoraCorrespondenteBradesco(conta.NumeroBanco,
                    contract) || (!contract.LayoutRemittance.Trim()
                        .Equals(LayoutRemessaCnab400)))
                return;
            var lines = File.ReadAllLines(fileName);
            var novasLinha =
                new List<string>();
            var indiceDetahe = 0;
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[0];
                switch (tipoRegistro)
                {
                    // Header '0', detail '1' and trailer '9' records are each rewritten. Any other
                    // record type falls into the default case and is left out of the new file.
                    case '0':
                        var newLine = AjustarHeaderDoArquivoBancoApoioSecuritizadoraCorrespondenteBradesco(line, conta);
                        novasLinha.Add(newLine);
                        break;

                    case '1':
                        newLine = AjustarSalvarSacadorAvalista(line, conta, ref indiceDetahe);
                        novasLinha.Add(newLine);
                        break;
                    case '9':
                        newLine = AjustarTrailleDoArquivoBancoApoioSecuritizadoraCorrespondenteBradesco(line);
                        novasLinha.Add(newLine);
                        break;
                    default:
                        break;
                }
            }
            File.WriteAllLines(fileName, novasLinha);
        }

        private void AlterarArquivoParaLayoutCnab400BancoBbmCorrespondenteBradesco(ContractBank contract,
            ContaCorrente conta, string fileName)
        {
            // Same guard pattern as the other correspondent passes: a bank and contract check,
            // plus an exact match on the trimmed CNAB 400 layout name.
            if (!_contraService.IsBancoBbmCorrespondenteBradesco(conta.NumeroBanco,
                contract) || (!contract.LayoutRemittance.Trim()
                    .Equals(LayoutRemessaCnab400)))
                return;
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var indiceDetalhe = 0;
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[0];
                switch (tipoRegistro)
                {
                    case '1':
                        var newLine = AjustarRemessaBancoBbmCorrespondenteBradesco(line, conta,
                            ref indiceDetalhe);
                        newLines.Add(newLine);
                        break;
                    default:
                        newLines.Add(line);
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void AlterarArquivoParaLayoutCnab400BancoIndustrial(
            ContractBank contract, ContaCorrente conta, string fileName)
        {
            if (!_contraService.IsBancoIndustrial(conta.NumeroBanco) ||
                (!contract.LayoutRemittance.Trim()
                    .Equals(LayoutRemessaCnab400)))
                return;

            // The file is read and written with the Windows ANSI code page of the pt-BR culture,
            // so accented bytes round-trip. Each line is then passed through NoAccents.
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(
                CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var novasLinha =
                new List<string>();
            var indiceDetalhe = 0;
            // The assignor address is looked up once and shared by every detail line and every
            // extra line built from it.
            var company =
                new BillOfExchangeHelper().ObterEnderecoDoCedente(contract);
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i].NoAccents();
                var tipoRegistro = line[0];
                switch (tipoRegistro)
                {
                    case '0':
                        var newLine = AjustarHeaderFalconeiro(line, contract, conta);
                        novasLinha.Add(newLine);
                        break;

                    case '1':
                        // Each detail can be followed by up to two generated lines, one built from
                        // the adjusted detail plus the company Cgc and one from the company alone.
                        // An empty result is skipped, so the output can be longer than the input.
                        newLine = AjustarRemessaBancoIndustrialCorrespondenteBradesco(line, contract, conta,
                            ref indiceDetalhe, company);
                        novasLinha.Add(newLine);
                        var novaLinha1 = GerarAvalistaSacadorDoBoleto(newLine, company.Cgc);
                        if (!string.IsNullOrEmpty(novaLinha1)) novasLinha.Add(novaLinha1);
                        var novaLinha2 = GerarAvalistaCedente(company);
                        if (!string.IsNullOrEmpty(novaLinha2)) novasLinha.Add(novaLinha2);
                        break;
                    default:
                        // Because detail lines may add extra lines, every other record gets its
                        // sequence at 395–400 reset to the output position. A header plus two
                        // details that each add two lines puts the trailer at "000008".
                        var text = line
                            .InsertWithRemove(395, 400,
                                (novasLinha.Count + 1).ToString("000000"));
                        novasLinha.Add(text.NoAccents());
                        break;
                }
            }
            File.WriteAllLines(fileName, novasLinha, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        private void AlterarArquivoParaLayoutCnab400BancoRnxFDicCorrespondenteBradesco(
            ContractBank contract, ContaCorrente conta, string fileName)
        {
            if (!_contraService.IsBancoRnxFdicCorrespondenteBradesco(conta.NumeroBanco,
                contract) || (!contract.LayoutRemittance.Trim()
                    .Equals(LayoutRemessaCnab400)))
                return;
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var indiceDetalhe = 0;
            var billOfExchange = new BillOfExchange();
            // The key is passed to every detail adjustment as a value of 44 zeros.
            var chaveNfeZero =
                "00000000000000000000000000000000000000000000";
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[0];
                switch (tipoRegistro)
                {
                    case '0':
                        var newLine = AjustarHeaderDoArquivoBancoRnxFdicCorrespondenteBradesco(line, contract, conta);
                        newLines.Add(newLine);
                        break;

                    case '1':
                        newLine = AjustarDetalheDoArquivoBancoRnxFdicCorrespondenteBradesco(line, contract, conta,
                            ref indiceDetalhe, ref billOfExchange, chaveNfeZero);
                        newLines.Add(newLine);
                        break;
                    case '9':
                        newLine = AjustarTrailleDoArquivoBancoRnxFdicCorrespondenteBradesco(line);
                        newLines.Add(newLine);
                        break;
                    // As in the other three-record passes, anything that is not a header, detail
                    // or trailer is dropped from the output.
                    default:
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void AtualizarCampoNrDocumentoSantanderFebraban240CarteiraECR(
            string fileName,
            IContaCorrente conta)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            // index counts P segments to choose the document, and seq walks every line of the
            // file. The two move independently.
            var index = 0;
            var seq = 0;
            while (seq < lines.Length)
            {
                var line = lines[seq];
                var isSegmentoP =
                    line[13] == 'P' && line[14] == ' ';
                if (!isSegmentoP)
                {
                    newLines.Add(line);
                    seq++;
                    continue;
                }
                var documento = conta.DocumentosCobranca[index];
                // The document number goes through RemoveCharacter. PadRight and Substring then
                // force it to exactly 15 characters: "ABC" gets 12 trailing spaces, and a
                // 20-character number keeps only its first 15.
                var nrDocumento =
                    documento.NumeroDocumento
                        .RemoveCharacter("_", " ");
                var newLine = line.InsertWithRemove(61, 62,
                    ' '.ToString().PadLeft(2));
                newLine = newLine.InsertWithRemove(63, 77,
                    nrDocumento.PadRight(15, ' ').Substring(0, 15));
                index++;
                newLines.Add(newLine);
                seq++;
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void BancoIxmevikCorrespondenteSantaderCnab400(ContaCorrente conta, ContractBank contract,
            string fileName)
        {
            // Skipped unless the account and contract pass the correspondent check and the layout,
            // trimmed, equals the CNAB 400 constant.
            if (!_contraService.IsBancoIxmevikCorrespondenteSantander(conta.NumeroBanco,
                contract) || (!contract.LayoutRemittance.Trim()
                    .Equals(LayoutRemessaCnab400)))
                return;
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            // The detail adjustment uses this field to look up each boleto. When the contract
            // identifies boletos by control number it uses ID, otherwise OurNumber.
            var campoParaIdentificacaoDoBoleto = contract.IdentifyBOEBy == IdentifyBoeByType.ControlNumber
                ? BillOfExchange.FieldsName.ID
                : BillOfExchange.FieldsName.OurNumber;
            // Filled by each '1' detail and read by the '7' record after it. A '7' line must
            // therefore follow its own detail.
            var ultimoBoleto = new BillOfExchange();
            // The instruction memo is split into lines on "<br>", and CRLF pairs become spaces.
            // "A<br>B\r\nC" becomes ["A", "B C"].
            var instrucao = contract.InstructionForBillOfExchangeMemo.Replace("<br>", "|");
            instrucao = instrucao.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucao.Split('|');
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[0];
                switch (tipoRegistro)
                {
                    case '0':
                        // The header gets a fixed bank text at 77–94. Positions 101–394 are
                        // blanked with 294 spaces, the inclusive width of that span.
                        var newLine = line.InsertWithRemove(77, 94,
                            "637BANCO IXMEVIK SA");
                        newLine = newLine.InsertWithRemove(101, 394,
                            " ".PadLeft(294, " ".To<char>()));
                        newLines.Add(newLine);
                        break;
                    case '1':
                        newLine = AjustarDetalheDoArquivoBancoIxmevik(line, contract, campoParaIdentificacaoDoBoleto, ref ultimoBoleto,
                            instrucaoBoletoArray);
                        newLines.Add(newLine);
                        break;
                    case '7':
                        newLine = AjustarAdicionarMulta(line, campoParaIdentificacaoDoBoleto, ref ultimoBoleto, contract);
                        newLines.Add(newLine);
                        break;
                    default:
                        newLines.Add(line);
                        break;
                }
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void CorrigirRemoverPrefixoDeTituloBancoDoBrasilCbr641(
            IContaCorrente conta,
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                var type =
                    line[0];
                // Records starting with '7' have 89–91 blanked. Records starting with '1' are
                // changed only when the account's carteira code is "11", and then 83–85 is
                // blanked.
                var isDetalharDeTitulo = '7' == type;
                var isHeader =
                    '1' == type &&
                    conta.CodigoCarteira ==
                    "11";

                if ((!isDetalharDeTitulo) && (!isHeader))
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }

                var newLine = line;
                if (isDetalharDeTitulo)
                {
                    newLine = newLine.InsertWithRemove(89,
                        91,
                        " ".PadLeft(3));
                }

                if (isHeader)
                {
                    newLine = newLine.InsertWithRemove(83,
                        85,
                        " ".PadLeft(3));
                }

                newLines.Add(newLine);
                index++;
            }
            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// For each Tornevio P segment with zero interest at 126-140, the interest code is set to
        /// '0'. Otherwise code '2' is used, and the contract rate goes into 127-141 with two
        /// decimals and no separators. For example, 1.5 becomes "150", padded to 15 digits.
        /// </summary>
        private void CorrigirCodigoDeJurosParaMensalBancoTornevio240(ContractBank contract, string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                // Only index 13 is tested, so any line with 'P' there is treated as a P segment,
                // whatever follows it.
                var isSegmentoP =
                    line[13] == 'P';
                if (!isSegmentoP)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }
                var newLine = line;
                var vlrJuros = line.Substring(126, 15);
                // A value at 126–140 that parses to zero or less sets the code at 118 to "0" and
                // leaves the rest of the line as is.
                if (vlrJuros.To<int>() <= 0)
                {
                    newLine = newLine.InsertWithRemove(118, 118, "0");
                    newLines.Add(newLine);
                    index++;
                    continue;
                }
                // "N2" uses the current culture, so both the group and the decimal separator are
                // removed. 1234.5 becomes "1.234,50" or "1,234.50" and then "123450", which is
                // padded to 15 digits.
                var juros = contract.Interest.ToString("N2").Replace(",", "").Replace(".", "");
                newLine = newLine.InsertWithRemove(118, 118, "2");
                newLine = newLine.InsertWithRemove(127, 141, juros.PadLeft(15, "0".To<char>()));
                newLines.Add(newLine);
                index++;
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void CorrigirVersaoLayoutArquivoFebraban240Bradesco(
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                // Characters 6–8 must read "11R" exactly. Only those lines get "042" at 14–16, and
                // all other lines pass through untouched.
                var versao = line.Substring(6, 3);
                var isSegRegistroDeDetalhe = "11R" == versao;
                if (!isSegRegistroDeDetalhe)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }
                var newLine = line
                    .InsertWithRemove(14, 16, "042");
                newLines.Add(newLine);
                index++;
            }

            File.WriteAllLines(fileName, newLines);
        }

        private void RemoverVirgulaDoBancoDescontoQuandoHouver(
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                // Only index 13 decides whether the record is an R segment.
                var typeCharacter = line[13];
                var isSegmentoR = 'R' == typeCharacter;
                if (!isSegmentoR)
                {
                    newLines.Add(line);
                    index++;
                    continue;
                }

                // Both 15-character amounts have their commas and dots removed, are trimmed, and
                // are zero-padded back to 15. " 12,50" becomes "000000000001250". PadLeft never
                // shortens, so a value that is already 15 characters stays as it is.
                var bancoDesconto1 = line.Substring(26, 15);
                bancoDesconto1 = bancoDesconto1.Replace(",", "").Replace(".", "").Trim()
                    .PadLeft(15, "0".To<char>());

                var bancoDesconto2 = line.Substring(50, 15);
                bancoDesconto2 = bancoDesconto2.Replace(",", "").Replace(".", "").Trim()
                    .PadLeft(15, "0".To<char>());

                // The amounts read from 26–40 and 50–64 are written to 27–41 and 51–65. This
                // matches the other passes, where InsertWithRemove positions sit one above the
                // zero-based string index.
                var newLine = line
                    .InsertWithRemove(27, 41,
                        bancoDesconto1);
                newLine = newLine.InsertWithRemove(51, 65,
                    bancoDesconto2);
                newLines.Add(newLine);
                index++;
            }
            File.WriteAllLines(fileName, newLines);
        }

        private void AtualizarDataDeVencimentoDaParcela(BillOfExchange boe)
        {
            // Manual accounting releases are skipped, and no installment is touched for them.
            if (boe.DocType == BoeDocTypeEnum.ManualAccountingRelease) return;
            
            // When the boleto itself carries a document entry and an installment number, only that
            // installment is updated. Otherwise its installments are loaded and each one gets the
            // boleto's due date.
            if (boe.DocEntry > 0 && boe.InstallmentID > 0)
            {
                SalvarAtualizacaoDoVencimentoDaParcelaNoSap(boe, boe.DocEntry, boe.DocType.To<int>(), boe.InstallmentID);
                return;
            }
            boe.FillInstallments();

            foreach (var item in boe.Installments)
            {
                SalvarAtualizacaoDoVencimentoDaParcelaNoSap(boe, item.DocEntry, item.DocType.To<int>(), item.InstallmentId);
            }
        }

        private static void SalvarAtualizacaoDoVencimentoDaParcelaNoSap(BillOfExchange boe, int docEntry, int docType, int installmentId)
        {
            var companyService =
                SboCompanyService.Instance;
            // Connects the company before use. Every installment updated for a boleto opens its
            // own transaction.
            companyService.ConnetCompanies(boe.CompanyID);
            try
            {
                var documents =
                    (Documents)companyService[boe.CompanyID]
                        .GetBusinessObject((BoObjectTypes)docType);
                // A document that cannot be found throws before any transaction starts, and the
                // catch below still ends the transaction with a rollback.
                if (!documents.GetByKey(docEntry))
                    throw new Exception($"Erro documento de DocEntry [{docEntry}]  não encontrato no sap, para a alteração de veimento do boleto de nº Controle [{boe.ControlKey}]");
                var installmentIndex =
                    installmentId - 1;
                documents.Installments.SetCurrentLine(installmentIndex);
                // When the due date is already equal, the method returns before starting a
                // transaction, so no update is sent.
                if (documents.Installments.DueDate == boe.DueDate)
                    return;
                companyService.StartTransaction();
                documents.Installments.DueDate =
                    boe.DueDate;
                // Update returning nonzero is turned into an exception carrying the company's last
                // error code and description. The catch then rolls back and rethrows it.
                if (documents.Update() != 0)
                    throw new
                        Exception($"Erro [{companyService[boe.CompanyID].GetLastErrorCode()} - {companyService[boe.CompanyID].GetLastErrorDescription()}] ao tentar atualizar a data de veimento do boleto de nº Controle [{boe.ControlKey}] para o documento [{docEntry}] e Parcela Nº [{installmentId}]");
                companyService.EndTransaction(BoWfTransOpt.wf_Commit);
            }
            catch (Exception)
            {
                companyService.EndTransaction(BoWfTransOpt.wf_RollBack);
                throw;
            }
        }

        private void AlterarArquivoParaLayoutBancoIndusval(ContractBank contract, ContaCorrente conta,
            string fileName)
        {
            // Requires a Bradesco bank number, an exact bank name "BANCO INDUSVAL SA" and the CNAB
            // 400 layout. Any other combination returns without reading the file.
            if (!(
                    _contraService.IsBradesco(conta.NumeroBanco) &&
                    conta.NomeBanco.Equals("BANCO INDUSVAL SA")
                ) || (!contract.LayoutRemittance.Trim()
                    .Equals(LayoutRemessaCnab400)))
                return;
            var lines = File.ReadAllLines(fileName);
            var newLines =
                new List<string>();
            var index = 0;
            while (index < lines.Length)
            {
                var line = lines[index];
                // Accents are stripped before the record type is read. Record '1' lines and record
                // '2' lines each go through their own adjustment, and every other line is copied
                // unchanged.
                line = line.NoAccents();
                var tipoRegistro = line[0];

                switch (tipoRegistro)
                {
                    case '1':
                        var newLine = AjustarDetalheDoArquivoBancoIndusval(line);
                        newLines.Add(newLine);
                        break;
                    case '2':
                        newLine = AjustarSacadorAvalistaDoArquivoBancoIndusval(line);
                        newLines.Add(newLine);
                        break;
                    default:
                        newLines.Add(line.NoAccents());
                        break;
                }

                index++;
            }

            File.WriteAllLines(fileName, newLines);
        }
    }
}
