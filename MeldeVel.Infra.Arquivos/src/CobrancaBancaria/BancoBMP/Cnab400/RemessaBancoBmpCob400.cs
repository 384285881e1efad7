/*
 * Builds a CNAB400 remittance file for bank 274 with a FileHelpers MultiRecordEngine.
 * CrieListaDeRegistros emits a header, then for each collection document a type-1 detail, which
 * becomes the invoice-key variant when requested, plus an optional type-2 detail with the payer's
 * email, and finally a trailer. Every record takes its sequence number from one counter,
 * SequencialRegistroArquivo, at the moment it is built, so the numbers follow file order. Type-1
 * fields come first from the document, and message-based helpers then override discount, fine,
 * interest and guarantor values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400;

public class RemessaBancoBmpCob400 : BaseGerarArquivoRemessaCobranca
{
    private const int Zero = 0;
    /// <summary>
    /// The last sequence number handed out. It starts at 0, so the first record built gets 1.
    /// </summary>
    private int SequencialRegistroArquivo { get; set; }

    public RemessaBancoBmpCob400()
    {
        this.LayoutBancario = new BancoBmpCob400Layout();
    }

    /// <summary>
    /// Detalhe1444 is listed beside Detalhe1 so the engine can write the derived record that
    /// ObterRegistroDetalhe1 returns when an invoice record is requested.
    /// </summary>
    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
        return new MultiRecordEngine(typeof(BancoBmpCob400Header),
            typeof(BancoBmpCob400Detalhe1),
            typeof(BancoBmpCob400Detalhe1444),
            typeof(BancoBmpCob400Detalhe2),
            typeof(BancoBmpCob400Trailer));
    }

    /// <summary>
    /// The order gives the header sequence 1 and the trailer the total record count. For example,
    /// two documents, one with an email in wallet "01", are numbered header 1, detail 2, email 3,
    /// detail 4, trailer 5.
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
        foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
        {
            var lancamento = ObterRegistroDetalhe1(documento);
            listaDeRegistros.Add(lancamento);

            var registroDetalhe2 = ObterRegistroDetalhe2(documento);

            if (registroDetalhe2 != null)
                listaDeRegistros.Add(registroDetalhe2);
        }
    }

    /// <summary>
    /// Both null returns happen before a sequence number is taken, so documents without a type-2
    /// record leave no gap in the numbering.
    /// </summary>
    private BancoBmpCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
    {
        if (this.ContaCorrenteCobranca.Carteira.Codigo != "01")
        {
            return null;
        }

        if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
        {
            return null;
        }

        var detalhe2 = new BancoBmpCob400Detalhe2
        {
            EmailPagador = documento.Sacado.EnderecoDeEmail,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        return detalhe2;
    }

    /// <summary>
    /// The ternary yields BancoBmpCob400Detalhe1, so the 1444 variant only adds ChaveNfe and is
    /// filled like any other type-1 record.
    /// </summary>
    private BancoBmpCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
    {
        var registroDetalhe1 = documento.GerarRegistroNotaFiscalNaRemessa
            ? new BancoBmpCob400Detalhe1444 { ChaveNfe = ObterChaveNfeSeNecessario(documento) }
            : new BancoBmpCob400Detalhe1();

        registroDetalhe1.EmpresaIdentificacao = ObterIdentificacaoDaEmpresaNoBanco(documento);
        registroDetalhe1.Identificacao = documento.Aceito;
        registroDetalhe1.CodigoOcorrencia = this.ContaCorrenteCobranca.AcaoRemessa;
        registroDetalhe1.NumeroControle = documento.NumeroControle;
        registroDetalhe1.DataEmissaoTitulo = documento.DataDocumento;
        registroDetalhe1.DataVencimento = documento.DataVencimento;
        registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
        registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
        registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
        registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
        registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper();
        registroDetalhe1.EnderecoPagador = ObterEnderecoCompletoSacado(documento);
        registroDetalhe1.CepPagador = documento.Sacado.Cep.NoAccents().NoSimbols();
        // The discount deadline is the due date formatted as ddMMyy only when there is a positive
        // discount, and empty otherwise. PreencherDesconto may replace both this value and the
        // amount below.
        registroDetalhe1.DataLimiteDesconto =
            documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "";
        registroDetalhe1.ValorDesconto = documento.ValorDesconto;
        registroDetalhe1.EspecieTitulo = documento.TipoDocumento;
        // The sequence number is taken here, before any type-2 record for the same document, which
        // keeps the detail ahead of its email line.
        registroDetalhe1.SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString();
        registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
        registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
        // "1" and "2" are the same values as the two constants in TipoEmissaoBoletoBancoBmp.
        registroDetalhe1.EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2";
        registroDetalhe1.EmissaoBoletoDebitoAutomatico = "N";
        registroDetalhe1.NossoNumero = ObterNossoNumero(documento);

        // These run last because they overwrite ValorDesconto, DataLimiteDesconto and
        // ValorJurosDia, which were set above from the document.
        this.PreencherDesconto(registroDetalhe1, documento);
        this.PreencherMulta(registroDetalhe1, documento);
        this.PreencherJuros(registroDetalhe1, documento);
        this.PreencherSacadorAvalista(registroDetalhe1, documento);

        return registroDetalhe1;
    }

    /// <summary>
    /// Returns the first invoice's key. It returns "" when the list is null or empty, or when that
    /// key is null.
    /// </summary>
    private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
    {
        return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
    }

    /// <summary>
    /// For a remittance action of "01", a bank-issued or bank-numbered boleto sends "0" as its
    /// nosso numero. Every other case sends the document's own number through NoSimbols.
    /// </summary>
    private string ObterNossoNumero(DocumentoCobranca documento)
    {
        if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && (this.ContaCorrenteCobranca.AcaoRemessa == "01"))
            return 0.ToString();

        return documento.NossoNumero.NoSimbols();
    }

    /// <summary>
    /// Only the first discount message aimed at the remittance, alone or with the boleto, is used.
    /// Without one, the values set in ObterRegistroDetalhe1 stay.
    /// </summary>
    private void PreencherDesconto(BancoBmpCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa,DestinoMensagenEnum.Remessa, };

        var mensagem = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

        if (mensagem == null)
            return;

        // The daily discount is filled only when the account allows discounts per day of advance
        // payment and the message's instruction code equals the per-calendar-day discount type.
        // The "N2" format gives two decimal places before RemovaSimbolos runs.
        if (this.ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&
            mensagem.CodigoInstrucao.To<int>() ==
            TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
        {
            registroDetalhe1.ValorDescontoDia = mensagem.Valor.ToString("N2").RemovaSimbolos();
        }

        registroDetalhe1.DataLimiteDesconto =
            mensagem.Data.ToString("ddMMyy");
        registroDetalhe1.ValorDesconto = mensagem.Valor;
    }

    /// <summary>
    /// The first interest message for the remittance replaces the document's JurosPorDia. Without
    /// one, JurosPorDia stays.
    /// </summary>
    private void PreencherJuros(BancoBmpCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa,DestinoMensagenEnum.Remessa, };

        var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

        if (mensagem == null)
            return;

        registroDetalhe1.ValorJurosDia = mensagem.Valor;
    }

    /// <summary>
    /// Writes the guarantor's CPF/CNPJ left-padded with zeros to 15 characters, followed by the
    /// uppercase name. For example, "12345678901" and "ANA" give "000012345678901ANA". A missing or
    /// empty document number gives fifteen zeros. Nothing is written when there is no guarantor or
    /// no name.
    /// </summary>
    private void PreencherSacadorAvalista(BancoBmpCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        if (documento.SacadorAvalista?.Nome == null)
            return;

        var cpfsbcode = documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim();
        var cpfsb = string.IsNullOrEmpty(cpfsbcode) ? decimal.Zero.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
        var dadosSacadorAvalista = cpfsb;
        dadosSacadorAvalista += documento.SacadorAvalista?.Nome?.ToUpper();

        registroDetalhe1.SacadorMensagem = dadosSacadorAvalista;
    }

    /// <summary>
    /// Joins type, street, number, complement and district with fixed separators. string.Concat
    /// treats null parts as empty, so a missing piece leaves only its separators before NoSimbols
    /// and Trim run.
    /// </summary>
    private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
    {
        var enderecoContratado = new string[9];

        enderecoContratado[0] = documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper();
        enderecoContratado[1] = " ";
        enderecoContratado[2] = documento.Sacado?.Endereco?.NoAccents().ToUpper();
        enderecoContratado[3] = ", ";
        enderecoContratado[4] = documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper();
        enderecoContratado[5] = " - ";
        enderecoContratado[6] = documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper();
        enderecoContratado[7] = ",";
        enderecoContratado[8] = documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper();

        var enderecoContratante = string.Concat(enderecoContratado).NoSimbols().Trim();
        enderecoContratante = enderecoContratante.TrimStart(Array.Empty<char>());

        return enderecoContratante;
    }

    /// <summary>
    /// When a fine message exists, CampoMulta is "2" for a positive percentage and "0" otherwise.
    /// Without a message, neither field is set.
    /// </summary>
    private void PreencherMulta(BancoBmpCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
    {
        var tipoDeMulta20 = decimal.Zero.ToString();
        var dataMultaType = "2";
        var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

        if (mensagem == null)
            return;

        registroDetalhe1.PercentualMulta = mensagem.Percentual;
        registroDetalhe1.CampoMulta = mensagem.Percentual > decimal.Zero ? dataMultaType : tipoDeMulta20;
    }

    /// <summary>
    /// Only the part before '-' in the branch number is kept. When CendenteDifBoleto is set, a
    /// non-empty branch or account on the document replaces the account's own. An account such as
    /// "4567-8" splits into "0004567" and digit "8", and an account without '-' leaves the digit
    /// empty.
    /// </summary>
    private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
    {
        //Por padrão
        var agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
        agencia = agencia.PadLeft(5, '0');
        var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
        var conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
        var digito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

        if (documento.CendenteDifBoleto)
        {
            agencia = !string.IsNullOrEmpty(documento.AgenciaCedente)
                ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                : agencia;

            if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
            {
                var contaArray = documento.ContaCedente.Split('-');
                digito = string.Empty;
                conta = contaArray[0].PadLeft(7, '0');

                if (contaArray.Length > 1)
                {
                    digito = contaArray[1];

                }

            }

        }

        // Leading "0", 3-digit portfolio, 5-digit branch, 7-digit account, then the check digit;
        // e.g. portfolio "09", branch "123", account "4567", digit "8" gives "000900123000045678".
        // The document account is padded the same way.
        return "0" + carteira + agencia + conta + digito;
    }

    private void AdicioneTrailler(List<object> listaDeRegistros)
    {
        var trailer = ObterTrailer();

        listaDeRegistros.Add(trailer);

    }

    /// <summary>
    /// The trailer is built last, so its sequence number equals the count of every record in the
    /// file, itself included.
    /// </summary>
    private BancoBmpCob400Trailer ObterTrailer()
    {
        var registroTrailler = new BancoBmpCob400Trailer
        {
            SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
        };

        return registroTrailler;
    }

    /// <summary>
    /// The header is built first, so it takes sequence 1. DataGeracao is the local date at the time
    /// the list is built.
    /// </summary>
    private BancoBmpCob400Header ObterRegistroHeaderArquivo()
    {
        var registro1 = new BancoBmpCob400Header
        {
            Banco = "274",
            Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            TipoDeServico = "01",
            Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
            DataGeracao = DateTime.Today,
            NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().NoSimbols().ToUpper(),
            NomeDoBanco = "BMP Money Plus",
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            NumeroDaRemessa = this.ContaCorrenteCobranca.NumeroRemessa.ToString()
        };

        return registro1;
    }

    /// <summary>
    /// Each call advances the shared counter by one and returns the new value, so every record that
    /// calls it gets a distinct number.
    /// </summary>
    private int ObterSequencialRegistroNoArquivo()
    {
        var numeroSequencia = this.SequencialRegistroArquivo + 1;
        this.SequencialRegistroArquivo = numeroSequencia;
        return numeroSequencia;
    }

    /// <summary>
    /// CNPJ maps to "2", CPF to "1" and any other type to "0". The caller converts the string to
    /// int for TipoInscricaoPagador.
    /// </summary>
    private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
    {
        switch (cendenteTipoDeInscricao)
        {
            case EnumTipoDeInscricaoGenerico.Cnpj:
                return "2";
            case EnumTipoDeInscricaoGenerico.Cpf:
                return "1";
            default:
                return "0";
        }
    }
}
