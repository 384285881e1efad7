/*
 * Reads a Bradesco PagFor return file into a ContaCorrente that holds a list of payment
 * transactions. A FileHelpers MultiRecordEngine uses RecordSelector to sort each line into a
 * header, transaction or trailer record by its first character. The conversion takes the first
 * header record to fill the payer (Sacado), origin code and agreement number, then maps each
 * transaction record to a TransacaoDePagamento. When the file has no header, the payer data is
 * taken from the transaction records instead. The class only reads files; generating one throws.
 */
using System;
using System.Collections;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
	public class RetornoBradescoPagFor : BaseLeitorDeArquivosDeRetorno
	{
		public RetornoBradescoPagFor()
		{
			LayoutBancario = new BradescoPagForLayout();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// The engine can only produce these three record types, and RecordSelector must return
			// one of them for every line.
			return new MultiRecordEngine(RecordSelector, typeof (RegistroHeaderArquivo),
				typeof (RegistroTrailler), typeof (RegistroTransacao));
		}

		protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(
			object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var contaCorrente = new ContaCorrente();
			// If no line starts with "0", no header is found, and the payer is then filled inside
			// the loop below.
			var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

			PreencheHeader(headerDoArquivo, contaCorrente);

			var registrosDoArquivoDeRetorno = ObterRegistrosDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

			foreach (var registroTransacao in registrosDoArquivoDeRetorno)
			{
				// The header check is repeated for each record, so without a header every
				// transaction overwrites the payer fields in turn.
				if (headerDoArquivo == null)
					PreencheRegistro(registroTransacao, contaCorrente);

				contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoDoRegistro(registroTransacao));
			}
			return contaCorrente;
		}

		private static TransacaoDePagamento ObterTransacaoDePagamentoDoRegistro(RegistroTransacao registroTransacao)
		{
			return new TransacaoDePagamento
			{
				Cedente = ObterEntidadeBancaria(registroTransacao),
				NumeroDaConta = ObterIdentificacaoDaContaCorrente(registroTransacao),
				DataDePagamento = registroTransacao.DataParaEfetivacaoDoPagamento,
				DataDeVencimento = registroTransacao.DataDeVencimento,
				TipoDeMovimento = (EnumTiposDeMovimentoGenerico) registroTransacao.TipoDeMovimento,
				CodigoDeInstrucaoDeMovimento = ObterCodigoDeInstrucaoParaMovimento(registroTransacao),
				SeuNumero = registroTransacao.NumeroDoPagamento,
				ValorDoAcrescimo = registroTransacao.ValorDoAcrescimo,
				ValorDoPagamento = registroTransacao.ValorDoPagamento,
				ValorDoAbatimento = registroTransacao.ValorDoDesconto,
				ValorDoDocumento = registroTransacao.ValorDoDocumento,
				ValorDoDesconto = registroTransacao.ValorDoDesconto,
				NomeDoFavorecido = registroTransacao.NomeDoFornecedor,
				OcorrenciasDeRetorno = (registroTransacao.InformacaoDeRetorno + registroTransacao.InformacaoDeRetorno2 + registroTransacao.InformacaoDeRetorno3
					+ registroTransacao.InformacaoDeRetorno4 + registroTransacao.InformacaoDeRetorno5).ListaDeStringsPorGroupDe(2)
			};
		}

		private static EnumCodigosDoMovimentoGenerico ObterCodigoDeInstrucaoParaMovimento(RegistroTransacao registroTransacao)
		{
			// A code that fails EhSomenteNumeros falls back to 0 instead of throwing. For example,
			// "05" becomes 5.
			var codigo = 0;

			if(registroTransacao.CodigoDoMovimento.EhSomenteNumeros())
				codigo = Convert.ToInt32(registroTransacao.CodigoDoMovimento);
			
			return (EnumCodigosDoMovimentoGenerico) codigo;
		}

		private static EntidadeBancaria ObterEntidadeBancaria(RegistroTransacao registroTransacao)
		{
			return new EntidadeBancaria
			{
				TipoDeInscricao = (EnumTipoDeInscricaoGenerico)registroTransacao.TipoDeInscricaoFornecedor,
			};
		}

		private static System.Collections.Generic.IEnumerable<RegistroTransacao> ObterRegistrosDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Only records of exactly this type are kept, so trailer records are parsed but never
			// reach the ContaCorrente. ToList materializes the filtered sequence once before it is
			// enumerated.
			return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(RegistroTransacao)).Cast<RegistroTransacao>().ToList();
		}

		protected override IEnumerable CrieListaDeRegistros()
		{
			// This class only reads files, so the list used for writing is never built.
			throw new NotSupportedException("A geração de arquivo não é suportada pelo leitor de retorno.");
		}

		private static void PreencheRegistro(RegistroTransacao registroTransacao, ContaCorrente contaCorrente)
		{
			if (registroTransacao == null)
				return;
			
			// Called only when the file has no header; each payment then overwrites the Sacado
			// fields, so the account holds the supplier of the last payment.
			// Moving this call or reordering it against PreencheHeader changes which values
			// survive.
			contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)registroTransacao.TipoDeInscricaoFornecedor;
			contaCorrente.Sacado.CnpjCpf = registroTransacao.NumeroCnpjCpf;
			contaCorrente.Sacado.Nome = registroTransacao.NomeDoFornecedor;
			// The same bank code is set on the header path, so both paths leave it with the same
			// value.
			contaCorrente.NumeroDaConta.CodigoDoBanco = "237";
		}

		private static IdentificacaoDaContaCorrente ObterIdentificacaoDaContaCorrente(RegistroTransacao registroTransacao)
		{
			return new IdentificacaoDaContaCorrente
			{
				NumeroDaConta = registroTransacao.ContaCorrenteDoFornecedor,
				CodigoDoBanco = registroTransacao.CodigoDoBanco,
				NumeroDaAgencia = registroTransacao.CodigoDaAgenciaDoFornecedor,
				DigitoVerificadorDaAgencia = registroTransacao.DigitoDaAgenciaDoFornecedor,
				DigitoVerificadorDaConta = registroTransacao.DigitoDaContaCorrenteDoFornecedor
			};
		}

		private static void PreencheHeader(RegistroHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
		{
			if (headerDoArquivo == null)
				return;

			contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricao;
			contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroCnpjCpf;
			contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresaPagadora;
			contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDeOrigem;
			contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDeComunicacao;
			// Only the header path fills CodigoDeOrigemDoArquivo and NumeroDoConvenio; without a
			// header they keep their defaults.
			contaCorrente.NumeroDaConta.CodigoDoBanco = "237";
		}

		private static RegistroHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// If there are several header lines, only the first one is used.
			return listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c => c.GetType() == typeof(RegistroHeaderArquivo)).To<RegistroHeaderArquivo>();
		}

		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			// Only the first character decides the type, and the checks run in the order header,
			// transaction, trailer.
			if (SeForHeaderDoArquivo(recordString))
				return typeof(RegistroHeaderArquivo);

			if (SeForTransacao(recordString))
				return typeof(RegistroTransacao);

			if (SeforTraillerDoArquivo(recordString))
				return typeof (RegistroTrailler);

			// Any other leading character, including an empty line, stops the read with an
			// exception that quotes the rejected line.
			throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
				                "Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
		}

		private bool SeforTraillerDoArquivo(string recordString)
		{
			// Trailer lines are recognized so the engine can parse them, but the conversion does
			// not use them.
			return recordString.StartsWith("9");
		}

		private bool SeForTransacao(string recordString)
		{
			return recordString.StartsWith("1");
		}

		private bool SeForHeaderDoArquivo(string recordString)
		{
			return recordString.StartsWith("0");
		}
	}
}
