/*
 * Reads a Banestes CNAB 400 return file and turns its records into a ContaCorrente. The
 * FileHelpers engine built by CrieEngineDeGeracaoDoArquivo calls RecordSelector for each line.
 * RecordSelector tries the header test, then the two detail tests, then the trailer test, and
 * throws on a line that none of them accepts. ConvertaListaDeRegistrosEmContaCorrente then
 * receives the parsed objects and picks them out by exact runtime type. It fills the account from
 * the header, adds one payment per ordinary detail, then one per TED detail, and last an entry
 * carrying the trailer total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400;

public class RetornoBanestesCnab400 : BaseLeitorDeArquivosDeRetorno
{
    /// <summary>
    /// The layout is set here so that the base class has it before any file is read.
    /// </summary>
    public RetornoBanestesCnab400()
    {
        LayoutBancario = new BanestesCnab400Layout();
    }

    /// <summary>
    /// FileHelpers asks RecordSelector for the type of each line, and only these four types can
    /// come back.
    /// </summary>
    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
        return new MultiRecordEngine(RecordSelector, typeof(Banestes400Header), typeof(Banestes400Retorno), typeof(Banestes400TedRetorno), typeof(Banestes400Trailler));
    }

    /// <summary>
    /// The tests run in this order: header, detail, trailer. The header test reads up to offset 91,
    /// so a line shorter than that makes Substring throw ArgumentOutOfRangeException instead of
    /// reaching the message below. A line with no matching test throws, and the message includes
    /// the full line.
    /// </summary>
    private Type RecordSelector(MultiRecordEngine engine, string recordString)
    {
        if (ValidaHeaders(recordString, out Type type)) return type;
        if (ValidaRetornos(recordString, out Type type1)) return type1;
        if (ValidaTraillers(recordString, out Type recordSelector)) return recordSelector;

        throw new Exception("Layout não identificado ou não suportado pelo sistema" +
                            "\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
    }

    /// <summary>
    /// The ordinary test runs before the TED test. The two tests disagree on "TED" at offset 117,
    /// so a detail line matches at most one of them.
    /// </summary>
    private static bool ValidaRetornos(string recordString, out Type type1)
    {
        if (SeforRetorno(recordString))
        {
            type1 = typeof(Banestes400Retorno);
            return true;
        }

        if (SeforTedRetorno(recordString))
        {
            type1 = typeof(Banestes400TedRetorno);
            return true;
        }

        type1 = null;
        return false;
    }

    private static bool SeforRetorno(string recordString) => SeForBancoBanestesTipoRegistro(recordString);

    private static bool SeforTedRetorno(string recordString) => SeForBancoBanestesTipoRegistroTed(recordString);

    /// <summary>
    /// A line is an ordinary detail when it starts with "1", has no "TED" at offsets 117–119, and
    /// has "01" at offsets 84–85. A "1" line with any other code at 84–85 matches neither detail
    /// test and ends in the exception.
    /// </summary>
    private static bool SeForBancoBanestesTipoRegistro(string recordString) => recordString.Substring(0, 1) == "1" && recordString.Substring(117, 3) != "TED" && recordString.Substring(84, 2) == "01";

    /// <summary>
    /// A TED detail checks "01" at offsets 92–93 rather than 84–85. For example, "1…TED…" with "01"
    /// at 92 is a TED detail, even if offsets 84–85 hold something else.
    /// </summary>
    private static bool SeForBancoBanestesTipoRegistroTed(string recordString) => recordString.Substring(0, 1) == "1" && recordString.Substring(117, 3) == "TED" && recordString.Substring(92, 2) == "01";

    private static bool ValidaTraillers(string recordString, out Type recordSelector1)
    {
        if (SeForTrailerDoArquivo(recordString))
        {
            recordSelector1 = typeof(Banestes400Trailler);
            return true;
        }

        recordSelector1 = null;
        return false;
    }

    /// <summary>
    /// Any line whose first character is '9' is a trailer, whatever its length.
    /// </summary>
    private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

    private static bool ValidaHeaders(string recordString, out Type type)
    {
        if (SeForHeaderDoArquivo(recordString))
        {
            type = typeof(Banestes400Header);
            return true;
        }

        type = null;
        return false;
    }

    /// <summary>
    /// A header needs "021" at offset 76, the 12-character bank name at offset 79, and "2" at
    /// offset 1. 2.ToString() gives "2" in any culture.
    /// </summary>
    private static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(76, 3) == "021" && recordString.Substring(79, 12) == "BANESTES S.A" && recordString.Substring(1, 1) == 2.ToString();

    /// <summary>
    /// Header and trailer are looked up before anything is filled. A file with two headers or two
    /// trailers makes SingleOrDefault throw. A file with none gives null, and the fill methods skip
    /// null.
    /// </summary>
    protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
    {
        var contaCorrente = new ContaCorrente();

        Banestes400Header headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
        Banestes400Trailler traillerDoArquivo = BuscaTraillerDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

        PreencheHeader(headerDoArquivo, contaCorrente);
        PreencheRetornos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
        PreencheTrailler(traillerDoArquivo, contaCorrente);

        return contaCorrente;
    }

    /// <summary>
    /// The match uses an exact GetType comparison, so a subclass of the record type would not be
    /// picked up. ToList runs the query once, right here.
    /// </summary>
    private static IEnumerable<Banestes400TedRetorno> BuscaRetornosTed(object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Banestes400TedRetorno)).Cast<Banestes400TedRetorno>().ToList();

    private static IEnumerable<Banestes400Retorno> BuscaRetornos(object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Banestes400Retorno)).Cast<Banestes400Retorno>().ToList();
    private static Banestes400Header BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Banestes400Header)).Cast<Banestes400Header>().SingleOrDefault();
    private static Banestes400Trailler BuscaTraillerDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Banestes400Trailler)).Cast<Banestes400Trailler>().SingleOrDefault();

    /// <summary>
    /// Only the date of the recording reaches DataEHoraDaRemessa, because HoraDaGravacao is not
    /// read. The values are written into the existing NumeroDaConta and Sacado objects rather than
    /// replacing them.
    /// </summary>
    private static void PreencheHeader(Banestes400Header headerDoArquivo, ContaCorrente contaCorrente)
    {
        if (headerDoArquivo == null) return;

        contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
        contaCorrente.Sacado.Nome = headerDoArquivo.NomeDoCliente;
        contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.ContaCorrente;
        contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoSistema;
        contaCorrente.DataEHoraDaRemessa = headerDoArquivo.DataDaGravacao;
    }

    /// <summary>
    /// All ordinary payments are added before any TED payment, whatever their order in the file.
    /// </summary>
    private static void PreencheRetornos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
    {
        IEnumerable<Banestes400Retorno> listaDeRetornos = BuscaRetornos(listaDeRegistrosDoArquivoDeRetorno);

        IEnumerable<Banestes400TedRetorno> listaDeRetornosDeTed = BuscaRetornosTed(listaDeRegistrosDoArquivoDeRetorno);

        foreach (Banestes400Retorno retornoDoArquivo in listaDeRetornos)
        {
            PreencheRetorno(retornoDoArquivo, contaCorrente);
        }

        foreach (Banestes400TedRetorno retornoDoArquivo in listaDeRetornosDeTed)
        {
            PreencheRetornoTed(retornoDoArquivo, contaCorrente);
        }
    }

    /// <summary>
    /// Only an exact "N" means different holders. Any other value, including null or blank, counts
    /// as the same holder.
    /// </summary>
    private static EnumTitularidade ConverterTitularidade(string titularidade)
    {
        return titularidade == "N" ? EnumTitularidade.TitularidadeDiferente : EnumTitularidade.MesmaTitularidade;
    }

    /// <summary>
    /// "1" maps to CPF and "2" maps to CNPJ. Anything else throws inside the payment initializer,
    /// which aborts the whole conversion.
    /// </summary>
    private static EnumTipoDeInscricaoGenerico ObterTipoDeInscricao(string tipoDeInscricao)
    {
        switch (tipoDeInscricao)
        {
            case "1":
                return EnumTipoDeInscricaoGenerico.Cpf;
            case "2":
                return EnumTipoDeInscricaoGenerico.Cnpj;
            default:
                throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
        }
    }

    /// <summary>
    /// A TED payment records the destination bank, agency and account in ContaFavorecido. It has no
    /// due date or barcode. The occurrence code is passed to ListaDeStringsPorGroupDe with a group
    /// size of 2.
    /// </summary>
    private static void PreencheRetornoTed(Banestes400TedRetorno retornoDoArquivo, ContaCorrente contaCorrente)
    {
        if (retornoDoArquivo == null) return;

        contaCorrente.ListaDePagamentos.Add(
            new TransacaoDePagamento
            {
                Cedente = new EntidadeBancaria
                {
                    CnpjCpf = retornoDoArquivo.NumeroInscricaoCliente,
                    TipoDeInscricao = ObterTipoDeInscricao(retornoDoArquivo.TipoDeInscricaoDoCliente),
                },
                NumeroDaConta = new IdentificacaoDaContaCorrente { NumeroDaConta = retornoDoArquivo.ContaCorrente },
                ContaFavorecido = new IdentificacaoDaContaCorrente
                {
                    NumeroDaConta = retornoDoArquivo.ContaDestino,
                    NumeroDaAgencia = retornoDoArquivo.AgenciaDestino,
                    CodigoDoBanco = retornoDoArquivo.BancoDestino,
                },
                NomeDoFavorecido = retornoDoArquivo.NomeDestinatario,
                Titularidade = ConverterTitularidade(retornoDoArquivo.MesmaTitularidade),
                SeuNumero = retornoDoArquivo.IdentificacaoDaOperacaoNoCliente,
                NossoNumero = retornoDoArquivo.NumeroDaTransacaoParaOCliente,
                ProtocoloDoPagamento = retornoDoArquivo.NumeroProtocolo,
                ValorDoPagamento = retornoDoArquivo.ValorPagamento,
                DataDePagamento = retornoDoArquivo.DataDoAgendamento,
                TipoDeDocumento = ConverterTipoDeDocumento(retornoDoArquivo.TipoDeDocumento),
                ModalidadeDePagamento = ConverterTipoDePagamento(retornoDoArquivo.TipoPagamento),
                OcorrenciasDeRetorno = retornoDoArquivo.CodigoOcorrencia.ListaDeStringsPorGroupDe(2)
            });
    }

    /// <summary>
    /// Unlike the TED path, the destination bank and agency are stored in NumeroDaConta together
    /// with the client's account. Null values there become empty strings. SituacaoPagamento is
    /// stored as AutenticacaoDoPagamento.
    /// </summary>
    private static void PreencheRetorno(Banestes400Retorno retornoDoArquivo, ContaCorrente contaCorrente)
    {
        if (retornoDoArquivo == null) return;

        contaCorrente.ListaDePagamentos.Add(
            new TransacaoDePagamento
            {
                ModalidadeDePagamento = ConverterTipoDePagamento(retornoDoArquivo.TipoPagamento),
                Cedente = new EntidadeBancaria
                {
                    CnpjCpf = retornoDoArquivo.NumeroInscricaoCliente,
                    TipoDeInscricao = ObterTipoDeInscricao(retornoDoArquivo.TipoDeInscricaoDoCliente)
                },
                NumeroDaConta = new IdentificacaoDaContaCorrente
                {
                    CodigoDoBanco = retornoDoArquivo.BancoDestino ?? string.Empty,
                    NumeroDaConta = retornoDoArquivo.ContaCorrente ?? string.Empty,
                    NumeroDaAgencia = retornoDoArquivo.AgenciaDestino ?? string.Empty,
                },
                NomeDoFavorecido = retornoDoArquivo.NomeFornecedor,
                DataDeVencimento = retornoDoArquivo.DataVencimento,
                CodigoDeBarras = retornoDoArquivo.CodigoDeBarras,
                SeuNumero = retornoDoArquivo.IdentificacaoDaOperacaoNoCliente,
                NossoNumero = retornoDoArquivo.NumeroDaTransacaoParaOCliente,
                ProtocoloDoPagamento = retornoDoArquivo.NumeroProtocolo,
                ValorDoPagamento = retornoDoArquivo.ValorPagamento,
                ValorDoAbatimento = retornoDoArquivo.ValorAbatimento,
                ValorDaMora = retornoDoArquivo.ValorJurosDeMora,
                DataDePagamento = retornoDoArquivo.DataDoAgendamento,
                TipoDeDocumento = ConverterTipoDeDocumento(retornoDoArquivo.TipoDeDocumento),
                AutenticacaoDoPagamento = retornoDoArquivo.SituacaoPagamento,
                OcorrenciasDeRetorno = retornoDoArquivo.CodigoOcorrencia.ListaDeStringsPorGroupDe(2)
            });
    }

    /// <summary>
    /// The match is exact and case-sensitive, so "cc" or an unlisted code throws and stops the
    /// conversion.
    /// </summary>
    private static EnumModalidadesDePagamentoGenerico ConverterTipoDePagamento(string tipoPagamento)
    {
        switch (tipoPagamento)
        {
            case "CC":
                return EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente;
            case "CP":
                return EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca;
            case "DRB":
                return EnumModalidadesDePagamentoGenerico.DarfNormal;
            case "DRS":
                return EnumModalidadesDePagamentoGenerico.DarfSimples;
            case "CCS":
                return EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias;
            case "DOC":
                return EnumModalidadesDePagamentoGenerico.DocCompe;
            case "COB":
                return EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras;
            case "FGT":
                return EnumModalidadesDePagamentoGenerico.Fgts;
            case "TED":
                return EnumModalidadesDePagamentoGenerico.TedCip;
            default:
                throw new ArgumentOutOfRangeException(nameof(tipoPagamento), tipoPagamento, null);
        }
    }

    /// <summary>
    /// Only "DM", "FAT" and "OUT" are accepted. Any other value throws, the same way as in the
    /// payment-type mapping.
    /// </summary>
    private static EnumTiposDeDocumentoGenerico ConverterTipoDeDocumento(string tipoDeDocumento)
    {
        switch (tipoDeDocumento)
        {
            case "DM":
                return EnumTiposDeDocumentoGenerico.Duplicata;
            case "FAT":
                return EnumTiposDeDocumentoGenerico.Fatura;
            case "OUT":
                return EnumTiposDeDocumentoGenerico.Outros;
            default:
                throw new ArgumentOutOfRangeException(nameof(tipoDeDocumento), tipoDeDocumento, null);
        }
    }

    /// <summary>
    /// The trailer is added as the last TransacaoDePagamento and carries only the total of the
    /// payments. Code that sums ListaDePagamentos will therefore count this total as one more
    /// entry.
    /// </summary>
    private static void PreencheTrailler(Banestes400Trailler retornoDoArquivo, ContaCorrente contaCorrente)
    {
        if (retornoDoArquivo == null) return;

        contaCorrente.ListaDePagamentos.Add(
            new TransacaoDePagamento
            {
                ValorDoPagamento = retornoDoArquivo.ValorTotalDosPagamentos,
            });
    }
}
