/*
 * Rewrites remittance text files already written to disk so that they match particular banks,
 * mostly correspondents reached through Bradesco. Each method reads the whole file, rebuilds it
 * line by line according to the record type in the first character, and overwrites the same file.
 * The bank-specific methods first ask _contraService whether the layout and bank match, and return
 * without touching the file when they don't. Detail records are tied back to the account's
 * DocumentosCobranca through the nosso número, using the index from ObterPosicaoPorNossoNumero.
 * Extra values such as a phone number or an NF-e key come from each document's MeusDados
 * name/value list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using CobreBemX;
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// Runs only for CNAB 400 files of the Cifra correspondent. Each detail is rewritten in
        /// place, copied with its optional type-2 line, and followed by a new 400-character type-4
        /// record. Every line is then renumbered, because the added records shift the sequence.
        /// </summary>
        private void ChangeFilesIfCifraBank(ContractBank contract, ContaCorrente contaCorrente, string fileName)
        {
            var isCifraAndCnab = _contraService.IsCnab400(contract.LayoutRemittance)
                                 &&
                                 _contraService.IsCifraCorrespondenteBradesco(contaCorrente.NumeroBanco, contract);

            if (!isCifraAndCnab) return;

            var arquivo = File.ReadAllLines(fileName);

            var newLines = new List<string>();
            // The index maps each document's NossoNumero to its position in DocumentosCobranca. It
            // is built from the account and not from the file, so every detail in the file must
            // have a matching document.
            var nossoNumeroDict
                = ObterPosicaoPorNossoNumero(contaCorrente);

            for (var i = 0; i < arquivo.Length; i++)
            {
                var linhaArquivo = arquivo[i];

                //Header e Trailer nao precisam de alteracao
                var identificacaoRegistro = linhaArquivo.Substring(0, 1);
                // Lines other than type 1 are copied unchanged at this point. An empty line makes
                // Substring(0, 1) throw, so the file must not contain blank lines.
                if (identificacaoRegistro != "1")
                {
                    newLines.Add(linhaArquivo);
                    continue;
                }

                // The twelve characters at zero-based offsets 70–81 must equal a document's
                // NossoNumero exactly, including padding. Any mismatch stops the whole rewrite
                // with an exception that names the value.
                var nossoNumero = linhaArquivo.Substring(70, 12);
                int posicao;
                if (!nossoNumeroDict.TryGetValue(nossoNumero, out posicao))
                    throw new Exception(
                        $"Não foi encontrado boleto na remessa com o nosso número [{nossoNumero}] para substituição de valores do banco SIFRA.");

                var documentoCobranca = contaCorrente.DocumentosCobranca[posicao];

                // The default of a single space is padded to 25 blanks below, so a document
                // without a Telefone1 entry still fills the phone slot.
                var telefone1 = " ";

                for (var a = 0; a < documentoCobranca.MeusDados.Count; a++)
                {
                    IMeuDado meuDado = documentoCobranca.MeusDados[a];
                    // Only the first Telefone1 entry is used, because the loop breaks as soon as
                    // it finds one.
                    if (meuDado.Nome == "Telefone1")
                    {
                        telefone1 = meuDado.Valor.RemoveCharacter("(-)", "");
                        break;
                    }
                }

                // PadRight only lengthens the value, so a phone number longer than 25 characters
                // is not shortened here.
                telefone1 = telefone1.PadRight(25, ' ');
                // Only the part before the first underscore is kept, then limited and zero-filled
                // to ten characters. For example, NumeroDocumento "1234_5" gives "1234" before the
                // padding.
                string autorNumeroNota = documentoCobranca.NumeroDocumento.Split('_').FirstOrDefault()
                    .MaxLength(10)
                    .AddZerosTheLeft(10);
                // This value keeps both parts and drops the underscores, so "1234_5" becomes
                // "12345" padded with blanks to ten characters.
                string autorSemNumeroNota = documentoCobranca.NumeroDocumento.Replace("_", "").PadRight(10, ' ');
                String cidade = documentoCobranca.CidadeSacado.MaxLength(15).AddSpaceWhite(15).ToUpper();
                String estado = documentoCobranca.EstadoSacado.MaxLength(2).AddSpaceWhite(2).ToUpper();
                // NumeroControle is padded to 25 to fill the 352–376 slot of the detail.
                String tipoCobranca = documentoCobranca.NumeroControle.PadRight(25, ' ');

                //Telefone é obrigatória no Banco Sifra
                var changedLine = linhaArquivo.InsertWithRemove(38, 62, telefone1);

                // Both document-number forms are written into the detail after the phone. Each
                // call returns a new string, so the changes build up on changedLine.
                changedLine = changedLine.InsertWithRemove(95, 104, autorNumeroNota);
                changedLine = changedLine.InsertWithRemove(111, 120, autorSemNumeroNota);

                //Insere no segmento 1 a cidade e estado do sacado
                changedLine = changedLine.InsertWithRemove(335, 349, cidade);
                changedLine = changedLine.InsertWithRemove(350, 351, estado);
                changedLine = changedLine.InsertWithRemove(352, 376, tipoCobranca);

                newLines.Add(changedLine);

                i++;
                var possuiSegmentoListaNotaCredito = (i < arquivo.Length && arquivo[i].Substring(0, 1) == "2");
                if (possuiSegmentoListaNotaCredito)
                {
                    //Lista de Notas de Crédito
                    linhaArquivo = arquivo[i];
                    newLines.Add(linhaArquivo);
                }
                else
                {
                    i--;
                }

                //Linha nota fiscal eletrônica
                string newLineString = new string(' ', 400);
                // The record starts as 400 blanks with type "4" in its first position. Fields
                // whose MeusDados entry is missing stay blank.
                newLineString = newLineString.InsertWithRemove(1, 1, "4");

                // The entries are not checked for duplicates and the loop does not break, so a
                // later entry with the same name overwrites an earlier one. The key is zero-filled
                // to 44 characters.
                for (var a = 0; a < documentoCobranca.MeusDados.Count; a++)
                {
                    var meudado = documentoCobranca.MeusDados[a];
                    if (meudado.Nome == "CHAVE_DA_NOTA")
                    {
                        newLineString = newLineString.InsertWithRemove(2, 45, meudado.Valor.AddZerosTheLeft(44));
                    }
                    else if (meudado.Nome == "STATUS_DA_NOTA")
                    {
                        newLineString = newLineString.InsertWithRemove(46, 47, meudado.Valor);
                    }
                    else if (meudado.Nome == "TIPO_DA_NOTA")
                    {
                        newLineString = newLineString.InsertWithRemove(48, 49, meudado.Valor);
                    }
                }

                newLines.Add(newLineString);
            }

            // The counter starts at 1 and runs over header, details, type-2 and type-4 lines
            // alike. For example, the header becomes 000001, the first detail 000002 and its
            // type-4 record 000003.
            var indiceLinha = 0;
            var renumeracaoDasLinhas = new List<string>();
            newLines.ForEach(l =>
            {
                indiceLinha++;
                var renumeradoPara = l.InsertWithRemove(395, 400, indiceLinha.ToString().AddZerosTheLeft(6));
                renumeracaoDasLinhas.Add(renumeradoPara);
            });

            // The original file is replaced by the renumbered lines.
            File.WriteAllLines(fileName, renumeracaoDasLinhas);
        }

        /// <summary>
        /// Runs only for the NA Fomento Mercantil correspondent, with no layout check. The header
        /// and the details are rebuilt by the two helpers; type-2 and any other lines pass through
        /// unchanged.
        /// </summary>
        private void ChangeFilesIfNAFomentoMercantil(ContractBank contract, ContaCorrente contaCorrente,
            string fileName, BillOfExchangeHelper helper)
        {
            var isNafm = _contraService.IsNAFomentoMercantilCorrespondenteBradesco(contaCorrente.NumeroBanco,
                contract);
            if (!isNafm) return;

            // One BillOfExchange instance is created here and shared by every detail.
            // ObtemNovoRegistroTipoDetalhe reloads it with GetByKey for each line before building
            // that line's document.
            BillOfExchange boe = DbMeldeVel.CreateObject<BillOfExchange>();

            // The file is read explicitly as UTF-8. WriteAllLines without an encoding also writes
            // UTF-8, without a byte-order mark.
            var linhasNoArquivo = File.ReadAllLines(fileName, Encoding.UTF8).ToList();
            var newLines = new List<string>();
            foreach (var linha in linhasNoArquivo)
            {
                string newLine;
                switch (linha.Substring(0, 1).To<char>())
                {
                    case '0':
                        newLine = ObtemNovoRegistroTipoHeader(linha, contract);
                        break;
                    case '1':
                        newLine = ObtemNovoRegistroTipoDetalhe(linha, contract, contaCorrente, helper, boe);
                        break;
                    case '2':
                        newLine = linha;
                        break;
                    default:
                        newLine = linha;
                        break;
                }
                newLines.Add(newLine);
            }
            File.WriteAllLines(fileName, newLines.ToArray());
        }

        /// <summary>
        /// Every field is read from the incoming line before the single chain of writes at the end,
        /// because several values move to new positions. Reading after the writes would pick up
        /// already-replaced text. For example, the character at offset 92 goes to position 83, and
        /// the 25 characters at offset 37 go to 38–62.
        /// </summary>
        private string ObtemNovoRegistroTipoDetalhe(string newLine, ContractBank contract, ContaCorrente conta, BillOfExchangeHelper helper, BillOfExchange boe)
        {
            // The variable named zero holds one space, so every zero.PadLeft(n) below gives n
            // blanks.
            string zero = " ";
            string cod1 = 1.To<string>();
            // The two-character type at offset 218 is swapped: "02" becomes "01", and any other
            // value becomes "02". The same mapping is repeated for tipoInscricaoSacado.
            string cpfCnpjSacado = newLine.Substring(218, 2) == "02" ? "01" : "02";
            string n1Sacado = newLine.Substring(220, 14);
            string cpfCnpjAvalista = "0001";
            string cod0 = "0".PadLeft(2, '0');
            string arquivoCobrancaPareado = GetCodigoDoConvenio(contract);
            string branco8 = zero.PadLeft(8);
            // These 25 characters are also used as the BillOfExchange key. The document built from
            // that record supplies the address fields that fill positions 315–351.
            string documentoCobranca = newLine.Substring(37, 25);
            boe.GetByKey(documentoCobranca.To<int>());
            IDocumentoCobranca boleto =
                helper.GetDocumentoCobranca(contract, conta, boe, false);
            // GetNossoNumeroNoBanco reads offset 71 of the original line, before any rewriting.
            string nNossoNumero = GetNossoNumeroNoBanco(newLine, contract);
            string branco3 = zero.PadLeft(3);
            string emitirBoleto = newLine.Substring(92, 1);
            string especieTitulo = "001";
            // "0".PadLeft(8) gives seven spaces followed by "0", while zero8e below uses '0' as
            // the fill and gives "00000000".
            string zero8 = "0".PadLeft(8);
            string branco14 = zero.PadLeft(14);
            string identificacaoOcorrencia = "01";
            string numeroDocumento = newLine.Substring(110, 10).PadLeft(10, '0');
            string dataVencimento = newLine.Substring(120, 6);

            string instrucaoCobranca = newLine.Substring(126, 13);
            string zero8e = "0".PadLeft(8, '0');
            string codNomeCno = newLine.Substring(147, 2);
            string braco1 = zero.PadLeft(1);
            string dataMulta = newLine.Substring(150, 6);
            string moeda = "00";
            string tipoInscricaoAvalista = "00";
            string n1avalista = newLine.Substring(160, 13);
            string vencimentoAvalista = newLine.Substring(173, 6);
            string l1Avalista = newLine.Substring(179, 13);
            string brancoAvalista = zero.PadLeft(13);
            string vinculado = newLine.Substring(205, 13);
            string tipoInscricaoSacado = newLine.Substring(218, 2) == "02" ? "01" : "02";
            string numeroInscricaoSacado = newLine.Substring(220, 14);
            string numeroInscricaoSacador = newLine.Substring(234, 40);
            string imprimir = newLine.Substring(274, 40);
            // PadRight followed by Substring gives exactly the slot width: short values are padded
            // and long ones are cut. For example, "Centro" becomes "Centro" plus six blanks. The
            // CEP is padded with zeros instead of blanks.
            string bairroSacado = boleto.BairroSacado.PadRight(12).Substring(0, 12);
            string cepSacado = boleto.CepSacado.PadRight(8, '0').Substring(0, 8);
            string cidadeSacado = boleto.CidadeSacado.PadRight(15).Substring(0, 15);
            string prSacado = boleto.EstadoSacado.PadRight(2).Substring(0, 2);
            string livre = zero.PadLeft(18);
            string emMoedaDolarNaoNacional = "02";
            string numeroRepresentacao = "0".PadLeft(14, '0');
            string vencimentoRepresentacao = "0".PadLeft(6, '0');
            string percentualRepresentacao = "0".PadLeft(2, '0');
            string branco1a = zero.PadLeft(1);
            // The original six-character sequence at offset 394 is written back at 395–400, so
            // this rewrite keeps the line numbering.
            string codMensagem = newLine.Substring(394, 6);



            newLine = newLine
                .InsertWithRemove(1, 1, cod1)
                .InsertWithRemove(2, 3, cpfCnpjSacado)
                .InsertWithRemove(4, 17, n1Sacado)
                .InsertWithRemove(18, 21, cpfCnpjAvalista)
                .InsertWithRemove(22, 23, cod0)
                .InsertWithRemove(24, 29, arquivoCobrancaPareado)
                .InsertWithRemove(30, 37, branco8)
                .InsertWithRemove(38, 62, documentoCobranca)
                .InsertWithRemove(63, 79, nNossoNumero)
                .InsertWithRemove(80, 82, branco3)
                .InsertWithRemove(83, 83, emitirBoleto)
                .InsertWithRemove(84, 86, especieTitulo)
                .InsertWithRemove(87, 94, zero8)
                .InsertWithRemove(95, 108, branco14)
                .InsertWithRemove(109, 110, identificacaoOcorrencia)
                .InsertWithRemove(111, 120, numeroDocumento)
                .InsertWithRemove(121, 126, dataVencimento)
                .InsertWithRemove(127, 139, instrucaoCobranca)
                .InsertWithRemove(140, 147, zero8e)
                .InsertWithRemove(148, 149, codNomeCno)
                .InsertWithRemove(150, 150, braco1)
                .InsertWithRemove(151, 156, dataMulta)
                .InsertWithRemove(157, 158, moeda)
                .InsertWithRemove(159, 160, tipoInscricaoAvalista)
                .InsertWithRemove(161, 173, n1avalista)
                .InsertWithRemove(174, 179, vencimentoAvalista)
                .InsertWithRemove(180, 192, l1Avalista)
                .InsertWithRemove(193, 205, brancoAvalista)
                .InsertWithRemove(206, 218, vinculado)
                .InsertWithRemove(219, 220, tipoInscricaoSacado)
                .InsertWithRemove(221, 234, numeroInscricaoSacado)
                .InsertWithRemove(235, 274, numeroInscricaoSacador)
                .InsertWithRemove(275, 314, imprimir)
                .InsertWithRemove(315, 326, bairroSacado)
                .InsertWithRemove(327, 334, cepSacado)
                .InsertWithRemove(335, 349, cidadeSacado)
                .InsertWithRemove(350, 351, prSacado)
                .InsertWithRemove(352, 369, livre)
                .InsertWithRemove(370, 371, emMoedaDolarNaoNacional)
                .InsertWithRemove(372, 385, numeroRepresentacao)
                .InsertWithRemove(386, 391, vencimentoRepresentacao)
                .InsertWithRemove(392, 393, percentualRepresentacao)
                .InsertWithRemove(394, 394, branco1a)
                .InsertWithRemove(395, 400, codMensagem);

            // The whole rebuilt line is passed through NoAccents before it is returned.
            return newLine.NoAccents();
        }

        /// <summary>
        /// When the bank issues the boleto itself, twelve zeros are written. Otherwise the eleven
        /// characters at offset 71 are zero-filled to twelve, for example "12345678901" becomes
        /// "012345678901". Either way the value is padded with blanks to the 17-character slot.
        /// </summary>
        private static string GetNossoNumeroNoBanco(string newLine, ContractBank contract)
        {
            return contract.BankEmitBillOfExchange
                ? 0.ToString().PadLeft(12, '0').PadRight(17)
                : newLine.Substring(71, 11).PadLeft(12, '0').PadRight(17);
        }

        private static string GetCodigoDoConvenio(ContractBank contract)
        {
            // Returns the last six characters of TransferorCode, for example "0012345678" gives
            // "345678". A code shorter than six characters makes the start index negative, and
            // Substring throws.
            return contract.TransferorCode.Substring(contract.TransferorCode.Length - 6, 6);
        }

        /// <summary>
        /// Rewrites the type-0 header with fixed texts: "FATURIZACAO" and "NAFM" padded to 15,
        /// "0001", "00", the six-digit agreement code, a "V.1.8" marker and 280 blanks at 101–380.
        /// Positions not listed keep the original header's content.
        /// </summary>
        private string ObtemNovoRegistroTipoHeader(string newline, ContractBank contract)
        {
            string zero = " ";
            string faturizacao = "FATURIZACAO".PadRight(15, zero.To<char>());
            string cod1 = 0.To<string>().PadLeft(2, '0');
            string braco8 = zero.PadLeft(8);
            string branco280 = zero.PadLeft(280);
            string nafm = "NAFM".PadRight(15, zero.To<char>());
            string arquivoCobrancaPareado = GetCodigoDoConvenio(contract);
            // The seven characters at offset 110 are zero-filled to nine and written at 386–394.
            // For example, "1234567" becomes "001234567".
            string mensagenId = newline.Substring(110, 7).PadLeft(9, '0');

             newline = newline
                .InsertWithRemove(12, 26, faturizacao)
                .InsertWithRemove(27, 30, 1.To<string>().PadLeft(4, '0'))
                .InsertWithRemove(31, 32, cod1)
                .InsertWithRemove(33, 38, arquivoCobrancaPareado)
                .InsertWithRemove(39, 46, braco8)
                .InsertWithRemove(77, 79, "999")
            .InsertWithRemove(80, 94, nafm)
            .InsertWithRemove(101, 380, branco280)
            .InsertWithRemove(381, 385, "V.1.8")
            .InsertWithRemove(386, 394, mensagenId);

           
                 return newline;
        }

        /// <summary>
        /// Runs only for CNAB 400 files of the FDIC correspondent. Each type-1 line gets a
        /// 44-character NF-e key appended after its existing text, or 44 blanks when the document
        /// has no CHAVE_DA_NOTA. All other lines, including type 2, are copied unchanged and
        /// nothing is renumbered.
        /// </summary>
        private void ChangeFilesIfFDicBank(ContractBank contract, ContaCorrente contaCorrente, string fileName)
        {
            var isFDIfAndCnab = _contraService.IsCnab400(contract.LayoutRemittance)
                                &&
                                _contraService.IsFdicCorrespondenteBradesco(contaCorrente.NumeroBanco, contract);

            if (!isFDIfAndCnab) return;

            var arquivo = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var nossoNumeroDict
                = ObterPosicaoPorNossoNumero(contaCorrente);

            for (var i = 0; i < arquivo.Length; i++)
            {
                var linhaArquivo = arquivo[i];

                //Header e Trailer nao precisam de alteracao
                var identificacaoRegistro = linhaArquivo.Substring(0, 1);
                if (identificacaoRegistro != "1")
                {
                    newLines.Add(linhaArquivo);
                    continue;
                }

                var nossoNumero = linhaArquivo.Substring(70, 12);
                int posicao;
                if (!nossoNumeroDict.TryGetValue(nossoNumero, out posicao))
                    throw new Exception(
                        $"Não foi encontrado boleto na remessa com o nosso número [{nossoNumero}] para substituição de valores do banco FDIC.");

                var documentoCobranca = contaCorrente.DocumentosCobranca[posicao];

                var change = new string(' ', 44);

                for (var a = 0; a < documentoCobranca.MeusDados.Count; a++)
                {
                    var meudado = documentoCobranca.MeusDados[a];
                    if (meudado.Nome == "CHAVE_DA_NOTA")
                    {
                        // The loop does not break, so if CHAVE_DA_NOTA occurs more than once, the
                        // last value wins.
                        change = meudado.Valor.AddZerosTheLeft(44);
                    }
                }

                // The key is appended rather than inserted, so detail lines end up 44 characters
                // longer than the other lines.
                var newLine = linhaArquivo + change;
                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Works like the FDIC method, but a type-2 line that directly follows a detail also gets
        /// the key appended. Lines are not renumbered.
        /// </summary>
        private void ChangeFilesIfLsInterBank(ContractBank contract, ContaCorrente contaCorrente, string fileName)
        {
            var isLsInterBankAndCnab = _contraService.IsCnab400(contract.LayoutRemittance)
                                &&
                                _contraService.IsLsInterbankCorrespondenteBradesco(contaCorrente.NumeroBanco, contract);

            if (!isLsInterBankAndCnab) return;

            var arquivo = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var nossoNumeroDict = ObterPosicaoPorNossoNumero(contaCorrente);

            for (var i = 0; i < arquivo.Length; i++)
            {
                var linhaArquivo = arquivo[i];

                //Header and Trailer does not need adjustment
                var identificacaoRegistro = linhaArquivo.Substring(0, 1);
                if (identificacaoRegistro == "1")
                {
                    string nossoNumero = linhaArquivo.Substring(70, 12);
                    int posicao;
                    if (!nossoNumeroDict.TryGetValue(nossoNumero, out posicao))
                        throw new Exception(
                            $"Não foi encontrado boleto na remessa com o nosso número [{nossoNumero}] para substituição de valores do banco FDIC.");

                    var documentoCobranca = contaCorrente.DocumentosCobranca[posicao];
                    var change = new string(' ', 44);

                    for (var a = 0; a < documentoCobranca.MeusDados.Count; a++)
                    {
                        var meudado = documentoCobranca.MeusDados[a];
                        if (meudado.Nome == "CHAVE_DA_NOTA")
                        {
                            change = meudado.Valor.AddZerosTheLeft(44);
                        }
                    }
                    var newLine = linhaArquivo + change;
                    newLines.Add(newLine);
                    // A type-2 line after a detail gets the same key appended and is written right
                    // after it. Type-2 lines are skipped when they appear on their own, so they
                    // are not written twice.
                    if (i + 1 < arquivo.Length && arquivo[i + 1].Substring(0, 1) == "2")
                    {
                        // The type-2 line is read from the original array and not through the loop
                        // variable. When the loop reaches it next, the type-2 branch leaves it
                        // out.
                        newLine = arquivo[i + 1] + change;
                        newLines.Add(newLine);
                    }
                }
                else if (identificacaoRegistro != "2")
                {
                    // Header, trailer and any type other than 1 or 2 are copied unchanged.
                    newLines.Add(linhaArquivo);
                }
            }
            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Runs only for CNAB 400 files of the Obmelor correspondent. Type-2 lines are dropped, the
        /// remaining lines are renumbered to close the gap, and each detail gets the 44-character
        /// NF-e key appended.
        /// </summary>
        private void AlterarArquivoParaIncluirChaveDeNfeParaBancoObmelorCorrespondenteBradesco(ContractBank contract,
            ContaCorrente contaCorrente, string fileName)
        {
            var isObmelorAndCnab = _contraService.IsCnab400(contract.LayoutRemittance)
                                  && _contraService.IsObmelorBancoCorrespondenteBradesco(contaCorrente.NumeroBanco,
                                      contract);
            if (!isObmelorAndCnab) return;

            var originalLines = File.ReadAllLines(fileName);
            var newLines = new List<string>();
            var nossoNumeroDict = ObterPosicaoPorNossoNumero(contaCorrente);

            foreach (var linhaArquivo in originalLines)
            {
                // The sequence is one more than the number of lines kept so far. For example,
                // header 000001 and detail 000002, then after a dropped type-2 line the trailer
                // gets 000003.
                var totalDeLinhas = newLines.Count;
                var identificacaoRegistro = linhaArquivo.Substring(0, 1);
                if (identificacaoRegistro == "1")
                {
                    string nossoNumero = linhaArquivo.Substring(70, 12);
                    int posicao;
                    if (!nossoNumeroDict.TryGetValue(nossoNumero, out posicao))
                        throw new Exception(
                            $"Não foi encontrado boleto na remessa com o nosso número [{nossoNumero}] para substituição de valores do banco OBMELOR.");

                    var documentoCobranca = contaCorrente.DocumentosCobranca[posicao];
                    var change = new string(' ', 44);
                    for (var a = 0; a < documentoCobranca.MeusDados.Count; a++)
                    {
                        var meudado = documentoCobranca.MeusDados[a];
                        if (meudado.Nome == "CHAVE_DA_NOTA")
                        {
                            change = meudado.Valor.AddZerosTheLeft(44);
                        }
                    }

                    totalDeLinhas++;
                    // The sequence is written before the key is appended, so the number stays at
                    // 395–400 and the key follows it.
                    var novaLinha = linhaArquivo.InsertWithRemove(395, 400, totalDeLinhas.ToString().PadLeft(6, '0'));

                    var newLine = novaLinha + change;
                    newLines.Add(newLine);
                }
                else if ("2" != identificacaoRegistro)
                {
                    totalDeLinhas++;
                    var novaLinha = linhaArquivo.InsertWithRemove(395, 400, totalDeLinhas.ToString().PadLeft(6, '0'));
                    newLines.Add(novaLinha);
                }
            }

            File.WriteAllLines(fileName, newLines);
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated NossoNumero, and on a null NossoNumero. Every
        /// document in the account must therefore have a distinct, non-null value.
        /// </summary>
        private static Dictionary<string, int> ObterPosicaoPorNossoNumero(ContaCorrente contaCorrente)
        {
            var nossoNumeroDict = new Dictionary<string, int>();

            for (var i = 0; i < contaCorrente.DocumentosCobranca.Count; i++)
            {
                IDocumentoCobranca doc = contaCorrente.DocumentosCobranca[i];
                nossoNumeroDict.Add(doc.NossoNumero, i);
            }

            return nossoNumeroDict;
        }

        /// <summary>
        /// Any line whose characters at offsets 1–16 are all zeros gets the contract's
        /// drawer/guarantor type and CPF/CNPJ written into positions 2–17. Other lines are kept as
        /// they are. Every line needs at least 17 characters, or Substring throws.
        /// </summary>
        private void CorrigirErroCnpfCpfQuandoForTorneVio(string fileName, ContractBank contract)
        {
            var linhasNoArquivo = File.ReadAllLines(fileName).ToList();
            var newLines = new List<string>();
            foreach (var linha in linhasNoArquivo)
            {
                var newLine = linha;
                var nossoNumero = newLine.Substring(1, 16);

                if (nossoNumero != "0000000000000000")
                {
                    newLines.Add(newLine);
                    continue;
                }

                // The document number is zero-filled to 14 digits after the characters passed to
                // RemoveCharacter are stripped. The type id is zero-filled to two digits, for
                // example 2 becomes "02".
                var cpfcnpfemissor = contract
                    .DrawerGuarantorCnpjCpf
                    .RemoveCharacter(".-/", "")
                    .AddZerosTheLeft(14);

                var tipodocemissor = contract.DrawerGuarantorCnpjCpfTypeId.ToString().AddZerosTheLeft(2);

                newLine = newLine
                    .InsertWithRemove(2, 3, tipodocemissor)
                    .InsertWithRemove(4, 17, cpfcnpfemissor);

                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines.ToArray());
        }

        private static void FixCobrancaSpecialChar(string fileName)
        {
            //Proposta 27477335, o campo cobranca eh diferente do acentuado.
            var text = File.ReadAllText(fileName);
            // Both replacements target the same word written with a different non-ASCII character,
            // and turn it into plain "COBRANCA".
            var changed = text.Replace("COBRAN�A", "COBRANCA");
            changed = changed.Replace("COBRAN�A", "COBRANCA");
            // The file is rewritten only when something was replaced, so a file without these
            // words is not rewritten at all.
            if (changed == text) return;
            File.WriteAllText(fileName, changed);
        }

        /// <summary>
        /// On segment P lines ('P' at zero-based index 13) where index 57 holds '4', that character
        /// is changed to '5'. The length check keeps shorter lines from throwing on the index.
        /// </summary>
        private void SetTipoCobrancaNormalForSantander(string fileName)
        {
            var newLines = new List<string>();

            var linhasNoArquivo = File.ReadAllLines(fileName).ToList();
            foreach (var linha in linhasNoArquivo)
            {
                var newLine = linha;
                // Debug.Print calls are compiled only in DEBUG builds and have no effect on the
                // written file.
                System.Diagnostics.Debug.Print(newLine);

                if (linha.Length > 58 && linha[13] == 'P' && linha[57] == '4')
                    newLine = newLine.InsertWithRemove(58, 58, "5");

                System.Diagnostics.Debug.Print(newLine);

                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines.ToArray());
        }

        /// <summary>
        /// EM CNAB 240 SE O CAMPO 118 (118) COLOCAR 2 TEM QUE ALTERAR A TAXA DE MULTA
        /// EM CNAB 400 SE O CAMPO 118 (390) COLOCAR 1 TEM QUE ALTERAR A TAXA DE MULTA
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="contractBank"></param>
        private void SetCodigoJurosMoraDeveSerPorTaxaMensal(string fileName, ContractBank contractBank)
        {
            var newLines = new List<string>();

            var linhasNoArquivo = File.ReadAllLines(fileName).ToList();
            foreach (var linha in linhasNoArquivo)
            {
                var newLine = linha;
                System.Diagnostics.Debug.Print(newLine);

                // The check reads zero-based index 117, and the rewrite targets position 118 in
                // InsertWithRemove's numbering, which is the same character.
                if (linha.Length > 118 && linha[13] == 'P' && linha[117] == '1')
                {
                    newLine = newLine.InsertWithRemove(118, 118, "2");
                    // The rate is formatted with five decimals and both separators are stripped,
                    // so the result does not depend on culture. For example, 1.5 gives "1.50000",
                    // then "150000", then "000000000150000". Values longer than 15 characters keep
                    // their leftmost 15.
                    var newMoraJurosFormatted =
                        contractBank.Interest.ToString("N5").Replace(",", "").Replace(".", "")
                        .PadLeft(15, '0').Substring(0, 15);

                    newLine = newLine.InsertWithRemove(127, 141, newMoraJurosFormatted);
                }
                System.Diagnostics.Debug.Print(newLine);

                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines.ToArray());
        }

        /// <summary>
        /// Every segment P line gets "32" at positions 107–108. There is no length check, so each
        /// line must have at least 14 characters for the index test.
        /// </summary>
        private void CorrigirCodigoDeBoletoDePropostaSantanderCnab240(string fileName)
        {
            var newLines = new List<string>();

            var linhasNoArquivo = File.ReadAllLines(fileName).ToList();
            foreach (var linha in linhasNoArquivo)
            {
                var newLine = linha;

                if (linha[13] == 'P')
                    newLine = newLine.InsertWithRemove(107, 108, "32");

                newLines.Add(newLine);
            }

            File.WriteAllLines(fileName, newLines.ToArray());
        }
    }
}
