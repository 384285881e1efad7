/*
 * Prepares and repairs bank return files for a collection checking account, and writes the
 * remittance file. CarregarArquivoSeNecessario fills the shared field _linhasDoArquivoDeRetorno
 * with the raw return-file lines, but only for certain bank and layout combinations.
 * AtualizarNossoNumeroENumeroDeControle... and ObterNossoNumeroDoArquivo then read that field,
 * matching a detail line by fixed columns and copying identifiers out of it. The Corrigir...
 * methods rewrite the return file in place so it can be read, some of them keeping a backup first.
 * GeraArquivoDeRemessa writes the remittance file and then corrects it, so those two steps must
 * stay in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CobreBemX;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca
    {
        /// <summary>
        /// Copies the control number and the nosso número from the loaded return line into the new
        /// occurrence. It depends on _linhasDoArquivoDeRetorno having been filled by
        /// CarregarArquivoSeNecessario for the same file.
        /// </summary>
        private void AtualizarNossoNumeroENumeroDeControleBancoPaulistaCorrespondenteBradesco(OcorrenciaCobranca novaOcorrencia, IOcorrenciaCobranca occr, IContaCorrente conta)
        {
            // Runs only for CNAB400 Bradesco accounts whose bank name contains the Paulista
            // constant, or when the correspondent is Daycoval; in every other case the occurrence
            // is left untouched.
            var deveAtualizarInformacoes = LayoutDeRetorno.Equals(LayoutRemessaCnab400) &&
                EhBancoBradesco(conta.NumeroBanco) &&
                (conta.NomeBanco.Contains(BancoPaulistaParaCorrespondenteBradesco) ||
                CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.Daycoval);

            if (!deveAtualizarInformacoes) return;
            
            // Matches on 0-based index 116, length 10 (columns 117 to 126), against the document
            // number; for example, "12345" padded with spaces matches NumeroDocumento "12345".
            // Only the first matching line counts, and every scanned line must be at least 126
            // characters long.
            var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(116, 10).Trim() == occr.NumeroDocumento);
            if (linhaDetalhe == null) return;
            // Columns 38 to 58 hold the control number and columns 59 to 70 hold the nosso número;
            // both are trimmed before they are stored.
            novaOcorrencia.NumeroControle = linhaDetalhe.Substring(37, 21).Trim();
            novaOcorrencia.NossoNumero = linhaDetalhe.Substring(58, 12).Trim();
        }
        /// <summary>
        /// Picks the nosso número from a chain of bank-specific cases, and the first case that
        /// matches wins. Most cases look up the loaded return line and fall back to
        /// occr.NossoNumero when no line matches; the Caixa case returns an empty string instead.
        /// </summary>
        private string ObterNossoNumeroDoArquivo(IOcorrenciaCobranca occr, IContaCorrente conta)
        {
            var ehBancoPaulistaCorrespondenteBradesco = LayoutDeRetorno.Equals(LayoutRemessaCnab400) &&
                EhBancoBradesco(conta.NumeroBanco) &&
                conta.CodigoCarteira.Equals(CarteiraCodigo09)
                && conta.NomeBanco.Contains(BancoPaulistaParaCorrespondenteBradesco);

            var ehBancoDaycovalCorrespondeBradesco = LayoutDeRetorno.Equals(LayoutRemessaCnab400) &&
               EhBancoBradesco(conta.NumeroBanco) && conta.CodigoCarteira.Equals(CodigoDaCarteira19) &&
               conta.NomeBanco.Contains(BancoDaycovalSa);

            if (ehBancoPaulistaCorrespondenteBradesco)
            {
                var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(116, 10).Trim() == occr.NumeroDocumento);
                // Unlike the update method above, the 12 characters taken from columns 59 to 70
                // are not trimmed here.
                return !string.IsNullOrEmpty(linhaDetalhe) ? linhaDetalhe.Substring(58, 12) : occr.NossoNumero;
            }
            if (ehBancoDaycovalCorrespondeBradesco)
            {
                var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault
                    (
                        x => x.Substring(116, 10).Trim() == occr.NumeroDocumento
                    );
                // The Daycoval carteira 19 case reads 13 characters from columns 95 to 107 and
                // trims them.
                return string.IsNullOrEmpty(linhaDetalhe) ? occr.NossoNumero : linhaDetalhe.Substring(94, 13).Trim();
            }
            if (EhBancoSantander(conta.NumeroBanco))
            {
                // Santander needs no file lookup; the value is only left-padded to 13 digits, so
                // "4567" becomes "0000000004567".
                return occr.NossoNumero.PadLeft(13, '0');
            }
            if (EhBancoItau(conta.NumeroBanco) && (conta.NomeBanco.Contains(BancoIxmevikParaCorrespondenteItau) || conta.NomeBanco.Contains(BancoFibraParaCorrespondenteItau)))
            {
                // Ixmevik and Fibra lines are matched by control number (columns 38 to 62), not by
                // document number.
                var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(37, 25).Trim() == occr.NumeroControle);
                // Returns columns 95 to 107 untrimmed.
                return !string.IsNullOrEmpty(linhaDetalhe) ? linhaDetalhe.Substring(94, 13) : occr.NossoNumero;
            }
            if (EhBancoBradesco(conta.NumeroBanco) &&
                LayoutDeRetorno.Equals(LayoutRemessaFebraban240) &&
                CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.Bradesco)
            {
                // In the FEBRABAN 240 Bradesco case, columns 106 to 130 hold the control number
                // and columns 46 to 57 hold the returned nosso número.
                var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault
                    (
                        x => x.Substring(105, 25).Trim() == occr.NumeroControle
                    );
                return !string.IsNullOrEmpty(linhaDetalhe) ? linhaDetalhe.Substring(45, 12) : occr.NossoNumero;
            }
            if (EhBancoFibra(conta.NumeroBanco) && LayoutDeRetorno.Equals(LayoutRemessaCnab400))
            {
                string numeroDeControle = occr.NumeroControle;
                var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(37, 25).Trim() == numeroDeControle);
                // Fibra CNAB400 lines also match on columns 38 to 62, but the nosso número comes
                // from columns 63 to 74 and is trimmed.
                return !string.IsNullOrEmpty(linhaDetalhe) ? linhaDetalhe.Substring(62, 12).Trim() : occr.NossoNumero;
            }
            // The layout name is upper-cased before the comparison, so "sigcb400" is accepted
            // here.
            if (EhBancoCaixa(conta.NumeroBanco) &&
                LayoutDeRetorno.ToUpper().Equals("SIGCB400") &&
                conta.CodigoCarteira.Equals(CodigoDaCarteiraSig14))
            {
                var linhaDetalhe = _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(31, 25).Trim() == occr.NumeroControle);
                // The two characters at columns 57 and 58 are prefixed to the occurrence's own
                // nosso número. When no line matches, the result is an empty string rather than
                // the fallback.
                return !string.IsNullOrEmpty(linhaDetalhe) ? linhaDetalhe.Substring(56, 2) + occr.NossoNumero : "";
            }
            return occr.NossoNumero;
        }
        /// <summary>
        /// Reads the whole return file into _linhasDoArquivoDeRetorno when the account matches one
        /// of the listed bank and layout combinations. Every branch does the same read, so the
        /// chain only decides whether the read happens; when no branch applies, the field keeps
        /// whatever it held before.
        /// </summary>
        private void CarregarArquivoSeNecessario(IContaCorrente conta, string nomeDoArquivo)
        {
            // Count is compared with a decimal zero; an account with no collection occurrences
            // never triggers a read.
            if (conta.OcorrenciasCobranca.Count == 0M) return;
            if (EhBancoSantander(conta.NumeroBanco) && LayoutDeRetorno.Equals(LayoutRemessaCnab400))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (ContabilizarPelaContaBancariaDoRetorno && EhBancoSantander(conta.NumeroBanco))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (EhBancoItau(conta.NumeroBanco) && (conta.NomeBanco.Contains(BancoIxmevikParaCorrespondenteItau) || conta.NomeBanco.Contains(BancoFibraParaCorrespondenteItau)))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (EhBancoItau(conta.NumeroBanco) && (LayoutDeRetorno.ToUpper().Equals(LayoutDebitoCcCnab240) || CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.Porto))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (LayoutDeRetorno.Trim().Equals(LayoutRemessaCnab400) && EhBancoBradesco(conta.NumeroBanco))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (LayoutDeRetorno.Trim().Equals(LayoutRemessaCnab400) && EhBancoFibra(conta.NumeroBanco))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if ((EhBancoDoBrasil(conta.NumeroBanco) && LayoutDeRetorno.Equals(LayoutCbr643)))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (LayoutDeRetorno.Equals(LayoutRemessaFebraban240))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (ContabilizarPelaContaBancariaDoRetorno &&
                EhBancoBanrisul(conta.NumeroBanco) && 
                LayoutDeRetorno.Trim().Equals(LayoutRemessaCnab400))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.Bradesco && 
                EhBancoBradesco(conta.NumeroBanco) && 
                LayoutDeRetorno.ToUpper().Equals(LayoutRemessaFebraban240))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
            else if (LayoutDeRetorno.Equals("SIGCB400") && EhBancoCaixa(conta.NumeroBanco))
            {
                _linhasDoArquivoDeRetorno = File.ReadAllLines(nomeDoArquivo);
            }
        }
        /// <summary>
        /// Runs every correction in sequence on the same file. Each one checks its own bank and
        /// layout conditions and returns early if they do not apply, so for a given account usually
        /// only one rewrites the file.
        /// </summary>
        private void CorrigirArquivosDeRetornoSeNecessario(IContaCorrente conta, string nomeDoArquivo)
        {
            CorrigirArquivoRetornoBancoSifraCorrespondenteBradesco(conta, nomeDoArquivo);
            CorrigirArquivoDeRetornoBradescoSeNecessario(nomeDoArquivo, conta);
            CorrigirArquivoDeRetornoCaixaSeNecessario(nomeDoArquivo, conta);
            CorrigirArquivoBancoAbcComoCorrespondenteItau(nomeDoArquivo, conta);
            CorrigirArquivoBancoTokioMitsubshiComoCorrespondenteBradesco(nomeDoArquivo, conta);
        }

        private void CorrigirArquivoBancoTokioMitsubshiComoCorrespondenteBradesco(string nomeDoArquivo, IContaCorrente conta)
        {
            // The backup name keeps the extension, so "CB0101.RET" is copied to "CB0101_Copia.RET"
            // in the same directory.
            if (!EhBancoTokioMitsubishCorrespondenteBradesco(conta.NumeroBanco)) return;
            var diretorio = Path.GetDirectoryName(nomeDoArquivo) ?? "";
            var nomeSemExtensao = Path.GetFileNameWithoutExtension(nomeDoArquivo);
            var extensao = Path.GetExtension(nomeDoArquivo);
            var caminhoBackup = Path.Combine(diretorio, $"{nomeSemExtensao}_Copia{extensao}");
            // An existing backup is taken to mean the file was already corrected, so the header is
            // not reformatted a second time.
            if (File.Exists(caminhoBackup)) return;
            File.Copy(nomeDoArquivo, caminhoBackup, true);
            var linhasArquivo = File.ReadAllLines(nomeDoArquivo);
            var linhasCorrigidas = new List<string>();
            for (int i = 0; i < linhasArquivo.Length; i++)
            {
                var registroAtual = linhasArquivo[i];
                // Only header records, with '0' in the first position, are rebuilt; every other
                // line is kept as is. An empty line would fail at this index.
                if (registroAtual[0] == '0')
                {
                    var registroCorrigido = FormatBradescoHeaderLine(registroAtual);
                    linhasCorrigidas.Add(registroCorrigido);
                }
                else
                {
                    linhasCorrigidas.Add(registroAtual);
                }
            }
            // The corrected lines overwrite the original file, and only the _Copia file keeps the
            // bank's version.
            File.WriteAllLines(nomeDoArquivo, linhasCorrigidas);
        }

        private void CorrigirArquivoBancoAbcComoCorrespondenteItau(string nomeDoArquivo, IContaCorrente conta)
        {
            if (!EhBancoItau(conta.NumeroBanco)) return;
            // Applies only to Itaú accounts using the ABC carteira 112 constant with the Porto
            // correspondent.
            if (conta.CodigoCarteira != _carteira112BancoAbc ||
                CorrespondenteBancarioEnum != CorrespondenteBancarioEnum.Porto) return;
            var diretorio = Path.GetDirectoryName(nomeDoArquivo) ?? "";
            var nomeSemExtensao = Path.GetFileNameWithoutExtension(nomeDoArquivo);
            var extensao = Path.GetExtension(nomeDoArquivo);
            var caminhoBackup = Path.Combine(diretorio, $"{nomeSemExtensao}_Copia{extensao}");
            // This uses the same _Copia naming and the same early return as the Tokio correction.
            if (File.Exists(caminhoBackup)) return;
            File.Copy(nomeDoArquivo, caminhoBackup, true);
            var linhasArquivo = File.ReadAllLines(nomeDoArquivo);
            var linhasCorrigidas = new List<string>();
            for (int i = 0; i < linhasArquivo.Length; i++)
            {
                var registroAtual = linhasArquivo[i];
                var posicao0 = registroAtual[0];
                // Position 13 is read for every line, so each line needs at least 14 characters.
                // Position 13 holds the segment letter that separates T from U records.
                var posicao13 = registroAtual[13];

                // Header '0', detail '1' and segment T records each get their own helper. Segment
                // U records and all other lines get the same "341" call.
                if (posicao0 == '0')
                {
                    var registroCorrigido = SetItauBankCodeHeader(registroAtual);
                    linhasCorrigidas.Add(registroCorrigido);
                }
                else if (posicao0 == '1')
                {
                    var registroCorrigido = SetItauBankCodeLine(registroAtual);
                    linhasCorrigidas.Add(registroCorrigido);
                }
                else if (posicao0 == '3' && posicao13 == 'T')
                {
                    var registroCorrigido = SetItauBankCodeAndCopyAgency(registroAtual);
                    linhasCorrigidas.Add(registroCorrigido);
                }
                else if (posicao0 == '3' && posicao13 == 'U')
                {
                    var registroCorrigido = registroAtual.InsertWithRemove(1, 3, "341");
                    linhasCorrigidas.Add(registroCorrigido);
                }
                else
                {
                    var registroCorrigido = registroAtual.InsertWithRemove(1, 3, "341");
                    linhasCorrigidas.Add(registroCorrigido);
                }
            }
            File.WriteAllLines(nomeDoArquivo, linhasCorrigidas);
        }
        private void CorrigirArquivoDeRetornoCaixaSeNecessario(string nomeDoArquivo, IContaCorrente conta)
        {
            // Applies only to Caixa accounts with carteira SIG14 and the SIGCB400 layout, compared
            // after trimming and upper-casing.
            if (!EhBancoCaixa(conta.NumeroBanco)) return;
            if (conta.CodigoCarteira != _codigoDaCarteiraSig14) return;
            if (!LayoutDeRetorno.Trim().ToUpper().Equals("SIGCB400")) return;
            var linhasArquivo = File.ReadAllLines(nomeDoArquivo);
            var linhasCorrigidas = new List<string>();
            for (int i = 0; i < linhasArquivo.Length; i++)
            {
                var registroAtual = linhasArquivo[i];
                var posicao0 = registroAtual[0];
                var detalhe = '1' == posicao0;
                if (!detalhe)
                {
                    linhasCorrigidas.Add(registroAtual);
                    continue;
                }
                // Columns 80 and 81 hold the receiving bank, and columns 109 and 110 hold the
                // entry reason.
                var bancoRecebedor = registroAtual.Substring(79, 2);
                var motivoLancamento = registroAtual.Substring(108, 2);
                var bancoRecebedorNaoExiste = string.IsNullOrEmpty(bancoRecebedor.Trim());
                // Only detail lines whose receiving bank is blank and whose reason is "21" are
                // changed; every other line passes through unchanged.
                if (!(bancoRecebedorNaoExiste && motivoLancamento.Equals("21")))
                {
                    linhasCorrigidas.Add(registroAtual);
                    continue;
                }
                // '0' padded right to length 3 gives "000".
                bancoRecebedor = '0'.ToString().PadRight(3, '0');
                var registroCorrigido = registroAtual.InsertWithRemove(80, 82, bancoRecebedor);
                linhasCorrigidas.Add(registroCorrigido);
            }
            File.WriteAllLines(nomeDoArquivo, linhasCorrigidas);
        }
        private void CorrigirArquivoDeRetornoBradescoSeNecessario(string nomeDoArquivo, IContaCorrente conta)
        {
            // Continues only for Bradesco CNAB400 files where either the carteira is 19 or the
            // correspondent is Daycoval, or the carteira is 09 or the correspondent is
            // BancoPaulista. Any other account returns at once.
            if (!EhBancoBradesco(conta.NumeroBanco) || !LayoutDeRetorno.Trim().ToUpper().Equals(LayoutRemessaCnab400) ||
                ((conta.CodigoCarteira != CodigoDaCarteira19 && CorrespondenteBancarioEnum != CorrespondenteBancarioEnum.Daycoval) &&
               (conta.CodigoCarteira != CarteiraCodigo09 && CorrespondenteBancarioEnum != CorrespondenteBancarioEnum.BancoPaulista))) return;
            var linhasArquivo = File.ReadAllLines(nomeDoArquivo);
            var linhasCorrigidas = new List<string>();
            for (int i = 0; i < linhasArquivo.Length; i++)
            {
                var registroAtual = linhasArquivo[i];
                var posicao0 = registroAtual[0];
                var detalhe = '1' == posicao0;
                if (!detalhe)
                {
                    linhasCorrigidas.Add(registroAtual);
                    continue;
                }
                var codigoBancoComp = registroAtual.Substring(318, 2);
                var motivoLancamento = registroAtual.Substring(108, 2);
                // Only detail lines whose columns 319 and 320 are blank and whose reason code at
                // columns 109 and 110 is "06" get a zero-filled value.
                var bancoCompDeveSerAcertado = string.IsNullOrEmpty(codigoBancoComp.Trim()) && motivoLancamento.Equals("06");
                if (!bancoCompDeveSerAcertado)
                {
                    linhasCorrigidas.Add(registroAtual);
                    continue;
                }
                // This builds ten zeros: "0000000000".
                codigoBancoComp = '0'.ToString().PadRight(10, '0');
                var registroCorrigido = registroAtual.InsertWithRemove(319, 328, codigoBancoComp);
                linhasCorrigidas.Add(registroCorrigido);
            }
            File.WriteAllLines(nomeDoArquivo, linhasCorrigidas);
        }
        private void CorrigirArquivoRetornoBancoSifraCorrespondenteBradesco(IContaCorrente contaCorrente, string nomeDoArquivo)
        {
            // The correction rewrites only the header record; detail lines are copied unchanged.
            if (!EhBancoSifraCorrespondenteBradesco(contaCorrente.NumeroBanco)) return;
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var header = linhas.FirstOrDefault();
            // An empty file has no header and is left alone, and so is a header that is not
            // exactly 400 characters long.
            if (header == null) return;
            if (header.Length != 400) return;
            var codigoBanco = header.Substring(76, 3);
            // If columns 77 to 79 already read "237", the file needs no change. This also makes a
            // repeated call a no-op.
            if (codigoBanco == "237") return;
            header = header.InsertWithRemove(77, 79, "237");
            // The lines are already in memory, so moving the original away before writing the new
            // file loses nothing.
            CrieUmBackupDoArquivo(nomeDoArquivo);
            var novasLinhas = new List<string>()
            {
                header
            };
            novasLinhas.AddRange(linhas.Skip(1));
            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }
        private void CrieUmBackupDoArquivo(string nomeDoArquivo)
        {
            // File.Move fails when the destination already exists, so any earlier .BKP file is
            // deleted first. Only the latest original is kept.
            var nomeArquivoBackup = nomeDoArquivo + ".BKP";
            if (File.Exists(nomeArquivoBackup)) File.Delete(nomeArquivoBackup);
            File.Move(nomeDoArquivo, nomeArquivoBackup);
        }
        public void GeraArquivoDeRemessa(string nomeELocalDoArquivo)
        {
            // The collection documents are converted and updated before any file location is set.
            ConverteDocumentosDeCobranca(DocumentosCobranca);
            AtualizaDocumentosDeCobranca(DocumentosCobranca);
            // A path like "rem\CB0101.REM" splits into directory "rem" and file name "CB0101.REM",
            // and the remittance sequence is taken from NumeroRemessa.
            ContaCorrente.ArquivoRemessa.Diretorio = Path.GetDirectoryName(nomeELocalDoArquivo);
            ContaCorrente.ArquivoRemessa.Arquivo = Path.GetFileName(nomeELocalDoArquivo);
            ContaCorrente.ArquivoRemessa.Sequencia = NumeroRemessa;
            ContaCorrente.GravaArquivoRemessa();

            // The correction works on the file that was just written, so it has to run after
            // GravaArquivoRemessa.
            CorrigirArquivosQuandoNecessario(nomeELocalDoArquivo);
        }
    }
}
