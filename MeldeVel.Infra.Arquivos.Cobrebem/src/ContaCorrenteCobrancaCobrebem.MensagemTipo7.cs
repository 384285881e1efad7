/*
 * Appends one billing document's type-7 message records to a remittance that is being built. It
 * writes nine fixed-width 400-character blocks tagged 7NPK, covering the invoice identifiers, the
 * provider and the taker, the service item, a description spread over five lines, tax and total
 * amounts, and the billing data. Inputs come from two places: fixed offsets in the header line and
 * master detail line generated earlier, and named entries in the document's CamposBoleto read
 * through ObterValorDoCampo. Each block is built the same way: three sub-lines are built field by
 * field with AdicionarCampoNaNovaLinha, each closed by a call that passes the sub-line back in at
 * its full width, then joined and closed at 400 before being added. A record counter seeded from
 * newLines.Count is raised before each block and written at the end of the block's third sub-line.
 */
using System;
using System.Collections.Generic;

using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes;

public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
{
    /// <summary>
    /// Preconditions come from the fixed-offset reads below: lineHeader needs at least 38
    /// characters and newLineMaster at least 149, or Substring throws ArgumentOutOfRangeException
    /// before anything is appended. newLines must already hold every record written so far, because
    /// its count seeds the sequence numbers. The method appends exactly nine entries to it and
    /// returns nothing.
    /// </summary>
    private void AdicionarLinhasDeMensagemTipo7NaRemessa(List<string> newLines, string newLineMaster, string lineHeader, DocumentoCobranca documentoDeCobranca)
    {
        #region Auxiliares
        // Substring offsets are zero-based, so these take header columns 27–30 and 33–38 in
        // one-based terms; the two skipped characters between them are not used.
        var protocolo1 = lineHeader.Substring(26, 4);
        var protocolo2 = lineHeader.Substring(32, 6);
        // The six-character part is split five plus one around a hyphen. With "1234" and "567890"
        // the result is "1234/56789-0", twelve characters, which is the width the Protocolo field
        // in the 53 line allocates.
        var protocolo = $"{protocolo1}/{protocolo2.Substring(0, 5)}-{protocolo2.Substring(5, 1)}";
        // Carteira, bank code and the single sacador character are copied verbatim from the master
        // detail line, so they always match what that record already carries; they are reused only
        // in the last block.
        var codigoDaCarteira = newLineMaster.Substring(83, 3);
        var codigoDoBanco = newLineMaster.Substring(147, 2);
        var codigoSacador = newLineMaster.Substring(119, 1);

        // Held in a local only for the 53 line; the 7NPK3 line passes the same constant directly,
        // so both places emit the same action code.
        var codigoAcao = CodigoAcaoRemessaItauInclusao;
        #endregion

        // newLines.Count is read once here. Because the counter is raised once per block just
        // before that block is added, after each Add it equals newLines.Count again. For example,
        // five existing lines give blocks numbered 000006 through 000014.
        var totalRegistros = newLines.Count;
        // Every value below is looked up by field name in the document's CamposBoleto list. Each
        // lookup happens once and the result is reused wherever the same datum appears in more
        // than one block.
        var lista = documentoDeCobranca.CamposBoleto;
        var descricao = ObterValorDoCampo(lista, "Discriminacao");
        var cnpjPrestador = ObterValorDoCampo(lista, "CnpjPrestador");
        var serialNfSe = ObterValorDoCampo(lista, "SerialNfSe");
        var dataEmissao = ObterValorDoCampo(lista, "DataDeEmissao");
        var numeroRps = ObterValorDoCampo(lista, "NumeroRps");
        var chaveNfe = ObterValorDoCampo(lista, "ChaveNfe");
        var inscricaoMunicipalPrestador = ObterValorDoCampo(lista, "InscricaoMunicipalPrestador");
        var razaoSocialPrestador = ObterValorDoCampo(lista, "RazaoSocialPrestador");
        var enderecoPrestador = ObterValorDoCampo(lista, "EnderecoPrestador");
        var municipioPrestador = ObterValorDoCampo(lista, "MunicipioPrestador");
        var ufPrestador = ObterValorDoCampo(lista, "UfPrestador");
        var ibgePrestador = ObterValorDoCampo(lista, "IbgePrestador");
        var cepPrestador = ObterValorDoCampo(lista, "CepPrestador");
        var telefonePrestador = ObterValorDoCampo(lista, "TelefonePrestador");
        var cpfCnpjTomador = ObterValorDoCampo(lista, "CpfCnpjTomador");
        var inscricaoMunicipalTomador = ObterValorDoCampo(lista, "InscricaoMunicipalTomador");
        var razaoSocialTomador = ObterValorDoCampo(lista, "RazaoSocialTomador");
        var logradouroTomador = ObterValorDoCampo(lista, "LogradouroTomador");
        var numeroEnderecoTomador = ObterValorDoCampo(lista, "NumeroEnderecoTomador");
        var bairroTomador = ObterValorDoCampo(lista, "BairroTomador");
        var cidadeTomador = ObterValorDoCampo(lista, "CidadeTomador");
        var ufTomador = ObterValorDoCampo(lista, "UfTomador");
        var ibgeTomador = ObterValorDoCampo(lista, "IbgeTomador");
        var cepTomador = ObterValorDoCampo(lista, "CepTomador");
        var telefoneTomador = ObterValorDoCampo(lista, "TelefoneTomador");
        var emailTomador = ObterValorDoCampo(lista, "EmailTomador");
        var itemListaServico = ObterValorDoCampo(lista, "ItemListaServico");
        var valorPis = ObterValorDoCampo(lista, "ValorPis");
        var valorCofins = ObterValorDoCampo(lista, "ValorCofins");
        var valorIr = ObterValorDoCampo(lista, "ValorIr");
        var valorInss = ObterValorDoCampo(lista, "ValorInss");
        var valorCsll = ObterValorDoCampo(lista, "ValorCsll");
        var valorDeducoes = ObterValorDoCampo(lista, "ValorDeducoes");
        var valorDescontoIncondicionado = ObterValorDoCampo(lista, "ValorDescontoIncondicionado");
        var valorDescontoCondicionado = ObterValorDoCampo(lista, "ValorDescontoCondicionado");
        var valorOutrasRetencoes = ObterValorDoCampo(lista, "ValorOutrasRetencoes");
        var valorServico = ObterValorDoCampo(lista, "ValorServico");
        var valorLiquido = ObterValorDoCampo(lista, "ValorLiquido");
        var valorAliqIss = ObterValorDoCampo(lista, "ValorAliquotaIss");
        var valorIss = ObterValorDoCampo(lista, "ValorIss");
        var issRetido = ObterValorDoCampo(lista, "IssRetido");

        // The formatted CNPJ is written twice: at width 19 in the 10 line and at width 18 in the
        // 49 line. cnpjPrestador.ToString() is called on the looked-up value, so that lookup must
        // not return null.
        string cnpjPrestadorFormatado = FormatCnpj(cnpjPrestador.ToString());

        #region Mensagem 7NPK3

        // This is the sequence number for the first block; it is written by the last field of
        // newLine3.
        totalRegistros++;

        string newBlocoOcorrencia = string.Empty;
        string newLine = string.Empty;
        // Only the first sub-line of each block opens with the 7NPK tag. The second and third
        // sub-lines open with a two-character code instead (04 and 07 here).
        AdicionarCampoNaNovaLinha(ref newLine, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine, CodigoAcaoRemessaItauInclusao, 2, false, ' ', false);//Todos
        // The field widths 4 + 2 + 83 + 17 + 28 add up to exactly 134, the width the closing call
        // below gives this sub-line.
        AdicionarCampoNaNovaLinha(ref newLine, " ", 83, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine, serialNfSe, 17, false, ' ', false);               //NumeroNota
        AdicionarCampoNaNovaLinha(ref newLine, " ", 28, false, ' ', false);                        //Brancos
        // Each sub-line ends by passing its own text back in at the sub-line's full width with the
        // true flag. That step must come after the last field, and, in the third sub-line, before
        // the counter is appended.
        AdicionarCampoNaNovaLinha(ref newLine, newLine, 134, true, ' ', false);

        string newLine2 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine2, "04", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine2, " ", 83, false, ' ', false);                        //Brancos
        // Convert.ToDateTime throws on text that cannot be read as a date, before any block has
        // been added; a null value gives DateTime.MinValue and so 01/01/0001. The "/" in the
        // format is the current culture's date separator, so the output depends on the thread
        // culture.
        AdicionarCampoNaNovaLinha(ref newLine2, Convert.ToDateTime(dataEmissao).ToString("dd/MM/yyyy"), 16, false, ' ', false);              //DataEmissaoNota
        AdicionarCampoNaNovaLinha(ref newLine2, " ", 29, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine2, newLine2, 130, true, ' ', false);

        string newLine3 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine3, "07", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine3, " ", 41, false, ' ', false);                        //Brancos
        // 2 + 41 + 10 + 32 + 17 + 28 = 130, matching this sub-line's closing width.
        AdicionarCampoNaNovaLinha(ref newLine3, numeroRps, 10, false, ' ', false);               //NumeroRps
        AdicionarCampoNaNovaLinha(ref newLine3, " ", 32, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine3, chaveNfe, 17, false, ' ', false);                //ChaveNfe
        AdicionarCampoNaNovaLinha(ref newLine3, " ", 28, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine3, newLine3, 130, true, ' ', false);
        // The six-digit counter is appended after the sub-line has been closed at 130. That is why
        // the third sub-line is joined at 136 (130 + 6) below. PadLeft never truncates, so a count
        // above 999999 would make it seven characters.
        AdicionarCampoNaNovaLinha(ref newLine3, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        // 134 + 130 + 136 = 400, the block width used in the closing call, so the three sub-lines
        // fill the block exactly when each has its stated length.
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia, newLine, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia, newLine2, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia, newLine3, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia, newBlocoOcorrencia, 400, true, ' ', false);
        // Each block is one element of newLines, not three. This keeps the list count in step with
        // the counter.
        newLines.Add(newBlocoOcorrencia);

        #endregion

        #region Mensagem 7NPK4

        // The second block carries the provider's identification and street address; it follows
        // the same three-sub-line pattern and counter rule as the first.
        totalRegistros++;

        string newBlocoOcorrencia2 = string.Empty;
        string newLine4 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine4, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine4, "10", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine4, " ", 31, false, ' ', false);                        //Brancos
        // The fields of this line sum to 4 + 2 + 31 + 19 + 27 + 10 + 41 = 134.
        AdicionarCampoNaNovaLinha(ref newLine4, cnpjPrestadorFormatado, 19, false, ' ', false); //CNPJPrestador
        AdicionarCampoNaNovaLinha(ref newLine4, " ", 27, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine4, inscricaoMunicipalPrestador, 10, false, ' ', false);  //InscricaoMunPrestador
        AdicionarCampoNaNovaLinha(ref newLine4, " ", 41, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine4, newLine4, 134, true, ' ', false);

        string newLine5 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine5, "11", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine5, " ", 38, false, ' ', false);                        //Brancos
        // 2 + 38 + 36 + 54 = 130, so the 36-column name field is the only data in this sub-line.
        AdicionarCampoNaNovaLinha(ref newLine5, razaoSocialPrestador, 36, false, ' ', false);   //RazaoSocialPrestador
        AdicionarCampoNaNovaLinha(ref newLine5, " ", 54, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine5, newLine5, 130, true, ' ', false);

        string newLine6 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine6, "12", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine6, " ", 31, false, ' ', false);                        //Brancos
        // The provider address has 49 columns here. It is written again at 80 columns in the 51
        // line of the last block, from the same looked-up value.
        AdicionarCampoNaNovaLinha(ref newLine6, enderecoPrestador, 49, false, ' ', false);     //EnderecoPrestador
        AdicionarCampoNaNovaLinha(ref newLine6, " ", 48, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine6, newLine6, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine6, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia2, newLine4, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia2, newLine5, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia2, newLine6, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia2, newBlocoOcorrencia2, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia2);

        #endregion

        #region Mensagem 7NPK5

        // The third block holds the provider's city, state, IBGE code, postal code and phone, then
        // the taker's identification and name.
        totalRegistros++;

        string newBlocoOcorrencia3 = string.Empty;
        string newLine7 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine7, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine7, "13", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine7, " ", 30, false, ' ', false);                        //Brancos
        // The widths of the 13 line, 4 + 2 + 30 + 14 + 2 + 2 + 9 + 7 + 3 + 9 + 4 + 14 + 34, add to
        // 134.
        AdicionarCampoNaNovaLinha(ref newLine7, municipioPrestador, 14, false, ' ', false);    //MunicipioPrestador
        AdicionarCampoNaNovaLinha(ref newLine7, " ", 2, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine7, ufPrestador, 2, false, ' ', false);            //UFPrestador
        AdicionarCampoNaNovaLinha(ref newLine7, " ", 9, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine7, ibgePrestador, 7, false, ' ', false);          //IBGEPrestador
        AdicionarCampoNaNovaLinha(ref newLine7, " ", 3, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine7, cepPrestador, 9, false, ' ', false);           //CEPPrestador
        AdicionarCampoNaNovaLinha(ref newLine7, " ", 4, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine7, telefonePrestador, 14, false, ' ', false);     //TelefonePrestador
        AdicionarCampoNaNovaLinha(ref newLine7, " ", 34, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine7, newLine7, 134, true, ' ', false);

        string newLine8 = string.Empty;
        // The value of Codigo16ParaInstrucao1BancoSafra fills the two-column code slot that
        // literal codes such as "11" and "17" fill in the other sub-lines.
        AdicionarCampoNaNovaLinha(ref newLine8, Codigo16ParaInstrucao1BancoSafra, 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine8, " ", 10, false, ' ', false);                        //Brancos
        // 2 + 10 + 18 + 27 + 10 + 63 = 130. The 18 columns are given to the taker's CPF or CNPJ as
        // it comes from the field list; it is not formatted like the provider's.
        AdicionarCampoNaNovaLinha(ref newLine8, cpfCnpjTomador, 18, false, ' ', false);         //CPFCNPJTomador
        AdicionarCampoNaNovaLinha(ref newLine8, " ", 27, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine8, inscricaoMunicipalTomador, 10, false, ' ', false);//InscricaoMunTomador
        AdicionarCampoNaNovaLinha(ref newLine8, " ", 63, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine8, newLine8, 130, true, ' ', false);

        string newLine9 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine9, "17", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine9, " ", 16, false, ' ', false);                        //Brancos
        // The taker's name gets the widest single field in the method, 100 columns; 2 + 16 + 100 +
        // 12 = 130.
        AdicionarCampoNaNovaLinha(ref newLine9, razaoSocialTomador, 100, false, ' ', false);    //RazaoSocialTomador
        AdicionarCampoNaNovaLinha(ref newLine9, " ", 12, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine9, newLine9, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine9, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia3, newLine7, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia3, newLine8, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia3, newLine9, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia3, newBlocoOcorrencia3, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia3);

        #endregion

        #region Mensagem 7NPK6

        // The fourth block holds the taker's full address plus phone and e-mail.
        totalRegistros++;

        string newBlocoOcorrencia4 = string.Empty;
        string newLine10 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine10, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine10, "18", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine10, " ", 10, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine10, logradouroTomador, 26, false, ' ', false);    //LogradouroTomador
        AdicionarCampoNaNovaLinha(ref newLine10, " ", 21, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine10, numeroEnderecoTomador, 8, false, ' ', false);   //NrEnderecoTomador
        AdicionarCampoNaNovaLinha(ref newLine10, " ", 5, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine10, bairroTomador, 30, false, ' ', false);        //BairroTomador
        AdicionarCampoNaNovaLinha(ref newLine10, " ", 46, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine10, newLine10, 134, true, ' ', false);

        string newLine11 = string.Empty;
        // CodigoDaCarteira19 takes the two-column code slot here. This is unrelated to
        // codigoDaCarteira, which is read from the master line and used in the 53 line.
        AdicionarCampoNaNovaLinha(ref newLine11, CodigoDaCarteira19, 2, false, ' ', false);         //Todos
        AdicionarCampoNaNovaLinha(ref newLine11, " ", 10, false, ' ', false);                        //Brancos
        // 2 + 10 + 39 + 3 + 2 + 9 + 8 + 7 + 11 + 39 = 130.
        AdicionarCampoNaNovaLinha(ref newLine11, cidadeTomador, 39, false, ' ', false);        //CidadeTomador
        AdicionarCampoNaNovaLinha(ref newLine11, " ", 3, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine11, ufTomador, 2, false, ' ', false);             //UfTomador
        AdicionarCampoNaNovaLinha(ref newLine11, " ", 9, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine11, ibgeTomador, 8, false, ' ', false);           //IbgeTomador
        AdicionarCampoNaNovaLinha(ref newLine11, " ", 7, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine11, cepTomador, 11, false, ' ', false);           //CepTomador
        AdicionarCampoNaNovaLinha(ref newLine11, " ", 39, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine11, newLine11, 130, true, ' ', false);

        string newLine12 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine12, "20", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine12, " ", 7, false, ' ', false);                         //Brancos
        // 2 + 7 + 22 + 17 + 53 + 29 = 130. The e-mail is the largest data field in this sub-line.
        AdicionarCampoNaNovaLinha(ref newLine12, telefoneTomador, 22, false, ' ', false);      //TelefoneTomador
        AdicionarCampoNaNovaLinha(ref newLine12, " ", 17, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine12, emailTomador, 53, false, ' ', false);         //EmailTomador
        AdicionarCampoNaNovaLinha(ref newLine12, " ", 29, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine12, newLine12, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine12, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia4, newLine10, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia4, newLine11, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia4, newLine12, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia4, newBlocoOcorrencia4, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia4);

        #endregion

        #region Mensagem 7NPK7

        // The fifth block opens with the service-list item and starts the description. The
        // description continues through all three sub-lines of the sixth block.
        totalRegistros++;

        string newBlocoOcorrencia5 = string.Empty;
        string newLine13 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine13, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine13, "22", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine13, " ", 26, false, ' ', false);                        //Brancos
        // The fields before the closing call cover 4 + 2 + 26 + 99 columns. Anything beyond that,
        // up to 134, is left to the closing call.
        AdicionarCampoNaNovaLinha(ref newLine13, itemListaServico, 99, false, ' ', false);     //ItemListaServico
        AdicionarCampoNaNovaLinha(ref newLine13, newLine13, 134, true, ' ', false);

        string newLine14 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine14, "25", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine14, " ", 0, false, ' ', false);                         //Brancos
        // The third and fourth arguments step by 98 per sub-line: 0–98 here, then 98–196, 196–294,
        // 294–392 and 392–490. Each slice lands in a 98-column field, so the description is spread
        // over five consecutive sub-lines coded 25 through 29.
        AdicionarCampoNaNovaLinha(ref newLine14, ObterValorDoCampo(descricao, 0, 0, 98, ' '), 98, false, ' ', false);          //Descricao
        AdicionarCampoNaNovaLinha(ref newLine14, newLine14, 130, true, ' ', false);

        string newLine15 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine15, "26", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine15, " ", 0, false, ' ', false);                         //Brancos
        // The second description slice covers columns 98–196. This sub-line also ends the fifth
        // block, so the counter follows it.
        AdicionarCampoNaNovaLinha(ref newLine15, ObterValorDoCampo(descricao, 0, 98, 2 * 98, ' '), 98, false, ' ', false);          //Descricao
        AdicionarCampoNaNovaLinha(ref newLine15, newLine15, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine15, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia5, newLine13, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia5, newLine14, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia5, newLine15, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia5, newBlocoOcorrencia5, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia5);

        #endregion

        #region Mensagem 7NPK8

        // The sixth block carries only the last three description slices, coded 27, 28 and 29.
        totalRegistros++;

        string newBlocoOcorrencia6 = string.Empty;
        string newLine16 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine16, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine16, "27", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine16, " ", 0, false, ' ', false);                         //Brancos
        // The slice 196–294 follows directly from the previous block's last slice, so the order of
        // blocks five and six must not change.
        AdicionarCampoNaNovaLinha(ref newLine16, ObterValorDoCampo(descricao, 0, 2 * 98, 3 * 98, ' '), 98, false, ' ', false);          //Descricao
        AdicionarCampoNaNovaLinha(ref newLine16, newLine16, 134, true, ' ', false);

        string newLine17 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine17, "28", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine17, " ", 0, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine17, ObterValorDoCampo(descricao, 0, 3 * 98, 4 * 98, ' '), 98, false, ' ', false);          //Descricao
        AdicionarCampoNaNovaLinha(ref newLine17, newLine17, 130, true, ' ', false);

        string newLine18 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine18, "29", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine18, " ", 0, false, ' ', false);                         //Brancos
        // This is the last slice, 392–490. Text beyond character 490 of the description does not
        // reach the file.
        AdicionarCampoNaNovaLinha(ref newLine18, ObterValorDoCampo(descricao, 0, 4 * 98, 5 * 98, ' '), 98, false, ' ', false);          //Descricao
        AdicionarCampoNaNovaLinha(ref newLine18, newLine18, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine18, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia6, newLine16, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia6, newLine17, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia6, newLine18, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia6, newBlocoOcorrencia6, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia6);

        #endregion

        #region Mensagem 7NPK33

        // The seventh block carries the withheld taxes, deductions, discounts, other withholdings
        // and the service value.
        totalRegistros++;

        string newBlocoOcorrencia7 = string.Empty;
        string newLine19 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine19, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine19, "33", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine19, " ", 2, false, ' ', false);                         //Brancos
        // "C" formats with the current culture's currency symbol and separators, so the text width
        // depends on the thread culture. Under pt-BR, 1234.5 becomes R$ 1.234,50, eleven
        // characters against the 12-column field.
        AdicionarCampoNaNovaLinha(ref newLine19, valorPis.To<decimal>().ToString("C"), 12, false, ' ', false);          //ValorPis
        AdicionarCampoNaNovaLinha(ref newLine19, " ", 8, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine19, valorCofins.To<decimal>().ToString("C"), 10, false, ' ', false);       //ValorCofins
        AdicionarCampoNaNovaLinha(ref newLine19, " ", 12, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine19, valorIr.To<decimal>().ToString("C"), 12, false, ' ', false);           //ValorIr
        AdicionarCampoNaNovaLinha(ref newLine19, " ", 7, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine19, valorInss.To<decimal>().ToString("C"), 8, false, ' ', false);          //ValorInss
        AdicionarCampoNaNovaLinha(ref newLine19, " ", 9, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine19, valorCsll.To<decimal>().ToString("C"), 12, false, ' ', false);         //ValorCsll
        // The fields here sum to 98 columns. The closing call takes this sub-line to its
        // 134-column width.
        AdicionarCampoNaNovaLinha(ref newLine19, newLine19, 134, true, ' ', false);

        string newLine20 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine20, "36", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine20, " ", 2, false, ' ', false);                         //Brancos
        // 2 + 2 + 12 + 14 + 12 + 14 + 12 + 16 + 12 + 6 = 102. Each amount is converted with
        // To<decimal> and formatted with "C", like the tax line above.
        AdicionarCampoNaNovaLinha(ref newLine20, valorDeducoes.To<decimal>().ToString("C"), 12, false, ' ', false);     //ValorDeducoes
        AdicionarCampoNaNovaLinha(ref newLine20, " ", 14, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine20, valorDescontoIncondicionado.To<decimal>().ToString("C"), 12, false, ' ', false); //ValorDescIncond
        AdicionarCampoNaNovaLinha(ref newLine20, " ", 14, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine20, valorDescontoCondicionado.To<decimal>().ToString("C"), 12, false, ' ', false); //ValorDescCond
        AdicionarCampoNaNovaLinha(ref newLine20, " ", 16, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine20, valorOutrasRetencoes.To<decimal>().ToString("C"), 12, false, ' ', false); //ValorOutrasRetencoes
        AdicionarCampoNaNovaLinha(ref newLine20, " ", 6, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine20, newLine20, 130, true, ' ', false);

        string newLine21 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine21, "39", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine21, " ", 45, false, ' ', false);                        //Brancos
        // The service value is written centered between 45 and 47 blanks. The same value appears
        // again in the 42 line of the next block.
        AdicionarCampoNaNovaLinha(ref newLine21, valorServico.To<decimal>().ToString("C"), 12, false, ' ', false);      //ValorServico
        AdicionarCampoNaNovaLinha(ref newLine21, " ", 47, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine21, newLine21, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine21, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia7, newLine19, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia7, newLine20, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia7, newLine21, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia7, newBlocoOcorrencia7, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia7);

        #endregion

        #region Mensagem 7NPK42

        // The eighth block holds the net value, service value, ISS rate and amount, the
        // retained-ISS mark, a blank line, and the provider name, CNPJ and due date.
        totalRegistros++;

        string newBlocoOcorrencia8 = string.Empty;
        string newLine22 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine22, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine22, "42", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 2, false, ' ', false);                         //Brancos
        // The net value written here is also the Valor Nominal in both the 53 and 55 lines of the
        // last block.
        AdicionarCampoNaNovaLinha(ref newLine22, valorLiquido.To<decimal>().ToString("C"), 12, false, ' ', false);      //ValorLiquido
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 12, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine22, valorServico.To<decimal>().ToString("C"), 12, false, ' ', false);      //ValorServico
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 9, false, ' ', false);                         //Brancos
        // The rate uses "N2" rather than "C", so it has no currency symbol. It gets two decimals
        // and the culture's group separator: 5 becomes 5,00 under pt-BR and 5.00 under the
        // invariant culture.
        AdicionarCampoNaNovaLinha(ref newLine22, valorAliqIss.To<decimal>().ToString("N2"), 12, false, ' ', false);     //ValorAliqIss
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 5, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine22, valorIss.To<decimal>().ToString("C"), 12, false, ' ', false);          //ValorIss
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 11, false, ' ', false);                        //Brancos
        // Retained ISS is shown as two tick columns. The first gets X when IssRetido converts to
        // true, the second when it does not, so exactly one of them is marked for any value the
        // conversion accepts.
        char issRetidoS = issRetido.To<bool>() ? 'X' : ' ';
        AdicionarCampoNaNovaLinha(ref newLine22, issRetidoS, 2, false, ' ', false);               //ISSRetido
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 4, false, ' ', false);                         //Brancos
        char issRetidoN = !issRetido.To<bool>() ? 'X' : ' ';
        AdicionarCampoNaNovaLinha(ref newLine22, issRetidoN, 2, false, ' ', false);               //ISSRetido
        AdicionarCampoNaNovaLinha(ref newLine22, " ", 4, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine22, newLine22, 134, true, ' ', false);

        string newLine23 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine23, "45", 2, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine23, " ", 35, false, ' ', false);                        //Brancos
        // The 45 sub-line has no data. Its 35 + 65 + 28 blanks after the code add to 128, giving
        // 130 with the code.
        AdicionarCampoNaNovaLinha(ref newLine23, " ", 65, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine23, " ", 28, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine23, newLine23, 130, true, ' ', false);

        string newLine24 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine24, "49", 2, false, ' ', false);          //Todos
        // No blanks separate the code from the name here. The zero-width blank after the name
        // leaves the CNPJ directly adjacent to it.
        AdicionarCampoNaNovaLinha(ref newLine24, razaoSocialPrestador, 34, false, ' ', false); //RazaoSocialPrestador
        AdicionarCampoNaNovaLinha(ref newLine24, " ", 0, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine24, cnpjPrestadorFormatado, 18, false, ' ', false);    //CNPJPrestador
        AdicionarCampoNaNovaLinha(ref newLine24, " ", 30, false, ' ', false);                        //Brancos
        // The due date comes from the document itself, not from the field list. It is formatted
        // with the same culture-dependent "/" separator as the other dates.
        AdicionarCampoNaNovaLinha(ref newLine24, documentoDeCobranca.DataVencimento.ToString("dd/MM/yyyy"), 10, false, ' ', false); //DataVencimento
        AdicionarCampoNaNovaLinha(ref newLine24, " ", 10, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine24, newLine24, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref newLine24, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia8, newLine22, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia8, newLine23, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia8, newLine24, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia8, newBlocoOcorrencia8, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia8);

        #endregion

        #region Mensagem 7NPK51

        // The final block repeats the provider address and carries the title data: nosso número,
        // carteira, currency, action code, amount, protocol, dates and bank code.
        totalRegistros++;

        string newBlocoOcorrencia9 = string.Empty;
        string newLine25 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine25, "7NPK", 4, false, ' ', false);          //Todos
        AdicionarCampoNaNovaLinha(ref newLine25, "51", 2, false, ' ', false);          //Todos
        // 4 + 2 + 80 + 48 = 134, the same provider address as the 12 line but in 80 columns.
        AdicionarCampoNaNovaLinha(ref newLine25, enderecoPrestador, 80, false, ' ', false);    //EnderecoPrestador
        AdicionarCampoNaNovaLinha(ref newLine25, " ", 48, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine25, newLine25, 134, true, ' ', false);

        string newLine26 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine26, "53", 2, false, ' ', false);          //Todos
        // Hyphens are removed before writing, so "12345678-9" becomes "123456789". A null
        // NossoNumero passes null on through the null-conditional.
        AdicionarCampoNaNovaLinha(ref newLine26, documentoDeCobranca.NossoNumero?.Replace("-", ""), 15, false, ' ', false);         //Nosso Numero
        AdicionarCampoNaNovaLinha(ref newLine26, " ", 5, false, ' ', false);                         //Brancos
        // The carteira is the three characters taken from the master line, so the message and
        // detail records agree.
        AdicionarCampoNaNovaLinha(ref newLine26, codigoDaCarteira, 3, false, ' ', false);            //Carteira
        AdicionarCampoNaNovaLinha(ref newLine26, " ", 11, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine26, documentoDeCobranca.Moeda, 2, false, ' ', false);          //Moeda
        AdicionarCampoNaNovaLinha(ref newLine26, " ", 10, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine26, codigoAcao, 2, false, ' ', false);                  //Codigo de Acao - 01 - Inclusao
        AdicionarCampoNaNovaLinha(ref newLine26, " ", 16, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine26, valorLiquido.To<decimal>().ToString("C"), 12, false, ' ', false);      //Valor Nominal
        AdicionarCampoNaNovaLinha(ref newLine26, " ", 7, false, ' ', false);                         //Brancos
        // The protocol built from the header is twelve characters in the AAAA/BBBBB-C form and
        // exactly fills this field.
        AdicionarCampoNaNovaLinha(ref newLine26, protocolo, 12, false, ' ', false);                    //Protocolo
        AdicionarCampoNaNovaLinha(ref newLine26, " ", 11, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine26, newLine26, 130, true, ' ', false);

        string newLine27 = string.Empty;
        AdicionarCampoNaNovaLinha(ref newLine27, "55", 2, false, ' ', false);          //Todos
        // The emission date is read here through To<DateTime> and earlier, in the 04 line, through
        // Convert.ToDateTime; both read the same DataDeEmissao value.
        AdicionarCampoNaNovaLinha(ref newLine27, dataEmissao.To<DateTime>().ToString("dd/MM/yyyy"), 10, false, ' ', false);       //DataEmissaoTitulo
        AdicionarCampoNaNovaLinha(ref newLine27, " ", 8, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine27, serialNfSe, 12, false, ' ', false);           //NumeroNota
        AdicionarCampoNaNovaLinha(ref newLine27, " ", 2, false, ' ', false);                         //Brancos
        // Bank code and sacador character come straight from master-line positions 147 and 119
        // (zero-based).
        AdicionarCampoNaNovaLinha(ref newLine27, codigoDoBanco, 2, false, ' ', false);               //Código do Banco
        AdicionarCampoNaNovaLinha(ref newLine27, " ", 18, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine27, codigoSacador, 0, false, ' ', false);               //Código Sacador
        AdicionarCampoNaNovaLinha(ref newLine27, " ", 8, false, ' ', false);                         //Brancos
        // DataDocumento is the document's own date, written next to the emission date taken from
        // the field list.
        AdicionarCampoNaNovaLinha(ref newLine27, documentoDeCobranca.DataDocumento.ToString("dd/MM/yyyy"), 10, false, ' ', false); //DataEmissao
        AdicionarCampoNaNovaLinha(ref newLine27, " ", 5, false, ' ', false);                         //Brancos
        AdicionarCampoNaNovaLinha(ref newLine27, valorLiquido.To<decimal>().ToString("C"), 12, false, ' ', false);      //Valor Nominal
        AdicionarCampoNaNovaLinha(ref newLine27, " ", 28, false, ' ', false);                        //Brancos
        AdicionarCampoNaNovaLinha(ref newLine27, newLine27, 130, true, ' ', false);
        // This is the ninth and last counter. After the Add below, totalRegistros equals
        // newLines.Count again, so a following writer can seed from the list count the same way.
        AdicionarCampoNaNovaLinha(ref newLine27, totalRegistros.ToString().PadLeft(6, '0'), 0, false, ' ', false);

        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia9, newLine25, 134, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia9, newLine26, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia9, newLine27, 136, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref newBlocoOcorrencia9, newBlocoOcorrencia9, 400, true, ' ', false);
        newLines.Add(newBlocoOcorrencia9);

        #endregion
    }
}
