/*
 * Rewrites fixed-width remittance lines by overwriting column ranges through InsertWithRemove, and
 * builds whole new lines such as type-4 invoice records and instruction records. Most helpers take
 * a context by ref. Many of them read the current billing document from DocumentosCobranca at the
 * context's indiceDetalhe and then increment that index, so they must be called once per detail
 * line, in the same order as the documents. New sequence numbers are the count of lines already in
 * the context's output list plus one. Instruction lines gather the fine/interest text, the protest
 * text and the boleto instruction array, and cut each one to a fixed width.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
        #region Métodos Privados

        /// <summary>
        /// Fills the cedente document number and name, then appends a 44-character invoice key
        /// taken from the current document. It increments indiceDetalhe, so the next call reads the
        /// next document.
        /// </summary>
        private string FormatCedenteLine(string linha, ref AccountLineContext c)
        {
            // The punctuation ".-/" is stripped and the digits are left-padded with zeros to 15,
            // which matches the 335–349 span; "0"[0] is just the char '0'.
            string linha2 = linha.InsertWithRemove(335, 349, ConvertExtentions.RemoveCharacter(c.conta.CnpjCpfCedente, ".-/").PadLeft(15, "0"[0]));
            linha2 = linha2.InsertWithRemove(350, 351, " ".PadRight(2, ' '));
            // The name is trimmed, padded and then cut, so the field is exactly 43 characters
            // whether the name is shorter or longer.
            linha2 = linha2.InsertWithRemove(352, 394, c.conta.NomeCedente.Trim().PadRight(43, ' ').Substring(0, 43));
            string str = "0".AddZerosTheLeft(44);
            DocumentoCobranca documentoCobranca = DocumentosCobranca[c.indiceDetalhe];
            INotaFiscal nota = documentoCobranca.NotasFiscais.FirstOrDefault();
            if (nota != null)
            {
                str = nota.Chave.AddZerosTheLeft(44);
            }
            // The key is concatenated onto the end of the line, not written at a fixed position.
            linha2 = linha2 + str;
            c.indiceDetalhe++;
            return linha2;
        }

        private string SetOutrasInformacoesLine(string linha, ref AccountLinesContext c)
        {
            string str = OutrasInformacoes1?.Trim() + OutrasInformacoes2?.Trim();
            string linha2 = linha.InsertWithRemove(27, 46, str.PadRight(20, ' '));
            // The sequence number is one more than the number of lines already produced. With 9
            // lines it becomes "000010".
            linha2 = linha2.InsertWithRemove(395, 400, (c.novasLinha.Count + 1).ToString("000000"));
            return linha2;
        }

        private string WriteMultaLine(string linha, ref AccountLinesContext c)
        {
            string str = OutrasInformacoes1.Trim() + OutrasInformacoes2.Trim();
            string linha2 = linha;
            linha2 = linha2.InsertWithRemove(18, 37, str.PadRight(20, ' '));
            linha2 = linha2.InsertWithRemove(63, 73, "0".PadRight(11, '0'));
            // When the fine is zero or negative, the flag, value and days (90–105) are filled with
            // 16 zeros. Otherwise the code writes flag "2", a 13-digit value and a 2-digit day
            // count.
            if (Multa <= 0m)
            {
                linha2 = linha2.InsertWithRemove(90, 105, "0".PadRight(16, '0').Substring(0, 16));
            }
            else
            {
                string s = "2";
                // Both separators are removed, so the value carries four implied decimals. A fine
                // of 2.5 gives "25000", and after padding "0000000025000".
                string sValorMulta = Multa.ToString("N4").Replace(",", "").Replace(".", "");
                linha2 = linha2.InsertWithRemove(90, 90, s);
                linha2 = linha2.InsertWithRemove(91, 103, sValorMulta.PadLeft(13, '0'));
                // The "00" format keeps the day count two digits wide, so 5 becomes "05".
                linha2 = linha2.InsertWithRemove(104, 105, AplicarMultaAposDiaDoVencimento.ToString("00"));
            }
            linha2 = linha2.InsertWithRemove(352, 381, c.conta.NomeCedente.PadRight(30, ' ').Substring(0, 30));
            linha2 = linha2.InsertWithRemove(395, 400, (c.novasLinha.Count + 1).ToString("000000"));
            c.indiceDetalhe++;
            return linha2;
        }

        private string BuildNotaFiscalRecord(ref AccountLinesContext c)
        {
            // This reads index minus one: the document that the preceding detail step has already
            // moved past. That step must therefore run first. It returns null when there is no
            // invoice, so the caller must be ready for a missing line.
            DocumentoCobranca documentoCobranca = DocumentosCobranca[c.indiceDetalhe - 1];
            INotaFiscal nota = documentoCobranca.NotasFiscais.FirstOrDefault();
            if (nota == null)
                return null;

            var linha = string.Empty;
            // The field widths add up to 1+15+13+8+44+313+6 = 400. The final call passes the
            // assembled line back in with width 400.
            AdicionarCampoNaNovaLinha(ref linha, "4", 1, false, ' ', false);//1
            AdicionarCampoNaNovaLinha(ref linha, nota.Numero, 15, false, '0', true);
            // The separators are dropped, so the invoice value is written in cents: 1234.5 becomes
            // "123450".
            AdicionarCampoNaNovaLinha(ref linha, nota.ValorNota.ToString("N2").RemoveCharacter(".,"), 13, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, nota.DataEmissao.ToString("ddMMyyyy"), 8, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, nota.Chave, 44, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, " ", 313, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, (c.novasLinha.Count + 1), 6, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, linha, 400, true, ' ', false);
            return linha;
        }

        /// <summary>
        /// Appends the context's chaveNfeZero unchanged. It neither reads a document nor moves the
        /// index.
        /// </summary>
        private string AppendChaveNfe(string linha, ref ChaveNfeContext c)
        {
            string linha2 = linha + c.chaveNfeZero;
            return linha2;
        }

        /// <summary>
        /// Does the same as AppendChaveNfe: the stored zero key is appended as it is.
        /// </summary>
        private string AppendChaveNfeFallback(string linha, ref ChaveNfeContext c)
        {
            string linha2 = linha + c.chaveNfeZero;
            return linha2;
        }

        /// <summary>
        /// Appends the first invoice's key, or chaveNfeZero when the document has no invoice.
        /// Nothing is appended if the chosen value is null or empty. The index still advances
        /// either way.
        /// </summary>
        private string AppendChaveNotaFiscal(string linha, ref ChaveNfeContext c)
        {
            DocumentoCobranca documentoCobranca = DocumentosCobranca[c.indiceDetalhe];
            string str = linha;
            INotaFiscal nota = documentoCobranca.NotasFiscais.FirstOrDefault();
            string chave = null;
            if (nota != null)
            {
                chave = nota.Chave;
            }

            string chaveNota = chave ?? c.chaveNfeZero;
            if (!string.IsNullOrEmpty(chaveNota)) str += chaveNota;

            c.indiceDetalhe++;
            return str;
        }

        private string BuildDetalheRecord(string linha, ref DocumentInstructionContext c)
        {
            // The document is stored in the context so that BuildInstructionLines can use it for
            // the same detail line. That step must therefore follow this one.
            c.documentoDeCobranca = DocumentosCobranca[c.indiceDetalhe];
            // Values are read from the untouched input line, while writes go to linha2. The copies
            // below therefore see the original columns even where the target ranges overlap them.
            string dataVencimento = linha.Substring(62, 8);
            // Both separators are removed, so only digits reach the 13-character field. Under
            // pt-BR, 1234.5 gives "12345000".
            string valorMulta = Multa.ToString("N4").Replace(",", "").Replace(".", "");
            // A positive fine sets the flag to "1" and the day count from
            // AplicarMultaAposDiaDoVencimento. Otherwise the flag and the days are both "0".
            string quemEmiteBoleto = Multa > 0 ? "1" : "0";
            string numDiasAposVencimento = Multa > 0 ? AplicarMultaAposDiaDoVencimento.ToString("00") : "0";

            string linha2 = linha.InsertWithRemove(63, 73, "0".PadLeft(11, '0'));
            // The 8-character due date taken above is left-padded with zeros into the 13-character
            // field 74–86.
            linha2 = linha2.InsertWithRemove(74, 86, dataVencimento.PadLeft(13, '0'));
            linha2 = linha2.InsertWithRemove(87, 89, " ".PadLeft(3));
            linha2 = linha2.InsertWithRemove(90, 90, quemEmiteBoleto);
            linha2 = linha2.InsertWithRemove(91, 103, valorMulta.PadLeft(13, '0'));
            linha2 = linha2.InsertWithRemove(104, 105, numDiasAposVencimento);
            linha2 = linha2.InsertWithRemove(106, 107, " ".PadLeft(2));
            // <-- FEBRABAN
            var febrabanTipoPessoa = linha.Substring(107, 3);
            var febrabanNumeroDeInscricao = linha.Substring(110, 10);
            var febrabanEnderecoSacado = linha.Substring(120, 22);
            var febrabanFaixaCep = linha.Substring(147, 2);
            // -->
            linha2 = linha2.InsertWithRemove(108, 110, febrabanTipoPessoa);
            linha2 = linha2.InsertWithRemove(111, 120, febrabanNumeroDeInscricao);
            linha2 = linha2.InsertWithRemove(121, 142, febrabanEnderecoSacado);
            // Positions 143–147 are forced to five zeros between the copied address and the copied
            // CEP range.
            linha2 = linha2.InsertWithRemove(143, 147, "0".PadLeft(5, '0'));
            linha2 = linha2.InsertWithRemove(148, 149, febrabanFaixaCep);
            linha2 = linha2.InsertWithRemove(157, 160, "0".PadLeft(4, '0'));
            linha2 = linha2.InsertWithRemove(382, 391, " ".PadLeft(10));
            linha2 = linha2.InsertWithRemove(394, 394, "0");

            c.indiceDetalhe++;
            return linha2;
        }

        /// <summary>
        /// The index is 1-based. When the list holds fewer entries, 100 spaces are returned; for
        /// example, index 3 on a two-item list yields blanks.
        /// </summary>
        internal static string GetInstructionAt(int instrucaoIndex, List<string> instrucoes)
        {
            return instrucoes.Count >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
        }

        /// <summary>
        /// Builds a new line that starts with "2" and a reserved "0". It holds five instructions
        /// cut to 69 characters each, then 47 spaces, then the six-character sequence copied from
        /// the input line: 1+1+345+47+6 = 400.
        /// </summary>
        private string BuildInstructionLines(string linha, ref DocumentInstructionContext c)
        {
            var lista = new List<string>();
            // "<b>" tags are stripped from the fine text. Null or empty texts are skipped, so
            // later entries move up to fill the slots.
            string multa = ObterInstrucaoDeMultaEJuros(c.documentoDeCobranca)?.Replace("<b>", "");
            if (!string.IsNullOrEmpty(multa)) lista.Add(multa);
            string protesto = ObterInstrucaoDeProtesto(c.documentoDeCobranca);
            if (!string.IsNullOrEmpty(protesto)) lista.Add(protesto);
            foreach (var i in c.instrucaoBoletoArray)
            {
                lista.Add(i);
            }
            var linha2 = '2'.ToString();
            linha2 += "0"; //reservado
            linha2 += GetInstructionAt(1, lista).PadRight(69).Substring(0, 69);
            linha2 += GetInstructionAt(2, lista).PadRight(69).Substring(0, 69);
            linha2 += GetInstructionAt(3, lista).PadRight(69).Substring(0, 69);
            linha2 += GetInstructionAt(4, lista).PadRight(69).Substring(0, 69);
            linha2 += GetInstructionAt(5, lista).PadRight(69).Substring(0, 69);
            linha2 += " ".PadRight(47);
            linha2 += linha.Substring(394, 6); //sequencial

            return linha2;
        }

        private string FillOutrasInformacoes(string linha, ref DycovalCnab400LayoutState c)
        {
            // Accents are removed before the sequence number is written; the sequence field holds
            // only digits.
            string linha2 =
                linha.InsertWithRemove(27, 38, OutrasInformacoes2.Trim().PadLeft(12, '0'))
                    .InsertWithRemove(39, 46, c.brancos.PadRight(8))
                    .RemovaAcentos()
                    .InsertWithRemove(395, 400, (c.novasLinhas.Count + 1).ToString().PadLeft(6, '0'));

            return linha2;
        }

        private string FillDocumentoLine(string linha, ref DycovalCnab400LayoutState c)
        {
            // The document is stored in the context for BuildNotaFiscalLine, and indiceDetalhe is
            // incremented at the end.
            c.documentoDeCobranca = DocumentosCobranca[c.indiceDetalhe];
            string linha2 =
                linha.InsertWithRemove(18, 29, OutrasInformacoes2?.Trim().PadLeft(12, '0'))
                    .InsertWithRemove(30, 37, c.brancos.PadRight(8));
            var numCobranca = c.documentoDeCobranca.NossoNumero.Replace("-", "").Substring(0, c.documentoDeCobranca.NossoNumero.Replace("-", "").Length).TrimStart('0');
            // Values longer than eight digits keep their first eight characters.
            numCobranca = numCobranca.Trim().PadLeft(8, '0').Substring(0, 8);
            linha2 = linha2.InsertWithRemove(63, 70, numCobranca);
            // The cedente name goes into 352–381 only when SacadorAvalista is blank or the bank
            // does not issue the boleto.
            if (string.IsNullOrEmpty(SacadorAvalista.Trim()) || !c.bancoEmiteBoleto) linha2 = linha2.InsertWithRemove(352, 381, c.conta.NomeCedente.PadRight(30, ' ').Substring(0, 30));
            linha2 = linha2.RemovaAcentos().InsertWithRemove(395, 400, (c.novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
            c.indiceDetalhe++;
            // Marks in the context that this detail line was processed, together with the stored
            // document that the type-4 builder reads.
            c.gerarRegistro4NotaFiscal = true;
            return linha2;
        }

        /// <summary>
        /// Same 400-character type-4 layout as BuildNotaFiscalRecord. It reads the document stored
        /// by FillDocumentoLine instead of an index, and fills the 313-character gap from
        /// c.brancos. It returns null when there is no invoice.
        /// </summary>
        private string BuildNotaFiscalLine(ref DycovalCnab400LayoutState c)
        {
            INotaFiscal nota = c.documentoDeCobranca.NotasFiscais.FirstOrDefault();
            if (nota == null)
                return null;

            var linha = string.Empty;
            AdicionarCampoNaNovaLinha(ref linha, "4", 1, false, ' ', false);//1
            AdicionarCampoNaNovaLinha(ref linha, nota.Numero, 15, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, nota.ValorNota.ToString("N2").RemoveCharacter(".,"), 13, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, nota.DataEmissao.ToString("ddMMyyyy"), 8, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, nota.Chave, 44, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, c.brancos, 313, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, (c.novasLinhas.Count + 1), 6, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, linha, 400, true, ' ', false);
            return linha;
        }


        /// <summary>
        /// Only the sequence number is written. The document is stored and the index incremented,
        /// as in FillDocumentoLine.
        /// </summary>
        private string AppendSequenceNumber(string linha, ref DocumentRecordContext c)
        {
            c.documentoDeCobranca = DocumentosCobranca[c.indiceDetalhe];
            var str = linha;
            str = str
                .InsertWithRemove(395, 400, (c.novasLinhas.Count + 1).ToString().PadLeft(6, '0'));

            c.indiceDetalhe++;
            c.gerarRegistro4NotaFiscal = true;
            return str;
        }

        /// <summary>
        /// Same layout as BuildNotaFiscalLine, but it returns string.Empty instead of null when the
        /// document has no invoice.
        /// </summary>
        private string BuildNotaFiscalRecordEmpty(ref DocumentRecordContext c)
        {
            INotaFiscal nota = c.documentoDeCobranca.NotasFiscais.FirstOrDefault();
            if (nota == null) return string.Empty;

            var linha = string.Empty;
            AdicionarCampoNaNovaLinha(ref linha, "4", 1, false, ' ', false);//1
            AdicionarCampoNaNovaLinha(ref linha, nota.Numero, 15, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, nota.ValorNota.ToString("N2").RemoveCharacter(".,"), 13, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, nota.DataEmissao.ToString("ddMMyyyy"), 8, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, nota.Chave, 44, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, c.brancos, 313, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref linha, (c.novasLinhas.Count + 1), 6, false, '0', true);
            AdicionarCampoNaNovaLinha(ref linha, linha, 400, true, ' ', false);
            return linha;
        }

        internal static string SetBankCode082(string linha)
        {
            // The existing 20 characters are trimmed and left-padded with zeros, which
            // right-aligns the code. "  12345" plus blanks becomes fifteen zeros followed by
            // "12345".
            var cnabCodigoBancoCompensacao = linha.Substring(32, 20).Trim().PadLeft(20, '0');
            string linha2 = linha.InsertWithRemove(33, 52, cnabCodigoBancoCompensacao);
            linha2 = linha2.InsertWithRemove(164, 166, "082");

            return linha2;
        }

        internal static string SetBankCode041(string linha)
        {
            // Reads one position further right than SetBankCode082 and writes to 34–53. The "041"
            // code goes at 14–16.
            var cobrebemCodigoBancoCompensacao = linha.Substring(33, 20).Trim().PadLeft(20, '0');
            var linha2 = linha.InsertWithRemove(14, 16, "041");
            linha2 = linha2.InsertWithRemove(34, 53, cobrebemCodigoBancoCompensacao);
            return linha2;
        }
        internal static string SetFlagsLine(string linha)
        {
            // Twelve characters from zero-based offset 45 are space-padded to 20 and written to
            // 38–57. They are read before the overwrite, from the original line.
            var cobrebemCodigoDoCedente = linha.Substring(45, 12).PadRight(20, ' ');
            var linha2 = linha.InsertWithRemove(38, 57, cobrebemCodigoDoCedente);
            linha2 = linha2.InsertWithRemove(58, 58, "1");
            linha2 = linha2.InsertWithRemove(59, 59, "1");
            return linha2;
        }
        internal static string ClearRange19To65(string linha)
        {
            // Forty-seven zeros exactly cover the 19–65 span.
            var linha2 = linha.InsertWithRemove(19, 65, "0".PadRight(47, '0'));
            return linha2;
        }

        private string SetBankCode237(string linha, ref InstrucaoContext c)
        {
            // Stores the current document for BuildInstructionsLine, writes "237" at 63–65, and
            // advances the index.
            c.documentoDeCobranca = DocumentosCobranca[c.indiceDetalhe];

            string linha2 = linha.InsertWithRemove(63, 65, "237");
            c.indiceDetalhe++;
            return linha2;
        }
        internal static string GetInstructionAtSecond(int instrucaoIndex, List<string> instrucoes)
        {
            return instrucoes.Count >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
        }

        /// <summary>
        /// Keeps the first character of the input line. It then adds four instructions, each
        /// uppercased and cut to 80 characters, followed by the last 79 characters of the input:
        /// 1+320+79 = 400.
        /// </summary>
        private string BuildInstructionsLine(string linha, ref InstrucaoContext c)
        {
            var lista = new List<string>();
            string multa = ObterInstrucaoDeMultaEJuros(c.documentoDeCobranca)?.Replace("<b>", "");
            if (!string.IsNullOrEmpty(multa)) lista.Add(multa);
            string protesto = ObterInstrucaoDeProtesto(c.documentoDeCobranca);
            if (!string.IsNullOrEmpty(protesto)) lista.Add(protesto);
            foreach (var i in c.instrucaoBoletoArray)
            {
                lista.Add(i);
            }
            var linha2 = linha.Substring(0, 1);
            linha2 += GetInstructionAtSecond(1, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += GetInstructionAtSecond(2, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += GetInstructionAtSecond(3, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += GetInstructionAtSecond(4, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += linha.Substring(321, 79);
            return linha2;
        }

        private string FillCodigoConvenio(string linha, ref CarteiraContext c)
        {
            // ".-" is removed, leading zeros are stripped, and the result is re-padded to exactly
            // 10 characters. "0001.234-5" becomes "0000012345". The first 10 positions (27–36) are
            // zeroed.
            var numerocedente = CodigoConvenio.RemoveCharacter(".-")
                ?.TrimStart('0').PadLeft(10, '0').Substring(0, 10);
            var linha2 = linha.InsertWithRemove(27, 36, "0".PadRight(10, '0'));
            linha2 = linha2.InsertWithRemove(37, 46, numerocedente);
            return linha2;
        }

        internal static string GetInstructionAtThird(int instrucaoIndex, List<string> instrucoes)
        {
            return instrucoes.Count >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
        }

        /// <summary>
        /// Uses c.ultimoDocumento, which FillCarteiraDocumento sets, so that method must run first.
        /// The widths are 1+320+45+3+5+8+12+6 = 400: four instructions, blanks, carteira, agency,
        /// account, 12 copied characters and the sequence number.
        /// </summary>
        private string BuildInstructionsRecord(string linha, ref CarteiraContext c)
        {
            var lista = new List<string>();
            string multa = ObterInstrucaoDeMultaEJuros(c.ultimoDocumento)?.Replace("<b>", "");
            if (!string.IsNullOrEmpty(multa)) lista.Add(multa);
            string protesto = ObterInstrucaoDeProtesto(c.ultimoDocumento);
            if (!string.IsNullOrEmpty(protesto)) lista.Add(protesto);
            foreach (var i in c.instrucaoBoletoArray)
            {
                lista.Add(i);
            }
            var linha2 = linha.Substring(0, 1);
            linha2 += GetInstructionAtThird(1, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += GetInstructionAtThird(2, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += GetInstructionAtThird(3, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += GetInstructionAtThird(4, lista).PadRight(80).Substring(0, 80).ToUpper();
            linha2 += " ".PadRight(45);
            linha2 += c.codigoCarteira.PadLeft(3, '0');
            // A null agency or account becomes "" and is written as all zeros. Longer values keep
            // their first 5 or 8 characters.
            linha2 += (ContaCedente.NumeroDaAgencia ?? "").RemoveCharacter(",-.").PadLeft(5, '0').Substring(0, 5);
            linha2 += (ContaCedente.NumeroDaConta ?? "").RemoveCharacter(",-.").PadLeft(8, '0').Substring(0, 8);

            linha2 += linha.Substring(382, 12); //Protesto, brancos, códigos
            linha2 += (c.novasLinhas.Count + 1).ToString().PadLeft(6, '0');
            return linha2;
        }

        private string FillCarteiraDocumento(string linha, ref CarteiraContext c)
        {
            // The document is kept as ultimoDocumento for BuildInstructionsRecord, and
            // indiceDetalhe then advances.
            c.ultimoDocumento = DocumentosCobranca[c.indiceDetalhe];
            string linha2 =
                            linha
                            .InsertWithRemove(21, 22, "0".PadLeft(2, '0')) // Zerar tipo / modalidade de cobrança
                            .InsertWithRemove(23, 24, c.codigoCarteira)
                            .InsertWithRemove(25, 37, "0".PadLeft(13, '0')); // Numérico controle do participante
            linha2 = linha2.InsertWithRemove(63, 65, " ".PadLeft(3));
            // The 12 zeros at 71–82 are written only when the bank issues the boleto; otherwise
            // the existing content stays.
            if (BancoEmiteBoleto)
            {
                linha2 = linha2.InsertWithRemove(71, 82, "0".PadLeft(12, '0'));
            }
            linha2 = linha2.InsertWithRemove(93, 93, c.quemEmiteBoleto);
            c.indiceDetalhe++;
            return linha2;
        }

        internal static string FormatLinhaBoleto(string linha)
        {
            //Setar como default ' ' forçando uma recemissão 
            var registro9AlteracaoDeDados = "4";

            // Positions 71–82 and 93 are blanked, "4" goes at 108 and "653" at 140–142. Accents
            // are removed from the whole line before it is returned.
            linha = linha.InsertWithRemove(71, 82, ' '.ToString().PadLeft(12));
            linha = linha.InsertWithRemove(93, 93, ' '.ToString());
            linha = linha.InsertWithRemove(108, 108, registro9AlteracaoDeDados);
            linha = linha.InsertWithRemove(140, 142, "653");
            return ConvertExtentions.NoAccents(linha);
        }
        internal static string ClearLinhaRange(string linha)
        {
            // Spaces replace positions 2–80 (79 characters) and 81–160 (80 characters). Position 1
            // and everything after 160 are kept.
            linha = linha.InsertWithRemove(2, 80, ' '.ToString().PadLeft(79));
            linha = linha.InsertWithRemove(81, 160, ' '.ToString().PadLeft(80));
            return ConvertExtentions.NoAccents(linha);
        }
        internal static string SetCcbBrasilHeader(string linha)
        {
            // The fixed bank-name literal is padded to 15 characters to fit 80–94.
            var cobrebem = "CCB BRASIL".PadRight(15);
            var linha2 = linha.InsertWithRemove(80, 94, cobrebem);
            return linha2;
        }

        private string FillMeusDados(string linha, ref BoletoRecordContext c)
        {
            // The document comes from the CobreBemX account list at linhaDetalheAtual, not from
            // the class's DocumentosCobranca.
            CobreBemX.IDocumentoCobranca doc = c.conta.DocumentosCobranca[c.linhaDetalheAtual];
            string sacado = linha.Substring(352, 1);
            var linha2 = linha;
            // A new dictionary is built for each call. Dictionary.Add throws if two MeusDados
            // entries share a name.
            c.meusDadoAtual = new Dictionary<string, string>();
            foreach (CobreBemX.IMeuDado m in doc.MeusDados)
            {
                c.meusDadoAtual.Add(m.Nome, m.Valor);
            }

            if (doc.PercentualDesconto > 0 || doc.ValorDesconto > 0)
            {
                // A percentage takes precedence over a fixed discount: 10% of 250.00 gives 25.00.
                // That is written in cents as "0000000002500", and the date goes in ddMMyy form.
                var valorDesconto = doc.PercentualDesconto > 0 ? ((doc.PercentualDesconto * doc.ValorDocumento) / 100) : doc.ValorDesconto;
                var dataDesconto = Convert.ToDateTime(doc.DataLimiteDesconto);
                linha2 = linha2.InsertWithRemove(174, 179, dataDesconto.ToString("ddMMyy"));//Data limite Desconto
                linha2 = linha2.InsertWithRemove(180, 192, valorDesconto.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(13, '0'));//Valor de dsconto em centavos
            }

            // Only lines whose zero-based position 352 holds "2" get the fine and advance
            // linhaDetalheAtual. Other lines return with the index unchanged.
            if (sacado != "2") return linha2;
            // N2 without separators gives cents: a fine of 3.5 becomes "350", padded to 13 digits.
            string valorMulta = Multa.ToString("N2").Replace(",", "").Replace(".", "");
            linha2 = linha2.InsertWithRemove(360, 372, valorMulta.PadLeft(13, '0'));
            c.linhaDetalheAtual++;
            return linha2;
        }
        #endregion Métodos Privados
    }
}
