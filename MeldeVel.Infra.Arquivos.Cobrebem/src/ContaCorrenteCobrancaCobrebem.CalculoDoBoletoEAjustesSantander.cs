using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CobreBemX;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
        #region Propriedades

        public bool EhRemessa { get; set; }

        #endregion

        #region Nos bancos

        /// <summary>
        /// Ajusta o código de juro para visualizar em cobrebem, o valor do juro.
        /// Para isso o codigo deve ser: 1 ou 3 ou 4 ou 5 ou 6 ou 7 ou 8 ou C ou D ou E ou F ou H ou I ou K ou M
        /// cada código id está tabela em código de juro dentro MeldeVel/Documentos/CNAB400 - Símbolo SPB -
        /// Criamos a instrução para calcular os juros com o percentual informado.
        /// A posição da linha a ser modificada é:160 código e 161 a 172 o valor do juro;
        /// Ajustamos para versão de arquivo de remessa 45 do banrisul - BDC_1202T45_R1 (2).pdf
        /// </summary>
        private void CorrigirCodigoDeJurosDoBancoBanrisul(string nomeDoArquivo)
        {
            // Reads with the pt-BR ANSI code page so accented characters survive, and writes back
            // with the same code page further down, which keeps each character in the same column.
            var arquivo = new StreamReader(nomeDoArquivo, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));

            // Strips carriage returns and drops empty lines, so a trailing newline never yields a
            // record too short for the fixed-position reads below.
            var linhas =
                arquivo.ReadToEnd()
                    .Replace("\r", "")
                    .Split('\n')
                    .ToList()
                    .Where(x => x.Length > 0);

            // The reader has to be closed before File.WriteAllLines rewrites the same path,
            // because an open handle would block the write.
            arquivo.Close();

            var novoConteudo = new List<string>();
            // Interest codes eligible for the rewrite. The character is compared as a
            // one-character string against this list.
            var lstCodigos = new List<string> { "1", "3", "4", "5", "6", "7", "8", "C", "D", "E", "F", "H", "I", "K", "M" };
            // A detail record here is "1" followed by 16 spaces in the first 17 columns, and any
            // other prefix is copied unchanged.
            var ehDetale = "1".PadRight(17);

            foreach (var linha in linhas)
            {
                // Assumes every non-empty line has at least 173 characters, because shorter lines
                // throw on this substring or on the indexes below.
                var mesLinha = linha.Substring(0, 17);
                var codigoJuros = linha[107];

                // A line passes only when it is a detail record and its code at index 107 is in
                // the list. Everything else keeps its original content.
                var nonDetalhe = (!lstCodigos.Contains(codigoJuros.ToString()) || !ehDetale.Equals(mesLinha));
                if (nonDetalhe)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                // Only lines with '1' at index 160 have their value field rewritten.
                var tipoDeRegistro = linha[160];
                if (tipoDeRegistro != '1')
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                // The 12 digits carry two implied decimals. Dividing by 100, multiplying by 30 and
                // scaling by 100 again multiplies the raw field by 30. Example: "000000000150"
                // gives 1.50 * 30 = 45.00, which is written as 4500.
                var valor = Convert.ToDecimal(linha.Substring(161, 12)) / 100 * 30 * 100;
                // The "####" format drops decimals and leading zeros, and a zero value formats as
                // an empty string, which then pads to twelve zeros.
                var valorCampo = valor.ToString("####");

                // InsertWithRemove's 162..173 bounds appear to be one-based while Substring above
                // is zero-based, so both address the same 12 characters. If the value has more
                // than 12 digits, PadLeft does not truncate it and the line grows.
                var novaLinha = linha.InsertWithRemove(162, 173, valorCampo.PadLeft(12, '0'));
                novoConteudo.Add(novaLinha);
            }

            // Writes with the same ANSI code page used for reading, so accented text keeps its
            // bytes.
            File.WriteAllLines(
                nomeDoArquivo,
                novoConteudo,
                Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        /// <summary>
        /// Quando tem o caractere especial nos arquivos do CB em remessa diferente de Inclusão, o Banco Santander não aceita
        /// </summary>
        private void RemoverCaractereEspecialLiteralCobrancaSantander(string nomeDoArquivo)
        {
            var conteudoAtual = File.ReadAllText(nomeDoArquivo);

            // Two separate Replace calls cover two byte forms of the same word that appear in the
            // file.
            var conteudoNovo = conteudoAtual.Replace("COBRAN�A", "COBRANCA");

            //Esse padrão de caractere para o mesmo literal Cobrança contido em somente uma linha
            conteudoNovo = conteudoNovo.Replace("COBRAN�A", "COBRANCA");

            // Skips the rewrite when nothing changed, so the file's encoding and timestamp are
            // left alone.
            if (conteudoNovo == conteudoAtual) return;

            File.WriteAllText(nomeDoArquivo, conteudoNovo);
        }

        private void AjustaInformacaoDataDaMultaSantanderCnab400(IContaCorrente conta, string nomeDoArquivo)
        {
            // Runs when a fine delay is configured or when the account uses the CobNova wallet.
            // With neither condition, the file is not touched.
            if (AplicarMultaAposDiaDoVencimento <= 0 && !conta.CodigoCarteira.Equals(CodigoCarteiraCobNova)) return;

            var arquivoConteudo = File.ReadAllLines(nomeDoArquivo);
            var novoConteudoArquivo = new List<string>();
            foreach (var linha in arquivoConteudo)
            {
                var tipoDeRegitro = linha[0];

                var ehRegistroHeader = '1' == tipoDeRegitro;

                string novaLinha;

                // Header record (type '0'): the word at one-based positions 12..19 is replaced
                // with the unaccented "COBRANCA".
                if ('0' == tipoDeRegitro)
                {
                    // Eight characters go into an eight-position span, so the line length stays
                    // the same.
                    var temp = linha.InsertWithRemove(12, 19, "COBRANCA");
                    novoConteudoArquivo.Add(temp);
                }
                else if (!ehRegistroHeader)
                {
                    novoConteudoArquivo.Add(linha);
                }
                else
                {
                    novaLinha = linha;

                    if (conta.CodigoCarteira.Equals(CodigoCarteiraCobNova))
                    {
                        // A one-character replacement at position 108 for the CobNova wallet only.
                        novaLinha = novaLinha.InsertWithRemove(108, 108, "1");
                    }

                    if (AplicarMultaAposDiaDoVencimento > 0)
                    {
                        // The fine date is the date parsed from the line plus the configured
                        // number of days. Example: a date of 10/03/24 with 2 days becomes
                        // "120324", written over positions 102..107.
                        var vencimento = ParseDataCredito(novaLinha).AddDays(AplicarMultaAposDiaDoVencimento);
                        novaLinha = novaLinha.InsertWithRemove(102, 107, vencimento.ToString("ddMMyy"));
                    }

                    novoConteudoArquivo.Add(novaLinha);
                }
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudoArquivo);
        }

        /// <summary>
        /// Quando gerando um código de remessa para modelo proposta com registro, as posições 108 e 109 devem estar com "32"
        /// Posição 13 identificando o segmento do registro de detalhe
        /// </summary>
        private void CorrigirCodigoDeBoletoDePropostaSantanderCnab240(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo).ToList();
            var novoConteudo = new List<string>();

            foreach (var linha in linhas)
            {
                var novaLinha = linha;

                // Segment letter at index 13. Only segment P lines get "32" at positions 107..108,
                // and other lines are copied as they are.
                if (linha[13] == 'P')
                    novaLinha = novaLinha.InsertWithRemove(107, 108, "32");

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo.ToArray());
        }

        /// <summary>
        /// No Santander o codigo da multa do segmento R é zerado quando informado.
        /// posição 13 identificando o segmento do registro de detalhe
        /// posição 65 código da multa
        /// </summary>
        private void CorrigrCodigoDeMultaDoSantanderFebraban240(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudo = new List<string>();

            for (var index = 0; index < linhas.Length; index++)
            {
                var linha = linhas[index];

                // Segment R lines with a fine code other than '0' at index 65 get '0' written at
                // one-based position 66, which is the same character.
                var ehSegmentoR = linha[13] == 'R';

                if (!ehSegmentoR)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                var segundosMulta = linha[65];
                if (segundosMulta == '0')
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                var novaLinha = linha.InsertWithRemove(66, 66, '0'.ToString());
                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo);
        }

        /// <summary>
        /// Atualiza o campo Número do Documento no banco Santander no CNAB240
        /// </summary>
        private void AtualizarCampoNrDocumentoSantanderFebraban240CarteiraEcr(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudoArquivo = new List<string>();
            var indexDocumentoCobranca = 0;
            for (var indexLinha = 0; indexLinha < linhas.Length; indexLinha++)
            {
                var linha = linhas[indexLinha];

                // Segment P is recognized only when index 14 is blank, which keeps lines with
                // another letter there out of the count.
                var ehSegmentoP = linha[13] == 'P' && linha[14] == ' ';
                if (!ehSegmentoP)
                {
                    novoConteudoArquivo.Add(linha);
                    continue;
                }

                // Documents are matched to P segments by order. This assumes the file holds
                // exactly one P segment per document, in the same order. An extra P segment throws
                // an out-of-range error.
                var documentoCobranca = DocumentosCobranca[indexDocumentoCobranca];

                var numeroDocumento = documentoCobranca.NumeroDocumento.RemoveCharacter("_", " ");

                // Blanks the two positions before the document number field.
                var novaLinha = linha.InsertWithRemove(61, 62, ' '.ToString().PadLeft(2)); // Incluindo espaço para Nr.Documento
                // The number is padded or cut to exactly 15 characters, so the line length is
                // kept.
                novaLinha = novaLinha.InsertWithRemove(63, 77, numeroDocumento.PadRight(15, ' ' ).Substring(0, 15));

                indexDocumentoCobranca++;

                novoConteudoArquivo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudoArquivo);
        }

        /// <summary>
        /// Percentual está sendo enviado em reais, precisa enviar em percentual
        /// Posição 13 identificando o segmento do registro de detalhe
        /// Posição 65 identifica o tipo do campo código multa
        /// </summary>
        private void AlteraCodigoDaMultaParaPercentualSantanderFebraban240(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo).ToList();
            var novoConteudo = new List<string>();

            foreach (var linha in linhas)
            {
                var novaLinha = linha;

                // The length guard avoids an index error on short trailer lines. Code '1' at index
                // 65 is switched to '2' at the same position.
                if (linha.Length > 66 && linha[13] == 'R' && linha[65] == '1')
                    novaLinha = novaLinha.InsertWithRemove(66, 66, "2");

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo.ToArray());
        }

        /// <summary>
        /// No santander não existe valor mora/juros, dever ser percentual
        /// Posição 13 identificando o segmento do registro de detalhe
        /// Posição 117 identifica o tipo do campo juros mora/valor
        /// </summary>
        private void AlteraCodigoJurosMorParaTaxaMensalSantanderFebraban240(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo).ToList();
            var novoConteudo = new List<string>();

            foreach (var linha in linhas)
            {
                var novaLinha = linha;

                // When the interest code is '1', it becomes '2', and the 15-character field at
                // 127..141 is rewritten from Juros.
                if (linha.Length > 118 && linha[13] == 'P' && linha[117] == '1')
                {
                    novaLinha = novaLinha.InsertWithRemove(118, 118, "2");
                    // Formats with five decimals, without grouping, using the pt-BR comma as the
                    // decimal separator, and removes the comma. Example: 2.5
                    // gives "2,50000", then "250000", padded to "000000000250000".
                    var novoJuros = Juros.ToString("F5", CultureInfo.GetCultureInfo("pt-BR")).Replace(",", "").PadLeft(15, '0').Substring(0, 15);
                    novaLinha = novaLinha.InsertWithRemove(127, 141, novoJuros);
                }

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo.ToArray());
        }

        /// <summary>
        /// Muda a carteira (tipo_cobranca) do arquivo cnab240 do banco banco santander
        /// Para o tipo NORMAL: segmento "P"(P T) campo posição 58(tipo cobranca)
        /// </summary>
        private void SetTipoCobrancaNormalParaSantanderFebraban240(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo).ToList();
            var novoConteudo = new List<string>();

            foreach (var linha in linhas)
            {
                var novaLinha = linha;

                // Only segment P lines whose collection type at index 57 is '4' get '5' at the
                // same position.
                if (linha.Length > 58 && linha[13] == 'P' && linha[57] == '4')
                    novaLinha = novaLinha.InsertWithRemove(58, 58, "5");

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo.ToArray());
        }

        /// <summary>
        /// Para o banco citybank no cnab 400 a identificação do codigo de carteira e o valor 2 não como o campo código da carteira para regra de negócio de código de carteira,
        /// é necessário reespecificar o valor para o banco Citybank,
        /// O código padão dele de carteira 002, porém ele tem esse adaptação no arquivo de remessa.
        /// Para ele, a posição 108 recebe "1" quando a modalidade de cobranca é "Com Registro", senão "2"
        /// </summary>
        private void AlterarArquivoParaBancoCitiBankCnab400(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo).ToList();
            var novoConteudo = new List<string>();

            foreach (var linha in linhas)
            {
                var novaLinha = linha;
                var tipoRegistro = linha[0];

                // Every detail record (type '1') gets the flag at position 108: "1" for the
                // registered modality and "2" otherwise.
                if (tipoRegistro == '1')
                {
                    novaLinha = novaLinha.InsertWithRemove(
                        108,
                        108,
                        ModalidadeDeCobranca == ModalidadeDeBoletoEnum.ComRegistro ? "1" : "2");
                }

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo.ToArray());
        }

        /// <summary>
        /// No o Banco do Brasil não identifica valores com vírgula e pontos, eles dever ser enviado somente números,
        /// A sirgla estranha porque é um adaptação da remessa deles;
        /// </summary>
        private void RemoverVirgulaDoBancoDoBrasilDescontoQuandoHouver(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudo = new List<string>();

            for (var index = 0; index < linhas.Length; index++)
            {
                var linha = linhas[index];

                // The variable name refers to interest, but the value is the segment letter at
                // index 13, and only segment R is processed.
                var origemValorJuros = linha[13];

                var ehIdentificacaoParaDebitoAutomatico = 'R' == origemValorJuros;

                if (!ehIdentificacaoParaDebitoAutomatico)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                var valorDesconto = linha.Substring(26, 15);
                // Removing commas, dots and surrounding spaces shortens the text, and PadLeft puts it back to 15
                // characters with leading zeros. Example: "         12,50" becomes "1250" with
                // leading zeros, filling 15 positions.
                valorDesconto = valorDesconto.Replace(",", "").Replace(".", "").Trim().PadLeft(15, "0".To<char>());

                var valorAbatimento = linha.Substring(50, 15);
                valorAbatimento = valorAbatimento.Replace(",", "").Replace(".", "").Trim().PadLeft(15, "0".To<char>());

                // Both fields are written back at one-based positions that match the zero-based
                // substrings read above (26 and 50).
                var novaLinha = linha.InsertWithRemove(27, 41, valorDesconto);
                novaLinha = novaLinha.InsertWithRemove(51, 65, valorAbatimento);

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo);
        }

        /// <summary>
        /// Bloqueto com pessoa física instrução de protesto esta enviado instrução para segmento Y, mas para banco do brasil precisa ser S
        /// Quando o boleto não é enviado por email no banco do brasil, o segmento Y é removido
        /// posição 13 (tipo 'Y'(segmento), 'R'(debitoAutomatico))identificando o segmento do registro de detalhe
        /// posição 94 segmento S serve para imprimir tipo boleto 'I'(Imprime bloqueto) ou 'D'(deixa ecab imprimir bloqueto)
        /// </summary>
        private void CorrigeArquivoBancoDoBrasilTrocaSegmentoYPorSegmentoSOuRemoveY(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudo = new List<string>();

            // Only the first document decides whether e-mail is used for the whole file, so an
            // empty list throws here.
            var ehParaEnviarEmail = DocumentosCobranca[0].BancoEnviaBoletoPorEmail;

            for (var index = 0; index < linhas.Length; index++)
            {
                var linha = linhas[index];

                var origemValorJuros = linha[13];

                var ehIdentificacaoParaDebitoAutomatico = 'Y' == origemValorJuros;

                if (!ehIdentificacaoParaDebitoAutomatico)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                // When e-mail is not used, segment Y lines are dropped from the output instead of
                // being copied.
                if (ehParaEnviarEmail)
                {
                    var novaLinha = FormatarLinhaSegmentoY(linha);
                    novoConteudo.Add(novaLinha);
                }
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo);
        }

        /// <summary>
        /// Precisa normalizar o retorno gerado pela api EmissorUtilitario no layout cnab400, Preencher espaços vazios conformes campos na remessa gerada pelo CobreBem ou Boleto;
        /// Ajuste especifico para retornar multa quando não vencimento
        /// </summary>
        private void AdicionarCampoNaNovaLinha(
            ref string newLine,
            object fiedValue,
            int lenght = 0,
            bool lineLimite = false,
            char charPad = ' ',
            bool isNumeric = false)
        {
            // A null value leaves the line unchanged.
            if (fiedValue == null) return;

            // Length 0 means the text is appended as is, with no padding or cutting.
            if (lenght == 0)
            {
                newLine += fiedValue.ToString();
                return;
            }

            // Without lineLimite the formatted field is appended. With it, the formatted field
            // replaces the whole line.
            if (!lineLimite)
            {
                // Numeric fields are padded on the left and text fields on the right, and both are
                // cut to the exact length.
                newLine += isNumeric
                  ? fiedValue.ToString().PadLeft(lenght, charPad).Substring(0, lenght)
                  : fiedValue.ToString().PadRight(lenght, charPad).Substring(0, lenght);
                return;
            }

            newLine =
                 isNumeric
                 ? fiedValue.ToString().PadLeft(lenght, charPad).Substring(0, lenght)
                  : fiedValue.ToString().PadRight(lenght, charPad).Substring(0, lenght);
        }

        /// <summary>
        /// Quando não to valor de desconto o banco do brasil não aceita valor no campo dt desconto
        /// Essa alteração é para Pagadorvariacao 27
        /// posição 0 (tipo '1')identificando o segmento do registro de detalhe
        /// </summary>
        private void CorrigirZerarDataDescontoQuandoNaoHouverValorDescontoBancoDoBrasil(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudo = new List<string>();

            for (var index = 0; index < linhas.Length; index++)
            {
                var linha = linhas[index];

                var tipoDeRegistro = linha[0];

                var ehIdentificacaoParaDebitoAutomatico = '1' == tipoDeRegistro;

                if (!ehIdentificacaoParaDebitoAutomatico)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                // The 13-digit discount amount sits at index 179. If it is zero, the six-digit
                // discount date at 174..179 is zeroed. A value outside the int range would fail to
                // convert.
                var valorDesconto = linha.Substring(179, 13).To<int>();

                if (valorDesconto == 0)
                {
                    var linhaNova = linha.InsertWithRemove(174, 179, "0".PadLeft(6, '0'));
                    novoConteudo.Add(linhaNova);
                    continue;
                }

                novoConteudo.Add(linha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo);
        }

        /// <summary>
        /// PelnoLor - Remover prefixo "DM" do número do documento cobranca (nr. titulo) Tinhamos um requisito que essa informação precisava ser visível.
        /// Em contas de carteiras 11, o bando do brasil preenche com 3 espaços;
        /// Em contas de carteira 17, o bando do brasil preenche o nosso nr. título no campo NOSSO NUMERO com 3 espaços;
        /// posição 0 (7, 1) identificando o segmento do registro de detalhe
        /// </summary>
        private void CorrigirRemoverPrefixoDeTituloBancoDoBrasilCbr641(IContaCorrente conta, string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudo = new List<string>();

            for (var index = 0; index < linhas.Length; index++)
            {
                var linha = linhas[index];

                var tipoDeRegistro = linha[0];

                // Type 7 records blank positions 89..91. Type 1 records blank 83..85 only for
                // wallets 11 and 17.
                var ehTipoRegistroU = '7' == tipoDeRegistro;
                var ehTipoRegistroESegmentoCarteira11 = '1' == tipoDeRegistro && conta.CodigoCarteira == "11";
                var ehTipoRegistroESegmentoCarteira17 = '1' == tipoDeRegistro && conta.CodigoCarteira == "17";

                if (!ehTipoRegistroU && !ehTipoRegistroESegmentoCarteira11 && !ehTipoRegistroESegmentoCarteira17)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                var novaLinha = linha;
                if (ehTipoRegistroU)
                {
                    novaLinha = novaLinha.InsertWithRemove(89, 91, " ".PadLeft(3));
                }

                if (ehTipoRegistroESegmentoCarteira11 || ehTipoRegistroESegmentoCarteira17)
                {
                    novaLinha = novaLinha.InsertWithRemove(83, 85, " ".PadLeft(3));
                }

                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo);
        }

        /// <summary>
        /// O Banco do Brasil necessita informar o código de multa
        /// O código '0' é NãoTemMulta, '1' PercentualDeMulta e '2' ValorParticular
        /// posição 13 identificando o segmento do registro de detalhe
        /// </summary>
        private void CorrigirCodigoDeMultaDoBancoDoBrasilFebraban240(string nomeDoArquivo)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo);
            var novoConteudo = new List<string>();

            for (var index = 0; index < linhas.Length; index++)
            {
                var linha = linhas[index];

                var origemValorJuros = linha[13];

                var ehIdentificacaoParaDebitoAutomatico = origemValorJuros == 'R';

                if (!ehIdentificacaoParaDebitoAutomatico)
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                // If the fine code at index 65 is not '0', it is set to '0'.
                var segundosMulta = linha[65];
                if (segundosMulta == '0')
                {
                    novoConteudo.Add(linha);
                    continue;
                }

                var novaLinha = linha.InsertWithRemove(66, 66, '0'.ToString());
                novoConteudo.Add(novaLinha);
            }

            File.WriteAllLines(nomeDoArquivo, novoConteudo);
        }

        /// <summary>
        /// Código de baixa 3 pertence ao sicred mas tem a instrução de retorno para versão do layout 09 cor 793
        /// Esse Codigo devolutivo 3 dever ser comprimido para "PROTESTO"
        /// </summary>
        private void AtualizarCodigoDeBaixaRetornoArquivoFebraban240(string nomeDoArquivo, string codigoBaixaRetorno)
        {
            var linhas = File.ReadAllLines(nomeDoArquivo).ToList();
            var novoConteudo = new List<string>();

            const int posicaoSegmento = 13;
            const char tipoSegmento = 'P';

            foreach (var linha in linhas)
            {
                // Insert followed by Remove(224, 1) replaces the single character at index 223 in
                // segment P lines. A longer code would shift the line.
                novoConteudo.Add(linha[posicaoSegmento] == tipoSegmento
                    ? linha.Insert(223, codigoBaixaRetorno).Remove(224, 1)
                    : linha);
            }
            File.WriteAllLines(nomeDoArquivo, novoConteudo.ToArray());
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método para calcular os boletos
        /// </summary>        
        public void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Order matters here. The component is filled first, then it calculates, then the
            // results are copied back by index into the caller's list.
            ConverteDocumentosDeCobranca(documentosCobranca);
            ContaCorrente.CalcularDadosBoletos();
            AtualizaDocumentosDeCobranca(documentosCobranca);
            // The next reference number is zero-padded to the width of the mask part before the
            // '-'.
            UltimoNossoNumero = ContaCorrente.ProximoNossoNumero.PadLeft(ContaCorrente.MascaraNossoNumero.Split('-')[0].Length, '0');
        }

        #endregion

        #region Métodos Privados

        private void AtualizaDocumentosDeCobranca(List<DocumentoCobranca> documentosCobranca)
        {
            var i = 0;
            foreach (var documentoCobranca in documentosCobranca)
            {
                // Relies on the component keeping its documents in the same order and count as the
                // input list filled by ConverteDocumentosDeCobranca.
                var dc = ContaCorrente.DocumentosCobranca[i];

                // The check digit separator is removed before the reference number is stored.
                documentoCobranca.NossoNumero = dc.NossoNumero?.Replace("-", "");
                documentoCobranca.LinhaDigitavel = dc.LinhaDigitavel;
                documentoCobranca.CodigoDeBarras = dc.CodigoBarras;
                documentoCobranca.Carteira = ContaCorrente.CodigoCarteira;
                i++;
            }
        }

        private void ConverteDocumentosDeCobranca(List<DocumentoCobranca> documentosCobranca)
        {
            // Clearing first stops documents from an earlier call from building up and breaking
            // the index pairing.
            ContaCorrente.DocumentosCobranca.Clear();

            foreach (var documentoCobranca in documentosCobranca)
            {
                ConverteDocumentosDeCobranca(documentoCobranca);
            }
        }

        private void ConverteDocumentosDeCobranca(DocumentoCobranca documentoCobranca)
        {
            var doc = ContaCorrente.DocumentosCobranca.Add;

            doc.AcaoCobrancaRemessa = AcaoRemessa;

            documentoCobranca.MeusCampos.ForEach(m =>
            {
                var cm = doc.MeusDados.Add;

                cm.Nome = m.Nome;
                cm.Valor = m.Valor?.ToString();
            });

            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista.Nome))
            {
                doc.SacadorAvalista = documentoCobranca.SacadorAvalista.Nome;
            }

            if (!string.IsNullOrEmpty(documentoCobranca.Instrucao2))
            {
                doc.InstrucaoCobranca2 = documentoCobranca.Instrucao2;
            }

            // Only the field that matches the inscription type gets the number, and the other is
            // set empty.
            doc.CNPJSacado = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.CNPJ
                ? documentoCobranca.Sacado.CnpjCpf
                : "";

            doc.CPFSacado = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF
                ? documentoCobranca.Sacado.CnpjCpf
                : "";

            doc.NomeSacado = documentoCobranca.Sacado.Nome;
            
            if(documentoCobranca.BancoEnviaBoletoPorEmail)
            {
                if (!string.IsNullOrEmpty(documentoCobranca.Sacado.EnderecoDeEmail))
                {
                    var email = doc.EnderecosEmailSacado.Add;

                    email.Nome = doc.NomeSacado;
                    email.Endereco = documentoCobranca.Sacado.EnderecoDeEmail;
                }
            }

            doc.EnderecoSacado = FormataEnderecoComTipoRuaNumeroComplemento(documentoCobranca.Sacado);

            doc.BairroSacado = documentoCobranca.Sacado.BairroDoFavorecido.NoAccents();
            doc.CidadeSacado = documentoCobranca.Sacado.Cidade;
            doc.EstadoSacado = documentoCobranca.Sacado.Uf;
            doc.CepSacado = documentoCobranca.Sacado.Cep?.RemoveCharacter("-.", "");

            if (documentoCobranca.CodigoBaixaDevolucao != 0)
            {
                doc.CodigoBaixaDevolucao = documentoCobranca.CodigoBaixaDevolucao.ToString();
                doc.DiasBaixaDevolucao = documentoCobranca.DiasParaBaixaDevolucao;
            }

            if (!string.IsNullOrEmpty(documentoCobranca.Instrucao3))
            {
                doc.InstrucaoCobranca3 = documentoCobranca.Instrucao3;
            }

            if (documentoCobranca.ValorInstrucao3 > 0)
            {
                doc.ValorInstrucaoCobranca3 = documentoCobranca.ValorInstrucao3;
            }

            if (documentoCobranca.ValorInstrucao1 > 0)
            {
                doc.ValorInstrucaoCobranca1 = documentoCobranca.ValorInstrucao1;
            }

            doc.NumeroControle = documentoCobranca.NumeroControle;
            doc.NumeroDocumento = documentoCobranca.NumeroDocumento;

            if (documentoCobranca.NumeroDaParcelaDoCarne > 0)
            {
                doc.NumeroParcelaCarnet = documentoCobranca.NumeroDaParcelaDoCarne;
            }

            doc.DataDocumento = documentoCobranca.DataDocumento.ToString("dd/MM/yyyy");
            doc.DataVencimento = documentoCobranca.DataVencimento.ToString("dd/MM/yyyy");
            // The processing date uses the document date.
            doc.DataProcessamento = documentoCobranca.DataDocumento.ToString("dd/MM/yyyy");

            doc.ValorDesconto = documentoCobranca.ValorDesconto.To<double>();

            // The discount limit date is set only when there is a discount, and it equals the due
            // date.
            if (documentoCobranca.ValorDesconto > 0)
            {
                doc.DataLimiteDesconto = documentoCobranca.DataVencimento.ToString("dd/MM/yyyy");
            }

            doc.ValorAbatimento = documentoCobranca.ValorAbatimento.To<double>();
            doc.ValorOutrosAcrescimos = documentoCobranca.ValorOutrosAcrescimos.To<double>();

            DescontoAntecipadoAtivo(documentoCobranca, doc);

            doc.BancoEmiteBoleto = documentoCobranca.BancoEmiteBoleto;
            doc.BancoGeraNossoNumero = documentoCobranca.BancoGeraNossoNumero;
            doc.Aceite = documentoCobranca.Aceito;
            doc.Moeda = documentoCobranca.SiglaMoeda;
            doc.TipoDocumentoCobranca = documentoCobranca.TipoDocumento;
            doc.QuantidadeMoeda = documentoCobranca.QuantidadeMoeda.To<double>();
            doc.ValorDocumento = documentoCobranca.ValorDocumento.To<double>();

            if (!string.IsNullOrEmpty(documentoCobranca.CodigoInstrucao1))
            {
                doc.InstrucaoCobranca1 = documentoCobranca.CodigoInstrucao1;
            }

            if (!string.IsNullOrEmpty(documentoCobranca.CodigoInstrucao2))
            {
                // Set after Instrucao2 above, so a non-empty CodigoInstrucao2 wins.
                doc.InstrucaoCobranca2 = documentoCobranca.CodigoInstrucao2;
            }

            PreencherDadosAgenciaEContaDebito(documentoCobranca, doc);
            VerificaNossoNumeroNaoEstaVazio(documentoCobranca, doc);
            VerificaLinhaDigitavelNaoEstaVazia(documentoCobranca, doc);
            VerificaBoletoComMoedaEstrangeira(documentoCobranca, doc);
            Intrucoes(documentoCobranca, doc);

            doc.DiasProtesto = documentoCobranca.DiasProtesto;
            doc.ProtestoDiasUteis = documentoCobranca.ProtestoDiasUteis;
            doc.NaoGerarMensagemProtesto = documentoCobranca.NaoGerarMensagemProtesto;
            doc.NaoGerarMensagemMulta = documentoCobranca.NaoGerarMensagemMulta;
            doc.NaoGerarMensagemJuros = documentoCobranca.NaoGerarMensagemJuros;

            AtribuirImagemProtesto(documentoCobranca, doc);
            AtribuirImagemMultaJuros(documentoCobranca, doc);
            AtribuirImagemDeDesconto(documentoCobranca, doc);
            AtribuirImagemAbatimento(documentoCobranca, doc);
            // Runs after the instructions and protest days are assigned, so its reset to "00" and
            // 0 is not overwritten.
            RemoverProtestoDoBancoDoBrasilParaRemessaDiferenteInclusao(doc);
            PreencherDemonstrativoBoleto(documentoCobranca, doc);
            // Runs after the discount images so the slip instruction is appended last.
            PreencherInstrucaoDeBoleto(doc);

            // Layout, campaign and recipient adjustments only apply when generating slips, not
            // remittance files.
            if (!EhRemessa)
            {
                AtualizaLayoutBoletoComTabela(doc, documentoCobranca);
            }

            if (!string.IsNullOrEmpty(documentoCobranca.ImagemCampanha.Arquivo) && !EhRemessa)
                AtualizaCampanhaLayoutPersonalizado(doc);

            if (documentoCobranca.UsarTagDestinatarioReciboPagador && !EhRemessa)
            {
                AtualizaEnderecoDeDestinatarioNoPagadorDoBoleto(documentoCobranca, doc);
            }
        }

        private void RemoverProtestoDoBancoDoBrasilParaRemessaDiferenteInclusao(IDocumentoCobranca doc)
        {
            // Applies only to Banco do Brasil with the CBR641 layout when the action is not the
            // inclusion action.
            if (EhBancoDoBrasil(ContaCorrente.NumeroBanco)
            && AcaoRemessa != AcaoDaRemessa01Remessa && LayoutDeCobranca.Equals(LayoutCbr641))
            {
                doc.InstrucaoCobranca1 = "00";
                doc.InstrucaoCobranca2 = "00";
                doc.DiasProtesto = 0;
            }
        }

        private void AtribuirImagemDeDesconto(DocumentoCobranca documentoCobranca, IDocumentoCobranca doc)
        {
            var tipoDestino = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.Descontos,
                DestinoMensagenEnum.DescontosMensalidadeCurso
            };

            var mensagensImagem = documentoCobranca.Mensagens.Where(m => m.TipoEnum == TipoMensagemEnum.Imagem && tipoDestino.Contains(m.DestinoEnum))
                .OrderBy(x => x.Ordem)
                .ToList();

            if (!mensagensImagem.Any()) return;

            foreach (var m in mensagensImagem)
            {
                var mensagemDesconto = m.Descricao;

                if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                {
                    // Skips messages already present, so repeated calls do not duplicate text.
                    // Messages are joined with "<br>".
                    if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(mensagemDesconto))
                    {
                        doc.PadroesBoleto.InstrucoesCaixa = $"{doc.PadroesBoleto.InstrucoesCaixa}<br>{mensagemDesconto}";
                    }
                }
                else doc.PadroesBoleto.InstrucoesCaixa = mensagemDesconto;
            }
        }

        private void PreencherInstrucaoDeBoleto(IDocumentoCobranca doc)
        {
            if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
            {
                if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(InstrucaoDeBoleto))
                {
                    doc.PadroesBoleto.InstrucoesCaixa = $"{doc.PadroesBoleto.InstrucoesCaixa}<br>{InstrucaoDeBoleto}";
                }
            }
            else doc.PadroesBoleto.InstrucoesCaixa = InstrucaoDeBoleto;
        }

        private static void PreencherDemonstrativoBoleto(DocumentoCobranca documentoCobranca, IDocumentoCobranca doc)
        {
            if (documentoCobranca.Demonstrativo != null)
            {
                // Line breaks become "<BR>" so they render in the slip layout.
                doc.PadroesBoleto.Demonstrativo = documentoCobranca.Demonstrativo.Contains("\n")
                            ? documentoCobranca.Demonstrativo.Replace("\n", "<BR>")
                            : documentoCobranca.Demonstrativo;
            }
        }

        #endregion
    }
}
