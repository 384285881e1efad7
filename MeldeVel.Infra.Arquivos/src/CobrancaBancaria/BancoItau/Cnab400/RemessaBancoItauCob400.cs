/*
 * Builds the record list for a 400-column bank collection remittance to bank code 341, which the
 * base class writes through the FileHelpers MultiRecordEngine created here. CrieListaDeRegistros
 * emits one header, then for each charge document a type-1 detail followed by optional fine, Pix,
 * credit-split, e-mail and boleto-print (type 7) records, and finally a trailer. Every record
 * takes its number from one shared counter when it is built, and records are appended in that same
 * order, so numbering in the file rises by one per record. The type-7 print records are assembled
 * by hand as 390-character strings of three 130-character lines, using the padding helpers further
 * down.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_KWH;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_LUT;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_NPK;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400;

public class RemessaBancoItauCob400 : BaseGerarArquivoRemessaCobranca
{
    /// <summary>
    /// Value "01": compared with ContaCorrenteCobranca.AcaoRemessa to allow the fine and e-mail
    /// records and to decide the NossoNumero rule, sent as the header's TipoDeServico, and reused
    /// as the first line code of the KWH and NPK print blocks.
    /// </summary>
    private const string AcaoRemessaEntradaTitulo = "01";
    /// <summary>
    /// Value "49": one of the three actions that allow a fine record, and also the line code of the
    /// NPK line carrying the provider name, CNPJ and due date.
    /// </summary>
    private const string AcaoRemessaAlteracaoDadosExtras = "49";
    /// <summary>
    /// Value "71": the only action for which a Pix record can be built, and one of the three that
    /// allow a fine record.
    /// </summary>
    private const string Remessabolecode = "71";
    /// <summary>
    /// Running record counter for the whole file; it starts at zero and only
    /// ObterSequencialRegistroNoArquivo advances it, so the first record built receives 1.
    /// </summary>
    private int SequencialRegistroArquivo { get; set; }
    /// <summary>
    /// Gives the base class the layout object for this bank and format; nothing else is prepared
    /// here.
    /// </summary>
    public RemessaBancoItauCob400()
    {
        LayoutBancario = new BancoItauCob400Layout();
    }
    /// <summary>
    /// Each object placed in the list by CrieListaDeRegistros must be of one of these registered
    /// types for this engine to write it, so a new record class has to be listed here as well as
    /// built below.
    /// </summary>
    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
        return new MultiRecordEngine(
            typeof(BancoItauCob400Header),
            typeof(BancoItauCob400Detalhe1),
            typeof(BancoItauCob400Detalhe1444),
            typeof(BancoItauCob400Detalhe2),
            typeof(BancoItauCob400Detalhe3),
            typeof(BancoItauCob400Detalhe4),
            typeof(BancoItauCob400Detalhe5),
            typeof(BancoItauCob400RegistroTipo7LutFrente1),
            typeof(BancoItauCob400RegistroTipo7LutFrente2),
            typeof(BancoItauCob400RegistroTipo7LutFrente3),
            typeof(BancoItauCob400RegistroTipo7Kwh),
            typeof(BancoItauCob400RegistroTipo7Npk),
            typeof(BancoItauCob400Trailer));
    }
    /// <summary>
    /// The order of the three calls matters: the header is built first and so gets sequence 1, and
    /// the trailer is built last, so its number equals the count of all records, header and trailer
    /// included.
    /// </summary>
    protected override System.Collections.IEnumerable CrieListaDeRegistros()
    {
        var listaDeRegistros = new List<object>();
        AdicioneHeader(listaDeRegistros);
        AdicioneRegistros(listaDeRegistros);
        AdicioneTrailler(listaDeRegistros);
        return listaDeRegistros;
    }

    private void AdicioneHeader(List<object> listaDeRegistros)
    {
        var header = ObterRegistroHeaderArquivo();
        listaDeRegistros.Add(header);
    }
    private void AdicioneRegistros(List<object> listaDeRegistros)
    {
        // Documents are processed in the order of ContaCorrenteCobranca.DocumentosCobranca, and
        // each document's optional records always follow its own type-1 detail. With no documents
        // the file holds only the header (1) and the trailer (2).
        foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
        {
            var registroDetalhe1 = ObterRegistroDetalhe1(documento);
            listaDeRegistros.Add(registroDetalhe1);
            var registroDetalhe2 = ObterRegistroDetalhe2OpcionalMulta(documento);
            // The optional builders return null when their conditions are not met, and they take a
            // sequence number only when they actually build a record, so a skipped record leaves
            // no gap in the numbering.
            if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);
            var registroDetalhe3 = ObterRegistroDetalhe3OpcionalPix(documento);
            if (registroDetalhe3 != null) listaDeRegistros.Add(registroDetalhe3);
            var registroDetalhe4 = ObterRegistroDetalhe4OpcionalRateioCredito(documento);
            // A credit split can produce several type-4 records, added together; null and an empty
            // list both mean none.
            if (registroDetalhe4 != null && registroDetalhe4.Any()) listaDeRegistros.AddRange(registroDetalhe4);
            var registroDetalhe5 = ObterRegistroDetalhe5OpcionalEmail(documento);
            if (registroDetalhe5 != null) listaDeRegistros.Add(registroDetalhe5);
            // Unlike the builders above, this appends zero or more type-7 records straight into
            // the list.
            PreencherRegistro7EmissaoDoBoletoSeNecessario(documento, listaDeRegistros);
        }
    }
    /// <summary>
    /// Groups the document's split entries in blocks of 14, one type-4 record per block. Example:
    /// 30 entries give three records with SequenciaTitulo 1, 2 and 3, holding 14, 14 and 2 entries.
    /// Returns null, not an empty list, when there are no entries.
    /// </summary>
    private List<BancoItauCob400Detalhe4> ObterRegistroDetalhe4OpcionalRateioCredito(DocumentoCobranca documento)
    {
        if (!documento.DocumentosRateio.Any()) return null;
        var registros = new List<BancoItauCob400Detalhe4>();
        var i = 0;
        var n = documento.DocumentosRateio.Count();
        var sequenciaTitulo = 0;
        while (i < n)
        {
            sequenciaTitulo++;
            // The record is created, and its sequence number taken, before its slots are filled,
            // so numbers follow block order.
            var registro4 = ObterRegfistro4(documento, sequenciaTitulo);
            // Take(14) returns fewer than 14 entries only for the last block.
            var rateios = documento.DocumentosRateio.Skip(i).Take(14).ToList();
            // Advancing by the number actually taken ends the loop right after a short last block.
            i = i + rateios.Count();

            // Slot numbers restart at 1 for each block, so every record uses slots 1 to 14 at
            // most.
            var numeroCampo = 0;
            rateios.ForEach(r =>
            {
                numeroCampo = numeroCampo + 1;
                // Fields are found by name through reflection, Agencia1 to Agencia14, Conta1 to
                // Conta14 and Valor1 to Valor14. Type.GetField(string) finds only public fields,
                // and the null-conditional skips silently when no field has that name, so renaming
                // a field drops its value without an error.
                registro4.GetType().GetField($"Agencia{numeroCampo}")?.SetValue(registro4, r.Agencia.NoSimbols());
                registro4.GetType().GetField($"Conta{numeroCampo}")?.SetValue(registro4, r.ContaBancaria.NoSimbols());
                registro4.GetType().GetField($"Valor{numeroCampo}")?.SetValue(registro4, r.ValoRateio);
            });
            registros.Add(registro4);
        }
        return registros;
    }
    /// <summary>
    /// Builds the fixed part of a type-4 record: the cedente's inscription type and number, agency
    /// and account cut at the first '-' ("1234-5" becomes "1234"), the account digit, the carteira
    /// code, the document's NossoNumero and the given block number.
    /// </summary>
    private BancoItauCob400Detalhe4 ObterRegfistro4(DocumentoCobranca documento, int sequenciaTitulo)
    {
        var registro4 = new BancoItauCob400Detalhe4()
        {
            EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
            EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
            Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
            Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
            ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
            Carteira = ContaCorrenteCobranca.Carteira.Codigo,
            SequenciaTitulo = sequenciaTitulo,
            NossoNumero = documento.NossoNumero.NoSimbols(),
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        return registro4;
    }
    private BancoItauCob400Detalhe3 ObterRegistroDetalhe3OpcionalPix(DocumentoCobranca documento)
    {
        // A Pix record is built only when the account's action is "71", the document asks for a
        // Pix QR code and its TipoChavePix is not 3; any other case returns null and uses no
        // sequence number.
        if (ContaCorrenteCobranca.AcaoRemessa != Remessabolecode || !documento.GerarQrCodePix || documento.TipoChavePix == 3) return null;
        // ChavePix and LinkUrlPix are copied as they stand, with no symbol stripping.
        return new BancoItauCob400Detalhe3{ChavePix = documento.ChavePix, IdLocation = documento.LinkUrlPix, SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()};
    }
    private void PreencherRegistro7EmissaoDoBoletoSeNecessario(DocumentoCobranca documento, List<object> listaDeRegistros)
    {
        // Print records are written only when the bank prints the boleto.
        if (!documento.BancoEmiteBoleto) return;
        // The match on OutrasInformacoes1 is exact and case-sensitive; any value other than "LUT",
        // "NPK" or "KWH" adds no type-7 record at all.
        switch (ContaCorrenteCobranca.OutrasInformacoes1)
        {
            case "LUT":
                PreencherRegistro7FrenteBoletoFlashLut(documento, listaDeRegistros);
                break;
            case "NPK":
                PreencherRegistro7FrenteBoletoFlashNpk(documento, listaDeRegistros);
                break;
            case "KWH":
                PreencherRegistro7FrenteBoletoFlashKwh(documento, listaDeRegistros);
                break;
        }
    }
    /// <summary>
    /// Builds one or two KWH records. The first holds four lines of widths 130, 30, 100 and 130;
    /// the second holds the lines coded 07, 09 and 11 and is added only when the custom fields
    /// U_IB_Info01 to U_IB_Info04 carry some text.
    /// </summary>
    private void PreencherRegistro7FrenteBoletoFlashKwh(DocumentoCobranca documentoDeCobranca, List<object> listaDeRegistros)
    {
        var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
        var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
        var contaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols();
        // The account part before '-' needs at least five characters and the digit at least one,
        // or Substring throws. Example: agency "123-4", account "56789-0" and digit "0" give
        // "0123/56789-0"; the agency is zero-padded to four and cut to four.
        var agenciaConta = $"{agencia.PadLeft(4, '0').Substring(0, 4)}/{conta.Substring(0, 5)}-{contaDigito.Substring(0, 1)}";
        // Zero-padded and cut to three characters: "9" becomes "009" and "1090" becomes "109".
        var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0').Substring(0, 3);
        var camposBoleto = documentoDeCobranca.CamposBoleto;
        // ObterValorDoCampo returns null for a name that is not in CamposBoleto, and every value
        // later passed to AdicionarCampoNaNovaLinha must be non-null because that helper calls
        // ToString on it.
        object NumeroConvenioFlash = ObterValorDoCampo(camposBoleto, "U_IB_Info01");
        object InstrucaoPublica = ObterValorDoCampo(camposBoleto, "U_IB_Info02");
        object Numero_Fatura_Real_1 = ObterValorDoCampo(camposBoleto, "U_IB_Info03");
        object Numero_Fatura_Real_2 = ObterValorDoCampo(camposBoleto, "U_IB_Info04");
        object numeroDeDocumento = ObterValorDoCampo(camposBoleto, "NumeroDoDocumento");
        var registroTipo7Final = string.Empty;
        var line1 = string.Empty;
        // The line coded 01: code, 10 blanks, cedente name in 75, due date in 10 and 33 blanks,
        // 130 in total.
        AdicionarCampoNaNovaLinha(ref line1, AcaoRemessaEntradaTitulo, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line1, " ", 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line1, ContaCorrenteCobranca.Cedente.Nome, 75, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line1, documentoDeCobranca.DataVencimento.ToString("dd/MM/yyyy"), 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line1, " ", 33, false, ' ', false);
        // Passing the line as its own value with lineLimite true rewrites it padded or cut to
        // exactly 130, so one long field cannot push the following lines out of place.
        AdicionarCampoNaNovaLinha(ref line1, line1, 130, true, ' ', false);
        var line2 = string.Empty;
        AdicionarCampoNaNovaLinha(ref line2, "03", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line2, " ", 20, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line2, carteira, 3, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line2, " ", 5, false, ' ', false);
        // The line coded 03 is 30 wide: code, 20 blanks, the three-character carteira and 5
        // blanks.
        AdicionarCampoNaNovaLinha(ref line2, line2, 30, true, ' ', false);
        var line3 = string.Empty;
        AdicionarCampoNaNovaLinha(ref line3, "04", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line3, " ", 28, false, ' ', false);
        // N2 follows the current culture's separators, so the same amount may read "1,234.50" or
        // "1.234,50" depending on where the code runs.
        AdicionarCampoNaNovaLinha(ref line3, documentoDeCobranca.ValorDocumento.ToString("N2"), 20, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line3, agenciaConta, 50, false, ' ', false);
        // The line coded 04 is 100 wide: code, 28 blanks, amount in 20 and agenciaConta in 50.
        AdicionarCampoNaNovaLinha(ref line3, line3, 100, true, ' ', false);
        var line4 = string.Empty;
        AdicionarCampoNaNovaLinha(ref line4, "05", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line4, " ", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line4, documentoDeCobranca.DataDocumento.ToString("dd/MM/yyyy"), 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line4, " ", 8, false, ' ', false);
        // The document number must exist in CamposBoleto with a value, as noted above.
        AdicionarCampoNaNovaLinha(ref line4, numeroDeDocumento, 63, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref line4, documentoDeCobranca.ValorDocumento.ToString("N2"), 45, false, ' ', false);
        // The line coded 05 is 130 wide: code, 2 blanks, issue date, 8 blanks, document number in
        // 63 and the amount again in 45.
        AdicionarCampoNaNovaLinha(ref line4, line4, 130, true, ' ', false);
        // The four lines are appended at their own widths, 130 + 30 + 100 + 130 = 390, and the
        // final call pins the total at exactly 390.
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, line1, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, line2, 30, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, line3, 100, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, line4, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, registroTipo7Final, 390, true, ' ', false);

        // This record's number is taken here, after its content is built; the optional second
        // record below gets the next number.
        var registro7 = new BancoItauCob400RegistroTipo7Kwh
        {
            CodigoFlash = "KWH",
            ConteudoDaLinha = registroTipo7Final,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7);
        var registroTipo07 = string.Empty;
        var registroLinhaSegunda = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinhaSegunda, "07", 2, false, ' ', false);
        // NumeroConvenioFlash is cut to 6 and InstrucaoPublica to 122 characters, which fills the
        // line to 130.
        AdicionarCampoNaNovaLinha(ref registroLinhaSegunda, NumeroConvenioFlash, 6, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinhaSegunda, InstrucaoPublica, 122, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinhaSegunda, registroLinhaSegunda, 130, true, ' ', false);
        var registroLinhaTerceira = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinhaTerceira, "09", 2, false, ' ', false);
        // The first invoice value is cut to 4 characters and the second to 124.
        AdicionarCampoNaNovaLinha(ref registroLinhaTerceira, Numero_Fatura_Real_1, 4, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinhaTerceira, Numero_Fatura_Real_2, 124, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinhaTerceira, registroLinhaTerceira, 130, true, ' ', false);
        var registroLinhaQuarta = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinhaQuarta, "11", 2, false, ' ', false);
        // The line coded 11 is always blank after its code.
        AdicionarCampoNaNovaLinha(ref registroLinhaQuarta, " ", 128, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinhaQuarta, registroLinhaQuarta, 130, true, ' ', false);
        // Substring(2) skips each two-character code. Since the line coded 11 is always blank, the
        // second record is left out exactly when all four custom values are blank or white space,
        // and in that case no sequence number is used.
        if (string.IsNullOrWhiteSpace(registroLinhaSegunda.Substring(2)) && string.IsNullOrWhiteSpace(registroLinhaTerceira.Substring(2)) && string.IsNullOrWhiteSpace(registroLinhaQuarta.Substring(2))) return;
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroLinhaSegunda, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroLinhaTerceira, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroLinhaQuarta, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroTipo07, 390, true, ' ', false);

        var registro7_2 = new BancoItauCob400RegistroTipo7Kwh
        {
            CodigoFlash = "KWH",
            ConteudoDaLinha = registroTipo07,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_2);
    }
    /// <summary>
    /// Builds nine NPK records, each made of three 130-character lines joined to 390, with line
    /// codes 01, 04, 07; 10, 11, 12; 13, 16, 17; 18, 19, 20; 22, 25, 26; 27, 28, 29; 33, 36, 39;
    /// 42, 45, 49; and 51, 53, 55. Content comes from named values in CamposBoleto, from the
    /// account and from the document.
    /// </summary>
    private void PreencherRegistro7FrenteBoletoFlashNpk(DocumentoCobranca documentoDeCobranca, List<object> listaDeRegistros)
    {
        var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
        var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
        var contaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols();
        var agenciaConta = $"{agencia.PadLeft(4, '0').Substring(0, 4)}/{conta.Substring(0, 5)}-{contaDigito.Substring(0, 1)}";
        var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0').Substring(0, 3);
        string tipoDocumento = documentoDeCobranca.TipoDocumento;
        string aceito = documentoDeCobranca.Aceito;
        string acaoRemessaEntradaTitulo = AcaoRemessaEntradaTitulo;
        var camposBoleto = documentoDeCobranca.CamposBoleto;
        // Each value that is later formatted must exist with a non-null value, since ToString,
        // Convert and To are applied to it directly.
        object Discriminacao = ObterValorDoCampo(camposBoleto, "Discriminacao");
        object CnpjPrestador = ObterValorDoCampo(camposBoleto, "CnpjPrestador");
        object SerialNfSe = ObterValorDoCampo(camposBoleto, "SerialNfSe");
        object DataDeEmissao = ObterValorDoCampo(camposBoleto, "DataDeEmissao");
        object NumeroRps = ObterValorDoCampo(camposBoleto, "NumeroRps");
        object ChaveNfe = ObterValorDoCampo(camposBoleto, "ChaveNfe");
        object InscricaoMunicipalPrestador = ObterValorDoCampo(camposBoleto, "InscricaoMunicipalPrestador");
        object RazaoSocialPrestador = ObterValorDoCampo(camposBoleto, "RazaoSocialPrestador");
        object EnderecoPrestador = ObterValorDoCampo(camposBoleto, "EnderecoPrestador");
        object MunicipioPrestador = ObterValorDoCampo(camposBoleto, "MunicipioPrestador");
        object UfPrestador = ObterValorDoCampo(camposBoleto, "UfPrestador");
        object IbgePrestador = ObterValorDoCampo(camposBoleto, "IbgePrestador");
        object CepPrestador = ObterValorDoCampo(camposBoleto, "CepPrestador");
        object TelefonePrestador = ObterValorDoCampo(camposBoleto, "TelefonePrestador");
        object CpfCnpjTomador = ObterValorDoCampo(camposBoleto, "CpfCnpjTomador");
        object InscricaoMunicipalTomador = ObterValorDoCampo(camposBoleto, "InscricaoMunicipalTomador");
        object RazaoSocialTomador = ObterValorDoCampo(camposBoleto, "RazaoSocialTomador");
        object LogradouroTomador = ObterValorDoCampo(camposBoleto, "LogradouroTomador");
        object NumeroEnderecoTomador = ObterValorDoCampo(camposBoleto, "NumeroEnderecoTomador");
        object BairroTomador = ObterValorDoCampo(camposBoleto, "BairroTomador");
        object CidadeTomador = ObterValorDoCampo(camposBoleto, "CidadeTomador");
        object UfTomador = ObterValorDoCampo(camposBoleto, "UfTomador");
        object IbgeTomador = ObterValorDoCampo(camposBoleto, "IbgeTomador");
        object CepTomador = ObterValorDoCampo(camposBoleto, "CepTomador");
        object TelefoneTomador = ObterValorDoCampo(camposBoleto, "TelefoneTomador");
        object EmailTomador = ObterValorDoCampo(camposBoleto, "EmailTomador");
        object ItemListaServico = ObterValorDoCampo(camposBoleto, "ItemListaServico");
        object ValorPis = ObterValorDoCampo(camposBoleto, "ValorPis");
        object ValorCofins = ObterValorDoCampo(camposBoleto, "ValorCofins");
        object ValorIr = ObterValorDoCampo(camposBoleto, "ValorIr");
        object ValorInss = ObterValorDoCampo(camposBoleto, "ValorInss");
        object ValorCsll = ObterValorDoCampo(camposBoleto, "ValorCsll");
        object ValorDeducoes = ObterValorDoCampo(camposBoleto, "ValorDeducoes");
        object ValorDescontoIncondicionado = ObterValorDoCampo(camposBoleto, "ValorDescontoIncondicionado");
        object ValorDescontoCondicionado = ObterValorDoCampo(camposBoleto, "ValorDescontoCondicionado");
        object ValorOutrasRetencoes = ObterValorDoCampo(camposBoleto, "ValorOutrasRetencoes");
        object ValorServico = ObterValorDoCampo(camposBoleto, "ValorServico");
        object ValorLiquido = ObterValorDoCampo(camposBoleto, "ValorLiquido");
        object ValorAliquotaIss = ObterValorDoCampo(camposBoleto, "ValorAliquotaIss");
        object ValorIss = ObterValorDoCampo(camposBoleto, "ValorIss");
        object IssRetido = ObterValorDoCampo(camposBoleto, "IssRetido");
        // Formatted once and written in two lines, in slots of 19 and 18; a formatted CNPJ is 18
        // characters long.
        var prestadorCnpj = FormatCnpj(CnpjPrestador.ToString());
        var registroTipo7Final = string.Empty;
        var registroLinha1 = string.Empty;
        // The constant's value "01" is this first line's code.
        AdicionarCampoNaNovaLinha(ref registroLinha1, AcaoRemessaEntradaTitulo, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha1, " ", 83, false, ' ', false);
        // SerialNfSe is cut to 17 characters.
        AdicionarCampoNaNovaLinha(ref registroLinha1, SerialNfSe, 17, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha1, " ", 28, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha1, registroLinha1, 130, true, ' ', false);
        var registroLinha2 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha2, "04", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha2, " ", 83, false, ' ', false);
        // Convert.ToDateTime parses a text value with the current culture's date rules.
        AdicionarCampoNaNovaLinha(ref registroLinha2, Convert.ToDateTime(DataDeEmissao).ToString("dd/MM/yyyy"), 16, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha2, " ", 29, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha2, registroLinha2, 130, true, ' ', false);
        var registroLinha3 = string.Empty;
        // The line coded 07 puts NumeroRps in 10 and ChaveNfe in 17 characters, so a longer key is
        // cut from the right.
        AdicionarCampoNaNovaLinha(ref registroLinha3, "07", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha3, " ", 41, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha3, NumeroRps, 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha3, " ", 32, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha3, ChaveNfe, 17, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha3, " ", 28, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha3, registroLinha3, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, registroLinha1, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, registroLinha2, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, registroLinha3, 130, false, ' ', false);
        // Three 130-character lines make 390; the final call pins the content at exactly 390.
        AdicionarCampoNaNovaLinha(ref registroTipo7Final, registroTipo7Final, 390, true, ' ', false);

        // The first record takes its number before the rest of the block is built, so the later
        // records of the block follow it in sequence.
        var registro7 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo7Final,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7);
        var registroTipo07 = string.Empty;
        var registroLinha4 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha4, "10", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha4, " ", 31, false, ' ', false);
        // The 18-character formatted CNPJ sits in a 19-wide slot, leaving one extra blank before
        // the next gap.
        AdicionarCampoNaNovaLinha(ref registroLinha4, prestadorCnpj, 19, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha4, " ", 27, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha4, InscricaoMunicipalPrestador, 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha4, " ", 41, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha4, registroLinha4, 130, true, ' ', false);
        var registroLinha5 = string.Empty;
        // RazaoSocialPrestador is cut to 36 here but to 34 in the line coded 49.
        AdicionarCampoNaNovaLinha(ref registroLinha5, "11", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha5, " ", 38, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha5, RazaoSocialPrestador, 36, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha5, " ", 54, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha5, registroLinha5, 130, true, ' ', false);
        var registroLinha6 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha6, "12", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha6, " ", 31, false, ' ', false);
        // EnderecoPrestador is cut to 49 here and to 80 in the line coded 51.
        AdicionarCampoNaNovaLinha(ref registroLinha6, EnderecoPrestador, 49, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha6, " ", 48, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha6, registroLinha6, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroLinha4, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroLinha5, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroLinha6, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07, registroTipo07, 390, true, ' ', false);
        var registro7_2 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_2);
        var registroTipo07_2 = string.Empty;
        var registroLinha7 = string.Empty;
        // The line coded 13 holds the provider's city, state, IBGE code, CEP and phone; its widths
        // add up to exactly 130.
        AdicionarCampoNaNovaLinha(ref registroLinha7, "13", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, " ", 30, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, MunicipioPrestador, 14, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, " ", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, UfPrestador, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, " ", 9, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, IbgePrestador, 7, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, " ", 3, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, CepPrestador, 9, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, " ", 4, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, TelefonePrestador, 14, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, " ", 34, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha7, registroLinha7, 130, true, ' ', false);
        var registroLinha8 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha8, "16", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha8, " ", 10, false, ' ', false);
        // CpfCnpjTomador is written as given, not masked like the provider's CNPJ, cut to 18.
        AdicionarCampoNaNovaLinha(ref registroLinha8, CpfCnpjTomador, 18, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha8, " ", 27, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha8, InscricaoMunicipalTomador, 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha8, " ", 63, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha8, registroLinha8, 130, true, ' ', false);
        var registroLinha9 = string.Empty;
        // RazaoSocialTomador gets 100 characters, the widest name slot in the block.
        AdicionarCampoNaNovaLinha(ref registroLinha9, "17", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha9, " ", 16, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha9, RazaoSocialTomador, 100, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha9, " ", 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha9, registroLinha9, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_2, registroLinha7, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_2, registroLinha8, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_2, registroLinha9, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_2, registroTipo07_2, 390, true, ' ', false);

        var registro7_3 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_2,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_3);
        var registroTipo07_3 = string.Empty;
        var registroLinha10 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha10, "18", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, " ", 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, LogradouroTomador, 26, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, " ", 21, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, NumeroEnderecoTomador, 8, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, " ", 5, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, BairroTomador, 30, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha10, " ", 46, false, ' ', false);
        // The widths on this line add up to 148 (2+10+26+21+8+5+30+46); this call cuts the excess
        // from the trailing blanks, so only 28 of the last 46 remain.
        AdicionarCampoNaNovaLinha(ref registroLinha10, registroLinha10, 130, true, ' ', false);
        var registroLinha11 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha11, "19", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, " ", 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, CidadeTomador, 39, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, " ", 3, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, UfTomador, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, " ", 9, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, IbgeTomador, 8, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, " ", 7, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, CepTomador, 11, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, " ", 39, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha11, registroLinha11, 130, true, ' ', false);
        var registroLinha12 = string.Empty;
        // The line coded 20 holds the taker's phone in 22 and e-mail in 53 characters.
        AdicionarCampoNaNovaLinha(ref registroLinha12, "20", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha12, " ", 7, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha12, TelefoneTomador, 22, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha12, " ", 17, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha12, EmailTomador, 53, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha12, " ", 29, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha12, registroLinha12, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_3, registroLinha10, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_3, registroLinha11, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_3, registroLinha12, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_3, registroTipo07_3, 390, true, ' ', false);

        var registro7_4 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_3,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_4);
        var registroTipo07_4 = string.Empty;
        var registroLinha13 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha13, "22", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha13, " ", 26, false, ' ', false);
        // ItemListaServico gets 99 characters; the line is 127 long before padding to 130.
        AdicionarCampoNaNovaLinha(ref registroLinha13, ItemListaServico, 99, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha13, registroLinha13, 130, true, ' ', false);
        var registroLinha14 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha14, "25", 2, false, ' ', false);
        // With a length of 0 the helper appends the value unchanged, so this adds one space, not
        // nothing; the slice then starts at offset 3 and the line is 101 characters before padding
        // to 130.
        AdicionarCampoNaNovaLinha(ref registroLinha14, " ", 0, false, ' ', false);
        // The description text is printed in 98-character slices: 0-98, 98-196, 196-294, 294-392
        // and 392-490, on the lines coded 25 to 29. No length is passed, so shorter text is padded
        // with spaces up to the end of each slice.
        AdicionarCampoNaNovaLinha(ref registroLinha14, ObterValorDoCampo(Discriminacao, 0, 0, 98, ' '), 98, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha14, registroLinha14, 130, true, ' ', false);
        var registroLinha15 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha15, "26", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha15, " ", 0, false, ' ', false);
        // Same slicing as above for the second 98-character slice; a shorter description yields a
        // blank slice.
        AdicionarCampoNaNovaLinha(ref registroLinha15, ObterValorDoCampo(Discriminacao, 0, 98, 196, ' '), 98, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha15, registroLinha15, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_4, registroLinha13, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_4, registroLinha14, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_4, registroLinha15, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_4, registroTipo07_4, 390, true, ' ', false);

        var registro7_5 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_4,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_5);
        var registroTipo07_5 = string.Empty;
        var registroLinha16 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha16, "27", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha16, " ", 0, false, ' ', false);
        // The third to fifth slices go on the lines coded 27, 28 and 29; text past character 490
        // is not written.
        AdicionarCampoNaNovaLinha(ref registroLinha16, ObterValorDoCampo(Discriminacao, 0, 196, 294, ' '), 98, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha16, registroLinha16, 130, true, ' ', false);
        var registroLinha17 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha17, "28", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha17, " ", 0, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha17, ObterValorDoCampo(Discriminacao, 0, 294, 392, ' '), 98, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha17, registroLinha17, 130, true, ' ', false);
        var registroLinha18 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha18, "29", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha18, " ", 0, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha18, ObterValorDoCampo(Discriminacao, 0, 392, 490, ' '), 98, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha18, registroLinha18, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_5, registroLinha16, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_5, registroLinha17, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_5, registroLinha18, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_5, registroTipo07_5, 390, true, ' ', false);

        var registro7_6 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_5,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_6);
        var registroTipo07_6 = string.Empty;
        var registroLinha19 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha19, "33", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, " ", 2, false, ' ', false);
        // "C" formats with the current culture's currency symbol and separators; a result longer
        // than its slot (12, 10 or 8 on this line) is cut from the right, dropping the last
        // characters.
        AdicionarCampoNaNovaLinha(ref registroLinha19, ValorPis.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, " ", 8, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, ValorCofins.To<decimal>().ToString("C"), 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, " ", 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, ValorIr.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, " ", 7, false, ' ', false);
        // ValorInss has the narrowest slot on this line, 8 characters.
        AdicionarCampoNaNovaLinha(ref registroLinha19, ValorInss.To<decimal>().ToString("C"), 8, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, " ", 9, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, ValorCsll.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha19, registroLinha19, 130, true, ' ', false);
        var registroLinha20 = string.Empty;
        // The line coded 36 holds deductions, unconditional and conditional discounts and other
        // withholdings, each in 12.
        AdicionarCampoNaNovaLinha(ref registroLinha20, "36", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, " ", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, ValorDeducoes.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, " ", 14, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, ValorDescontoIncondicionado.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, " ", 14, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, ValorDescontoCondicionado.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, " ", 16, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, ValorOutrasRetencoes.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, " ", 6, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha20, registroLinha20, 130, true, ' ', false);
        var registroLinha21 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha21, "39", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha21, " ", 45, false, ' ', false);
        // The line coded 39 holds only the service amount, at offset 47.
        AdicionarCampoNaNovaLinha(ref registroLinha21, ValorServico.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha21, " ", 47, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha21, registroLinha21, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_6, registroLinha19, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_6, registroLinha20, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_6, registroLinha21, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_6, registroTipo07_6, 390, true, ' ', false);

        var registro7_7 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_6,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_7);
        var registroTipo07_7 = string.Empty;
        var registroLinha22 = string.Empty;
        // The line coded 42 holds the net amount, the service amount, the ISS rate, the ISS value
        // and the two retained-ISS flags.
        AdicionarCampoNaNovaLinha(ref registroLinha22, "42", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, ValorLiquido.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, ValorServico.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 9, false, ' ', false);
        // The ISS rate uses N2, so it carries no currency symbol.
        AdicionarCampoNaNovaLinha(ref registroLinha22, ValorAliquotaIss.To<decimal>().ToString("N2"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 5, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, ValorIss.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 11, false, ' ', false);
        // Exactly one of the two 2-wide slots gets an 'X': the first when IssRetido converts to
        // true, the second otherwise. A char is accepted because the helper takes object and calls
        // ToString.
        var issRetidoSim = IssRetido.To<bool>() ? 'X' : ' ';
        AdicionarCampoNaNovaLinha(ref registroLinha22, issRetidoSim, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 4, false, ' ', false);
        var issRetidoNao = !IssRetido.To<bool>() ? 'X' : ' ';
        AdicionarCampoNaNovaLinha(ref registroLinha22, issRetidoNao, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, " ", 4, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha22, registroLinha22, 130, true, ' ', false);
        var registroLinha23 = string.Empty;
        // The line coded 45 is blank after its code.
        AdicionarCampoNaNovaLinha(ref registroLinha23, "45", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha23, " ", 35, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha23, " ", 65, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha23, " ", 28, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha23, registroLinha23, 130, true, ' ', false);
        var registroLinha24 = string.Empty;
        // The "49" constant serves here as the line code.
        AdicionarCampoNaNovaLinha(ref registroLinha24, AcaoRemessaAlteracaoDadosExtras, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha24, RazaoSocialPrestador, 34, false, ' ', false);
        // Length 0 appends a single space between the 34-character name and the 18-character CNPJ;
        // the line is 105 characters before padding to 130.
        AdicionarCampoNaNovaLinha(ref registroLinha24, " ", 0, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha24, prestadorCnpj, 18, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha24, " ", 30, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha24, documentoDeCobranca.DataVencimento.ToString("dd/MM/yyyy"), 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha24, " ", 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha24, registroLinha24, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_7, registroLinha22, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_7, registroLinha23, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_7, registroLinha24, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_7, registroTipo07_7, 390, true, ' ', false);

        var registro7_8 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_7,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_8);
        var registroTipo07_8 = string.Empty;
        var registroLinha25 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha25, "51", 2, false, ' ', false);
        // The line coded 51 repeats the provider address, here in 80 characters.
        AdicionarCampoNaNovaLinha(ref registroLinha25, EnderecoPrestador, 80, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha25, " ", 48, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha25, registroLinha25, 130, true, ' ', false);
        var registroLinha26 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha26, "53", 2, false, ' ', false);
        // When NossoNumero is null the null-conditional still passes null and the helper's
        // ToString throws; otherwise dashes are removed and the result is fitted to 15.
        AdicionarCampoNaNovaLinha(ref registroLinha26, documentoDeCobranca.NossoNumero?.Replace("-", ""), 15, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, " ", 5, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, carteira, 3, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, " ", 11, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, documentoDeCobranca.Moeda, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, " ", 10, false, ' ', false);
        // The local copy of "01" goes in this 2-wide slot.
        AdicionarCampoNaNovaLinha(ref registroLinha26, acaoRemessaEntradaTitulo, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, " ", 16, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, ValorLiquido.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, " ", 7, false, ' ', false);
        // agenciaConta is always 12 characters (4 + '/' + 5 + '-' + 1), so it fills this slot
        // exactly.
        AdicionarCampoNaNovaLinha(ref registroLinha26, agenciaConta, 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, " ", 11, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha26, registroLinha26, 130, true, ' ', false);
        var registroLinha27 = string.Empty;
        AdicionarCampoNaNovaLinha(ref registroLinha27, "55", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, DataDeEmissao.To<DateTime>().ToString("dd/MM/yyyy"), 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, " ", 8, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, SerialNfSe, 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, " ", 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, tipoDocumento, 2, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, " ", 18, false, ' ', false);
        // Length 0 writes Aceito at its own length with no padding, so every later field on this
        // line shifts by that length; with a one-character value the line is 118 characters before
        // padding to 130.
        AdicionarCampoNaNovaLinha(ref registroLinha27, aceito, 0, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, " ", 8, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, documentoDeCobranca.DataDocumento.ToString("dd/MM/yyyy"), 10, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, " ", 5, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, ValorLiquido.To<decimal>().ToString("C"), 12, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, " ", 28, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroLinha27, registroLinha27, 130, true, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_8, registroLinha25, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_8, registroLinha26, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_8, registroLinha27, 130, false, ' ', false);
        AdicionarCampoNaNovaLinha(ref registroTipo07_8, registroTipo07_8, 390, true, ' ', false);

        var registro7_9 = new BancoItauCob400RegistroTipo7Npk
        {
            CodigoFlash = "NPK",
            ConteudoDaLinha = registroTipo07_8,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7_9);
    }
    /// <summary>
    /// Returns null or empty input unchanged. Otherwise passes the text through RemoveCharacter
    /// with "./-", zero-pads it on the left to 14 and inserts the mask: "191" becomes
    /// "00000000000191" and then "00.000.000/0001-91". PadLeft never shortens, so for input longer
    /// than 14 only the first 14 characters are used.
    /// </summary>
    private string FormatCnpj(string pCnpj)
    {
        if (string.IsNullOrEmpty(pCnpj)) return pCnpj;
        pCnpj = pCnpj.RemoveCharacter("./-");
        pCnpj = pCnpj.PadLeft(14, '0');
        var cnpjT = pCnpj.Substring(0, 2) + ".";
        cnpjT = cnpjT + pCnpj.Substring(2, 3) + ".";
        cnpjT = cnpjT + pCnpj.Substring(5, 3) + @"/";
        cnpjT = cnpjT + pCnpj.Substring(8, 4) + "-";
        cnpjT += pCnpj.Substring(12, 2);
        return cnpjT;
    }
    /// <summary>
    /// Either pads the text to the given length (when posFin is zero), or returns the slice from
    /// posIni up to posFin. Text shorter than posFin, or than the given length, is padded first.
    /// For example, posIni 98 and posFin 196 return characters 98 to
    /// 195.
    /// </summary>
    private string ObterValorDoCampo(object field, int length = 0, int posIni = 0, int posFin = 0, char charPad = ' ')
    {
        // A posFin of 0 selects plain padding; PadRight never truncates, so text longer than
        // length comes back whole.
        if (posFin == 0)
        {
            return field.ToString().PadRight(length, charPad);
        }
        var lengthTmp = posFin - posIni;
        // Padding to the larger of length and posFin keeps the Substring in range: "ABC" with
        // posIni 98 and posFin 196 is padded to 196 characters and yields 98 spaces. posFin must
        // not be smaller than posIni.
        return field.ToString().PadRight(Math.Max(length, posFin), charPad).Substring(posIni, lengthTmp);
    }
    private object ObterValorDoCampo(List<IMeusCampos> documentoNfse, string nmeDoCampo)
    {
        // Returns the Valor of the first entry whose Nome matches exactly (ordinal,
        // case-sensitive), or null when none matches; an entry with a null Nome would make Equals
        // throw.
        return documentoNfse.FirstOrDefault(f => f.Nome.Equals(nmeDoCampo))?.Valor;
    }
    /// <summary>
    /// Builds fixed-width text in three modes: length 0 appends the value's text as is; otherwise
    /// the value is padded (on the left when isNumeric, on the right otherwise) and cut to exactly
    /// length, then appended, or, with lineLimite true, it replaces the whole line. Calls like
    /// AdicionarCampoNaNovaLinha(ref line, line, n, true) work because the value argument is read
    /// before newLine is assigned. A null value makes ToString throw.
    /// </summary>
    private void AdicionarCampoNaNovaLinha(ref string newLine, object fiedValue, int lenght = 0, bool lineLimite = false, char charPad = ' ', bool isNumeric = false)
    {
        if (lenght == 0)
        {
            newLine += fiedValue.ToString();
            return;
        }

        if (!lineLimite)
        {
            // Example: "AB" with length 5 gives "AB   ", or "   AB" when isNumeric; "ABCDEFG" with
            // length 5 gives "ABCDE" in both cases.
            newLine += isNumeric ? fiedValue.ToString().PadLeft(lenght, charPad).Substring(0, lenght) : fiedValue.ToString().PadRight(lenght, charPad).Substring(0, lenght);
            return;
        }

        newLine = isNumeric ? fiedValue.ToString().PadLeft(lenght, charPad).Substring(0, lenght) : fiedValue.ToString().PadRight(lenght, charPad).Substring(0, lenght);
    }
    /// <summary>
    /// Builds exactly three LUT records with typed fields, leaving widths to the record classes.
    /// Unlike KWH and NPK, agency and account are used whole here, with any '-' suffix kept.
    /// </summary>
    private void PreencherRegistro7FrenteBoletoFlashLut(DocumentoCobranca documento, List<object> listaDeRegistros)
    {

        // Example: agency "123-4", account "56789-0" and digit "0" give "123-4/56789-0/0" style
        // text without padding: "123-4/56789-0-0".
        var agenciaEConta = $"{ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia}/{ContaCorrenteCobranca.ContaCedente.NumeroDaConta}-{ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta}";
        var registro7Boleto = new BancoItauCob400RegistroTipo7LutFrente1
        {
            ConteudoDaLinha1 = ContaCorrenteCobranca.Cedente.Nome,
            AgenciaEConta = agenciaEConta,
            Carteira = documento.Carteira,
            DataVencimento = documento.DataVencimento.ToString("ddMMyyyy"),
            Aceite = documento.Aceito,
            CnpjDaEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf,
            CodigoFlash = ContaCorrenteCobranca.OutrasInformacoes1,
            DataDocumento = documento.DataDocumento.ToString("ddMMyyyy"),
            DataDocumento2 = documento.DataDocumento.ToString("ddMMyyyy"),
            Especie = documento.TipoDocumento,
            Moeda = documento.SiglaMoeda,
            NumeroDoBoleto = documento.NumeroControle,
            ValorDoDocumento = documento.ValorDocumento.ToString("N2").RemoveCharacter(",."),
            ValorDoTitulo = documento.ValorDocumento.ToString("N2").RemoveCharacter(",."),
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7Boleto);

        var registro7Boleto1 = new BancoItauCob400RegistroTipo7LutFrente2
        {
            CodigoFlash = ContaCorrenteCobranca.OutrasInformacoes1,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7Boleto1);

        // A missing ParceiroNome or ParceiroCodigo entry leaves the field null, while an entry
        // whose Valor is null makes ToString throw.
        var registro7Boleto2 = new BancoItauCob400RegistroTipo7LutFrente3
        {
            CodigoFlash = ContaCorrenteCobranca.OutrasInformacoes1,
            ValorDocumento = documento.ValorDocumento.ToString("N2"),
            DataDocumento = documento.DataDocumento.ToString("ddMMyyyy"),
            NomeDoParceiro = documento.CamposBoleto.FirstOrDefault(x => x.Nome == "ParceiroNome")?.Valor.ToString(),
            NumeroPn = documento.CamposBoleto.FirstOrDefault(x => x.Nome == "ParceiroCodigo")?.Valor.ToString(),
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        listaDeRegistros.Add(registro7Boleto2);
    }
    private BancoItauCob400Detalhe5 ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
    {
        // E-mail records exist only for action "01".
        if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo) return null;
        if (!documento.BancoEnviaBoletoPorEmail) return null;
        // A record is built only when there is an e-mail address or a sacador avalista
        // inscription; with neither, null is returned.
        if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail) && string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)) return null;

        var registroDetalhe5 = new BancoItauCob400Detalhe5
        {
            EmailDoPagador = documento.BancoEnviaBoletoPorEmail ? documento.Sacado.EnderecoDeEmail : null,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        // The inscription type is set only when the sacador avalista has a CnpjCpf, using the
        // 4/3/0 codes converted to int; the inscription number and the address fields below are
        // filled in every case.
        if (!string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)) registroDetalhe5.TipoInscricaoSacador = ObterTipoDeInscricaoBeneficiario(documento.SacadorAvalista.TipoDeInscricao).To<int>();

        registroDetalhe5.NumeroInscricaoSacador = documento.SacadorAvalista.CnpjCpf.NoSimbols();
        // The null-conditional calls leave a field null when its source value is null.
        registroDetalhe5.Endereco = ObterEnderecoCompletoSacadorAvalista(documento)?.Trim().EmMaisculo();
        registroDetalhe5.Bairro = documento.SacadorAvalista.BairroDoFavorecido?.NoSimbols().EmMaisculo();
        registroDetalhe5.Cidade = documento.SacadorAvalista.Cidade?.NoSimbols().EmMaisculo();
        registroDetalhe5.Estado = documento.SacadorAvalista.Uf?.EmMaisculo();
        registroDetalhe5.Cep = documento.SacadorAvalista.Cep?.NoSimbols();

        return registroDetalhe5;
    }
    private BancoItauCob400Detalhe2 ObterRegistroDetalhe2OpcionalMulta(DocumentoCobranca documento)
    {

        List<string> registrosTipo1 = new() { AcaoRemessaEntradaTitulo, Remessabolecode, AcaoRemessaAlteracaoDadosExtras };
        // Allowed only for the actions "01", "71" and "49".
        if (!registrosTipo1.Contains(ContaCorrenteCobranca.AcaoRemessa)) return null;
        var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa };
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        // Only Multa messages aimed at the remittance (BoletoERemessa or Remessa) count; the first
        // one is used and any later ones are ignored.
        var mensagensEncontradas = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
        if (mensagensEncontradas.Count == 0) return null;
        var multa = mensagensEncontradas.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
        // A fine whose Valor is 0 produces no record.
        if (multa == null || multa.Valor == 0) return null;
        // When CodigoInstrucao equals the integer value of TipoMultaEnum.Percentual written as
        // text, the Percentual is sent; for any other code, the Valor.
        decimal percentualOuValor = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString() ? multa.Percentual : multa.Valor;
        var registroDetalhe2 = new BancoItauCob400Detalhe2
        {
            CodigoDaMulta = multa.CodigoInstrucao,
            DataVencimento = multa.Data,
            ValorDaMulta = percentualOuValor,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        return registroDetalhe2;
    }
    private BancoItauCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
    {
        var valorIdentificadorSeguir = "30";
        // When the document asks for an invoice record, the Detalhe1444 variant carries the first
        // invoice's Chave, empty when there is none; it is handled through the Detalhe1 variable,
        // so both variants are filled the same way below.
        var registroDetalhe1 = documento.GerarRegistroNotaFiscalNaRemessa ? new BancoItauCob400Detalhe1444 { ChaveNfe = ObterChaveNfeSeNecessario(documento) } : new BancoItauCob400Detalhe1();
        // The type code comes from the sacador avalista (4/3/0) when it has a CnpjCpf, otherwise
        // from the cedente (2/1/0); EmpresaInscricao is the cedente's number in both cases.
        registroDetalhe1.EmpresaTipoInscricao = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao) : ObterTipoDeInscricaoBeneficiario(documento.SacadorAvalista.TipoDeInscricao);
        registroDetalhe1.EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols();
        registroDetalhe1.Banco = ContaCorrenteCobranca.Banco;
        registroDetalhe1.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
        registroDetalhe1.Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
        registroDetalhe1.ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols();
        registroDetalhe1.Aceite = documento.Aceito;
        registroDetalhe1.NumeroCarteira = documento.Carteira;
        registroDetalhe1.Carteira = ContaCorrenteCobranca.Carteira.Tipo;
        registroDetalhe1.Ocorrencia = ContaCorrenteCobranca.AcaoRemessa;
        registroDetalhe1.SeuNumero = documento.NumeroControle;
        registroDetalhe1.DataEmissao = documento.DataDocumento;
        registroDetalhe1.DataVencimento = documento.DataVencimento;
        registroDetalhe1.NumeroDocumento = documento.NumeroDocumento;
        registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
        // The pagador's type uses the 2/1/0 mapping, converted to int.
        registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>() ;
        registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
        registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
        registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento)?.Trim().EmMaisculo();
        registroDetalhe1.Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols();
        registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
        registroDetalhe1.Cidade = documento.Sacado.Cidade?.NoAccents().NoSimbols().EmMaisculo();
        registroDetalhe1.Estado = documento.Sacado.Uf.NoAccents().NoSimbols();
        registroDetalhe1.Especie = documento.TipoDocumento;
        // Default interest start date: due date plus AplicarJurosAposDiaDoVencimento days, written
        // ddMMyy; a due date on the 10th with 1 day gives the 11th. PreencherJuros and
        // PreencherDescontosAvancados may overwrite it.
        registroDetalhe1.DataMora = documento.DataVencimento.AddDays(documento.AplicarJurosAposDiaDoVencimento).ToString("ddMMyy");
        registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
        registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
        registroDetalhe1.QuantidadeMoeda = documento.QuantidadeMoeda;
        registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
        // Uses CodigoInstrucao2 when set; otherwise "30" if the account has
        // DescontoPorDiaDeAntecipacao, or an empty string.
        registroDetalhe1.Instrucao2 = !string.IsNullOrEmpty(documento.CodigoInstrucao2) ? documento.CodigoInstrucao2 : ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao ? valorIdentificadorSeguir : string.Empty;
        // NossoNumero is sent unless the action is "01" and the bank either prints the boleto or
        // generates the number; in that case the field keeps its default.
        if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || AcaoRemessaEntradaTitulo != ContaCorrenteCobranca.AcaoRemessa)
        {
            registroDetalhe1.NossoNumero = documento.NossoNumero.NoSimbols();
        }

        // Instrucao1 may still be replaced by PreencherProtestoPadrao.
        if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
        {
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
        }

        // The order below matters: PreencherJuros and PreencherDescontosAvancados can both set
        // DataMora, PreencherDescontosAvancados can overwrite the name written by
        // PreencherSacadorAvalistaSeNecessario, and PreencherInstrucaoProtestoBaixaNegativacao
        // runs last, so it has the final word on DiasProtestoDevolucao.
        PreencherProtestoPadrao(registroDetalhe1, documento);
        PreencherJuros(registroDetalhe1, documento);
        PreencherSacadorAvalistaSeNecessario(documento, registroDetalhe1);
        PreencherDescontosAvancados(registroDetalhe1, documento);
        PreencherInstrucaoProtestoBaixaNegativacao(documento, registroDetalhe1);
        return registroDetalhe1;
    }

    private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
    {
        // A null NotasFiscais and an empty list both give an empty key.
        return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
    }
    private void PreencherSacadorAvalistaSeNecessario(DocumentoCobranca documento, BancoItauCob400Detalhe1 registroDetalhe1)
    {
        // The name is written without accents and upper-cased; a null SacadorAvalista or an empty
        // name leaves the field untouched.
        if (!string.IsNullOrEmpty(documento.SacadorAvalista?.Nome)) registroDetalhe1.SacadorAvalista = documento.SacadorAvalista.Nome.RemoverAcentos().EmMaisculo();
    }
    private void PreencherProtestoPadrao(BancoItauCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        // Only the first Protesto message aimed at the remittance is considered.
        var mensagemDeProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
        if (mensagemDeProtesto == null)
        {
            // Without a protest message an explicit CodigoInstrucao1 is kept; otherwise Instrucao1
            // defaults to "10".
            if (!string.IsNullOrEmpty(documento.CodigoInstrucao1)) return;
            var valorPadrao = "10";
            registroDetalhe1.Instrucao1 = valorPadrao;
            return;
        }

        // This tests documento.Instrucao1, a property apart from CodigoInstrucao1: when it holds
        // text only the day count is written and Instrucao1 keeps whatever was set before.
        if (!string.IsNullOrEmpty(documento.Instrucao1))
        {
            registroDetalhe1.DiasProtestoDevolucao = mensagemDeProtesto.DiasAplicar.ToString();
            return;
        }
        // "35" for ProtestarEmDiaUteis and "34" for any other setting; this replaces an Instrucao1
        // taken from CodigoInstrucao1.
        var programarComprovanteDeProtesto = documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.ProtestarEmDiaUteis ? "35" : "34";
        registroDetalhe1.Instrucao1 = programarComprovanteDeProtesto;
        registroDetalhe1.DiasProtestoDevolucao = mensagemDeProtesto.DiasAplicar.ToString();
    }
    /// <summary>
    /// Three independent checks, each able to overwrite DiasProtestoDevolucao, so the last one that
    /// applies wins. Example: codes "09" and "02", DiasProtesto 5, DiasParaBaixaDevolucao 30,
    /// MensagemDeProtesto false and no negativation: the first check writes "5", the second "30",
    /// and "30" is kept.
    /// </summary>
    private static void PreencherInstrucaoProtestoBaixaNegativacao(DocumentoCobranca documento, BancoItauCob400Detalhe1 registroDetalhe1)
    {
        List<string> codigosProtesto = new() { "09", "10" };
        // Null instruction codes are compared as empty strings, which match none of the code
        // lists.
        if (!documento.MensagemDeProtesto && documento.DiasProtesto > 0 && (codigosProtesto.Contains(documento.CodigoInstrucao1 ?? "") || codigosProtesto.Contains(documento.CodigoInstrucao2 ?? ""))) registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();

        List<string> codigosBaixaDevolucao = new() { "02", "03" };
        if (documento.DiasParaBaixaDevolucao > 0 && (codigosBaixaDevolucao.Contains(documento.CodigoInstrucao1 ?? "") || codigosBaixaDevolucao.Contains(documento.CodigoInstrucao2 ?? "")))
        {
            registroDetalhe1.DiasProtestoDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        List<string> codigosNegativacao = new() { "66" };
        if (documento.DiasProtesto > 0 && (codigosNegativacao.Contains(documento.CodigoInstrucao1 ?? "") || codigosNegativacao.Contains(documento.CodigoInstrucao2 ?? "")))
            registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
        else if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar && documento.DiasProtesto > 0)
        {
            // With negativation requested and days set but no "66" code, "66" goes into the first
            // empty instruction code of the document; when both codes are taken nothing changes.
            // The record's Instrucao1 and Instrucao2 were copied before this runs, so the new code
            // shows only on the document.
            if (string.IsNullOrEmpty(documento.CodigoInstrucao1))
            {
                documento.CodigoInstrucao1 = "66";
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }
            else if (string.IsNullOrEmpty(documento.CodigoInstrucao2))
            {
                documento.CodigoInstrucao2 = "66";
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }
        }
    }
    private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
    {
        // Joins type, street, number and complement with " ", ", " and " - "; string.Concat treats
        // null parts as empty. Example: "RUA", "A", "10" and no complement give "RUA A, 10 -"
        // after Trim.
        var enderecoCompleto = new[]
        {
            documento.Sacado.TipoDeEndereco?.NoAccents(),
            " ",
            documento.Sacado?.Endereco?.NoAccents(),
            ", ",
            documento.Sacado?.NumeroDoEndereco?.NoAccents(),
            " - ",
            documento.Sacado?.ComplementoDoEndereco?.NoAccents()
        };
        var textoFinal = string.Concat(enderecoCompleto).Trim();
        // TrimStart with an empty array trims white space, which Trim already removed, so the text
        // is left as it was.
        textoFinal = textoFinal.TrimStart(Array.Empty<char>());
        return textoFinal;
    }
    private static string ObterEnderecoCompletoSacadorAvalista(DocumentoCobranca documento)
    {
        // Returns an empty string when the sacador avalista has no street, so none of the
        // separators are emitted.
        if (string.IsNullOrEmpty(documento.SacadorAvalista?.Endereco?.Trim())) return string.Empty;
        var enderecoCompleto = new[]
        {
            documento.SacadorAvalista.TipoDeEndereco?.NoAccents(),
            " ",
            documento.SacadorAvalista?.Endereco?.NoAccents(),
            ", ",
            documento.SacadorAvalista?.NumeroDoEndereco?.NoAccents(),
            " - ",
            documento.SacadorAvalista?.ComplementoDoEndereco?.NoAccents()
        };
        var textoFinal = string.Concat(enderecoCompleto).Trim();
        textoFinal = textoFinal.TrimStart(Array.Empty<char>());
        return textoFinal;
    }
    private void PreencherJuros(BancoItauCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        var mensagemDeMora = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
        // Without a Juros message the defaults set in ObterRegistroDetalhe1 stay; otherwise the
        // message's date (ddMMyy) and Valor replace them.
        if (mensagemDeMora == null) return;
        registroDetalhe1.DataMora = mensagemDeMora.Data.ToString("ddMMyy");
        registroDetalhe1.ValorJurosDia = mensagemDeMora.Valor;
    }
    private void PreencherDescontosAvancados(BancoItauCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto };
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        var mensagensEncontradas = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
        if (mensagensEncontradas.Count == 0) return;
        // The first matching discount fills the main discount date and amount.
        var destinoMensagen = mensagensEncontradas.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto);
        if (destinoMensagen != null)
        {
            registroDetalhe1.DataLimiteDesconto = destinoMensagen.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = destinoMensagen.Valor;
        }

        // Skip(1) drops the first entry in list order, before sorting; the rest are sorted by
        // Codigo and at most two of them are packed into the SacadorAvalista field.
        var descontosNaoUsadosSacadorAvalista = mensagensEncontradas.Where(m => m.TipoEnum == TipoMensagemEnum.Desconto).Skip(1).OrderBy(m => m.Codigo).ToList();
        if (!descontosNaoUsadosSacadorAvalista.Any()) return;
        var encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro = descontosNaoUsadosSacadorAvalista.FirstOrDefault();
        // contents starts as two spaces.
        var contents = " ".PadLeft(2);
        // An entry with Codigo 0 or less is not written.
        if ((encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro?.Codigo ?? 0) > 0)
        {
            contents += (encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro.Data).ToString("ddMMyy");
            // Each entry adds a ddMMyy date and the amount with commas and dots removed,
            // zero-padded to 13: 1234.50 formatted as "1,234.50" becomes "0000000123450". One
            // entry makes 21 characters.
            contents += encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro.Valor.ToString("N2").Replace(",", "").Replace(".", "").PadLeft(13, '0');
            registroDetalhe1.SacadorAvalista = contents;
        }

        var encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro2 = descontosNaoUsadosSacadorAvalista.Skip(1).FirstOrDefault();
        if ((encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro2?.Codigo ?? 0) <= 0) return;
        // With both entries written, contents is 40 characters: blanks 0-1, first date 2-7, first
        // amount 8-20, second date 21-26, second amount 27-39.
        contents += (encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro2.Data).ToString("ddMMyy");
        contents += encontradoNaoUsadoDescontoParaSacadorColocarNoRegistro2.Valor.ToString("N2").Replace(",", "").Replace(".", "").PadLeft(13, '0');
        registroDetalhe1.SacadorAvalista = contents;
        registroDetalhe1.DataMora = contents.Substring(34, 6);
    }
    private void AdicioneTrailler(List<object> listaDeRegistros)
    {
        var header = ObterTrailer();
        listaDeRegistros.Add(header);
    }
    private BancoItauCob400Trailer ObterTrailer()
    {
        var trailer = new BancoItauCob400Trailer
        {
            SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
        };
        return trailer;
    }
    private BancoItauCob400Header ObterRegistroHeaderArquivo()
    {
        // The name may come from a custom field on the first document whose Nome equals
        // CampoNomeCedenteRemessa when both are upper-cased; with no documents, no match or an
        // empty value the cedente name without accents is used, and either way it is upper-cased.
        var campoNomeCedenteRemessa =
            ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()?.MeusCampos.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());
        var nomeDoFavorecido = string.IsNullOrEmpty(campoNomeCedenteRemessa?.Valor?.ToString()) ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper() : campoNomeCedenteRemessa?.Valor?.ToString().ToUpper();

        // The header declares the "01" service and gets sequence 1 because it is built first;
        // DataGeracao is the local date at the time the list is built.
        var header = new BancoItauCob400Header
        {
            Banco = "341",
            Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            TipoDeServico = AcaoRemessaEntradaTitulo,
            Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
            Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
            ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
            DataGeracao = DateTime.Today,
            NomeDaEmpresa = nomeDoFavorecido,
            NomeDoBanco = "BANCO ITAU SA",
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        return header;
    }
    private int ObterSequencialRegistroNoArquivo()
    {
        // Pre-increment returns the new value, so the first call yields 1; each call uses up a
        // number whether or not a record is then added.
        return ++SequencialRegistroArquivo;
    }
    private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
    {
        // Inscription codes for the cedente or pagador: CNPJ "2", CPF "1", anything else "0".
        return cendenteTipoDeInscricao switch
        {
            EnumTipoDeInscricaoGenerico.Cnpj => "2",
            EnumTipoDeInscricaoGenerico.Cpf => "1",
            _ => "0"
        };
    }
    private string ObterTipoDeInscricaoBeneficiario(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
    {
        // The same mapping for a sacador avalista: CNPJ "4", CPF "3", anything else "0".
        return cendenteTipoDeInscricao switch
        {
            EnumTipoDeInscricaoGenerico.Cnpj => "4",
            EnumTipoDeInscricaoGenerico.Cpf => "3",
            _ => "0"
        };
    }
}
