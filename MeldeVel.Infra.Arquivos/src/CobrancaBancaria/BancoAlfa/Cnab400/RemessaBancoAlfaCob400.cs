/*
 * Builds a Banco Alfa CNAB400 remittance as a list of records: one header, one Detalhe1 per
 * collection document, then a trailer. The FileHelpers engine is told which record classes it may
 * write. Every record takes its sequence number from one counter on the instance, which is only
 * ever increased, so the numbers follow the order in which records are built. Detail fields come
 * from the document and the account first. The discount, interest, protest and guarantor steps
 * then overwrite some of them, so they must run after the initializer.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400;

public class RemessaBancoAlfaCob400 : BaseGerarArquivoRemessaCobranca
{
	private const int Zero = 0;
	/// <summary>
	/// Holds the last sequence number handed out. It starts at 0 and is never reset here, so a
	/// second build on the same instance keeps counting.
	/// </summary>
	private int SequencialRegistroArquivo { get; set; }

	public RemessaBancoAlfaCob400()
	{
		LayoutBancario = new BancoAlfaCob400Layout();
	}

	protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		=> new(typeof(BancoAlfaCob400Header), typeof(BancoAlfaCob400Detalhe1), typeof(BancoAlfaCob400Detalhe2), typeof(BancoAlfaCob400Trailer));

	/// <summary>
	/// Header, details and trailer must be built in this order to get sequential numbers. With
	/// three documents the header is 1, the details are 2 to 4 and the trailer is 5.
	/// </summary>
	protected override IEnumerable CrieListaDeRegistros()
	{
		var listaDeRegistros = new List<object>();
		AdicioneHeader(listaDeRegistros);
		AdicioneRegistros(listaDeRegistros);
		AdicioneTrailler(listaDeRegistros);

		return listaDeRegistros;
	}

	private void AdicioneHeader(List<object> listaDeRegistros)
	{
		var cob400Header = ObterRegistroHeaderArquivo();
		listaDeRegistros.Add(cob400Header);
	}

	private void AdicioneRegistros(List<object> listaDeRegistros)
	{
		foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
		{
			var detalhe1 = ObterRegistroDetalhe1(documento);
			listaDeRegistros.Add(detalhe1);
		}
	}

	private BancoAlfaCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
	{
        // Each detail takes the next sequence number when it is built. DataLimiteDesconto is the
        // due date as ddMMyy only when ValorDesconto is above zero, and empty otherwise.
        var detalhe1 = new BancoAlfaCob400Detalhe1
        {
            CodigoDoBanco = "025",
            IdentificacaoEmpresa = ObterIdentificacaoDaEmpresaNoBanco(),
            Aceite = documento.Aceito,
            EmitenteBoleto = documento.BancoEmiteBoleto?"1":"2",
            CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
            Instrucao1 = documento.CodigoInstrucao1,
            Instrucao2 = documento.CodigoInstrucao2,
            SeuNumero = documento.NumeroControle,
            NossoNumero =ObterNossoNumero(documento),
            DataEmissao = documento.DataDocumento,
            DataVencimento = documento.DataVencimento,
            NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
            ValorDoTitulo = documento.ValorDocumento,
            TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
            InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
            NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
            Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
            Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
            DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
            ValorDesconto = documento.ValorDesconto,
            Especie = documento.TipoDocumento,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            ValorJurosDia = documento.JurosPorDia,
            ValorAbatimento = documento.ValorAbatimento,
            NumeroDoContrato = ContaCorrenteCobranca.OutrasInformacoes2?.Trim()
        };
        // These steps run after the initializer and may overwrite DataLimiteDesconto,
        // ValorDesconto, ValorJurosDia, Instrucao1 and Instrucao2.
        PreencherDescontoPorDiaDeAntecipacao(detalhe1, documento);
		PreencherJuros(detalhe1, documento);
		PreencherProtesto(detalhe1, documento);
		PreencherSacadorAvalista(detalhe1, documento);

		return detalhe1;
	}

	private string ObterNossoNumero(DocumentoCobranca documento)
	{
		// Sends "0" when the bank issues the boleto or generates the number and the action is
		// "01". In every other case the document's NossoNumero is sent after NoSimbols.
		return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"
			? Zero.ToString()
			: documento.NossoNumero.NoSimbols();
	}

	private void PreencherDescontoPorDiaDeAntecipacao(BancoAlfaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
	{
		// This runs only when the account enables a per-day discount. It then uses the first
		// message whose instruction code matches DescontoValorPorDiaCorrido and replaces the
		// discount value and its limit date.
		if (!ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
			return;

		var instrucao = documento.Mensagens
			.FirstOrDefault(c => c.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());

		if (instrucao == null) return;

		registroDetalhe1.DescontoBonificadoDia = instrucao.Valor.ToString("N2").RemovaSimbolos();
		registroDetalhe1.DataLimiteDesconto = instrucao.Data.ToString("ddMMyy");
		registroDetalhe1.ValorDesconto = instrucao.Valor;
	}

	private void PreencherProtesto(BancoAlfaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
	{
        // Only protest messages meant for the remittance, on their own or together with the
        // boleto, are used, and only the first one found.
        var destino =  new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

        var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destino.Contains(x.DestinoEnum));
		if (mensagemProtesto == null) return;

		registroDetalhe1.Instrucao1 = "06";
		// Protest sets instruction "06", and the second instruction carries the days with at least
		// two digits: 5 becomes "05", and 120 stays "120".
		registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
	}

	private void PreencherJuros(BancoAlfaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
	{
        var destino = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        // The first interest message meant for the remittance replaces JurosPorDia as the daily
        // interest.
        var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destino.Contains(x.DestinoEnum));
		if (mensagemJuros == null) return;

		registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
	}

	private void PreencherSacadorAvalista(BancoAlfaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
	{
		// Without a guarantor, or a guarantor with no name, the field is left untouched.
		if (documento.SacadorAvalista?.Nome == null)
		{
			return;
		}

		// The document number is left-padded with zeros to 15 characters but not cut. An empty
		// number becomes 15 zeros.
		var cnpjCpf = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? "0".ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

		// The document number and the name are joined with no separator.
		var valor = $@"{cnpjCpf}{documento.SacadorAvalista?.Nome ?? " "}";
		registroDetalhe1.SacadorAvalistaEComplemento = valor;
	}

	private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
	{
		// Produces "Tipo Endereco, Numero - Complemento,Bairro". Empty parts leave their
		// separators in place, and only the outer spaces are removed.
		var enderecoCompleto = $"{documento.Sacado.TipoDeEndereco?.NoAccents()} " + $"{documento.Sacado?.Endereco?.NoAccents()}" + $", {documento.Sacado.NumeroDoEndereco?.NoAccents()}" + $" - {documento.Sacado.ComplementoDoEndereco?.NoAccents()}" + $",{documento.Sacado.BairroDoFavorecido?.NoAccents()}";
		var valor = enderecoCompleto.Trim().TrimStart();

		return valor;
	}

	/// <summary>
	/// Builds "0", then the carteira padded to 3, the agency padded to 5, the account padded to 7
	/// and the digit. Carteira "11", agency "1234-5", account "98765-4" and digit "4" give
	/// "00110123400987654". The parts are padded but never cut.
	/// </summary>
	private string ObterIdentificacaoDaEmpresaNoBanco()
	{
		var contaCorrentePadded = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
		contaCorrentePadded = contaCorrentePadded.PadLeft(5, '0');

        var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
		var contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0].PadLeft(7, '0');
		var digitoVerificador = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
		var valor = $"0" + carteira + contaCorrentePadded + contaCorrente + digitoVerificador;

		return valor;
	}

	private void AdicioneTrailler(List<object> listaDeRegistros)
	{
		var trailler = ObterTrailer();
		listaDeRegistros.Add(trailler);
	}

	private BancoAlfaCob400Trailer ObterTrailer()
	{
		// The trailer takes the last sequence number, which equals the total count of records.
		var bancoAlfaCob400Trailer = new BancoAlfaCob400Trailer
		{
			SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
		};

		return bancoAlfaCob400Trailer;
	}

	/// <summary>
	/// Built first, the header takes sequence number 1. DataGeracao is the local date when the
	/// header is built.
	/// </summary>
	private BancoAlfaCob400Header ObterRegistroHeaderArquivo() => new()
	{
		Banco = "025",
		Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
		LiteralRemessa = "REMESSA",
		LiteralServico = "COBRANCA",
		TipoDeServico = "01",
		Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
		DataGeracao = DateTime.Today,
		NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
		NomeDoBanco = "BANCO ALFA S.A",
		SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
		NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
		ParametroTransmissao = ContaCorrenteCobranca.OutrasInformacoes1.Trim()
    };

    /// <summary>
    /// Increases the counter and returns the new value, so the first call returns 1.
    /// </summary>
    private int ObterSequencialRegistroNoArquivo()
	{
		var sequencial = SequencialRegistroArquivo + 1;
		SequencialRegistroArquivo = sequencial;

		return sequencial;
	}

	/// <summary>
	/// CNPJ maps to "2" and CPF to "1". Any other type gives "0".
	/// </summary>
	private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
	{
		switch (cendenteTipoDeInscricao)
		{
            case EnumTipoDeInscricaoGenerico.Cnpj:
				return TipoInscriacaoBancoAlfa.Cnpj;

			case EnumTipoDeInscricaoGenerico.Cpf:
				return TipoInscriacaoBancoAlfa.Cpf;

			default:
				return TipoInscriacaoBancoAlfa.NaoInformado;
		}
	}
}
