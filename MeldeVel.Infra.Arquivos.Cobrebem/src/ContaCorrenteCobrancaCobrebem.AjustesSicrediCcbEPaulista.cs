/*
 * Rewrites a remittance file already on disk so that it matches what one particular bank expects.
 * Each method first checks the bank number, and in most cases also the layout, the account name or
 * the carteira, and returns without touching the file when these do not match. Every rewrite
 * follows the same path: read all lines, pick a branch by the record-type character, build a new
 * line list, and overwrite the same file. Field edits go through InsertWithRemove at fixed
 * positions or through helpers of this partial class. Some helpers take the charge document, the
 * output list and a running detail index by reference, so state carries from a detail record to
 * the records after it. Two helpers take protest text and fine/interest text from a
 * DocumentoCobranca's messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CobreBemX;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
        /// <summary>
        /// Runs only for a Dycoval bank number whose layout, once trimmed and upper-cased, equals
        /// LayoutRemessaCnab400. Header lines go through FillOutrasInformacoes and detail lines
        /// through FillDocumentoLine. Every other kept line gets its sequence number recomputed.
        /// Each line must be non-empty, because linha[0] is read for every one.
        /// </summary>
        void AlterarArquivoParaLayoutCnab400BancoDycoval(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoDycoval(conta.NumeroBanco) || !LayoutDeCobranca.Trim().ToUpper().Equals(LayoutRemessaCnab400))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            var gerarRegistro4NotaFiscal = false;

            var documentoDeCobranca = new DocumentoCobranca();
            string brancos = " ";
            var indiceDetalhe = 0;
            // Reading DocumentosCobranca[0] throws when the document list is empty, so this method
            // needs at least one document loaded before it runs.
            var bancoEmiteBoleto = DocumentosCobranca[0].BancoEmiteBoleto;

            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                // In CNAB 400 the first character is the record type, and it alone chooses the
                // branch.
                switch (linha[0])
                {
                    case '0':
                        // The header helper gets the account and the output list by reference and
                        // returns the header line that is added here.
                        var novaLinha0 = FillOutrasInformacoes(linha, ref conta, ref novasLinhas);
                        novasLinhas.Add(novaLinha0);
                        break;
                    case '1':
                        if (gerarRegistro4NotaFiscal)
                        {
                            //Dados da nota fiscal fatura
                            var registro4NotaFiscal = BuildNotaFiscalLine(ref documentoDeCobranca,
                                ref novasLinhas, ref indiceDetalhe, ref brancos);
                            if (!string.IsNullOrEmpty(registro4NotaFiscal))
                                novasLinhas.Add(registro4NotaFiscal);
                        }

                        // FillDocumentoLine shares documentoDeCobranca, the output list,
                        // indiceDetalhe and brancos by reference, so whatever it changes in them
                        // is what the next detail or the trailer branch sees.
                        string novaLinha1 = FillDocumentoLine(linha, ref documentoDeCobranca,
                            ref novasLinhas, ref indiceDetalhe, ref brancos);
                        novasLinhas.Add(novaLinha1);
                        break;
                    // Type 2 and type 7 records are dropped without being added. They use no
                    // sequence number, so the numbers written on later lines close the gap.
                    case '2':
                    case '7':
                        break;
                    //Linha do trailler do arquivo fim
                    case '9':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var registro4NotaFiscal = BuildNotaFiscalLine(ref documentoDeCobranca, 
                                ref novasLinhas, ref indiceDetalhe, ref brancos);
                            if (!string.IsNullOrEmpty(registro4NotaFiscal))
                                novasLinhas.Add(registro4NotaFiscal);
                        }
                        // The trailer number is its 1-based position in the rebuilt list, padded
                        // to six digits for positions 395 to 400. Example: a header plus three
                        // details already added gives Count 4, so "000005" is written.
                        string ultimaLinhaDeTrailler = linha.RemovaAcentos()
                            .InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        novasLinhas.Add(ultimaLinhaDeTrailler);
                        break;
                    default:
                        // Any other record type is kept after RemovaAcentos, and its sequence
                        // number is recomputed from the output count in the same way.
                        string linhaComNumeroSequencialIncremental = linha.RemovaAcentos()
                            .InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        novasLinhas.Add(linhaComNumeroSequencialIncremental);
                        break;
                }
            }

            // Overwrites the input file with the rebuilt lines, so the file is read and written
            // under the same name.
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Runs only for a Sicredi bank number with the CNAB 400 layout. Only detail lines are
        /// edited, and no line is dropped or renumbered.
        /// </summary>
        private void AlterarArquivoParaLayoutCnab400BancoSicredi(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoSicredi(conta.NumeroBanco) || !LayoutDeCobranca.Trim().ToUpper().Equals(LayoutRemessaCnab400))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            // The char '0' padded gives "0000" for positions 75 to 78 and "000000" for 320 to 325.
            // These are four and six positions, matching the pad widths.
            var numeroDoLoteQuandoOBancoNaoEmiteBoleto = '0';
            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];

                // Lines that are not type 1 (header, trailer and any others) are copied exactly as
                // read, sequence numbers included.
                var registro1 = linha.Substring(0, 1) == "1";
                if (!registro1)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                string novaLinha = linha.InsertWithRemove(75, 78, numeroDoLoteQuandoOBancoNaoEmiteBoleto.ToString().PadLeft(4, '0'));
                novaLinha = novaLinha.InsertWithRemove(320, 325, numeroDoLoteQuandoOBancoNaoEmiteBoleto.ToString().PadLeft(6, '0'));
                novasLinhas.Add(novaLinha);
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Handles the Dycoval bank number routed through Bradesco with the CNAB 400 layout. Here
        /// the layout constant is upper-cased as well before comparing. The flow mirrors the
        /// Dycoval method above, but detail lines go through AppendSequenceNumber and every header,
        /// detail and type 2 line also gets a character replaced.
        /// </summary>
        void AlterarArquivoParaBancoDycovalCorrespondenteBradescoAdicionaRegistroTipo4Nfe(IContaCorrente conta,
            string nomeDoArquivo)
        {
            if (!EhBancoDycovalCorrespondenteBradesco(conta.NumeroBanco) 
                || !LayoutDeCobranca.Trim().ToUpper().Equals(LayoutRemessaCnab400.ToUpper()))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            var gerarRegistro4NotaFiscal = false;

            var documentoDeCobranca = new DocumentoCobranca();
            string brancos = " ";
            var indiceDetalhe = 0;
            // RemoveCharacter replaces this circumflex sign with the letter O on header, detail
            // and type 2 lines, after RemovaAcentos has run. Trailer and default lines do not get
            // this replacement.
            var acentoCircunflexo = "ˆ";
            var novoNumeroMineral = "O";

            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];

                switch (linha[0])
                {
                    case '0':
                        // For the first line of the file, Count is 0, so the header gets "000001".
                        var linhaHeaderRemessa = linha.RemovaAcentos().InsertWithRemove(395, 400,
                            (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        linhaHeaderRemessa = linhaHeaderRemessa.RemoveCharacter(acentoCircunflexo, novoNumeroMineral);
                        novasLinhas.Add(linhaHeaderRemessa);
                        break;
                    case '1':

                        if (gerarRegistro4NotaFiscal)
                        {
                            //Dados da nota fiscal fatura
                            var registro4NotaFiscal = BuildNotaFiscalRecordEmpty(ref documentoDeCobranca,
                                ref novasLinhas, ref indiceDetalhe, ref brancos);
                            if (!string.IsNullOrEmpty(registro4NotaFiscal))
                                novasLinhas.Add(registro4NotaFiscal);
                        }

                        // AppendSequenceNumber shares the document, the output list, indiceDetalhe
                        // and brancos by reference. The line it returns then has the circumflex
                        // replaced before being added.
                        string novaLinha1 = AppendSequenceNumber(linha, ref documentoDeCobranca,
                            ref novasLinhas, ref indiceDetalhe, ref brancos);
                        novaLinha1 = novaLinha1.RemoveCharacter(acentoCircunflexo, novoNumeroMineral);
                        novasLinhas.Add(novaLinha1);
                        
                        break;
                    // Unlike the Dycoval method above, type 2 records are kept here and renumbered
                    // from their position in the output. Only type 7 is dropped.
                    case '2':
                        string novaLinha2 = linha.RemovaAcentos()
                            .InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        novaLinha2 = novaLinha2.RemoveCharacter(acentoCircunflexo, novoNumeroMineral);
                        novasLinhas.Add(novaLinha2);
                        break;
                    case '7':
                        break;
                    //Linha do trailler do arquivo fim
                    case '9':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var registro4NotaFiscal = BuildNotaFiscalRecordEmpty(ref documentoDeCobranca,
                                ref novasLinhas, ref indiceDetalhe, ref brancos);
                            if (!string.IsNullOrEmpty(registro4NotaFiscal))
                                novasLinhas.Add(registro4NotaFiscal);
                        }
                        string ultimaLinhaDeTrailler = linha.RemovaAcentos()
                            .InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        novasLinhas.Add(ultimaLinhaDeTrailler);
                        break;
                    default:
                        string linhaComNumeroSequencialIncremental = linha.RemovaAcentos()
                            .InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        novasLinhas.Add(linhaComNumeroSequencialIncremental);
                        break;
                }
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Runs for the Uniprime bank number routed through Bradesco with the FEBRABAN 240 layout.
        /// The layout name is trimmed but not upper-cased before comparing.
        /// </summary>
        void AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoUniprimeCorrespondenteBradesco(conta.NumeroBanco) || !LayoutDeCobranca.Trim().Equals(LayoutRemessaFebraban240))
                return;

            string[] linhas = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();

            for (int i = 0; i < linhas.Length; i++)
            {
                var linha = linhas[i];
                // In FEBRABAN 240, the character at index 7 (position 8) is the record type, and
                // index 13 (position 14) holds the detail segment code. Any line shorter than 14
                // characters throws here.
                var segmentoTipo = linha[7];
                var segmentoP = linha[13];

                switch (segmentoTipo)
                {
                    case '0': //Header header arquivo
                        var linhaHeaderArquivo = SetBankCode082(linha);
                        novasLinhas.Add(linhaHeaderArquivo);
                        // Each continue skips the unchanged Add at the end of the loop, so every
                        // line is added exactly once.
                        continue;
                    case '1':
                        var headerDelote = SetBankCode041(linha);
                        novasLinhas.Add(headerDelote);
                        continue;
                    case '3':
                        if (segmentoP == 'P')
                        {
                            var SegmentoP = SetFlagsLine(linha);
                            novasLinhas.Add(SegmentoP);
                            continue;
                        }

                        if (segmentoP == 'R')
                        {
                            var SegmentoR = ClearRange19To65(linha);
                            novasLinhas.Add(SegmentoR);
                            continue;
                        }
                        // Detail segments other than P and R, and record types without a case
                        // (such as lot and file trailers), fall through and are copied unchanged.
                        break;
                }

                novasLinhas.Add(linha);
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Runs for the Uniprime bank number routed through Bradesco with the CNAB 400 layout. Only
        /// detail and type 2 lines are rebuilt, and headers and trailers are copied without
        /// renumbering.
        /// </summary>
        void AlterarArquivoParaLayoutCnab400BancoUniprimeCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoUniprimeCorrespondenteBradesco(conta.NumeroBanco) || !LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            var indiceDetalhe = 0;
            var documentoDeCobranca = new DocumentoCobranca();
            // The instruction text is split into lines at "<br>" and "<b>", and each CRLF is
            // turned into a space. Example: "Multa 2%<br>Juros\r\n1%" gives ["Multa 2%", "Juros
            // 1%"]. A literal "|" in the text also splits it.
            var instrucaoBoletoStr = InstrucaoDeBoleto.Replace("<br>", "|").Replace("<b>", "|");
            instrucaoBoletoStr = instrucaoBoletoStr.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoletoStr.Split('|');

            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                var registroTipo = linha[0];

                switch (registroTipo)
                {
                    case '1':
                        // The document and indiceDetalhe go by reference, so the type 2 record
                        // that follows a detail is built with the index that this detail left
                        // behind.
                        var novaLinha1 = SetBankCode237(linha, ref documentoDeCobranca, ref
                            indiceDetalhe, instrucaoBoletoArray);
                        novasLinhas.Add(novaLinha1);
                        break;
                    case '2':
                        // BuildInstructionsLine takes indiceDetalhe by reference, so it can move
                        // the index that the next detail uses.
                        var novaLinha2 = BuildInstructionsLine(linha, ref indiceDetalhe);
                        novasLinhas.Add(novaLinha2);
                        break;
                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Runs for the Tokio Mitsubishi bank number routed through Bradesco with the CNAB 400
        /// layout. A carteira code adjusted to the BancoEmiteBoleto setting is written to the
        /// header and to every detail.
        /// </summary>
        void AlterarArquivoParaLayoutBancoTokioMitsubshiCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoTokioMitsubishCorrespondenteBradesco(conta.NumeroBanco) || !LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            var indiceDetalhe = 0;

            var codigoCarteira09 = CarteiraCodigo09;
            var codigoCarteira19 = CodigoDaCarteira19;
            var codigoCarteira = conta.CodigoCarteira;
            // "1" is sent when the bank emits the boleto and "3" otherwise, and it goes to every
            // detail line.
            var quemEmiteBoleto = BancoEmiteBoleto ? "1" : "3";

            //Caso o banco não emite boleto trocamos o código da carteira para deixar o arquivo compatível
            if (BancoEmiteBoleto)
            {
                if (codigoCarteira == codigoCarteira19)
                    codigoCarteira = codigoCarteira09;
            }
            else
            {
                if (codigoCarteira == codigoCarteira09)
                    codigoCarteira = codigoCarteira19;
            }
            
            var documentoDeCobranca = new DocumentoCobranca();
            var instrucaoBoletoStr = InstrucaoDeBoleto.Replace("<br>", "|").Replace("<b>", "|");
            instrucaoBoletoStr = instrucaoBoletoStr.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoletoStr.Split('|');

            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                var registroTipo = linha[0];

                switch (registroTipo)
                {
                    case '0':
                        // The header gets the account and the adjusted carteira, so header and
                        // details carry the same code.
                        var novaLinha0 = FillCodigoConvenio(linha, conta, codigoCarteira);
                        novasLinhas.Add(novaLinha0);
                        break;
                    case '1':
                        var novaLinha1 = FillCarteiraDocumento(linha, ref documentoDeCobranca, ref
                            indiceDetalhe, codigoCarteira, quemEmiteBoleto, instrucaoBoletoArray);
                        novasLinhas.Add(novaLinha1);
                        break;
                    case '2':
                        // indiceDetalhe and documentoDeCobranca are passed without ref here, so
                        // this call reads the values left by the last detail but cannot change
                        // what the next detail sees.
                        var novaLinha2 = BuildInstructionsRecord(linha, indiceDetalhe,
                            documentoDeCobranca);
                        novasLinhas.Add(novaLinha2);
                        break;
                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// The bank number must pass the Bradesco check, and the account name must equal "BANCO
        /// INDUSVAL SA" exactly, with a case-sensitive comparison. The layout, once trimmed, must
        /// be CNAB 400.
        /// </summary>
        void AlterarArquivoParaLayoutBancoIndusval(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoBradesco(conta.NumeroBanco) || !conta.NomeBanco.Equals("BANCO INDUSVAL SA")
                || !LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            
            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                // NoAccents runs on every line before the record type is read, so header and
                // trailer lines are also written with its changes.
                linha = linha.NoAccents();
                var registroTipo = linha[0];

                // Detail lines go to FormatLinhaBoleto and type 2 lines to ClearLinhaRange. No
                // line is renumbered or dropped.
                switch (registroTipo)
                {
                    case '1':
                        var linhaAlterada1 = FormatLinhaBoleto(linha);
                        novasLinhas.Add(linhaAlterada1);    
                        break;
                    case '2':
                        var linhaAlterada2 = ClearLinhaRange(linha);
                        novasLinhas.Add(linhaAlterada2);
                        break;
                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Runs for the CCB bank number with the CNAB 400 layout. Header, detail and type 2 lines
        /// are rewritten, and all other lines are copied.
        /// </summary>
        private void AlterarArquivoParaLayoutBancoCcb(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoCcb(conta.NumeroBanco) || !LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();

            var linhaDetalheAtual = 0;
            // FillMeusDados fills this dictionary from a detail line, and
            // ApplySecondAndThirdDiscounts reads it for the type 2 line that follows. Both get it
            // by reference, so it carries across lines.
            var meusDadoAtual = new Dictionary<string, string>();

            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                var registroTipo = linha[0];
                switch (registroTipo)
                {
                    case '0':
                        var novaLinha0 = SetCcbBrasilHeader(linha);
                        novasLinhas.Add(novaLinha0);
                        break;
                    case '1':
                        var novaLinha1 =
                            FillMeusDados(linha, ref meusDadoAtual);
                        novasLinhas.Add(novaLinha1);
                        break;
                    case '2':
                        var novaLinha2 = 
                            ApplySecondAndThirdDiscounts(linha, ref meusDadoAtual, ref linhaDetalheAtual);
                        novasLinhas.Add(novaLinha2);
                        break;
                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// All three must hold: the Pine bank number, the trimmed layout equal to CNAB 400, and the
        /// account name equal to "BANCO PINE S.A." exactly.
        /// </summary>
        private void AlterarArquivoParaLayoutBancoPineCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!(EhBancoPineBancoCorrespondenteBradesco(conta.NumeroBanco) && LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) 
                || !conta.NomeBanco.Equals("BANCO PINE S.A."))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            var indiceDetalhe = 0;
            var ultimoDocumento = new DocumentoCobranca();
            // The same splitting as in the Uniprime method: "<br>" and "<b>" separate instruction
            // lines, and each CRLF becomes a space.
            var instrucaoBoletoStr = InstrucaoDeBoleto.Replace("<br>", "|").Replace("<b>", "|");
            instrucaoBoletoStr = instrucaoBoletoStr.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoletoStr.Split('|');
            var gerarRegistro4NotaFiscal = false;
            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                var registroTipo = linha[0];
                switch (registroTipo)
                {
                    case '0':
                        // The header is rebuilt by ClearReservedArea and takes no part in the
                        // shared state.
                        var novaLinha0 = ClearReservedArea(linha);
                        novasLinhas.Add(novaLinha0);
                        break;
                    case '1':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var notaFiscal = BuildInvoiceRecord(ref ultimoDocumento,
                                ref novasLinhas, ref indiceDetalhe, instrucaoBoletoArray);
                            if (!string.IsNullOrEmpty(notaFiscal))
                                novasLinhas.Add(notaFiscal);
                        }

                        // BuildDetailRecord gets the output list by reference together with
                        // ultimoDocumento and indiceDetalhe, so the type 2 and trailer builders
                        // see the state it leaves.
                        var novaLinha1 = BuildDetailRecord(linha, ref ultimoDocumento,
                            ref novasLinhas, ref indiceDetalhe, instrucaoBoletoArray);
                        novasLinhas.Add(novaLinha1);
                        break;
                    case '2':
                        var novaLinha2 = BuildInstructionRecord(linha, ref ultimoDocumento,
                            ref indiceDetalhe, instrucaoBoletoArray);
                        novasLinhas.Add(novaLinha2);
                        break;
                    case '9':
                        if (gerarRegistro4NotaFiscal)
                        {
                            var notaFiscal = BuildInvoiceRecord(ref ultimoDocumento,
                                ref novasLinhas, ref indiceDetalhe, instrucaoBoletoArray);    
                            if (!string.IsNullOrEmpty(notaFiscal))
                                novasLinhas.Add(notaFiscal);
                        }

                        // The trailer builder gets the output list before the trailer itself is
                        // added, so a count taken inside it does not include the trailer.
                        var novaLinha9 = BuildTrailerRecord(linha, ref novasLinhas);
                        novasLinhas.Add(novaLinha9);
                        break;
                    default:
                        // Lines of other record types are renumbered to their 1-based output
                        // position, with no accent removal on this path.
                        linha = linha.InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString().PadLeft(6, '0'));
                        novasLinhas.Add(linha);
                        break;
                }
            }

            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// All four conditions must hold: the layout equal to CNAB 400 (not trimmed), the Bradesco
        /// bank number, carteira 09, and an account name that contains the Paulista name constant.
        /// </summary>
        private void AlterarArquivoParaLayoutBancoPaulistaCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            var condicaoParaAlterarOArquivo = LayoutDeCobranca.Equals(LayoutRemessaCnab400)
                && EhBancoBradesco(conta.NumeroBanco)
                && conta.CodigoCarteira.Equals(CarteiraCodigo09)
                && conta.NomeBanco.Contains(BancoPaulistaParaCorrespondenteBradesco);

            if (!condicaoParaAlterarOArquivo)
                return;

            // The file is read with the ANSI code page of the pt-BR culture, and written back with
            // the same one, so single-byte accented characters keep their encoding on the round
            // trip.
            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var novasLinhas = new List<string>();
            var ultimoDocumento = new DocumentoCobranca();
            // Only "<br>" separates instruction lines here. A "<b>" stays inside the text, unlike
            // in the Uniprime and Pine methods.
            var instrucaoBoletoStr = InstrucaoDeBoleto.Replace("<br>", "|");
            instrucaoBoletoStr = instrucaoBoletoStr.Replace("\r\n", " ");
            var instrucaoBoletoArray = instrucaoBoletoStr.Split('|');
            var indiceDetalhe = 0;
            foreach (var linha in linhasDeIntrucoes)
            {
                var registroTipo = linha[0];
                // There is no default branch, so records of any type other than 0, 1, 2 and 9 are
                // dropped from the output.
                switch (registroTipo)
                {
                    case '0':
                        var novaLinha0 = BuildHeaderRecord(linha, ref novasLinhas);
                        novasLinhas.Add(novaLinha0);
                        break;
                    case '1':
                        var novaLinha1 = BuildSacadoDetailRecord(linha, ref ultimoDocumento, 
                            ref novasLinhas, ref indiceDetalhe, instrucaoBoletoArray);
                        novasLinhas.Add(novaLinha1);
                        break;
                    case '2':
                        var novaLinha2 = BuildMessageRecord(linha, ref ultimoDocumento, 
                            ref novasLinhas, ref indiceDetalhe, instrucaoBoletoArray);
                        novasLinhas.Add(novaLinha2);
                        break;
                    case '9':
                        // The trailer goes through PassThroughLine, and the result is added as the
                        // last line.
                        var novaLinha9 = PassThroughLine(linha);
                        novasLinhas.Add(novaLinha9);
                        break;
                }
            }
            
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas,
                Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Returns the description of the first message whose type is Protestar and whose
        /// destination is Empresa or Custodia. Returns an empty string when no such message exists.
        /// </summary>
        string ObterInstrucaoDeProtesto(DocumentoCobranca documentoDeCobranca)
        {
            var tiposDeDestino = new List<DestinoMensagenEnum>()
            {DestinoMensagenEnum.Empresa, DestinoMensagenEnum.Custodia};
            var mensagemDeProtesto = 
                documentoDeCobranca.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Protestar && tiposDeDestino.Contains(x.DestinoEnum));

            return mensagemDeProtesto?.Descricao ?? string.Empty;
        }

        /// <summary>
        /// Joins the first Multa message and the first Juros message, each limited to Empresa or
        /// Custodia destinations, with the fine text first. Example: with a Multa "Multa 2%" and no
        /// Juros, the interpolation gives "Multa 2% ", and Trim returns "Multa 2%". With neither
        /// message, the result is an empty string.
        /// </summary>
        string ObterInstrucaoDeMultaEJuros(DocumentoCobranca documentoDeCobranca)
        {
            var tiposDeDestino = new List<DestinoMensagenEnum>()
                {DestinoMensagenEnum.Empresa, DestinoMensagenEnum.Custodia};
            var mensagemJuros = 
                documentoDeCobranca.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Juros 
                    && tiposDeDestino.Contains(x.DestinoEnum));
            
            var mensagemMulta = 
                documentoDeCobranca.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Multa 
                    && tiposDeDestino.Contains(x.DestinoEnum));

            var instrucaoMultaEJuros = $"{mensagemMulta?.Descricao} {mensagemJuros?.Descricao}";
            return instrucaoMultaEJuros.Trim();
        }

        /// <summary>
        /// Runs for the ParaSa bank number routed through Bradesco when the layout equals CNAB 400
        /// exactly. Type 2 lines are dropped, every kept line is renumbered, and detail lines get
        /// an NF-e key appended.
        /// </summary>
        private void AlterarArquivoParaIncluirChaveDeNfeParaOBancoParaSaCorrespondenteBradesco(
            IContaCorrente conta, string nomeDoArquivo)
        {
            if (!LayoutDeCobranca.Equals(LayoutRemessaCnab400)
                || !EhBancoParaSaCorrespondenteBradesco(conta.NumeroBanco))
                return;


            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            // contador counts detail lines seen so far and indexes DocumentosCobranca. The n-th
            // detail is therefore matched to the n-th document, and there must be at least as many
            // documents as detail lines.
            var contador = 0;
            foreach (string linha in linhasDeIntrucoes)
            {
                // Count before the Add, plus one, is the line's 1-based position. Example: after
                // header and one detail, the next kept line gets "000003".
                int linhaSequencial = novasLinhas.Count;
                string tipoDeRegistro = linha.Substring(0, 1);
                bool registro1 = tipoDeRegistro == "1";
                if (!registro1)
                {
                    // Type 2 records are dropped and use no number.
                    if ("2" != tipoDeRegistro)
                    {
                        linhaSequencial++;
                        string novaLinha1 = linha.InsertWithRemove(395, 400, linhaSequencial.ToString().PadLeft(6, '0'));
                        novasLinhas.Add(novaLinha1);
                    }
                    continue;
                }

                var documentoDeCobranca = this.DocumentosCobranca[contador];
                // Takes the key of the first invoice, passed through AddZerosTheLeft with 44. The
                // result is null when the document has no invoice or the invoice has no key.
                string chave44 = documentoDeCobranca.NotasFiscais
                    .FirstOrDefault()?.Chave?.AddZerosTheLeft(44);

                linhaSequencial++;
                string linha1 = linha.InsertWithRemove(395, 400, linhaSequencial.ToString().PadLeft(6, '0'));
                // The key is appended after the renumbered line, beyond position 400.
                // Concatenating a null string appends nothing, so a detail without a key keeps its
                // original length.
                string novaChaveNfe = linha1 + chave44;
                novasLinhas.Add(novaChaveNfe);
                contador++;
            }
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }
        
        /// <summary>
        /// All conditions must hold: the layout equal to CNAB 400, the Itaú bank number, carteira
        /// "109", and an account name that contains the Ixmevik name constant. Only detail lines
        /// are edited.
        /// </summary>
        private void AlterarArquivoParaIncluirDadosDeMultaParaBancoIxmevikCorrespondenteItau(
            IContaCorrente conta, string nomeDoArquivo)
        {
            var condicaoParaAlterarOArquivo = LayoutDeCobranca.Equals(LayoutRemessaCnab400)
                                              && EhBancoItau(conta.NumeroBanco)
                                              && conta.CodigoCarteira.Equals("109")
                                              && conta.NomeBanco.Contains(BancoIxmevikParaCorrespondenteItau);

            if (!condicaoParaAlterarOArquivo)
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            foreach (string linha in linhasDeIntrucoes)
            {

                char registroDetalhe = linha[0];
                bool registro1 = '1' == registroDetalhe;
                if (!registro1)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // BuildFineCode is called for each detail line, and its result is written to
                // positions 90 to 105.
                string valorDeJurosBase = BuildFineCode();
                string linha1 = linha.InsertWithRemove(90, 105, valorDeJurosBase);
                // Substring at 0-based index 73 with length 13 reads the same span as positions 74
                // to 86 given to InsertWithRemove. The number is trimmed and left-padded with
                // zeros. Example: "   12345     " becomes "0000000012345".
                string numeroTituloEncarteiradoStr = linha1.Substring(73, 13).Trim();
                linha1 = linha1.InsertWithRemove(74, 86, numeroTituloEncarteiradoStr.PadLeft(13, '0'));
                novasLinhas.Add(linha1);
            }
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Same rebuild as the ParaSa method, for the Obmelor bank number routed through Bradesco.
        /// Type 2 lines are dropped, every kept line is renumbered, and the n-th detail gets the
        /// key of the n-th document's first invoice appended.
        /// </summary>
        private void AlterarArquivoParaIncluirChaveDeNfeParaBancoObmelorCorrespondenteBradesco(
            IContaCorrente conta, string nomeDoArquivo)
        {
            if (!LayoutDeCobranca.Equals(LayoutRemessaCnab400)
                || !EhBancoObmelorCorrespondenteBradesco(conta.NumeroBanco))
                return;


            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            var contador = 0;
            foreach (string linha in linhasDeIntrucoes)
            {
                int linhaSequencial = novasLinhas.Count;
                string tipoDeRegistro = linha.Substring(0, 1);
                bool registro1 = tipoDeRegistro == "1";
                if (!registro1)
                {
                    if ("2" != tipoDeRegistro)
                    {
                        linhaSequencial++;
                        string novaLinha1 = linha.InsertWithRemove(395, 400, linhaSequencial.ToString().PadLeft(6, '0'));
                        novasLinhas.Add(novaLinha1);
                    }
                    continue;
                }

                var documentoDeCobranca = this.DocumentosCobranca[contador];
                string chave44 = documentoDeCobranca.NotasFiscais
                    .FirstOrDefault()?.Chave.AddZerosTheLeft(44);

                linhaSequencial++;
                string linha1 = linha.InsertWithRemove(395, 400, linhaSequencial.ToString().PadLeft(6, '0'));
                string novaChaveNfe = linha1 + chave44;
                novasLinhas.Add(novaChaveNfe);
                contador++;
            }
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// No layout check is made here. The file is rewritten when the bank number is Itaú, the
        /// carteira is "109" and the account name equals BancoDaycovalSa. Only detail lines change.
        /// </summary>
        private void AlterarArquivoParaOBancoDaycovalBancoCorrespondenteItau(
            IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoItau(conta.NumeroBanco) || !conta.CodigoCarteira.Equals("109") 
                                                || !conta.NomeBanco.Equals(BancoDaycovalSa))
                return;

            string[] linhasDeIntrucoes = System.IO.File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();
            string brancos = " ";
            var statusDoRegistro = '0';
            // The cedente name is made exactly 30 characters, padded on the right or cut, to fill
            // positions 352 to 381.
            var nomeDoCedente = conta.NomeCedente.PadRight(30, brancos.To<char>()).Substring(0, 30);
            for (int i = 0; i < linhasDeIntrucoes.Length; i++)
            {
                var linha = linhasDeIntrucoes[i];
                char registroDetalhe = linha[0];
                bool registro1 = '1' == registroDetalhe;
                if (!registro1)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // The value is read from the original line before any edit. Index 62 with length 8
                // covers positions 63 to 70, and it is copied to 76 to 83, which is also 8
                // positions.
                string uso = linha.Substring(62, 8);
                var novaLinha = linha.InsertWithRemove(76, 83, uso);
                // The order of edits matters only where ranges overlap, and these do not. Position
                // 108 gets "4", positions 84 to 107 get 24 spaces, 157 to 160 get "0000", 386 to
                // 391 get six spaces, and 394 gets "0".
                novaLinha = novaLinha.InsertWithRemove(108, 108, "4");
                novaLinha = novaLinha.InsertWithRemove(84, 107, brancos.PadRight(24));
                novaLinha = novaLinha.InsertWithRemove(157, 160, statusDoRegistro.ToString().PadRight(4, statusDoRegistro));
                novaLinha = novaLinha.InsertWithRemove(352, 381, nomeDoCedente);
                novaLinha = novaLinha.InsertWithRemove(386, 391, brancos.PadRight(6));
                novaLinha = novaLinha.InsertWithRemove(394, 394, 0.ToString());
                novasLinhas.Add(novaLinha);

            }
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Runs for the Ixmevik bank number routed through Bradesco, whatever the layout. The file
        /// is read as UTF-8, and only type 2 lines are changed.
        /// </summary>
        private void AlterarArquivoParaOBancoIxmevikBancoCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoIxmevikCorrespondenteBradesco(conta.NumeroBanco))
                return;
            List<string> linhasDoArquivo = System.IO.File.ReadAllLines(nomeDoArquivo, Encoding.UTF8).ToList();
            List<string> novasLinhas = new List<string>();
            foreach (string linha in linhasDoArquivo)
            {
                char tipoDeRegistro = linha[0];
                if (tipoDeRegistro != '2')
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // Positions 348 to 394 span 47 characters and are filled with 47 spaces. All other
                // lines keep their content.
                string novaLinha = linha.InsertWithRemove(348, 394, " ".PadRight(47));
                novasLinhas.Add(novaLinha);
            }
            System.IO.File.WriteAllLines(nomeDoArquivo, novasLinhas.ToArray());
        }
    }
}
