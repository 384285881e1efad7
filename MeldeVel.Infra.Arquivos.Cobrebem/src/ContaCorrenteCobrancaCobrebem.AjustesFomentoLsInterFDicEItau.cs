/*
 * Rewrites bank remittance files that are already on disk, in place, for specific correspondent
 * banks and layouts. Each method reads the whole file and walks its records by record-type
 * character. It then rewrites, drops or inserts lines and writes the result back over the same
 * path. CNAB400 detail records (type 1) are matched by position to the shared DocumentosCobranca
 * list: the n-th type-1 line uses the n-th document, so the file must have been generated from
 * that list in the same order. The Sifra and Itau methods also insert lines, so they rewrite every
 * line's six-digit sequence number to keep the numbering continuous.
 */
using CobreBemX;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Globalization;
using System.IO;
using System.Text;
using System;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca
    {
        /// <summary>
        /// Runs only when EhBancoNaFomentoMercantilCorrespondenteBradesco accepts the account's
        /// bank number. The file is read as UTF-8 and written back with the WriteAllLines default
        /// encoding, which is also UTF-8.
        /// </summary>
        private void AlterarArquivoParaOBancoNaFomentoMercantilBancoCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoNaFomentoMercantilCorrespondenteBradesco(conta.NumeroBanco))
                return;
            var linhas = File.ReadAllLines(nomeDoArquivo, Encoding.UTF8).ToList();
            var novasLinhas = new List<string>();
            int index = 0;
            // Every line is kept in order, and only header (0) and detail (1) records are
            // rewritten. The record type is read from the first character, so an empty line makes
            // Substring(0, 1) throw.
            foreach (var linha in linhas)
            {
                var tipoDoregistro = linha.Substring(0, 1).To<char>();

                var novaLinha = "";
                switch (tipoDoregistro)
                {
                    case '0':
                        novaLinha = ApplyFactoringIdentification(linha);
                        break;
                    case '1':
                        // index counts the type-1 records seen so far, so the file must not hold
                        // more detail lines than DocumentosCobranca holds documents, or the
                        // indexing runs past its end.
                        var documento = DocumentosCobranca[index];

                        novaLinha = FormatarLinhaRemessa(linha, documento);
                        index++;
                        break;
                    case '2':
                        novaLinha = linha;
                        break;
                    default:
                        novaLinha = linha;
                        break;
                }
                novasLinhas.Add(novaLinha);
            }
            File.WriteAllLines(nomeDoArquivo, novasLinhas.ToArray());
        }

        /// <summary>
        /// Runs only for the CNAB400 layout and the LsInter bank. The invoice key of each detail's
        /// document, taken from its first invoice through AddZerosTheLeft(44), is appended after
        /// the record's last character.
        /// </summary>
        private void AlterarArquivoParaOBancoLsInterBancoCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            var geraInformativoAposRemessaParaEsteBanco = LayoutDeCobranca.Equals(LayoutRemessaCnab400) && EhBancoLsInterCorrespondenteBradesco(conta.NumeroBanco);
            if (!geraInformativoAposRemessaParaEsteBanco)
                return;
            var remessaOriginal = File.ReadAllLines(nomeDoArquivo);
            var remessaListaInicial = new List<string>();
            var index = 0;
            for (var i=0; i < remessaOriginal.Length; i++)
            {
                var linha = remessaOriginal[i];
                var tipoDeRegistro = linha.Substring(0, 1);

                if (tipoDeRegistro == "1")
                {
                    var doc = DocumentosCobranca[index];
                    var nota = doc.NotasFiscais.FirstOrDefault();
                    // With no invoice, numeroNFe is null, and concatenating null adds nothing, so
                    // the detail and its type 2 record are written as they were.
                    var numeroNFe = nota != null ? nota.Chave.AddZerosTheLeft(44) : null;
                    var desc = linha + numeroNFe;
                    remessaListaInicial.Add(desc);
                    // When the next record is a type 2 record, it also receives the invoice key,
                    // and the original type 2 records are dropped in the else branch, so the pair
                    // is only written from here.
                    if (i + 1 < remessaOriginal.Length && remessaOriginal[i + 1].Substring(0, 1) == "2")
                    {
                        desc = remessaOriginal[i + 1] + numeroNFe;
                        remessaListaInicial.Add(desc);
                    }
                    // Advances only on detail records, keeping the n-th detail tied to the n-th
                    // document even when type 2 lines sit between details.
                    index++;
                }
                else if (tipoDeRegistro != "2")
                    remessaListaInicial.Add(linha);
            }
            File.WriteAllLines(nomeDoArquivo, remessaListaInicial);
        }

        /// <summary>
        /// Follows the same path as the LsInter method, but type 2 records are copied unchanged and
        /// never receive the invoice key.
        /// </summary>
        private void AlterarArquivoParaOBancoFDicCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            var geraInformativoAposRemessaParaEsteBanco = LayoutDeCobranca.Equals(LayoutRemessaCnab400) && EhBancoFdicCorrespondenteBradesco(conta.NumeroBanco);
            if (!geraInformativoAposRemessaParaEsteBanco)
                return;
            var remessaOriginal = File.ReadAllLines(nomeDoArquivo);
            var remessaListaInicial = new List<string>();
            var index = 0;
            for (var i = 0; i < remessaOriginal.Length; i++)
            {
                var linha = remessaOriginal[i];
                var tipoDeRegistro = linha.Substring(0, 1);

                if (tipoDeRegistro == "1")
                {
                    var doc = DocumentosCobranca[index];
                    var nota = doc.NotasFiscais.FirstOrDefault();
                    var numeroNFe = nota != null ? nota.Chave.AddZerosTheLeft(44) : null;
                    var desc = linha + numeroNFe;
                    remessaListaInicial.Add(desc);
                    index++;
                }
                else
                    remessaListaInicial.Add(linha);
            }
            File.WriteAllLines(nomeDoArquivo, remessaListaInicial);
        }

        /// <summary>
        /// Runs only for CNAB400 and the Sifra bank. Customer fields are written over fixed ranges
        /// of each detail, which is then followed by its type 2 record if present and one type 4
        /// line per invoice. All lines are renumbered at the end.
        /// </summary>
        private void AlterarArquivoParaOBancoSifraCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            var geraInformativoAposRemessaParaEsteBanco = LayoutDeCobranca.Equals(LayoutRemessaCnab400) && EhBancoSifraCorrespondenteBradesco(conta.NumeroBanco);
            if (!geraInformativoAposRemessaParaEsteBanco)
                return;
            var remessaOriginal = File.ReadAllLines(nomeDoArquivo);
            var remessaListaInicial = new List<string>();
            var index = 0;
            for (var i = 0; i < remessaOriginal.Length; i++)
            {
                var linha = remessaOriginal[i];
                var tipoDeRegistro = linha.Substring(0, 1);

                // Header, trailer and any type 2 record not directly after a detail are copied
                // with accents removed by NoAccents.
                if (tipoDeRegistro != "1")
                    remessaListaInicial.Add(linha.NoAccents());
                else
                {
                    var doc = DocumentosCobranca[index];
                    var telefone = " ";
                    // The phone comes from the custom field named Telefone1; without that field
                    // the value stays a single space, which the next padding turns into 25 blanks.
                    var campoTelefone = doc.MeusCampos.FirstOrDefault(c => c.Nome == "Telefone1");
                    if (campoTelefone != null)
                    {
                        telefone = campoTelefone.Valor.ToString().RemoveCharacter("(-)", "");
                    }
                    telefone = telefone.PadRight(25, ' ');
                    // Example with NumeroDocumento "12345_2": desc is built from "12345", the part
                    // before the first underscore, limited to 10 characters, and desc2 is "123452"
                    // padded right to "123452    ". Split always returns at least one element
                    // here, so FirstOrDefault yields the first part.
                    var desc = doc.NumeroDocumento.Split('_').FirstOrDefault().MaxLength(10).AddZerosTheLeft(10);
                    var desc2 = doc.NumeroDocumento.Replace("_", "").PadRight(10, ' ');
                    // Cidade and Uf are cut to 15 and 2 characters, filled by AddSpaceWhite to the
                    // same widths and upper-cased.
                    var desc3 = doc.Sacado.Cidade.MaxLength(15).AddSpaceWhite(15).ToUpper();
                    var desc4 = doc.Sacado.Uf.MaxLength(2).AddSpaceWhite(2).ToUpper();

                    // PadRight only fills and never cuts, so a NumeroControle longer than 25
                    // characters reaches InsertWithRemove whole.
                    var desc5 = doc.NumeroControle.PadRight(25, ' ');



                    // Each range matches its value's width counted inclusively: 38 to 62 is 25
                    // positions for the phone, 95 to 104 and 111 to 120 are 10, 335 to 349 is 15,
                    // 350 to 351 is 2 and 352 to 376 is 25.
                    linha = linha.InsertWithRemove(38, 62, telefone);
                    linha = linha.InsertWithRemove(95, 104, desc);
                    linha = linha.InsertWithRemove(111, 120, desc2);
                    linha = linha.InsertWithRemove(335, 349, desc3);
                    linha = linha.InsertWithRemove(350, 351, desc4);
                    linha = linha.InsertWithRemove(352, 376, desc5);

                    remessaListaInicial.Add(linha.NoAccents());

                    // Peeks at the next line. If it is the detail's type 2 record, it is copied
                    // here and consumed; otherwise i is stepped back so the outer loop still
                    // handles that line.
                    i++;
                    if (i < remessaOriginal.Length && remessaOriginal[i].Substring(0, 1) == "2")
                    {
                        linha = remessaOriginal[i];

                        remessaListaInicial.Add(linha.NoAccents());
                    }
                    else
                        i--;

                    // One 400-space template with '4' at position 1 is reused for every invoice.
                    // Each pass overwrites the key (2 to 45, 44 positions), status (46 to 47) and
                    // emission type (48 to 49) before adding the line. A document without invoices
                    // gets no type 4 line, and these lines skip NoAccents.
                    var linhaNfse = new string(' ',400);
                    linhaNfse = linhaNfse.InsertWithRemove(1, 1, "4");
                    foreach (var nota in doc.NotasFiscais)
                    {
                        linhaNfse = linhaNfse.InsertWithRemove(2, 45, nota.Chave.AddZerosTheLeft(44));
                        linhaNfse = linhaNfse.InsertWithRemove(46, 47, nota.StatusNota);
                        linhaNfse = linhaNfse.InsertWithRemove(48, 49, nota.TipoEmissao);

                        remessaListaInicial.Add(linhaNfse);
                    }
                    // The document index moves only after the detail, its type 2 record and its
                    // type 4 lines are all written.
                    index++;
                }
            }

            // Renumbering comes last because the inserted type 4 lines shift every later position.
            // The n-th output line gets n padded to six digits at 395 to 400, so the header
            // becomes 000001.
            var indiceLinha = 0;
            var renumeracaoDasLinhas = new List<string>();
            remessaListaInicial.ForEach(l =>
            {
                indiceLinha++;
                var novaLinha = l.InsertWithRemove(395, 400, indiceLinha.ToString().AddZerosTheLeft(6));
                renumeracaoDasLinhas.Add(novaLinha);
            });
            File.WriteAllLines(nomeDoArquivo, renumeracaoDasLinhas);
        }

        /// <summary>
        /// Adjusts a Bradesco CNAB240 file in place with no bank or layout check. File header (0),
        /// batch header (1) and segments P and R of detail type 3 are rewritten by their helpers,
        /// and every other line, trailers included, is copied unchanged.
        /// </summary>
        private void AlterarArquivoParaLayoutCnab240Bradesco(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novasLinhas = new List<string>();

            for (var i = 0; i < linhas.Length; i++)
            {
                var linha = linhas[i];
                // Index 7 is CNAB240 position 8, the record type, and index 13 is position 14, the
                // segment code. Both are read for every line, so a line shorter than 14 characters
                // throws.
                var tipoDeRegistro = linha[7];
                var segmento = linha[13];

                switch (tipoDeRegistro)
                {
                    case '0':
                        var novaLinhaHeaderArquivo = FormatarLinhaComConvenio(linha);
                        novasLinhas.Add(novaLinhaHeaderArquivo);
                        break;

                    case '1':
                        var novaLinhaHeaderLote = FormatarLinhaComCodigoBanco(linha);
                        novasLinhas.Add(novaLinhaHeaderLote);
                        break;

                    case '3':
                        switch (segmento)
                        {
                            case 'P':
                                var novaLinhaSegmentoP = AplicarBaixaNoRetorno(linha);
                                novasLinhas.Add(novaLinhaSegmentoP);
                                break;

                            case 'R':
                                var novaLinhaSegmentoR = DefinirTipoRegistroDois(linha);
                                novasLinhas.Add(novaLinhaSegmentoR);
                                break;
                            default:
                                novasLinhas.Add(linha);
                                break;
                        }
                        break;

                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }
            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void ItauAdicionarMensagem7NaRemessaParaFrenteDoBoleto(string nomeDoArquivo, IContaCorrente conta)
        {
            // The file is read and written with the pt-BR ANSI code page, so accented characters
            // round-trip in the same single-byte encoding.
            var remessaOriginal = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var linhasAcumuladasFinais = new List<string>();
            // Starts as 400 spaces and is replaced by the raw type 0 line when one is read. Agency
            // and account for each detail therefore come from the last header seen before it.
            var novaLinhaCabecalho = " ".PadRight(400, ' ');
            var index = 0;

            for (var i = 0; i < remessaOriginal.Length; i++)
            {
                var linha = remessaOriginal[i];

                var tipoDaLinha = linha[0];
                var ehDetalheTitulo = '1' == tipoDaLinha;
                var tamanhoLinhasAcumuladasFinais = linhasAcumuladasFinais.Count;

                // Type 7 lines already in the input are dropped, and each detail's two message
                // lines are rebuilt below, so the output holds only the freshly built ones.
                if (tipoDaLinha == '7')
                    continue;

                novaLinhaCabecalho = tipoDaLinha == '0' ? linha : novaLinhaCabecalho;

                if (!ehDetalheTitulo)
                {
                    //Outras linhas da remessa, Cabeçalho, Trailer e etc., aqui a linha tem que aumentar seu index de acordo
                    tamanhoLinhasAcumuladasFinais++;
                    var nLinha = linha.InsertWithRemove(395, 400, tamanhoLinhasAcumuladasFinais.ToString().PadLeft(6, '0'));
                    linhasAcumuladasFinais.Add(nLinha);
                }
                else
                {
                    tamanhoLinhasAcumuladasFinais++;
                    var novaLinhaMestre = linha.InsertWithRemove(395, 400, tamanhoLinhasAcumuladasFinais.ToString().PadLeft(6,'0') );

                    //Adiciona a linha mestre do boleto mestre primeiro e depois as 7's abaixo vão entrar em sequencia para funcionar no arquivo de remessa.
                    linhasAcumuladasFinais.Add(novaLinhaMestre);

                    //com base na linha mestre aqui adiciona as mensagem 7
                    var documentoDeCobranca = DocumentosCobranca[index];
                    // The helper appends to the same list, so the count read for the next line
                    // already includes its two lines.
                    AdicionarMensagem7FrenteBoletoItau(linhasAcumuladasFinais, novaLinhaMestre, novaLinhaCabecalho, documentoDeCobranca, conta);
                    index++;
                }
            }
            File.WriteAllLines(nomeDoArquivo, linhasAcumuladasFinais, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Builds two 400-character type 7 lines, the 7104 and then the 7107, for one detail and
        /// appends them after it. Each segment is assembled by AdicionarCampoNaNovaLinha and then
        /// passed back into itself with its total width and the flag set to true. The segments are
        /// then joined the same way into the full line.
        /// </summary>
        private void AdicionarMensagem7FrenteBoletoItau(
            List<string> novasLinhas, string novaLinhaMestre,
            string novaLinhaCabecalho, DocumentoCobranca documentoDeCobranca,
            IContaCorrente conta)
        {
            //Obtem as informações necessárias do cabeçalho de lote
            var agencia = novaLinhaCabecalho.Substring(26, 4);
            // Agency and account are read from the header. The six account characters starting at
            // index 32 become five digits, a dash and a check digit, so agency "1234" with
            // "567890" gives "1234/56789-0".
            var contaCorrente = novaLinhaCabecalho.Substring(32, 6);
            var agenciaContaCorrente = agencia + "/" + contaCorrente.Substring(0, 5) + "-" + contaCorrente.Substring(5, 1);

            var campos = documentoDeCobranca.CamposBoleto;

            // Values are looked up by name in the document's CamposBoleto. The first field of each
            // line is four wide, so OutrasInformacoes1 fills the three positions after the leading
            // '7'.
            var campoU_IB_Info01 = ObterValorDoCampo(campos, "U_IB_Info01");
            var campoU_IB_Info02 = ObterValorDoCampo(campos, "U_IB_Info02");
            var campoU_IB_Info03 = ObterValorDoCampo(campos, "U_IB_Info03");
            var campoU_IB_Info04 = ObterValorDoCampo(campos, "U_IB_Info04");
            var campoOutrasInformacoes1 = ObterValorDoCampo(campos, "OutrasInformacoes1");
            var campoNumeroDoDocumento = ObterValorDoCampo(campos, "NumeroDoDocumento");

            //Os registros 7 são apresentados de forma sequencial na remessa, primeiro o 7104 e depois o 7107


            //====================================================================================================================================
            //Detalhe comum das mensagens
            var carteira = novaLinhaMestre.Substring(83, 3); //Carteira
            // Count already includes the master line just added, so the 7104 line is numbered one
            // past the master and the 7107 two past it.
            var numeroDaLinha = novasLinhas.Count;
            //====================================================================================================================================

            //====================================================================================================================================
            //Monta 7104
            numeroDaLinha++;
            var novaLinha7104LayoutRemessa = string.Empty;
            var novaLinha7104CorpoMensagem = string.Empty;
            // Body widths add up to the 134 given in the closing call: 4 + 2 + 10 + 75 + 10 + 33.
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, $"7{campoOutrasInformacoes1}", 4, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, CodigoAcaoRemessaItauInclusao, 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, " ", 10, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, conta.NomeCedente, 75, false, preencherComZero: false);
            // In a custom date format the '/' is replaced by the current culture's date separator,
            // so the printed date depends on the thread culture.
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, documentoDeCobranca.DataVencimento.ToString("dd/MM/yyyy"), 10, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, " ", 33, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CorpoMensagem, novaLinha7104CorpoMensagem, 134, true, preencherComZero: false);

            var novaLinha7104CamposVariaveisMensagem = string.Empty;
            // Variable-field widths: 2 + 20 + 3 + 5 = 30.
            AdicionarCampoNaNovaLinha(ref novaLinha7104CamposVariaveisMensagem, "03", 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CamposVariaveisMensagem, " ", 20, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CamposVariaveisMensagem, carteira, 3, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CamposVariaveisMensagem, " ", 5, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104CamposVariaveisMensagem, novaLinha7104CamposVariaveisMensagem, 30, true, preencherComZero: false);

            var novaLinha7104FechamentoMensagem = string.Empty;
            // Closing widths: 2 + 28 + 20 + 50 = 100.
            AdicionarCampoNaNovaLinha(ref novaLinha7104FechamentoMensagem, "04", 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104FechamentoMensagem, " ", 28, false, preencherComZero: false);
            // N2 uses the current culture's grouping and decimal marks, so 1234.5 prints as
            // "1.234,50" under pt-BR and as "1,234.50" under the invariant culture.
            AdicionarCampoNaNovaLinha(ref novaLinha7104FechamentoMensagem, documentoDeCobranca.ValorDocumento.ToString("N2"), 20, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104FechamentoMensagem, agenciaContaCorrente, 50, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104FechamentoMensagem, novaLinha7104FechamentoMensagem, 100, true, preencherComZero: false);

            var linha7104QuebraLinha = string.Empty;
            // Widths 2 + 2 + 10 + 8 + 63 + 45 = 130, and the six-digit sequence appended after the
            // closing call makes this segment 136 wide.
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, "05", 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, " ", 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, documentoDeCobranca.DataDocumento.ToString("dd/MM/yyyy"), 10, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, " ", 8, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, campoNumeroDoDocumento, 63, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, documentoDeCobranca.ValorDocumento.ToString("N2"), 45, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, linha7104QuebraLinha, 130, true, preencherComZero: false);

            // This call passes no width, unlike the others. Because 134 + 30 + 100 + 136 = 400,
            // the sequence number lands at the end of the full line, in positions 395 to 400.
            AdicionarCampoNaNovaLinha(ref linha7104QuebraLinha, numeroDaLinha.ToString().PadLeft(6, '0'), preencherComZero: false);

            AdicionarCampoNaNovaLinha(ref novaLinha7104LayoutRemessa, novaLinha7104CorpoMensagem, 134, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104LayoutRemessa, novaLinha7104CamposVariaveisMensagem, 30, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104LayoutRemessa, novaLinha7104FechamentoMensagem, 100, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104LayoutRemessa, linha7104QuebraLinha, 136, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7104LayoutRemessa, novaLinha7104LayoutRemessa, 400, true, preencherComZero: false);
            novasLinhas.Add(novaLinha7104LayoutRemessa);
            //====================================================================================================================================

            //====================================================================================================================================
            //Monta 7107
            numeroDaLinha++;
            var novaLinhaLayoutRemes7107 = string.Empty;
            var novaLinha7107CorpoMensagem = string.Empty;
            // 7107 widths: body 4 + 2 + 6 + 122 = 134, variable fields 2 + 4 + 124 = 130, and
            // closing 2 + 128 = 130 plus the six-digit sequence for 136, again 400 in total.
            AdicionarCampoNaNovaLinha(ref novaLinha7107CorpoMensagem, $"7{campoOutrasInformacoes1}", 4, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CorpoMensagem, "07", 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CorpoMensagem, campoU_IB_Info01, 6, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CorpoMensagem, campoU_IB_Info02, 122, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CorpoMensagem, novaLinha7107CorpoMensagem, 134, true, preencherComZero: false);

            var novaLinha7107CamposVariaveisMensagem = string.Empty;
            AdicionarCampoNaNovaLinha(ref novaLinha7107CamposVariaveisMensagem, CarteiraCodigo09, 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CamposVariaveisMensagem, campoU_IB_Info03, 4, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CamposVariaveisMensagem, campoU_IB_Info04, 124, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107CamposVariaveisMensagem, novaLinha7107CamposVariaveisMensagem, 130, true, preencherComZero: false);

            var novaLinha7107FechamentoMensagem = string.Empty;
            AdicionarCampoNaNovaLinha(ref novaLinha7107FechamentoMensagem, "11", 2, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107FechamentoMensagem, " ", 128, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinha7107FechamentoMensagem, novaLinha7107FechamentoMensagem, 130, true, preencherComZero: false);
            // numeroDaLinha was raised once more above, so this line's number follows the 7104's
            // directly.
            AdicionarCampoNaNovaLinha(ref novaLinha7107FechamentoMensagem, numeroDaLinha.ToString().PadLeft(6, '0'), preencherComZero: false);

            AdicionarCampoNaNovaLinha(ref novaLinhaLayoutRemes7107, novaLinha7107CorpoMensagem, 134, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinhaLayoutRemes7107, novaLinha7107CamposVariaveisMensagem, 130, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinhaLayoutRemes7107, novaLinha7107FechamentoMensagem, 136, false, preencherComZero: false);
            AdicionarCampoNaNovaLinha(ref novaLinhaLayoutRemes7107, novaLinhaLayoutRemes7107, 400, true, preencherComZero: false);
            novasLinhas.Add(novaLinhaLayoutRemes7107);
            //====================================================================================================================================
        }

        /// <summary>
        /// Renumbers lines like ItauAdicionarMensagem7NaRemessaParaFrenteDoBoleto and hands each
        /// detail to AdicionarLinhasDeMensagemTipo7NaRemessa. It does not drop type 7 lines already
        /// in the input; they are kept and renumbered with the rest. No account is passed, and the
        /// file is read and written with the pt-BR ANSI code page.
        /// </summary>
        private void ItauAdicionaMensagemNaRemessaParaGeracaoDoBoletoCustomizadoModeloComNfse(string nomeDoArquivo)
        {
            var remessaOriginal = File.ReadAllLines(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
            var linhasAcumuladasFinais = new List<string>();
            var novaLinhaCabecalho = " ".PadRight(400, ' ');
            var index = 0;

            for (var i = 0; i < remessaOriginal.Length; i++)
            {
                var linha = remessaOriginal[i];

                var tipoDaLinha = linha[0];
                var ehDetalheTitulo = '1' == tipoDaLinha;
                var tamanhoLinhasAcumuladasFinais = linhasAcumuladasFinais.Count;

                novaLinhaCabecalho = tipoDaLinha == '0' ? linha : novaLinhaCabecalho;

                if (!ehDetalheTitulo)
                {
                    tamanhoLinhasAcumuladasFinais++;
                    var nLinha = linha.InsertWithRemove(395, 400, tamanhoLinhasAcumuladasFinais.ToString().PadLeft(6, '0'));
                    linhasAcumuladasFinais.Add(nLinha);
                }
                else
                {
                    tamanhoLinhasAcumuladasFinais++;
                    var novaLinhaMestre = linha.InsertWithRemove(395, 400, tamanhoLinhasAcumuladasFinais.ToString().PadLeft(6, '0'));
                    linhasAcumuladasFinais.Add(novaLinhaMestre);

                    //nova mensagem para documento de cobrança
                    var documentoDeCobranca = DocumentosCobranca[index];
                    // The helper receives the output list itself, so any lines it appends are
                    // counted when the next line is numbered, and the same document index rule
                    // applies: one document per detail, in order.
                    AdicionarLinhasDeMensagemTipo7NaRemessa(linhasAcumuladasFinais, novaLinhaMestre, novaLinhaCabecalho, documentoDeCobranca);
                    index++;
                }
            }

            File.WriteAllLines(nomeDoArquivo, linhasAcumuladasFinais, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }
    }
}
