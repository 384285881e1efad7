/*
 * Rewrites bank remittance files already saved on disk so that fixed-width fields fit each bank's
 * layout. Each worker reads the whole file as lines and decides what to do with a line from its
 * record type: column 0 in the 400-column layouts, or column 7 plus the segment letter at column
 * 13 in the 240-column layouts. It then copies, patches, drops or adds lines and writes the result
 * back under the same file name. Several workers read DocumentosCobranca in step with the detail
 * records, so they expect one document per detail line, in the same order. Workers that drop or
 * add lines renumber the six-digit sequence field at positions 395–400.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Exceptions;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes {
    /// <summary>
    /// Representa a implementação de Conta Corrente de pagamentos específica do CobreBem.
    /// </summary>
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca {
        #region Metodos retirados de MeldeVelCore Agil antigo CobreBem.cs com a responsabilidade de correção do arquivo de remessa depedendo da instituição financeira

        /// <summary>
        /// Returns the Valor of the first field whose Nome matches exactly (case-sensitive), or
        /// null when no field has that name.
        /// </summary>
        private object ObterValorDoCampo(List<IMeusCampos> documentoNfse, string nmeDoCampo) {
            return documentoNfse.FirstOrDefault(f => f.Nome.Equals(nmeDoCampo))?.Valor;
        }

        /// <summary>
        /// Null or empty input comes back unchanged. Otherwise the dots, slashes and dashes are
        /// stripped and the digits are padded to 14 and sliced 2-3-3-4-2. For example,
        /// "1234567000189" becomes "01234567000189", then "01.234.567/0001-89". PadLeft never
        /// truncates, so any digits past the fourteenth are dropped by the slicing.
        /// </summary>
        private string FormatCnpj(string pCnpj) {
            if (string.IsNullOrEmpty(pCnpj))
                return pCnpj;

            pCnpj = pCnpj.RemoveCharacter("./-", "");
            pCnpj = pCnpj.PadLeft(14, '0');
            var cnpjFormatado = pCnpj.Substring(0, 2) + ".";
            cnpjFormatado = cnpjFormatado + pCnpj.Substring(2, 3) + ".";
            cnpjFormatado = cnpjFormatado + pCnpj.Substring(5, 3) + "/";
            cnpjFormatado = cnpjFormatado + pCnpj.Substring(8, 4) + "-";
            cnpjFormatado += pCnpj.Substring(12, 2);
            return cnpjFormatado;
        }

        /// <summary>
        /// When posFin is 0, the value is only right-padded to length. Otherwise the slice from
        /// posIni to just before posFin is returned, after padding first if a length is given. For
        /// example, "ABC" with length 5, posIni 1 and posFin 4 becomes "ABC  " and then "BC ". A
        /// posFin beyond the padded text makes Substring throw.
        /// </summary>
        private string ObterValorDoCampo(object field, int length = 0, int posIni = 0, int posFin = 0, char charPad = ' ') {
            if (posFin == 0) {
                return field.ToString().PadRight(length, charPad);
            }

            var tamanho = posFin - posIni;
            return length == 0
                ? field.ToString().Substring(posIni, tamanho)
                : field.ToString().PadRight(length, charPad).Substring(posIni, tamanho);
        }

        /// <summary>
        /// Only detail records (type '1') change; every other line is copied as is. The
        /// 13-character quantity field loses its last digit and gains a leading zero, which shifts
        /// the value one decimal place. For example, "0000000012345" becomes "0000000001234". An
        /// empty line makes line[0] throw.
        /// </summary>
        private void CorrigirCasasDecimaisCampoQuantidadeMoedaCnab400Itau(string nomeDoArquivo)
        {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                char tipoRegistro = line[0];
                bool isRegistroDetalhe = '1' == tipoRegistro;

                if (!isRegistroDetalhe)
                {
                    newLines.Add(line);
                    continue;
                }

                string quantidadeMoedaCnab400 = line.Substring(70, 13);
                quantidadeMoedaCnab400 = quantidadeMoedaCnab400.Substring(0, 12).PadLeft(13, '0');

                // The start position given to InsertWithRemove here is one higher than the
                // Substring index of the same field (71 against 70). The other workers keep that
                // same offset.
                var novaLinha = line.InsertWithRemove(71, 83, quantidadeMoedaCnab400);
                newLines.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Rebuilds a 400-column file with an optional penalty line after each detail. Any existing
        /// type '2' lines are dropped, and type '6' lines are also dropped unless AcaoRemessa
        /// equals AcaoDaRemessa01Remessa. Each detail gets a penalty date: the processing date plus
        /// AplicarMultaAposDiaDoVencimento days, written as ddMMyy at 386–391. For the remessa
        /// action, a line built by FormatarLinhaMultaSegmento follows each detail.
        /// </summary>
        private void AdicionarRegistroTipo2OpcionalDeMultaCnab400Itau(string nomeDoArquivo)
        {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            string lineHeader = " ".PadRight(400, ' ');//Manter Cabeçalho de ultima linha.

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                char tipoRegistro = line[0];
                bool isRegistroDetalhe = '1' == tipoRegistro;
                // The counter is reset from the number of lines already emitted, then incremented,
                // so each kept line's sequence equals its one-based position in the new file. This
                // holds even after lines are dropped or inserted.
                int sequentialLineForFebraban400O2OpcionalMulta = newLines.Count;

                if (tipoRegistro == '2')
                {
                    continue;
                }

                if (AcaoRemessa != AcaoDaRemessa01Remessa && tipoRegistro == '6')
                {
                    continue;
                }

                lineHeader = tipoRegistro == '0' ? line : lineHeader;

                if (!isRegistroDetalhe)
                {
                    sequentialLineForFebraban400O2OpcionalMulta++;
                    if (i == 0)
                    {
                        newLines.Add(lineHeader);
                    }
                    else
                    {
                        var newLine2 = line.InsertWithRemove(395, 400, sequentialLineForFebraban400O2OpcionalMulta.ToString().PadLeft(6, '0'));
                        newLines.Add(newLine2);
                    }
                    continue;
                }

                DateTime date = ParseDataProcessamento(line).AddDays(AplicarMultaAposDiaDoVencimento);
                line = line.InsertWithRemove(386, 391, date.ToString("ddMMyy"));

                sequentialLineForFebraban400O2OpcionalMulta++;
                string newLine = line.InsertWithRemove(395, 400, sequentialLineForFebraban400O2OpcionalMulta.ToString().PadLeft(6, '0'));
                newLines.Add(newLine);
                if (AcaoRemessa != AcaoDaRemessa01Remessa)
                {
                    continue;
                }

                // The counter is passed by ref, so FormatarLinhaMultaSegmento works from the
                // number just given to the detail. The next iteration recomputes the counter from
                // newLines.Count anyway.
                newLines.Add(FormatarLinhaMultaSegmento(newLine, ref sequentialLineForFebraban400O2OpcionalMulta));
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Drops type '7' lines and renumbers every remaining line by its output position. After
        /// each detail it appends the type '4' lines for that detail's invoices. Documents are
        /// matched to details by order, so DocumentosCobranca needs at least as many entries as
        /// there are detail records.
        /// </summary>
        private void BancoDycovalCorrespondenteItauAdicionaRegistroTipo4Nfe(string nomeDoArquivo)
        {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            string lineHeader = " ".PadRight(400, ' ');
            int sequentialNfseLine = 0;
            int sequentialNewLine;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                char tipoRegistro = line[0];
                bool isRegistroDetalhe = '1' == tipoRegistro;
                sequentialNewLine = newLines.Count;

                if (tipoRegistro == '7')
                {
                    continue;
                }

                lineHeader = tipoRegistro == '0' ? line : lineHeader;

                if (!isRegistroDetalhe)
                {
                    sequentialNewLine++;
                    var newLine2 = line.InsertWithRemove(395, 400, sequentialNewLine.ToString().PadLeft(6, '0'));
                    newLines.Add(newLine2);
                    continue;
                }


                sequentialNewLine++;
                string newLine = line.InsertWithRemove(395, 400, sequentialNewLine.ToString().PadLeft(6, '0'));

                newLines.Add(newLine);

                // sequentialNfseLine advances once per detail record, no matter how many invoice
                // lines were added, so it always indexes the document that matches this detail.
                DocumentoCobranca documentoDeSeparacao = this.DocumentosCobranca[sequentialNfseLine];
                AdicionarRegistroTipo4DycovalCorrespondenteItau(newLines, documentoDeSeparacao);

                sequentialNfseLine += 1;
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Adds nothing when the document has no invoices. Otherwise each invoice becomes one
        /// 400-column line. The fields are: '4' (1), number (15, zero-padded), value (13), issue
        /// date ddMMyyyy (8), key (44), blanks (313) and sequence (6), which add up to 400.
        /// </summary>
        private void AdicionarRegistroTipo4DycovalCorrespondenteItau(List<string> novasLinhas, DocumentoCobranca documentoDeCobranca)
        {
            // Starting from the current count and incrementing before each use gives each new line
            // its one-based position, continuing right after the detail line.
            int sequentialLine = novasLinhas.Count;

            if (!documentoDeCobranca.NotasFiscais.Any())
                return;

            documentoDeCobranca.NotasFiscais.ForEach(nf =>
            {
                sequentialLine++;
                string novaLinha = string.Empty;
                this.AdicionarCampoNaNovaLinha(ref novaLinha, "4", 1, false, ' ', false);
                this.AdicionarCampoNaNovaLinha(ref novaLinha, nf.Numero, 15, false, '0', true);
                // Both '.' and ',' are stripped, so the result does not depend on culture. For
                // example, 1234.5 formats as "1,234.50" or "1.234,50", becomes "123450", and is
                // then zero-padded to 13 digits.
                this.AdicionarCampoNaNovaLinha(ref novaLinha, nf.ValorNota.ToString("N2").RemoveCharacter(".,", ""), 13, false, '0', true);
                this.AdicionarCampoNaNovaLinha(ref novaLinha, nf.DataEmissao.ToString("ddMMyyyy"), 8, false, ' ', false);
                this.AdicionarCampoNaNovaLinha(ref novaLinha, nf.Chave, 44, false, ' ', false);
                this.AdicionarCampoNaNovaLinha(ref novaLinha, " ", 313, false, ' ', false);
                this.AdicionarCampoNaNovaLinha(ref novaLinha, sequentialLine, 6, false, '0', true);
                this.AdicionarCampoNaNovaLinha(ref novaLinha, novaLinha, 400, true, ' ', false);
                novasLinhas.Add(novaLinha);
            });
        }

        /// <summary>
        /// Strips accents from every line, headers included, and then patches only detail records.
        /// The possible patches are: protest days, the bank-generated nosso número, the guarantor
        /// name, or a normalised late-payment value.
        /// </summary>
        private void RemoverVirgulaNoCampoDescontoDaRemessaCnab400BancoItau(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var newLines = new List<string>();

            var contDocumento = 0;
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[0];
                var isRegistroDetalhe = '1' == tipoRegistro;
                
                line = line.NoAccents();

                if (!isRegistroDetalhe) {
                    newLines.Add(line);
                    continue;
                }

                var newLine = line;

                // The two-digit protest day count goes to 392–393 only when a positive value and
                // the protest message flag are both set.
                if (ProtestarEmDias > 0 && MensagemDeProtesto) {
                    newLine = line.InsertWithRemove(392, 393, ProtestarEmDias.ToString("00"));
                }

                // contDocumento advances only inside this branch, so documents are consumed one
                // per detail only while the action is not an inclusion and the bank generates the
                // number. The value is padded or cut to exactly 8 characters.
                if (AcaoRemessa != CodigoAcaoRemessaItauInclusao && BancoGeraNossoNumero) {
                    var documentoNfse = DocumentosCobranca[contDocumento];
                    string nossoNumero = documentoNfse.NossoNumero?.PadLeft(8, '0').Substring(0, 8);
                    newLine = newLine.InsertWithRemove(63, 70, nossoNumero);
                    contDocumento++;
                }

                // With no advanced discount and a non-blank guarantor, the guarantor name, cut or
                // padded to 30 characters, fills 352–381. The line is saved straight away, and the
                // late-payment value step below is skipped.
                if (DescontoAvancado2Enum == TipoDeDescontoAvancadoEnum.SemDesconto && !string.IsNullOrEmpty(SacadorAvalista?.Trim())) {
                    newLine = newLine.InsertWithRemove(352, 381, SacadorAvalista.PadRight(30, ' ').Substring(0, 30));
                    newLines.Add(newLine);
                    continue;
                }

                // The value is read from the line before the edits above. None of those edits
                // reach index 359–371, so the field is still unchanged here.
                var campoValorEmAtraso = line.Substring(359, 13);

                var valorFormatado = campoValorEmAtraso;
                // A field without separators is kept verbatim. One with a comma or dot is parsed
                // and reformatted without separators. For example, a parsed 12.50 becomes "1250",
                // then "0000000001250".
                if (campoValorEmAtraso.Contains(",") || campoValorEmAtraso.Contains(".")) {
                    var valor = campoValorEmAtraso.To<decimal>();
                    var valorNormal = valor.ToString("n2").Replace(",", "").Replace(".", "");

                    valorFormatado = valorNormal.PadLeft(13, '0');
                }

                newLine = newLine.InsertWithRemove(360, 372, valorFormatado);
                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Reads and writes without an explicit encoding. File headers, lot headers, P segments and
        /// R segments each go to their own formatter. Q segments and every other record only get
        /// "246" written at positions 1–3.
        /// </summary>
        private void BancoAbcCorespondenteItauAjustaArquivoFebraban240(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo);
            var newLines = new List<string>();
            var quemEmiteBoleto = (BancoEmiteBoleto) ? "1" : "2"; // "1"=Banco Emite e Processa o Boleto, "2"/Branco = Cliente emite
            var convenioTamanho20 = CodigoConvenio.PadLeft(20, '0').Substring(0, 20);
            DateTime? dataVenctoP = null;
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13];
                string newLine;
                if (tipoRegistro == '0') {
                    newLine = FormatarCabecalhoArquivo(line);
                    newLines.Add(newLine);
                    continue;
                }

                if (tipoRegistro == '1') {
                    newLine = FormatarCabecalhoLote(line);
                    newLines.Add(newLine);
                    continue;
                }

                if (tipoRegistro == '3' && tipoSegmentoRegistroDetalhe == 'P') {
                    newLine = FormatarLinhaDetalheCobranca(line);
                    newLines.Add(newLine);
                    continue;
                }

                if (tipoRegistro == '3' && tipoSegmentoRegistroDetalhe == 'Q') {
                    newLine = line.InsertWithRemove(1, 3, "246");
                    newLines.Add(newLine);
                    continue;
                }

                if (tipoRegistro == '3' && tipoSegmentoRegistroDetalhe == 'R') {
                    newLine = FormatarLinhaDescontos(line);
                    newLines.Add(newLine);
                    continue;
                }

                newLine = line.InsertWithRemove(1, 3, "246");

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines);
        }

        /// <summary>
        /// Reads as UTF-8 but writes with the default encoding. Only P segments whose character at
        /// index 224 differs from the configured code are rewritten.
        /// </summary>
        private void CorrigirInformacaoCodigoBaixaDevolucaoItauFebraban240(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.UTF8);
            List<string> newLines = new List<string>();
            // Round-tripping the code through int drops leading zeros, so "01" compares and writes
            // as "1". PadLeft(1, '0') below only fills an empty value and never shortens a longer
            // one.
            var efetuarBaixaDevolucaoAposDias = CodigoDeBaixaNoRetorno.To<int>().ToString();
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13].To<string>();
                
                var valorPegoCorrente = line[224];
                var isCampoDevolucao = tipoSegmentoRegistroDetalhe.Contains("P")
                                       && tipoRegistro.ToString().Equals("3")
                                       && valorPegoCorrente.To<string>() != efetuarBaixaDevolucaoAposDias;

                if (!isCampoDevolucao) {
                    newLines.Add(line);
                    continue;
                }

                var newLine = line.InsertWithRemove(224, 224, efetuarBaixaDevolucaoAposDias.PadLeft(1, '0'));
                // The days for write-off or return follow the code as two digits; for example, 30
                // days gives "30" at 225–226.
                newLine = newLine.InsertWithRemove(225, 226, this.DiasParaBaixaOuDevolucao.ToString("00"));

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines);
        }

        /// <summary>
        /// Copies the penalty from the preceding P segment into the R segment. That R segment gets
        /// the penalty type code, the eight characters read from P at index 118, and the penalty
        /// amount.
        /// </summary>
        private void ItauCorrigirInformacaoMultaSegmentoRFebraban240(string nomeDoArquivo) {
            List<string> lines = File.ReadAllLines(nomeDoArquivo, Encoding.UTF8).ToList();
            List<string> newLines = new List<string>();
            // "2" marks a percentage penalty and "1" any other amount.
            var multaPercentual = MultaEmPercentual ? 2.ToString() : 1.ToString();
            // Only commas are removed. For example, under pt-BR formatting 2 becomes "2,00", then
            // "200", padded to 15 digits.
            var valorMulta = Multa.ToString("N2").Replace(",", "").PadLeft(15, '0');
            var dataMulta = "0";
            var linePSegmento = 0;
            for (int i = 0; i < lines.Count; i++) {
                var line = lines[i];
                var tipoSegmentoRegistroDetalhe = line[13].To<string>();
                if (tipoSegmentoRegistroDetalhe.Equals("P")) {
                    dataMulta = line.Substring(118, 8);
                    linePSegmento = i;
                }

                // An R line counts only when it sits exactly two lines after the last P, which is
                // the P, Q, R order. Before any P is seen, dataMulta is "0" and linePSegmento is
                // 0.
                var isSegmentoR = tipoSegmentoRegistroDetalhe.Contains("R") && (i == linePSegmento + 2);

                if (!isSegmentoR) {
                    newLines.Add(line);
                    continue;
                }

                var updatedLine = line.InsertWithRemove(66, 66, multaPercentual.To<string>());
                updatedLine = updatedLine.InsertWithRemove(67, 74, dataMulta.To<string>());
                updatedLine = updatedLine.InsertWithRemove(75, 89, valorMulta);

                newLines.Add(updatedLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines);
        }

        /// <summary>
        /// Keeps type '0' lines, reformats and renumbers type '1', and renumbers types '2' and '9'.
        /// Every other record type is dropped. The counter increases once per input line, so the
        /// numbers follow input position: dropped lines still use a number, and added penalty lines
        /// get none here.
        /// </summary>
        private void AjustaInformacaoDataDescontoBancoVotorantim(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            var sequenciceLine = 0;
            var provider = new CultureInfo("pt-BR");

            for (var i = 0; i < lines.Length; i++) {
                sequenciceLine++;
                var line = lines[i];
                var tipoRegistro = line[0];
                string newLine;

                switch (tipoRegistro) {
                    case '0':
                        newLines.Add(line);
                        break;
                    case '1':
                        newLine = FormatarLinhaModalidade(line);
                        newLine = newLine.InsertWithRemove(395, 400, sequenciceLine.ToString("000000"));
                        newLines.Add(newLine);
                        // A detail is assumed never to be the last line, because lines[i + 1]
                        // throws otherwise. The penalty line is added only when the next line is
                        // not type '2' and Multa is positive.
                        var nextLine = i + 1;
                        var lineSequencial = lines[nextLine];
                        var isLinhaHeader = lineSequencial[0].Equals('2');
                        if (!isLinhaHeader && this.Multa > 0) {
                            // The penalty line is built from the original detail line, not from
                            // the reformatted one.
                            newLine = FormatarLinhaMultaSegmentoR(line);
                            newLines.Add(newLine);
                        }

                        break;
                    case '2':
                        newLine = line.InsertWithRemove(395, 400, sequenciceLine.ToString("000000"));
                        newLines.Add(newLine);
                        break;
                    case '9':
                        newLine = line.InsertWithRemove(395, 400, sequenciceLine.ToString("000000"));
                        newLines.Add(newLine);
                        break;
                    default:
                        break;
                }
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Works on detail records only. A positive two-digit protest count at index 389 is
        /// replaced with "02". The write-off days are then set only when the two-digit occurrence
        /// code at index 156 is above 1.
        /// </summary>
        private void CaixaSigcb400AjustaInformacaoDiasParaBaixaDevolucaoTipoInstrucao3(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[0];
                var isRegistroDetalhe = '1' == tipoRegistro;

                if (!isRegistroDetalhe) {
                    newLines.Add(line);
                    continue;
                }

                var diasProtesto = line.Substring(389, 2).To<int>();
                if (diasProtesto > 0) {
                    line = line.InsertWithRemove(390, 391, "02");
                }

                var ocorrenciaAEnviar = line.Substring(156, 2).To<int>();
                var ocorrenciaPadrao = 1;
                // A line whose occurrence code is 0 or 1 is kept, including any protest rewrite
                // done just above.
                if (ocorrenciaAEnviar <= ocorrenciaPadrao) {
                    newLines.Add(line);
                    continue;
                }

                // For example, with DiasParaBaixaOuDevolucao set to 30, "30" goes to 392–393.
                var newLine = line.InsertWithRemove(392, 393, DiasParaBaixaOuDevolucao.ToString("00"));
                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Only detail records with a non-zero penalty amount (10 characters at index 357) are
        /// changed. The penalty date is the issue date plus AplicarMultaAposDiaDoVencimento days,
        /// written as ddMMyy at 352–357.
        /// </summary>
        private void CaixaSigcb400AjustaInformacaoDataDaMultaCaixa(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[0];
                var isRegistroDetalhe = '1' == tipoRegistro;

                if (!isRegistroDetalhe) {
                    newLines.Add(line);
                    continue;
                }

                var multaSobreValor = line.Substring(357, 10).To<int>();

                if (multaSobreValor == 0) {
                    newLines.Add(line);
                    continue;
                }

                var date = ParseDataEmissao(line).AddDays(this.AplicarMultaAposDiaDoVencimento);

                var newLine = line.InsertWithRemove(352, 357, date.ToString("ddMMyy"));
                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Only P segments are considered. For these, the penalty date is the due date plus
        /// AplicarMultaAposDiaDoVencimento days, written as ddMMyyyy at 119–126.
        /// </summary>
        private void AjustaInformacaoDataDaMultaENumeroDeControleCaixaCnab240(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            foreach (var line in lines) {
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13];
                bool isSegmentoX = '3' == tipoRegistro && 'P' == tipoSegmentoRegistroDetalhe;
                if (!isSegmentoX) {
                    newLines.Add(line);
                    continue;
                }

                var multaSobreValor = line.Substring(118, 1).To<int>();
                var ficticioRecebemos51 = 51;
                if (multaSobreValor == ficticioRecebemos51) {
                    newLines.Add(line);
                    continue;
                }

                var date = ParseDataVencimentoAno(line).AddDays(this.AplicarMultaAposDiaDoVencimento);
                var newLine = line.InsertWithRemove(119, 126, date.ToString("ddMMyyyy"));
                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// P segments whose character at index 58 is not "1" get "1" written at position 59. Every
        /// other line is copied unchanged.
        /// </summary>
        private void CorrigirInformacaoFormaDeCadastramentoCaixa(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            var efetuarBaixaDevolucaoAposDias = 1;
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13].To<string>();
                var capturafempresa = line[58]; //Campo1 Substr 059
                var isCampoFormaDeCadastramentoEmpresa = tipoSegmentoRegistroDetalhe.Contains("P")
                                                         && tipoRegistro.ToString().Equals("3")
                                                         && capturafempresa.To<string>() != efetuarBaixaDevolucaoAposDias.To<string>();

                if (!isCampoFormaDeCadastramentoEmpresa) {
                    newLines.Add(line);
                    continue;
                }

                var newLine = line.InsertWithRemove(59, 59, efetuarBaixaDevolucaoAposDias.To<string>().PadLeft(1, '0'));

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Each P segment takes the next document in order. The counter advances even when the
        /// document is null, so later P segments stay aligned with their documents.
        /// </summary>
        private void CorrigirInformacaoCodigoDeEnvioDeBoletoCaixa(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            var contadorDocumentos = 0;
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13].To<string>();
                var isCampoNumeroControle = tipoSegmentoRegistroDetalhe.Contains("P") && tipoRegistro.ToString().Equals("3");

                if (!isCampoNumeroControle) {
                    newLines.Add(line);
                    continue;
                }

                var documentoNfse = DocumentosCobranca[contadorDocumentos];
                contadorDocumentos++;
                if ((documentoNfse is null) || (!documentoNfse.BancoEmiteBoleto)) {
                    newLines.Add(line);
                    continue;
                }

                // "1" is written at position 62 only when the matching document says the bank
                // emits the boleto. Otherwise the line is kept as is.
                var newLine = line.InsertWithRemove(62, 62, "1");

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Works like the code fix in the 240-column worker above, but writes only the single code
        /// character, with no day count. Reading and writing both use the pt-BR ANSI code page.
        /// </summary>
        private void CorrigirInformacaoCodigoBaixaDevolucaoCaixa(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            var efetuarBaixaDevolucaoAposDias = CodigoDeBaixaNoRetorno.To<int>().ToString();
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13].To<string>();
                var valorECampoBaixaDevolucaoNoRetorno = line[224];
                var isCampoBaixaDevolucaoNoRetornoImplementadoCaixa =
                    tipoSegmentoRegistroDetalhe.Contains("P")
                    && tipoRegistro.ToString().Equals("3")
                    && valorECampoBaixaDevolucaoNoRetorno.To<string>() != efetuarBaixaDevolucaoAposDias.To<string>();

                if (!isCampoBaixaDevolucaoNoRetornoImplementadoCaixa) {
                    newLines.Add(line);
                    continue;
                }

                var newLine = line.InsertWithRemove(224, 224, efetuarBaixaDevolucaoAposDias.PadLeft(1, '0'));

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Limpa o campo de banco correspondente do Segmento Q
        /// </summary>
        /// <param name="nomeDoArquivo"></param>
        private void CorrigirInformacaoBancoCorrespondenteCaixa(string nomeDoArquivo) {
            string[] lines = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            List<string> newLines = new List<string>();
            string conteudoAdicionar = string.Empty;
            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];
                var tipoRegistro = line[7];
                var tipoSegmentoRegistroDetalhe = line[13].To<string>();
                var isCampoNumeroControle = tipoSegmentoRegistroDetalhe.Contains("Q") && tipoRegistro.ToString().Equals("3");

                if (!isCampoNumeroControle) {
                    newLines.Add(line);
                    continue;
                }

                // An empty string padded to three becomes three spaces, which blanks 210–212 while
                // keeping the column width.
                var newLine = line.InsertWithRemove(210, 212, conteudoAdicionar.PadLeft(3));

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Reads the whole text, drops carriage returns, splits on line feeds and skips empty
        /// pieces, so a trailing newline does not produce an empty record.
        /// </summary>
        private void CorrigirIdentificadorDoTituloDoBancoBanrisul(string nomeDoArquivo) {
            TextReader tr = new StreamReader(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var file = tr.ReadToEnd().Replace("\r", "").Split('\n').ToList().Where(x => x.Length > 0);
            tr.Close();

            List<string> newLines = new List<string>();

            // A detail record starts with "1" followed by two spaces. Its 25-character title
            // identifier begins at index 37.
            var tipoRegistroTituloDetalhe = "1".PadRight(3);
            var tipoDeMovimento = "102";
            var iniIdentificadorTitlo = 37;
            var endIdentificadorTitulo = 61;
            var tamIdentificadorTitulo = 25;
            string identificadorTitulo = "";

            foreach (var line in file) {
                var tipoRegistroTitulo = line.Substring(0, 3);
                bool isLinha = false;
                if (tipoRegistroTituloDetalhe.Equals(tipoRegistroTitulo)) {
                    identificadorTitulo = line.Substring(iniIdentificadorTitlo, tamIdentificadorTitulo);
                }

                if (tipoDeMovimento.Equals(tipoRegistroTitulo)) {
                    isLinha = true;
                }

                if (!isLinha) {
                    newLines.Add(line);
                    continue;
                }

                // Each "102" line receives the identifier of the most recent detail before it, at
                // positions 38–62. A "102" line that comes before any detail receives the empty
                // string.
                var newLine = line.InsertWithRemove(iniIdentificadorTitlo + 1, endIdentificadorTitulo + 1, identificadorTitulo);

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        private void CorrigirTipoDeDocumentoDoBancoBanrisul(string nomeDoArquivo) {
            TextReader tr = new StreamReader(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var file = tr.ReadToEnd().Replace("\r", "").Split('\n').ToList().Where(x => x.Length > 0);
            tr.Close();

            List<string> newLines = new List<string>();

            // Here a detail record is "1" followed by sixteen spaces in the first 17 columns.
            var tipoRegistroTituloDetalhe = "1".PadRight(17);
            var iniTipoDeDocumento = 148;
            var endTipoDeDocumento = 149;
            var tamTipoDeDocumento = "08";
            var tamTipoDuplicata = "06";
            var contDocumentos = 0;
            foreach (var line in file) {
                var tipoRegistroTitulo = line.Substring(0, 17);
                bool isLinha = tipoRegistroTituloDetalhe.Equals(tipoRegistroTitulo);

                if (!isLinha) {
                    newLines.Add(line);
                    continue;
                }

                // Documents are taken one per detail line, in order. A null document leaves its
                // line unchanged but still uses up its slot.
                var documentosNfse = DocumentosCobranca[contDocumentos];
                contDocumentos++;

                if (documentosNfse is null) {
                    newLines.Add(line);
                    continue;
                }

                // "08" is written when the bank does not emit the boleto, and "06" when it does,
                // at positions 148–149.
                var tipoDocumento = !documentosNfse.BancoEmiteBoleto ? tamTipoDeDocumento : tamTipoDuplicata;

                var newLine = line.InsertWithRemove(iniTipoDeDocumento, endTipoDeDocumento, tipoDocumento);

                newLines.Add(newLine);
            }

            File.WriteAllLines(nomeDoArquivo, (IEnumerable<string>)newLines, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        #endregion
    }
}
