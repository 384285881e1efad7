/*
 * Builds a direct-debit remittance file in the CNAB 240 layout for bank code 341, using one
 * collection account and its billing documents. CrieListaDeRegistros appends records in a fixed
 * order: file header, one batch header, one segment A per document, batch trailer and file
 * trailer. It returns that list for the MultiRecordEngine from CrieEngineDeGeracaoDoArquivo to
 * write. Record counters kept as instance properties are shared across these steps, so the
 * trailers rely on counts and values gathered by the earlier steps. The counters start at zero
 * only on a new instance.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb;

public class RemessaBancoItauCob240Debito : BaseGerarArquivoRemessaCobranca
{
	private const string ComplementarHistorico = "SISDEB";

	/// <summary>
	/// Numbers segment A records 1, 2, 3 and so on, through ObterSequencialRegistroNoArquivo.
	/// </summary>
	private int SequencialRegistroArquivo { get; set; }
	/// <summary>
	/// Source of the batch number, pre-incremented per batch header, so the first batch is 1.
	/// </summary>
	private int LoteDeRegistro { get; set; }
	/// <summary>
	/// Records in the batch: batch header, each segment A and the batch trailer, so 3 documents
	/// give 5.
	/// </summary>
	private int TotalRegistroLote { get; set; }
	/// <summary>
	/// Records in the whole file: both headers, every segment, both trailers, so 3 documents give
	/// 7.
	/// </summary>
	private int QtdeRegistros { get; set; }

	public RemessaBancoItauCob240Debito()
	{
		base.LayoutBancario = new BancoItauCob240DebLayout();
	}

	/// <summary>
	/// The engine accepts exactly the five record types this class puts in the list.
	/// </summary>
	protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoItauCob240DebHeader), typeof(BancoItauCob240DebHeaderLote), typeof(BancoItauCob240DebSegmentoA), typeof(BancoItauCob240DebTrailer), typeof(BancoItauCob240DebTrailerLote));

	protected override IEnumerable CrieListaDeRegistros()
	{
		List<object> list = new List<object>();
		// When the account has no bank set, it takes the bank code of the assignor's account.
		ContaCorrenteCobranca.Banco = ContaCorrenteCobranca.Banco ?? ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;
		// The order matters: the trailers count and sum what the header and record steps already
		// added.
		AdicioneHeader(list);
		AdicioneRegistros(list);
		AdicioneTrailler(list);
		return list;
	}

	private void AdicioneTrailler(List<object> listaDeRegistros)
	{
		object trailerDoLote = ObterTrailerDoLote(listaDeRegistros);
		listaDeRegistros.Add(trailerDoLote);
		BancoItauCob240DebTrailer trailer = ObterTrailer(listaDeRegistros);
		listaDeRegistros.Add(trailer);
	}

	private BancoItauCob240DebTrailer ObterTrailer(List<object> listaDeRegistros)
	{
		// Pre-incrementing counts the file trailer itself. With 3 documents: file header 1, batch
		// header 2, segments 5, batch trailer 6, trailer 7.
		int quantidadeDeRegistros = ++QtdeRegistros;
		// Counts batch header records in the list, which is one per AdicioneRegistros call.
		int quantidadeDeLotes = listaDeRegistros.Where((object x) => x.GetType() == typeof(BancoItauCob240DebHeaderLote)).Cast<BancoItauCob240DebHeaderLote>().Count();
		return new BancoItauCob240DebTrailer
		{
			Banco = "341",
			QuantidadeLote = quantidadeDeLotes.To<string>(),
			QuantidadeRegistro = quantidadeDeRegistros.To<string>()
		};
	}

	private object ObterTrailerDoLote(List<object> listaDeRegistros)
	{
		// The batch trailer counts itself in both totals before its values are read.
		++TotalRegistroLote;
		++QtdeRegistros;
		// Uses the first batch header. If there is none, LoteDeServico stays null through the
		// null-conditional.
		BancoItauCob240DebHeaderLote headerDoLote = (BancoItauCob240DebHeaderLote)listaDeRegistros.FirstOrDefault((object x) => x.GetType() == typeof(BancoItauCob240DebHeaderLote));
		IEnumerable<BancoItauCob240DebSegmentoA> segmentosA = listaDeRegistros.Where((object x) => x.GetType() == typeof(BancoItauCob240DebSegmentoA)).Cast<BancoItauCob240DebSegmentoA>();
		// Sums every segment A in the list. For example, 10.00 and 25.50 give 35.50, and no
		// documents give 0.
		decimal totalDeDebitos = segmentosA.Sum((BancoItauCob240DebSegmentoA x) => x.ValorDoLancamento);
		return new BancoItauCob240DebTrailerLote
		{
			Banco = "341",
			LoteDeServico = headerDoLote?.LoteDeServico,
			QuantidadeRegistroLote = TotalRegistroLote.ToString(),
			TotalDeDebitos = totalDeDebitos
		};
	}

	private void AdicioneRegistros(List<object> listaDeRegistros)
	{
		BancoItauCob240DebHeaderLote bancoItauCob240DebHeaderLote = ObterHeaderLote();
		listaDeRegistros.Add(bancoItauCob240DebHeaderLote);
		foreach (DocumentoCobranca documentosCobranca in ContaCorrenteCobranca.DocumentosCobranca)
		{
			BancoItauCob240DebSegmentoA segmentoA = ObterSegmentoA(documentosCobranca, bancoItauCob240DebHeaderLote.LoteDeServico);
			segmentoA.LoteDeServico = bancoItauCob240DebHeaderLote.LoteDeServico;
			listaDeRegistros.Add(segmentoA);
			// Each document adds one record to the batch total and one to the file total.
			TotalRegistroLote++;
			QtdeRegistros++;
		}
	}

	private BancoItauCob240DebSegmentoA ObterSegmentoA(DocumentoCobranca documento, string loteDeServico)
	{
		BancoItauCob240DebSegmentoA bancoItauCob240DebSegmentoA = new BancoItauCob240DebSegmentoA
		{
			Banco = "341",
			LoteDeServico = loteDeServico,
			SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
			CodigoBanco = documento.ContaCorrenteSacado.CodigoDoBanco,
			Agencia = documento.ContaCorrenteSacado.NumeroDaAgencia,
			Conta = documento.ContaCorrenteSacado.NumeroDaConta,
			ContaDigito = documento.ContaCorrenteSacado.DigitoVerificadorDaConta,
			NomeDoDebitado = documento.Sacado.Nome.RemovaAcentos().EmMaisculo(),
			SeuNumero = documento.NumeroControle,
			DataLacamentoDebito = documento.DataVencimento,
			TipoMoeda = "REAL",
			QuantidadeMoeda = documento.QuantidadeMoeda,
			ValorDoLancamento = documento.ValorDocumento,
			NumeroInscricao = documento.Sacado.CnpjCpf.NoSimbols().NoAccents(),
			TipoEncargoDiaDeAtraso = ObterTipoDeEncargosPorDiaDeAtraso(documento),
			ValorEncargoDiaDeAtraso = ObterValorEncargoDiaDeAtraso(documento),
			Historico = "SISDEB"
		};
		// Only when the account's AcaoRemessa equals "999" does the segment get instruction "999".
		// Otherwise the field is left unset.
		if ("999" == ContaCorrenteCobranca.AcaoRemessa)
		{
			bancoItauCob240DebSegmentoA.InstrucaMovimento = "999";
		}
		return bancoItauCob240DebSegmentoA;
	}

	/// <summary>
	/// Uses the document's first Juros message. A per-day value is formatted with two decimals, and
	/// any other code uses the percentage with five decimals. Returns null when no such message
	/// exists.
	/// </summary>
	private string ObterValorEncargoDiaDeAtraso(DocumentoCobranca documento)
	{
		List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Juros };
		IMensagem mensagem = documento.Mensagens.FirstOrDefault((IMensagem x) => tiposDeMensagens.Contains(x.TipoEnum));
		if (mensagem == null)
		{
			return null;
		}
		return (mensagem.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()) ? mensagem.Valor.ToString("N2").RemovaSimbolos() : mensagem.Percentual.ToString("N5").RemovaSimbolos();
	}

	/// <summary>
	/// Same message choice as ObterValorEncargoDiaDeAtraso, so type and value agree: "3" for the
	/// per-day value code, "1" for any other code, null without a Juros message.
	/// </summary>
	private string ObterTipoDeEncargosPorDiaDeAtraso(DocumentoCobranca documento)
	{
		List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Juros };
		IMensagem mensagem = documento.Mensagens.FirstOrDefault((IMensagem x) => tiposDeMensagens.Contains(x.TipoEnum));
		if (mensagem == null)
		{
			return null;
		}
		return (mensagem.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()) ? "3" : "1";
	}

	private BancoItauCob240DebHeaderLote ObterHeaderLote()
	{
		BancoItauCob240DebHeaderLote result = new BancoItauCob240DebHeaderLote
		{
			Banco = "341",
			Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
			Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
			ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
			LayoutLote = "030",
			LoteDeServico = ObterLoteDeServico().ToString(),
			TipoOperacao = "D",
			TipoServico = "05",
			NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.NoAccents(),
			TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
			NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols().NoAccents(),
			FormaLancamento = "50",
			Endereco = ContaCorrenteCobranca.Cedente.Endereco?.RemoverAcentos().EmMaisculo().Trim(),
			ComplementadoEndereco = ContaCorrenteCobranca.Cedente?.ComplementoDoEndereco?.Trim().EmMaisculo().RemovaAcentos(),
			NumeroEnderenco = ContaCorrenteCobranca.Cedente?.NumeroDoEndereco,
			NomeDaCidade = ContaCorrenteCobranca.Cedente?.Cidade?.RemoverAcentos()?.EmMaisculo(),
			Cep = ContaCorrenteCobranca.Cedente?.Cep?.RemovaSimbolos(),
			Estado = ContaCorrenteCobranca.Cedente?.Uf?.EmMaisculo()?.MaxLength(2),
			Convencio = ContaCorrenteCobranca.CodigoConvenio?.RemovaEspacos()
		};
		// The batch header counts once in the batch total and once in the file total.
		TotalRegistroLote = ++TotalRegistroLote;
		QtdeRegistros = ++QtdeRegistros;
		return result;
	}

	private int ObterLoteDeServico()
	{
		return ++LoteDeRegistro;
	}

	private void AdicioneHeader(List<object> listaDeRegistros)
	{
		BancoItauCob240DebHeader item = ObterRegistroHeaderArquivo();
		listaDeRegistros.Add(item);
		// The file header counts only toward the file total, not the batch total.
		QtdeRegistros++;
	}

	private BancoItauCob240DebHeader ObterRegistroHeaderArquivo()
	{
		DocumentoCobranca primeiroDocumento = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault();
		// A custom field on the first document, matched by name to CampoNomeCedenteRemessa
		// regardless of case, can supply the company name.
		IMeusCampos campoNomeCedente = primeiroDocumento?.MeusCampos.FirstOrDefault((IMeusCampos x) => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());
		// An absent or empty field value falls back to the assignor's name without accents, in
		// upper case. This also applies when there are no documents.
		string nomeDaEmpresa = string.IsNullOrEmpty(campoNomeCedente?.Valor?.ToString())
			? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper()
			: campoNomeCedente.Valor?.ToString().ToUpper();
		return new BancoItauCob240DebHeader
		{
			TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
			NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
			CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
			Banco = "341",
			Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
			Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
			ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
			CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
			DataGeracao = DateTime.Today,
			HoraGeracao = DateTime.Now.ToString("HHmmss"),
			NomeDaEmpresa = nomeDaEmpresa,
			NomeDoBanco = "BANCO ITAU SA",
			SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
			LayoutArquivo = "040"
		};
	}

	private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
	{
		// CNPJ maps to "2", CPF to "1" and any other type to "0".
		switch (cendenteTipoDeInscricao)
		{
			case EnumTipoDeInscricaoGenerico.Cnpj:
				return 2.ToString();
			case EnumTipoDeInscricaoGenerico.Cpf:
				return 1.ToString();
			default:
				return 0.ToString();
		}
	}

	private int ObterSequencialRegistroNoArquivo()
	{
		// Increments before returning, so the first segment gets 1.
		int num = SequencialRegistroArquivo + 1;
		SequencialRegistroArquivo = num;
		return num;
	}
}
