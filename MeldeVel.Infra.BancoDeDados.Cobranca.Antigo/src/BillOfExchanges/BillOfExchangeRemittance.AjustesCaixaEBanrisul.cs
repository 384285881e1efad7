/*
 * Rewrites generated remittance files in place. Each method reads every line of a fixed-width text
 * file, copies the lines it does not target into a new list, patches characters at fixed positions
 * in the lines it does target, and writes the list back over the same path. Records are told apart
 * in one of two ways: by their first character in 400-position layouts, or by the record type at
 * index 7 and the segment letter at index 13 in 240-position layouts. Several methods also read
 * contract settings, query the database, or consume the account's DocumentosCobranca in step with
 * the '1' records, so that list must be in the same order as the file.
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
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// Targets 240-position records with type '3' and segment 'P' and writes "1" at position
        /// 59, one above the index read as line[58], the same offset used elsewhere here (line[223]
        /// read, 224 written). Other lines, and P records that already hold "1" there, are copied
        /// unchanged.
        /// </summary>
        private void CorrigirInformacaoFormaDeCadastramentoCaixa(string fileName)
        {
            // The file is read in the pt-BR ANSI code page so accented characters keep one byte
            // per position. It is written back in the same code page.
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();
            // Fixed at 1, so PadLeft(1, '0') below leaves "1" as it is, and the same text is used
            // both for the comparison and for the write.
            var modoDeCadastramentoComProtecao = 1;

            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];

                // Each line needs at least 59 characters, because indexes 7, 13 and 58 are read
                // before any record-type check, header and trailer lines included.
                var tipoRegistro = line[7];
                var segmento = line[13].To<string>();
                var indcMoedaParcial = line[58];

                // segmento holds a single character, so Contains("P") is true only when that
                // character is 'P'.
                if (!(segmento.Contains("P") &&
                      tipoRegistro.ToString().Equals("3") &&
                      indcMoedaParcial.To<string>() != modoDeCadastramentoComProtecao.To<string>()))
                {
                    content.Add(line);
                    continue;
                }

                var nova = line.InsertWithRemove(59, 59, modoDeCadastramentoComProtecao.To<string>().PadLeft(1, '0'));

                content.Add(nova);
            }

            // The original file is overwritten with the corrected lines in their original order.
            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Rebuilds a 400-position file by the first character of each line. '0' headers are
        /// copied. Each '1' record is rebuilt by MontarSegmentoP and may be followed by an extra
        /// record from MontarSegmentoR. '2' and '9' records are copied with a new sequence number.
        /// The switch has no default, so lines starting with any other character are left out of
        /// the output.
        /// </summary>
        private void AjustaInformacaoDataDescontoBancoVotorantim(string fileName, ContractBank contract, ContaCorrente conta)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();
            var sequenciceLine = 0;
            var provider = new CultureInfo("pt-BR");
            var linha = "";

            for (int i = 0; i < lines.Length; i++)
            {
                // Taken from the output count so that records inserted by MontarSegmentoR shift
                // later numbers. For example, with a header, one '1' record and its added R record
                // already written, the next line gets 000004.
                sequenciceLine = content.Count + 1;
                var line = lines[i];
                var tipoRegistro = line[0];

                switch (tipoRegistro)
                {
                    case '0':
                        content.Add(line);
                        break;
                    case '1':

                        linha = MontarSegmentoP(line);

                        // The sequence number comes from the count of lines written, not from the
                        // input line's position.
                        linha = linha.InsertWithRemove(395, 400, sequenciceLine.ToString("000000"));

                        content.Add(linha);

                        // The extra record is added only when a fine is configured and the next
                        // input line is not a '2' record. Reading lines[i + 1] assumes every '1'
                        // record is followed by another line, such as the '9' trailer.
                        if (!lines[i + 1].Substring(0, 1).Equals("2") && contract.Fine > 0)
                        {
                            content.Add(MontarSegmentoR(line));
                        }

                        break;
                    case '2':

                        // Positions 395–400 span six characters, matching the six digits of the
                        // "000000" format.
                        linha = line.InsertWithRemove(395, 400, sequenciceLine.ToString("000000"));

                        content.Add(linha);

                        break;
                    case '9':

                        linha = line.InsertWithRemove(395, 400, sequenciceLine.ToString("000000"));

                        content.Add(linha);

                        break;
                }
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Runs only when the contract enables DescontoPorDiaDeAnteripacao. Headers get "COBRANCA"
        /// in positions 12–19. Each '1' record takes the next entry of conta.DocumentosCobranca;
        /// when that entry carries a ValorDesconto2 value, the record gets the due date read back
        /// from the line in 174–179 and the discount in 180–192. The list needs at least as many
        /// entries as there are '1' records.
        /// </summary>
        private void AjustaInformacaoDescontoPorDiaAntecipacaoSantanderCnab400(ContaCorrente conta, ContractBank contract, string fileName)
        {
            if (!contract.DescontoPorDiaDeAnteripacao)
                return;

            // No encoding is passed, so .NET reads and writes this file as UTF-8, unlike the
            // methods here that pass the pt-BR ANSI code page.
            var lines = File.ReadAllLines(fileName);
            var linesCollection = new List<string>();
            var totalboleto = 0;

            foreach (var line in lines)
            {
                var tipoRegistro = line[0];

                if ('0' == tipoRegistro)
                {
                    var newline = line.InsertWithRemove(12, 19, "COBRANCA");

                    linesCollection.Add(newline);
                    continue;
                }

                if ('1' != tipoRegistro)
                {
                    linesCollection.Add(line);
                    continue;
                }

                // The counter advances for every '1' record, including ones copied unchanged
                // below, so the nth '1' record always pairs with DocumentosCobranca[n - 1].
                var collectionBill = conta.DocumentosCobranca[totalboleto];
                totalboleto++;

                var discount = string.Empty;

                // The loop does not stop at the first match, so if ValorDesconto2 appears more
                // than once, the last value is used.
                foreach (var item in collectionBill.MeusDados)
                {
                    if (item.Nome == "ValorDesconto2")
                    {
                        discount = item.Valor.RemoveCharacter(",.", "");
                    }
                }

                // An entry with no discount value leaves the record exactly as generated.
                if (string.IsNullOrEmpty(discount))
                {
                    linesCollection.Add(line);
                    continue;
                }

                var dueDate = GetDueDateFromLine(line);

                var modifiedLine = line.InsertWithRemove(
                    174,
                    179,
                    dueDate.ToString("ddMMyy")
                    );

                // The discount text is left-padded with zeros to fill the 13 positions of 180–192,
                // so "123456" becomes "0000000123456".
                modifiedLine = modifiedLine.InsertWithRemove(
                    180,
                    192,
                    discount.PadLeft(13, '0')
                    );

                linesCollection.Add(modifiedLine);
            }

            File.WriteAllLines(fileName, linesCollection);
        }

        /// <summary>
        /// Returns early only when no fine days are configured and the carteira is not
        /// CodigoCarteiraCobNova; if either condition holds, the file is rewritten. Headers get
        /// "COBRANCA" in 12–19. On each '1' record, the CobNova carteira puts "1" at position 108,
        /// and positive fine days write the due date plus that many days as ddMMyy in 102–107. Both
        /// edits go to the same copy, so a record can receive both.
        /// </summary>
        private void AjustaInformacaoDataDaMultaSantanderCnab400(ContaCorrente conta, ContractBank contract, string fileName)
        {
            if ((decimal)contract.AplicarMultaAposDiaDoVencimento <= 0m && !conta.CodigoCarteira.Equals(CodigoCarteiraCobNova))
                return;

            var lines = File.ReadAllLines(fileName);
            var linesCollection = new List<string>();

            foreach (var line in lines)
            {
                var tipoRegistro = line[0];

                if ('0' == tipoRegistro)
                {
                    var newline = line.InsertWithRemove(12, 19, "COBRANCA");

                    linesCollection.Add(newline);
                    continue;
                }

                if ('1' != tipoRegistro)
                {
                    linesCollection.Add(line);
                    continue;
                }

                var novoArquivo = line;

                if (conta.CodigoCarteira.Equals(CodigoCarteiraCobNova))
                {
                    novoArquivo = novoArquivo.InsertWithRemove(108, 108, "1");
                }

                if ((decimal)contract.AplicarMultaAposDiaDoVencimento > 0m)
                {
                    // The due date is taken from the line as read, then moved forward; for
                    // example, 2 fine days turn a due date on the 10th into the 12th.
                    var dueDate = GetDueDateFromLine(line).AddDays(contract.AplicarMultaAposDiaDoVencimento);

                    novoArquivo = novoArquivo.InsertWithRemove(102, 107, dueDate.ToString("ddMMyy"));
                }

                linesCollection.Add(novoArquivo);
            }

            File.WriteAllLines(fileName, linesCollection);
        }

        /// <summary>
        /// For each 240-position record of type '3' and segment 'P', replaces positions 119–126
        /// with the due date from GetDueDateFromSegmentP plus AplicarMultaAposDiaDoVencimento days,
        /// in ddMMyyyy form; the eight positions match the eight-character date. All other lines
        /// are copied.
        /// </summary>
        private void AjustaInformacaoDataDaMultaENumeroDeControleCaixaCnab240(ContractBank contract, string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();

            foreach (var line in lines)
            {
                var tipoRegistro = line[7];
                var segmento = line[13];

                if (!('3' == tipoRegistro && 'P' == segmento))
                {
                    content.Add(line);
                    continue;
                }

                var moedaCodigo = line.Substring(118, 1).To<int>();

                if (moedaCodigo == 51)
                {
                    content.Add(line);
                    continue;
                }

                DateTime dateDueDate = GetDueDateFromSegmentP(line).AddDays(contract.AplicarMultaAposDiaDoVencimento);

                string novaLinhaJMA = line.InsertWithRemove(119, 126, dateDueDate.ToString("ddMMyyyy"));

                content.Add(novaLinhaJMA);
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// For 400-position '1' records whose two-digit value quantidadeDiasProtesto at 156–157 is
        /// above 1, writes the contract's DiasParaBaixaOuDevolucao as two digits in 392–393. A
        /// value of 0 or 1 leaves the record as it is. For example, "30" with 60 configured days
        /// writes "60", and 5 days is written as "05".
        /// </summary>
        private void CaixaSIGCB400AjustaInformacaoDiasParaBaixaDevolucao(ContractBank contract, string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[0];

                if ('1' != tipoRegistro)
                {
                    content.Add(line);
                    continue;
                }

                var quantidadeDiasProtesto = line.Substring(156, 2).To<int>();
                if (quantidadeDiasProtesto <= 1)
                {
                    content.Add(line);
                    continue;
                }

                var novaLinha = line.InsertWithRemove(
                                392,
                                393,
                                contract.DiasParaBaixaOuDevolucao.ToString("00")
                            );

                content.Add(novaLinha);
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// For 400-position '1' records, reads the ten characters starting at index 357 as a
        /// number. Zero leaves the record unchanged. Any other value causes the due date from
        /// GetDueDateFromLines400, plus AplicarMultaAposDiaDoVencimento days, to be written as
        /// ddMMyy in 352–357.
        /// </summary>
        private void CaixaSIGCB400AjustaInformacaoDataDaMultaCaixa(ContractBank contract, string fileName)
        {
            var lines = File
                .ReadAllLines(
                    fileName,
                    Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage))
                .ToList();

            var content = new List<string>();

            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];

                var boletoByTipoRegistro = line[0];

                if ('1' != boletoByTipoRegistro)
                {
                    content.Add(line);
                    continue;
                }

                var juroMoraCodigo = line.Substring(357, 10).To<int>();

                if (juroMoraCodigo == 0)
                {
                    content.Add(line);
                    continue;
                }

                DateTime dateDueDate = GetDueDateFromLines400(line).AddDays(contract.AplicarMultaAposDiaDoVencimento);

                string novaLinhaJMA = line.InsertWithRemove(352, 357, dateDueDate.ToString("ddMMyy"));

                content.Add(novaLinhaJMA);
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Runs only when _contraService's check for this account's bank and contract returns true.
        /// Every '2' record has positions 348–394 overwritten with spaces, and other lines are
        /// copied. The file is read explicitly as UTF-8 and written with the .NET default encoding,
        /// which is also UTF-8.
        /// </summary>
        private void ChangeFilesIfIxmevikCorrespondingBankBradesco(ContractBank contract, string fileName, ContaCorrente conta)
        {
            if (!_contraService.IsIxmevikBankCorrespondenteBradesco(conta.NumeroBanco, contract))
                return;

            var arquivoEmCodificacaoAtual = File.ReadAllLines(fileName, System.Text.Encoding.UTF8).ToList();
            var novoArquivo = new List<string>();

            foreach (var line in arquivoEmCodificacaoAtual)
            {
                var tipoRegistro = line[0];

                if ('2' != tipoRegistro)
                {
                    novoArquivo.Add(line);
                    continue;
                }

                // "".PadRight(47) gives 47 spaces, one for each position from 348 to 394.
                var instrucaoEspecial = "".PadRight(47);
                var linha = line.InsertWithRemove(348, 394, instrucaoEspecial);

                novoArquivo.Add(linha);
            }

            File.WriteAllLines(fileName, novoArquivo.ToArray());
        }

        /// <summary>
        /// When the contract's BankEmitBillOfExchange is set, writes "1" at position 62 of every
        /// type '3' segment 'P' record. The flag is the same for every line, so when it is false
        /// every line is copied and the file is only rewritten in the same encoding.
        /// </summary>
        private void CorrigirInformacaoCodigoDeEnvioDeBoletoCaixa(string fileName, ContractBank contratBank)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[7];
                var segmento = line[13].To<string>();

                if (!(segmento.Contains("P") &&
                      tipoRegistro.ToString().Equals("3") &&
                      contratBank.BankEmitBillOfExchange))
                {
                    content.Add(line);
                    continue;
                }

                var novaLinha = line.InsertWithRemove(62, 62, "1");
                content.Add(novaLinha);
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Writes a one-character code at position 224 of each type '3' segment 'P' record whose
        /// character at index 223 differs from the contract's LowReturnCode. Matching records and
        /// all other lines are copied.
        /// </summary>
        private void CorrigirInformacaoCodigoBaixaDevolucaoCaixa(string fileName, ContractBank contratBank)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();

            // Passed through To<int>() and back to text, so the comparison and the written value
            // both use the integer's digits. PadLeft(1, '0') only changes an empty string, so a
            // one-digit code is written as it is.
            var baixaDevolucao = contratBank.LowReturnCode.To<int>().ToString();

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[7];
                var segmento = line[13].To<string>();

                if (!(
                        segmento.Contains("P") &&
                        tipoRegistro.ToString().Equals("3") &&
                        line[223].To<string>() != baixaDevolucao)
                )
                {
                    content.Add(line);
                    continue;
                }

                var novaLinha = line.InsertWithRemove(
                    224,
                    224,
                    baixaDevolucao.PadLeft(1, '0')
                );

                content.Add(novaLinha);
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Performs the same code replacement as the method above and also writes the contract's
        /// DiasParaBaixaOuDevolucao as two digits in 225–226. Records whose code at index 223
        /// already matches are copied whole, so their day count is not rewritten either. The file
        /// is read as UTF-8 and written with the default encoding.
        /// </summary>
        private void CorrigirInformacaoCodigoBaixaDevolucaoItau(string fileName, ContractBank contratBank)
        {
            var lines = File.ReadAllLines(fileName, System.Text.Encoding.UTF8);
            var content = new List<string>();

            var baixaDevolucao = contratBank.LowReturnCode.To<int>().ToString();

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[7];
                var segmento = line[13].To<string>();

                if (!(
                        segmento.Contains("P") &&
                        tipoRegistro.ToString().Equals("3") &&
                        line[223].To<string>() != baixaDevolucao)
                )
                {
                    content.Add(line);
                    continue;
                }

                var novaLinha = line.InsertWithRemove(
                    224,
                    224,
                    baixaDevolucao.PadLeft(1, '0')
                );

                novaLinha = novaLinha.InsertWithRemove(
                    225,
                    226,
                    contratBank.DiasParaBaixaOuDevolucao.ToString("00")
                );

                content.Add(novaLinha);
            }

            File.WriteAllLines(fileName, content);
        }

        /// <summary>
        /// Every type '3' segment 'Q' record has positions 210–212 overwritten. coresponsalBancario
        /// stays empty, so PadLeft(3) writes three spaces there.
        /// </summary>
        private void CorrigirInformacaoBancoCorrespondenteCaixa(string fileName)
        {
            var lines = File.ReadAllLines(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var content = new List<string>();
            var coresponsalBancario = string.Empty;

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var tipoRegistro = line[7];
                var segmento = line[13].To<string>();

                if (!(segmento.Contains("Q") && tipoRegistro.ToString().Equals("3")))
                {
                    content.Add(line);
                    continue;
                }

                var novaLinha = line.InsertWithRemove(210, 212, coresponsalBancario.PadLeft(3));
                content.Add(novaLinha);
            }

            File.WriteAllLines(fileName, content, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Reads the whole file, drops carriage returns, splits on line feeds and discards empty
        /// strings, which removes blank lines and the empty piece after the final line break.
        /// Targeted records start with "1" plus 16 spaces and carry one of the listed document
        /// types at index 107. When such a record has '1' at index 160, the 12-digit value at
        /// 161–172 is multiplied by 30 and written to 162–173. Every non-empty line needs at least
        /// 108 characters, since index 107 is read before the filter.
        /// </summary>
        private static void CorrigirCodigoDeJurosDoBancoBanrisul(string fileName)
        {
            var file = new StreamReader(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var linhas = file.ReadToEnd().Replace("\r", "").Split('\n').ToList().Where(x => x.Length > 0);
            file.Close();
            var lista = new List<string>();

            var tiposDocumento = new List<string>() { "1", "3", "4", "5", "6", "7", "8", "C", "D", "E", "F", "H", "I", "K", "M" };
            string texto = "1".PadRight(17);
            foreach (var linha in linhas)
            {
                var linhaTemp = linha.Substring(0, 17);
                var car = linha[107];

                if (!(tiposDocumento.Contains(car.ToString()) && texto.Equals(linhaTemp)))
                {
                    lista.Add(linha);
                    continue;
                }

                var tipoJuros = linha[160];

                if (tipoJuros != '1')
                {
                    lista.Add(linha);
                    continue;
                }

                // Dividing by 100 and then multiplying by 30 and by 100 gives a net factor of 30:
                // "000000000150" yields 4500, written as "000000004500".
                var juros = Convert.ToDecimal(linha.Substring(161, 12)) / 100 * 30 * 100;
                // The "####" format rounds away any fraction and turns zero into an empty string,
                // which PadLeft then fills to twelve zeros.
                var jurosFormatado = juros.ToString("####");

                var linhaModificada = linha.InsertWithRemove(162, 173, jurosFormatado.PadLeft(12, '0'));

                lista.Add(linhaModificada);
            }
            File.WriteAllLines(fileName, lista, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// For each record starting with "1" plus 16 spaces, looks up the BillOfExchange that
        /// belongs to this contract and whose key equals the trimmed 25 characters at index 37. A
        /// match gets simulador ("08") in 148–149 when its BoeGeneretedBy is 2, and real ("06")
        /// otherwise. Lines without a match are copied, and each targeted line costs one database
        /// query.
        /// </summary>
        private static void CorrigirTipoDeDocumentoDoBancoBanrisul(string fileName, ContractBank contrato)
        {
            var file = new StreamReader(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var linhas = file.ReadToEnd().Replace("\r", "").Split('\n').ToList().Where(x => x.Length > 0);
            file.Close();
            var lista = new List<string>();

            string text = "1".PadRight(17);

            int posicaoInicial = 148;
            int posicaoFinal = 149;
            string simulador = "08";
            string real = "06";

            // The key field depends only on the contract, so it is chosen once per file: ID when
            // IdentifyBOEBy is ControlNumber, OurNumber otherwise.
            var campoChaveValore = contrato.IdentifyBOEBy == IdentifyBoeByType.ControlNumber ? BillOfExchange.FieldsName.ID : BillOfExchange.FieldsName.OurNumber;

            foreach (var linha in linhas)
            {
                var linhaTemp = linha.Substring(0, 17);
                if (!text.Equals(linhaTemp))
                {
                    lista.Add(linha);
                    continue;
                }

                // TrimEnd strips the trailing padding of the fixed-width field before the value is
                // used as the lookup key.
                var uso = linha.Substring(37, 25).TrimEnd();
                var boleto = DbMeldeVel
                    .GetAll<BillOfExchange>(new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, contrato.ID),
                                            new KeyValuePair<string, object>(campoChaveValore, uso))
                    .FirstOrDefault();

                if (boleto == null)
                {
                    lista.Add(linha);
                    continue;
                }

                var tipoDocumento = boleto.BoeGeneretedBy == 2 ? simulador : real;

                var linhaModificada = linha.InsertWithRemove(posicaoInicial, posicaoFinal, tipoDocumento);
                lista.Add(linhaModificada);
            }

            File.WriteAllLines(fileName, lista, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Copies the 25 characters at index 37–61 of each record starting with "1" and two spaces
        /// into prefixo, and writes that value into each later record starting with "102". prefixo
        /// carries over between lines, so a "102" record takes the value from the nearest such
        /// record above it, and the value is empty before the first one. "102" starts with "1" but
        /// not with "1" plus two spaces, so no line matches both tests.
        /// </summary>
        private static void CorrigirIdentificadorDoTituloDoBancoBanrisul(string fileName)
        {
            var file = new StreamReader(fileName, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var linhas = file.ReadToEnd().Replace("\r", "").Split('\n').ToList().Where(x => x.Length > 0);
            file.Close();
            var lista = new List<string>();

            string tipoRegistroP = "1".PadRight(3);

            string tipoRegistroQ = "102";

            var posInicial = 37;
            var posFinal = 61;
            var qtdCaracteres = 25;

            var prefixo = "";

            foreach (var linha in linhas)
            {
                var linhaTemp = linha.Substring(0, 3);
                var adiciona = false;

                if (tipoRegistroP.Equals(linhaTemp))
                {
                    prefixo = linha.Substring(posInicial, qtdCaracteres);
                }

                if (tipoRegistroQ.Equals(linhaTemp))
                {
                    adiciona = true;
                }

                if (!adiciona)
                {
                    lista.Add(linha);
                    continue;
                }

                // Adding 1 to both ends shifts the written range one above the Substring start of
                // 37, so the 25-character value covers positions 38–62.
                var linhaModificada = linha.InsertWithRemove(posInicial + 1, posFinal + 1, prefixo);

                lista.Add(linhaModificada);
            }

            File.WriteAllLines(fileName, lista, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// For every line whose character at index 13 is 'R', writes "0" at position 66 unless
        /// index 65 already holds '0'. The record type at index 7 is not checked, so any line with
        /// 'R' at index 13 is handled this way. The file is read and written as UTF-8.
        /// </summary>
        private void CorrigrCodigoDeMultaDoBancoDoBrasil(string fileName)
        {
            var remessaSemCorrecoes = File.ReadAllLines(fileName);
            var linhasValidadasMultaBB = new List<string>();

            for (var cont = 0; cont < remessaSemCorrecoes.Length; cont++)
            {
                var linhaSegmentoR = remessaSemCorrecoes[cont];
                if (!(linhaSegmentoR[13] == 'R'))
                {
                    linhasValidadasMultaBB.Add(linhaSegmentoR);
                    continue;
                }

                if (linhaSegmentoR[65] == '0')
                {
                    linhasValidadasMultaBB.Add(linhaSegmentoR);
                    continue;
                }

                var linhaModificada = linhaSegmentoR.InsertWithRemove(66, 66, '0'.ToString());

                linhasValidadasMultaBB.Add(linhaModificada);
            }

            File.WriteAllLines(fileName, linhasValidadasMultaBB);
        }

        /// <summary>
        /// Applies the same steps as the method above to this file: 'R' at index 13 together with a
        /// character other than '0' at index 65 leads to "0" at position 66.
        /// </summary>
        private void CorrigrCodigoDeMultaDoSantander(string fileName)
        {
            var remessaSemCorrecoes = File.ReadAllLines(fileName);
            var linhasValidadasMultaBB = new List<string>();

            for (var cont = 0; cont < remessaSemCorrecoes.Length; cont++)
            {
                var linhaSegmentoR = remessaSemCorrecoes[cont];
                if (!(linhaSegmentoR[13] == 'R'))
                {
                    linhasValidadasMultaBB.Add(linhaSegmentoR);
                    continue;
                }

                if (linhaSegmentoR[65] == '0')
                {
                    linhasValidadasMultaBB.Add(linhaSegmentoR);
                    continue;
                }

                var linhaModificada = linhaSegmentoR.InsertWithRemove(66, 66, '0'.ToString());

                linhasValidadasMultaBB.Add(linhaModificada);
            }

            File.WriteAllLines(fileName, linhasValidadasMultaBB);
        }

        /// <summary>
        /// Runs only when both _contraService checks accept the layout and the account's bank. Each
        /// '1' record is paired with the next DocumentosCobranca entry and gets fine instructions
        /// at 90–105 and a charge type at 394. It is then followed by the '2' record that came
        /// after it, if any, and by a new '4' record built from the entry's MeusDados. Finally,
        /// every output line, header and trailer included, is renumbered in 395–400.
        /// </summary>
        private void AlterarArquivoParaLayoutCnab400BancoFibra(ContractBank contract, ContaCorrente contaCorrente, string fileName)
        {
            var isCnab400 = _contraService.IsCnab400(contract.LayoutRemittance);
            var isBancoFibra = _contraService.IsFibra(contaCorrente.NumeroBanco);
            var seAplicaAMudanca = isCnab400 && isBancoFibra;

            if (!seAplicaAMudanca) return;

            var arquivoBB = File.ReadAllLines(fileName);
            var linhasValidadasFibraCnab400 = new List<string>();
            var boletaGerada = 0;

            for (var cont = 0; cont < arquivoBB.Length; cont++)
            {
                var tipoRegistro = arquivoBB[cont].Substring(0, 1);
                if (tipoRegistro != "1")
                {
                    linhasValidadasFibraCnab400.Add(arquivoBB[cont]);
                    continue;
                }


                var boleto = contaCorrente.DocumentosCobranca[boletaGerada];

                // Sixteen zeros are used when no fine applies: one type digit, a 13-digit value
                // and two day digits, matching the 16 positions 90–105.
                string informacoesInstrucao = "0".PadLeft(16, '0');

                if (contract.Fine > 0)
                {
                    var tipoValor = contract.FineInPercent ? "2" : "1";
                    string diasMulta = contract.AplicarMultaAposDiaDoVencimento.ToString("00");
                    // Percent fines use PercentualMultaAtraso with four decimals, and fixed fines
                    // use ValorMultaAtraso with two. For example, if a 2 percent fine turns
                    // "2,0000" into "20000" and the fine applies after 1 day, the result is "2" +
                    // "0000000020000" + "01".
                    string valorMulta = contract.FineInPercent ?
                        boleto.PercentualMultaAtraso
                            .ToString("N4")
                            .RemoveCharacter(".,", "") : boleto.ValorMultaAtraso
                                .ToString("N2")
                                .RemoveCharacter(".,", "");
                    valorMulta = valorMulta.PadLeft(13, '0');
                    informacoesInstrucao = tipoValor + valorMulta + diasMulta;
                }

                boletaGerada++;

                // The character at index 393 maps 'R' to "1" and anything else to "2", and the
                // result is written at position 394.
                var tipoDeCobranca = arquivoBB[cont][393].ToString();
                tipoDeCobranca = tipoDeCobranca == "R" ? "1" : "2";

                var linhaSegmentoP =
                    arquivoBB[cont]
                        .InsertWithRemove(90, 105, informacoesInstrucao)
                        .InsertWithRemove(394, 394, tipoDeCobranca);

                linhasValidadasFibraCnab400.Add(linhaSegmentoP);

                // cont is advanced to peek at the next line. A '2' record is copied and consumed;
                // otherwise cont is stepped back so the outer loop handles that line itself. The
                // bounds check stops the peek from going past the last line.
                cont++;

                var temSegmentoQ = cont < arquivoBB.Length && arquivoBB[cont].Substring(0, 1) == "2";
                if (temSegmentoQ)
                {
                    var linhaSegmentoQ = arquivoBB[cont];
                    linhasValidadasFibraCnab400.Add(linhaSegmentoQ);
                }
                else
                {
                    cont--;
                }

                // The new record starts as 400 spaces with "4" in position 1. Each recognised
                // MeusDados name fills its own range, and each range's width matches its padded
                // length (15, 13, 8 and 44).
                var linhaSegmentoNova = new string(' ', 400);
                linhaSegmentoNova = linhaSegmentoNova.InsertWithRemove(1, 1, "4");

                var informacoesAdicionadas = 0;

                for (int j = 0; j < boleto.MeusDados.Count; j++)
                {
                    var meuDados = boleto.MeusDados[j];

                    if (meuDados.Nome == "NUMERO_DA_BOTA")
                    {
                        linhaSegmentoNova = linhaSegmentoNova
                            .InsertWithRemove(2, 16, meuDados.Valor.AddSpaceWhite(15));

                        informacoesAdicionadas++;

                        continue;
                    }

                    if (meuDados.Nome == "VALOR_TOTAL")
                    {
                        linhaSegmentoNova = linhaSegmentoNova
                            .InsertWithRemove(17, 29, meuDados.Valor.AddZerosTheLeft(13));

                        informacoesAdicionadas++;

                        continue;
                    }

                    if (meuDados.Nome == "DATA_EMISSAO")
                    {
                        linhaSegmentoNova = linhaSegmentoNova.InsertWithRemove(30, 37, 
                            meuDados.Valor.AddZerosTheLeft(8));

                        informacoesAdicionadas++;

                        continue;
                    }

                    if (meuDados.Nome == "CHAVE_DA_NOTA")
                    {
                        linhaSegmentoNova = linhaSegmentoNova
                            .InsertWithRemove(38, 81, meuDados.Valor.AddZerosTheLeft(44));

                        informacoesAdicionadas++;
                    }
                }

                // Added only when at least one of the four names was found, so an entry without
                // any of them produces no '4' record.
                if (informacoesAdicionadas > 0)
                    linhasValidadasFibraCnab400.Add(linhaSegmentoNova);
            }

            var indiceLinha = 0;
            var renumeracaoDasLinhas = new List<string>();

            // Numbers follow output position, starting at 1 for the header, so inserted '4'
            // records shift every later number. The index goes through AddZerosTheLeft(6) into the
            // six positions 395–400.
            linhasValidadasFibraCnab400.ForEach(l =>
            {
                indiceLinha++;
                var linhaReenumerada =
                    l.InsertWithRemove(395, 400, indiceLinha.ToString().AddZerosTheLeft(6));

                renumeracaoDasLinhas.Add(linhaReenumerada);
            });

            File.WriteAllLines(fileName, renumeracaoDasLinhas);
        }
    }
}
