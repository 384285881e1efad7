/*
 * Post-processes a bank remittance file that is already on disk, in CNAB240 or CNAB400 fixed-width
 * layout, with one private method per bank-specific correction. Each method reads every line and
 * picks records by a type character: position 1 for CNAB400, and position 8 or the segment letter
 * at position 14 for CNAB240. It then rewrites fixed positions through InsertWithRemove and writes
 * the whole file back in place, so the corrections run as sequential passes over the same file.
 * InsertWithRemove is called with 1-based inclusive positions and values sized end − start + 1,
 * while Substring and indexers use 0-based offsets, so position 14 is linha[13]. Values come from
 * shared class state such as Juros, Multa, ProtestarEmDias, CodigoDeInstrucao1/2, LayoutDeCobranca
 * and the DocumentosCobranca lists.
 */
using CobreBemX;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
        /// <summary>
        /// Segmento P Posição 61 E 62 preenchidas com brancos
        /// </summary>
        private void AlterarRemessaBancoSantanderSegmentoPPosicao61e62PreencherComBrancos(string nomeDoArquivo)
        {
            // The whole file is held in memory and overwritten at the end, so the pass replaces
            // its own input while keeping line order.
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                // Position 14 holds the segment letter and position 15 must be blank, so a line
                // with 'P' at index 13 but another character at index 14 is copied unchanged.
                bool ehSegmentoP = linha[13] == 'P' && linha[14] == ' ';

                if (!ehSegmentoP)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // string.Empty.PadLeft(2) yields exactly two spaces, matching the two-position
                // span 61–62.
                linha = linha.InsertWithRemove(61, 62,
                    string.Empty.PadLeft(2));

                novasLinhas.Add(linha);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /*
         *  Alterar forma de protestar de dias corridos para dia útil
         */
        private void AlterarArquivoCobrancaSantaderCnab240ParaEnviarProtestoDiaUtil(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                bool ehSegmentoP = linha[13] == 'P' && linha[14] == ' ';
                if (!ehSegmentoP)
                {
                    novasLinhas.Add(linha);
                    continue;
                }
                // Writes '2' at position 221 of every P segment; headers, other segments and
                // trailers pass through.
                linha = linha.InsertWithRemove(221, 221, "2");
                novasLinhas.Add(linha);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        // Esse método remove os segmentos R e Q do arquivo
        private void RemoverSegmentoReQdoArquivoQuandoForOcorenciaDeBaixaOuAlteracaoVencimento(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                bool ehSegmentoR = linha[13] == 'R' && linha[14] == ' ';
                bool ehSegmentoQ = linha[13] == 'Q' && linha[14] == ' ';
                bool ehSegmentoP = linha[13] == 'P' && linha[14] == ' ';

                // Q and R segments are dropped entirely, so every count written below is taken
                // from the kept lines, not from the input.
                if (ehSegmentoR || ehSegmentoQ) continue;

                // The prefix tests below read the original line; the P rewrite touches only
                // positions 16–17, outside the eight-character prefixes they check.
                string modifiedLine = linha;
                // AcaoRemessa is class state, so the rewrite of positions 16–17 hits every P in
                // the file when it is "10", and none otherwise.
                if(ehSegmentoP && AcaoRemessa == "10") // Pedido de baixa
                {
                    // Comando de Instrução de Cobrança  "07" = "Pedir Baixa"
                    modifiedLine = modifiedLine.InsertWithRemove(16, 17, "07");
                }

                // Registro 3
                if (linha.StartsWith("03300013"))
                {
                    // Details of lot 0001 for bank 033 (prefix "03300013") are renumbered at
                    // positions 9–13 as kept details so far plus one. With Q and R removed, three
                    // P lines get 00001, 00002 and 00003 with no gaps.
                    var totalQuantidadeRegistrosDetalhe =
                        novasLinhas.Count(x => x.StartsWith("03300013")) + 1;

                    modifiedLine = modifiedLine.InsertWithRemove(9, 13,
                        totalQuantidadeRegistrosDetalhe.ToString("00000"));
                }

                // Registro 5
                if (linha.StartsWith("03300015")) // Trailler do lote
                {
                    // Counts kept lines starting "0330001" (the lot header and details of lot
                    // 0001) plus the trailer itself. A lot header and three P lines give 000005 at
                    // positions 18–23.
                    var totalDeRegistros =
                        novasLinhas.Count(x => x.StartsWith("0330001")) + 1;

                    modifiedLine = modifiedLine.InsertWithRemove(18, 23,
                        totalDeRegistros.ToString("000000"));
                }

                // Registro 9
                if (linha.StartsWith("03399999")) // Total Geral de Registro
                {
                    // Every kept line plus this one. File header, lot header, three P, lot trailer
                    // and this trailer give 000007 at positions 24–29.
                    var totalDeRegistros = novasLinhas.Count + 1;

                    modifiedLine = modifiedLine.InsertWithRemove(24, 29,
                        totalDeRegistros.ToString("000000"));
                }

                novasLinhas.Add(modifiedLine);
            }
            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void CorrigeArquivoBancoDoBrasilAjustarDescontoPorAntecipacaoParaSegmentoP(string nomeDoArquivo)
        {
            // Runs only when DescontoPorDiaDeAntecipacao is set; otherwise the file is not read.
            if (!DescontoPorDiaDeAntecipacao) return;

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            //Esperado que siga uma ordem onde segmento R venha  depois do segmento P
            int indexConsulta = 0;
            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                // Only position 14 is tested here, with no check of position 15, unlike the
                // Santander passes.
                char tipoSegmento = linha[13];

                bool ehSegmentoR = 'R' == tipoSegmento;
                bool ehSegmentoP = 'P' == tipoSegmento;

                string modifiedLine = linha;

                if (ehSegmentoP)
                {
                    // P segments are paired with ContaCorrente.DocumentosCobranca by position: the
                    // first P uses entry 0, the next entry 1, and so on. The list must therefore
                    // follow the P order and hold at least as many entries as there are P lines.
                    IDocumentoCobranca documentoCobreBem = ContaCorrente.DocumentosCobranca[indexConsulta];

                    // InsertDiscountLine receives the line as read and its paired document, and
                    // its result replaces the P line.
                    modifiedLine = InsertDiscountLine(modifiedLine, documentoCobreBem);
                    indexConsulta++;
                }

                if (ehSegmentoR)
                {
                    var semDescontosDois =
                        '0'.ToString().PadLeft(48, '0');

                    // "0".PadLeft(48, '0') is 48 zeros, exactly positions 18–65, written into
                    // every R segment whatever P precedes it.
                    modifiedLine = modifiedLine.InsertWithRemove(18, 65, semDescontosDois);
                }

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Limpa as posições 208 a 240 do header do lote
        /// </summary>
        private void RemoverConteudoDoCampoExcusivoFebraban208A240HeaderDoLote(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                // Substring(7, 2) reads positions 8–9, record type and operation. "1R" selects a
                // remittance lot header, and every other line passes unchanged.
                string tipoRegistroEtipoSegmento = linha.Substring(7, 2);
                bool ehHeaderDelote = "1R".Equals(tipoRegistroEtipoSegmento);

                string modifiedLine = linha;
                if (ehHeaderDelote)
                {
                    // Positions 208–240 are 33 characters, so 33 blanks replace them.
                    modifiedLine = modifiedLine.InsertWithRemove(208, 240, ' '.ToString().PadLeft(33));
                }

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AtualizaFormaDeCadastramentoDoTipoParaCobrancaNovaSantader(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                bool ehSegmentoP = linha[13] == 'P' && linha[14] == ' ';
                if (!ehSegmentoP)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // Position 59 of each P segment is set to '1'.
                string modifiedLine = linha.InsertWithRemove(59, 59, "1");

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AlterarArquivoParaLayoutCnab444BancoQuataInvestimentoCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            // Both the bank-number check and the trimmed layout check must pass, otherwise the
            // file is not opened.
            if (!EhBancoQuataInvestimentosCorrespondenteBradesco(conta.NumeroBanco)) return;

            if (!LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) return;

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();
            // Passed by ref, so AppendFiscalNoteLine can carry the detail index across records; it
            // restarts at zero on each run.
            int indiceDetalhe = 0;

            foreach (string linha in linhasDoArquivo)
            {
                char tipoRegistro = linha[0];
                string atualizarLinha;

                switch (tipoRegistro)
                {
                    // Only type '1' detail records are rewritten; the default branch copies every
                    // other line.
                    case '1':
                        atualizarLinha = AppendFiscalNoteLine(linha, ref indiceDetalhe);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }
            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AlterarArquivoParaLayoutCnab400BancoApoioSecuritizadoraCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoApoioSecuritizadoraCorrespondenteBradesco(conta.NumeroBanco)) return;

            if (!LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) return;

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            // Running detail index shared by ref with BuildDetailRecordLine, together with the
            // account's DocumentosCobranca.
            int indiceDetahe = 0;

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                char tipoRegistro = linha[0];

                string atualizarLinha;
                // There is no default branch, so lines whose first character is not '0', '1' or
                // '9' are left out of the rewritten file.
                switch (tipoRegistro)
                {
                    case '0':

                        atualizarLinha = BuildFactorHeaderLine(linha);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    case '1':
                        atualizarLinha = BuildDetailRecordLine(linha, ref indiceDetahe, conta.DocumentosCobranca);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    case '9':
                        atualizarLinha = BuildTrailerLine(linha);
                        novasLinhas.Add(atualizarLinha);
                        break;
                }
            }
            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void CorrigirVersaoLayoutArquivoFebraban240Bradesco(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                // Substring(6, 3) covers positions 7–9: the last lot-number digit, the record type
                // and the operation. "11R" thus matches a remittance lot header whose lot number
                // ends in 1, such as lot 0001.
                string tipoDeRegistro = linha.Substring(6, 3);
                bool ehHeader = "11R" == tipoDeRegistro;
                if (!ehHeader)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // Header , Versão p/ layout = 042
                string modifiedLine = linha.InsertWithRemove(14, 16, "042");

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// Código de Juros/Mora
        /// '0' - Isento
        /// '2' - Valor por mês numerico
        /// </summary>
        /// <param name="nomeDoArquivo"></param>
        private void CorrigirCodigoDeJurosParaMensalBancoTornevio240(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                //Aplica a correção apenas no segmento P
                bool ehSegmentoP = linha[13] == 'P';

                // Only position 14 is tested, so a 'P' followed by a non-blank position 15 is also
                // treated as segment P.
                if (!ehSegmentoP)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                var modifiedLine = linha;
                // Positions 127–141 (Substring(126, 15)) are read only to choose the code written
                // at position 118.
                var valorDeJurosMora = linha.Substring(126, 15);
                var valorDeJurosMoraInt = valorDeJurosMora.To<int>();

                // Sem juros ou Isento
                if (valorDeJurosMoraInt <= 0)
                {
                    // A zero or negative amount gets code '0', and the amount field stays as read.
                    modifiedLine = modifiedLine.InsertWithRemove(118, 118, "0");
                    novasLinhas.Add(modifiedLine);
                    continue;
                }
                else
                {
                    // Coleta o valor de juros por mês numerico
                    var valorDeJurosMoraNumerico = Juros.ToString("N2").Replace(",", "").Replace(".", "");
                    // The amount written is the class-level Juros, not the value read. N2 with ','
                    // and '.' removed gives the same digits in cultures using those separators.
                    // For example, 1234.5 becomes "123450", then "000000000123450" after
                    // PadLeft(15).
                    modifiedLine = modifiedLine.InsertWithRemove(118, 118, "2");
                    modifiedLine = modifiedLine.InsertWithRemove(127, 141, valorDeJurosMoraNumerico.PadLeft(15,ConvertExtentions.To<char>("0")));
                    novasLinhas.Add(modifiedLine);
                }
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }
        private void TornevioCorrigirCadastramentoDataJurosMoraCodigoProtestoParcelaDaNota(IContaCorrente conta, string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            // These are the defaults for the file header, the lot header and the company
            // identifier; the wallet check below can replace all three together.
            string codTipoFatorVencimento = "081";
            string numeroErro = "040";
            // CodigoConvenio is trimmed and right-padded to 20 characters, the width of positions
            // 33–52 in the file header and 34–53 in the lot header.
            string identificadorCodigoEmpresa = CodigoConvenio?.Trim().PadRight(20, ' ');

            string tipoProtestoAutomatico = "087";
            string posicaoCodProtesto = "045";
            // CodigoCarteira must equal one of these strings exactly; Contains applies no
            // trimming.
            var codigosDeCarteiraPadraoTornevio = new List<string>() {"3109","3188","3214","3330","3337","3351","4036","4108","5004","5122"};

            if (codigosDeCarteiraPadraoTornevio.Contains(conta.CodigoCarteira))
            {
                // For the listed standard Tornevio wallet codes, the three values are swapped
                // together. The file header gets "081" instead of "087", the lot header gets "040"
                // instead of "045", and the company identifier becomes 20 blanks.
                tipoProtestoAutomatico = codTipoFatorVencimento;
                posicaoCodProtesto = numeroErro;
                identificadorCodigoEmpresa = ' '.ToString().PadRight(20, ' ');
            }

            // Holds the due date of the latest P segment for the R segment that follows. An R met
            // before any P uses DateTime's default value.
            DateTime dataDeVenciomento = new DateTime();
            int indiceDetalhe = 0;

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                bool ehSegmentoP = linha[13] == 'P' && linha[14] == ' ';
                bool ehSegmentoR = linha[13] == 'R' && linha[14] == ' ';

                // The file header test runs first, so a line with '0' at position 8 is never
                // examined as a lot header or segment.
                bool  ehHeaderDeArquivo = linha[7] == '0';
                bool ehHeaderDeLote = linha[7] == '1' && linha.Substring(6, 3).Equals("11R");

                if (ehHeaderDeArquivo)
                {
                    //Verifica se campo está vazio
                    var codRetorno = linha.Substring(71, 1);

                    string modifiedLine = linha;
                    modifiedLine = modifiedLine.InsertWithRemove(33, 52, identificadorCodigoEmpresa);
                    // Positions 164–166 receive the protest type chosen from the wallet check.
                    modifiedLine = modifiedLine.InsertWithRemove(164, 166, tipoProtestoAutomatico);

                    // Position 72 comes from the line as read and is set to "0" only when blank;
                    // an existing value is kept.
                    if (string.IsNullOrEmpty(codRetorno.Trim()))
                    {
                        modifiedLine = modifiedLine.InsertWithRemove(72, 72, "0");
                    }
                    
                    novasLinhas.Add(modifiedLine);

                    continue;
                }

                if (ehHeaderDeLote)
                {
                    // The lot header gets the chosen code at 14–16 and the same company identifier
                    // as the file header, one position further right.
                    var modifiedLine = linha.InsertWithRemove(14, 16, posicaoCodProtesto);
                    modifiedLine = modifiedLine.InsertWithRemove(34, 53, identificadorCodigoEmpresa);

                    novasLinhas.Add(modifiedLine);

                    continue;
                }

                if (ehSegmentoP)
                {

                    // GetInstallmentNumber takes the index by ref, and its result is written as
                    // two digits at 48–49; for example, 3 becomes "03".
                    var numero = GetInstallmentNumber(ref indiceDetalhe);
                    var numeroStr = numero.ToString("00");

                    var modifiedLine = linha.InsertWithRemove(48, 49, numeroStr);
                    indiceDetalhe = indiceDetalhe + 1;
                    modifiedLine = modifiedLine.InsertWithRemove(59, 59, "0");
                    // Parsed from the line as read and kept in dataDeVenciomento for the next R
                    // segment.
                    dataDeVenciomento = ParseDueDateAndStore(linha);

                    // The interest date is the due date plus AplicarJurosAposDiaDoVencimento days, for
                    // example a due date of 10/05 with 2 days gives 12/05. With no interest the field
                    // is eight zeros.
                    modifiedLine = modifiedLine.InsertWithRemove(119, 126,
                        Juros > 0 ? dataDeVenciomento.AddDays(AplicarJurosAposDiaDoVencimento).ToString("ddMMyyyy") : "0".PadLeft(8, '0')
                        );

                    // With ProtestarEmDias of 5, position 221 gets '1' and 222–223 get "05". With
                    // zero or less, only position 221 changes, to '3', and the day field stays as
                    // read.
                    if (ProtestarEmDias > 0)
                    {
                        modifiedLine = modifiedLine.InsertWithRemove(221, 221, "1");
                        modifiedLine = modifiedLine.InsertWithRemove(222, 223, ProtestarEmDias.ToString("00"));
                    }
                    else
                    {
                        modifiedLine = modifiedLine.InsertWithRemove(221, 221, "3");
                    }

                    // Positions 225–227 are blanked only for these two CodigoDeBaixaNoRetorno
                    // values; any other value leaves them as read.
                    if (CodigoDeBaixaNoRetorno == CodigoDeBaixaNoRetornoEnum.BaixarOuDevolver
                        || CodigoDeBaixaNoRetorno == CodigoDeBaixaNoRetornoEnum.NaoBaixarNaoDevolver)
                    {
                        modifiedLine = modifiedLine.InsertWithRemove(225, 227, ' '.ToString().PadLeft(3));
                    }

                    novasLinhas.Add(modifiedLine);
                    continue;
                }

                if (ehSegmentoR)
                {
                    // The fine date is the P due date plus
                    // AplicarMultaAposDiaDoVencimento. The field is written only when Multa is
                    // positive, otherwise it gets eight zeros.
                    var segmentoPDataVencimento = dataDeVenciomento.AddDays(AplicarMultaAposDiaDoVencimento);

                    var modifiedLine = linha;

                    // The limit date at 200–207 is written only when DiaLimitePagamento is
                    // positive; for example, a due date of 10 May with 15 days gives 25 May.
                    // Otherwise the field stays as read.
                    if (DiaLimitePagamento > 0)
                    {
                        var dataSegmentoR = dataDeVenciomento.AddDays(DiaLimitePagamento);
                        modifiedLine = modifiedLine.InsertWithRemove(200, 207, dataSegmentoR.ToString("ddMMyyyy"));
                    }

                    modifiedLine = modifiedLine.InsertWithRemove(67, 74,
                        Multa > 0 ? segmentoPDataVencimento.ToString("ddMMyyyy") : "0".PadLeft(8, '0')
                    );
                    novasLinhas.Add(modifiedLine);
                    continue;
                }

                // Trailers and segments other than P and R are copied unchanged.
                novasLinhas.Add(linha);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void TornevioAtualizarContaCorrenteNoTitulo(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                char tipoDeRegistro = linha[0];

                bool ehDoTipoTransacao = '1' == tipoDeRegistro;

                // COBRANÇA esta incompleta em alguns titulos
                if (tipoDeRegistro == '0') //TipodeRegisto
                {
                    // Both spellings have the same length, so the header keeps its width. The
                    // pt-BR ANSI code page used for writing stores Ç in one byte.
                    linha = linha.Replace("COBRANCA", "COBRANÇA");
                    novasLinhas.Add(linha);
                    continue;
                }

                if (!ehDoTipoTransacao)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // The account is left-padded with zeros to 9 and then cut to its last 9
                // characters. For example, "123456" gives "000123456" and "1234567890" gives
                // "234567890".
                string noNumeroDaConta = ContaCedente.NumeroDaConta.RemoveCharacter(".-", "").PadLeft(9, '0');
                noNumeroDaConta = noNumeroDaConta.Substring(noNumeroDaConta.Length - 9, 9);

                string modifiedLine = linha.InsertWithRemove(23, 31, noNumeroDaConta);
                novasLinhas.Add(modifiedLine);
            }
            // Written with the ANSI code page of the pt-BR culture, while most other passes use
            // File.WriteAllLines' default UTF-8.
            File.WriteAllLines(nomeDoArquivo, novasLinhas, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        private void TornevioAdicionaNossoNumeroNoTitulo(string nomeDoArquivo)
        {
            // Atualizar o nosso numero 

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                char tipoDeRegistro = linha[0];

                bool ehDoTipoTransacao = '1' == tipoDeRegistro;

                if (!ehDoTipoTransacao)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // Positions 38–62 hold the control number, trimmed before lookup.
                string numeroDeControle = linha.Substring(37, 25).Trim();

                // The first document whose NumeroControle equals it exactly is used; with no
                // match, the line is copied unchanged.
                DocumentoCobranca notaCobranca = DocumentosCobranca
                    .FirstOrDefault(x => x.NumeroControle == numeroDeControle);

                if (notaCobranca == null)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // Hyphens are removed, and the value is zero-padded to 12 with its first 12
                // characters kept for positions 63–74. So "1234567-8" becomes "000012345678", and
                // a 14-character value loses its last two characters.
                string nossoNumeroFormatado = notaCobranca.NossoNumero?.Replace("-", "");
                string modifiedLine = linha.InsertWithRemove(63, 74,
                    nossoNumeroFormatado?.PadLeft(12, '0').Substring(0, 12));

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas, Encoding.GetEncoding(CultureInfo.GetCultureInfo("pt-BR").TextInfo.ANSICodePage));
        }

        private void CorrigirErroCnpfCpfQuandoForTornevio(string nomeDoArquivo)
        {
            var linhasDoArquivo = File.ReadAllLines(nomeDoArquivo).ToList();
            var novasLinhas = new List<string>();

            foreach (string linha in linhasDoArquivo)
            {
                string modifiedLine = linha;

                // Every line is tested whatever its record type. Only when positions 2–17 are
                // sixteen zeros are they filled from the guarantor data.
                var cnpjCpfSacable = modifiedLine.Substring(1, 16);
                if (cnpjCpfSacable != "0000000000000000")
                {
                    novasLinhas.Add(modifiedLine);
                    continue;
                }

                var numeroDocumento = ExtensoesDeString.AddZerosTheLeft(
                    SacadorAvalistaCnpjCpf.RemoveCharacter(".-/", ""),
                    14);
                var tipoDocumento = ExtensoesDeString.AddZerosTheLeft(SacadorAvalistaTipoCnpjCpf.ToString(), 2);

                // The two-digit type fills positions 2–3 and the 14-character number fills 4–17,
                // together covering the sixteen positions tested above.
                modifiedLine = modifiedLine.InsertWithRemove(2, 3, tipoDocumento) //TipoCnpjCpf > 01 Cpf e 02 Cnpj
                    .InsertWithRemove(4, 17, numeroDocumento);

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas.ToArray());
        }

        private void SafraAdicionarTipoDeInstrucao1ETipoDeInstrucao2SenecessarioCnab400(string nomeDoArquivo)
        {
            //S.A a partir do layout CNAB400
            if (!LayoutDeCobranca.Equals(LayoutRemessaCnab400)) return;

            // The check above compares LayoutDeCobranca without Trim, unlike the
            // correspondent-bank passes, so it must equal LayoutRemessaCnab400 exactly.
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                char tipoRegistro = linha[0];

                bool ehTransacao = '1' == tipoRegistro;

                if (!ehTransacao)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                // Positions 157–158 and 159–160 are read here and rewritten below.
                string tipoDeInstrucao1 = linha.Substring(156, 2); //157 158
                string tipoDeInstrucao2 = linha.Substring(158, 2); //159 160

                // A field counts as empty only when all zeros, because TrimStart('0') turns "00"
                // into "". Blanks are not empty, and a nonzero code is kept. A CodigoDeInstrucao1
                // of "6" is written as "06", and a longer code keeps its first two characters.
                if (string.IsNullOrEmpty(tipoDeInstrucao1.TrimStart('0')) && !string.IsNullOrEmpty(CodigoDeInstrucao1))
                {
                    linha = linha.InsertWithRemove(157, 158,
                        CodigoDeInstrucao1.PadLeft(2, '0').Substring(0, 2));
                }

                if (string.IsNullOrEmpty(tipoDeInstrucao2.TrimStart('0')) && !string.IsNullOrEmpty(CodigoDeInstrucao2))
                {
                    linha = linha.InsertWithRemove(159, 160,
                        CodigoDeInstrucao2.PadLeft(2, '0').Substring(0, 2));
                }

                novasLinhas.Add(linha);
            }
            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        /// <summary>
        /// A Cobrebem não mapeio o campo "Multa / Protesto Sistema Safra" Código Instrução (16) + "Data 1"
        /// Para mapear esses campos foi necessário criar um critério para preencher somepre que possuir um código de intrução
        /// </summary>
        /// <param name="nomeDoArquivo"></param>
        private void SafraAdicionarDataParaCobrancaDeMultaParaoTipoDeInstrucao16(string nomeDoArquivo)
        {
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];
                string modifiedLine = linha;
                /*
                 * 157-158 TIPO DE INSTRUÇÃO 1
                 * 159-160 TIPO DE INSTRUÇÃO 2
                 * 206-211 DATA DIA/MES/ANO DA MULTA
                 * 212-215 PERCENTUAL DE MULTA
                 */

                char tipoRegistro = linha[0];


                bool ehTransacao = '1' == tipoRegistro;

                if (!ehTransacao)
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                //DataVencimento formata campo para [ddMMyy]
                var dataVencimento = linha.Substring(120, 6);
                // Positions 121–126 hold the due date as ddMMyy; a non-numeric part makes
                // Convert.ToInt32 throw.
                var dia = Convert.ToInt32(dataVencimento.Substring(0, 2));
                var mes = Convert.ToInt32(dataVencimento.Substring(2, 2));
                var ano = Convert.ToInt32(dataVencimento.Substring(4, 2));

                // The two-digit year is used as the year itself, so "100525" is 10 May of year 25.
                // Only ddMMyy is written back, so 30/04 plus 2 days still gives "020525".
                var dataDevencimento = new DateTime(ano, mes, dia);

                // Here configured instruction codes overwrite positions 157–160 whatever they
                // hold; an unset code leaves its field as read.
                if (!string.IsNullOrEmpty(CodigoDeInstrucao1)) modifiedLine = modifiedLine.InsertWithRemove(157, 158,
                    CodigoDeInstrucao1.PadLeft(2, '0').Substring(0, 2));

                if (!string.IsNullOrEmpty(CodigoDeInstrucao2)) modifiedLine = modifiedLine.InsertWithRemove(159, 160,
                    CodigoDeInstrucao2.PadLeft(2, '0').Substring(0, 2));

                // The fine date is written at 206–211 for every transaction record, even when
                // Multa is zero.
                modifiedLine = modifiedLine.InsertWithRemove(206, 211,
                    dataDevencimento.AddDays(AplicarMultaAposDiaDoVencimento).ToString("ddMMyy"));

                // Multa with two decimals and no separators fills 212–215; for example, 2 gives
                // "200" then "0200", and 2.5 gives "0250".
                modifiedLine = modifiedLine.InsertWithRemove(212, 215,
                    Multa.ToString("N2").Replace(".", "").Replace(",", "").PadLeft(4).Replace(" ", "0"));

                novasLinhas.Add(modifiedLine);
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AlterarArquivoParaLayoutCnab400BancoBbmCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoBbmCorrespondenteBradesco(conta.NumeroBanco)) return;

            if (!LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) return;

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            int indiceDetalhe = 0;

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                var tipoRegistro = linha[0];

                string atualizarLinha;
                switch (tipoRegistro)
                {
                    case '1':
                        // FormatCedenteLine receives each detail with the shared index by ref and
                        // the account's documents; all other records are copied.
                        atualizarLinha = FormatCedenteLine(linha, ref indiceDetalhe,
                            conta.DocumentosCobranca);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AlterarArquivoParaLayoutCnab400BancoIndustrial(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoIndustrial(conta.NumeroBanco)) return;
            if (!LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) return;

            //Remover acentuação
            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo)
                .Select(ConvertExtentions.NoAccents)
                .ToArray();

            // Lines went through NoAccents on read, so every helper below works on accent-stripped
            // text.
            List<string> novasLinhas = new List<string>();
            int indiceDetalhe = 0;

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                var linha = linhasDoArquivo[i];

                var tipoRegistro = linha[0];

                string atualizarLinha;
                switch (tipoRegistro)
                {
                    case '0':
                        atualizarLinha = SetOutrasInformacoesLine(linha);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    case '1':
                        atualizarLinha = WriteMultaLine(linha, ref indiceDetalhe, conta.DocumentosCobranca);
                        novasLinhas.Add(atualizarLinha);

                        // Uses the index as left by WriteMultaLine; a non-empty result is written
                        // as an extra line right after its detail.
                        var registroMultaJurosDesconto1 = BuildNotaFiscalRecord(indiceDetalhe);
                        if (!string.IsNullOrEmpty(registroMultaJurosDesconto1))
                            novasLinhas.Add(registroMultaJurosDesconto1);

                        break;
                    // Type '5' records in the input are dropped.
                    case '5':
                        break;

                    default:
                        // Any other record, such as the trailer, gets 395–400 set to lines already
                        // written plus one, so inserted and dropped lines are reflected. A header
                        // and two details each followed by an extra record give 000006.
                        atualizarLinha = linha.InsertWithRemove(395, 400, (novasLinhas.Count + 1).ToString("000000"));
                        novasLinhas.Add(atualizarLinha);
                        break;
                }
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AlterarArquivoParaLayoutCnab400BancoRnxFDicCorrespondenteBradesco(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoRnxFdicCorrespondenteBradesco(conta.NumeroBanco)) return;

            if (!LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) return;

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            int indiceDetalhe = 0;
            // Constant value handed to AppendChaveNotaFiscal for every detail record.
            const string chaveNfeZero = "00000000000000000000000000000000000000000000";

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                var tipoRegistro = linha[0];

                string atualizarLinha;
                // There is no default branch, so lines not starting with '0', '1' or '9' are left
                // out of the rewritten file.
                switch (tipoRegistro)
                {
                    case '0':
                        atualizarLinha = AppendChaveNfe(linha);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    case '1':
                        atualizarLinha = AppendChaveNotaFiscal(linha, ref indiceDetalhe, chaveNfeZero);
                        novasLinhas.Add(atualizarLinha);
                        break;

                    case '9':
                        atualizarLinha = AppendChaveNfeFallback(linha);
                        novasLinhas.Add(atualizarLinha);
                        break;
                }
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }

        private void AlterarArquivoParaLayoutCnab400BancoIxmevikCorrespondenteSantader(IContaCorrente conta, string nomeDoArquivo)
        {
            if (!EhBancoIxmevikCorrespondenteSantander(conta.NumeroBanco)) return;

            if (!LayoutDeCobranca.Trim().Equals(LayoutRemessaCnab400)) return;

            string[] linhasDoArquivo = File.ReadAllLines(nomeDoArquivo);
            List<string> novasLinhas = new List<string>();

            // One new DocumentoCobranca per run, and that same instance is passed to every
            // BuildDetalheRecord call.
            IDocumentoCobranca documentoDeCobranca = new DocumentoCobranca();
            int indiceDetalhe = 0;

            // "<br>" becomes '|' and CR-LF becomes a space before splitting on '|', so
            // "A<br>B\r\nC" gives "A" and "B C". A '|' already in the text also splits.
            string instrucaoBoleto = InstrucaoDeBoleto.Replace("<br>", "|");
            instrucaoBoleto = instrucaoBoleto.Replace("\r\n", " ");
            string[] instrucaoBoletoArray = instrucaoBoleto.Split('|');

            for (int i = 0; i < linhasDoArquivo.Length; i++)
            {
                string linha = linhasDoArquivo[i];

                char tipoRegistro = linha[0];

                string modifiedLine;
                switch (tipoRegistro)
                {
                    case '0':
                        // The header gets fixed text from position 77 and 294 blanks across
                        // 101–394.
                        modifiedLine = linha.InsertWithRemove(77, 94, "637BANCO IXMEVIK SA");
                        modifiedLine = modifiedLine.InsertWithRemove(101, 394,
                            " ".PadLeft(294, ConvertExtentions.To<char>(" ")));
                        novasLinhas.Add(modifiedLine);
                        break;

                    case '1':
                        modifiedLine = BuildDetalheRecord(linha, ref indiceDetalhe, documentoDeCobranca);
                        novasLinhas.Add(modifiedLine);
                        break;

                    case '7':
                        // Type '7' records use the same running index as detail records, plus the
                        // split instruction lines.
                        modifiedLine = BuildInstructionLines(linha, ref indiceDetalhe,
                            instrucaoBoletoArray);
                        novasLinhas.Add(modifiedLine);
                        break;

                    default:
                        novasLinhas.Add(linha);
                        break;
                }
            }

            File.WriteAllLines(nomeDoArquivo, novasLinhas);
        }
    }
}
