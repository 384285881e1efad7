/*
 * Builds the outgoing Citibank Colombia payment file from the payments held on the current
 * account. The base generator asks for an engine and a record list. The list is filled by
 * filtering payments to the supported modalities, grouping them by modality and payment type, and
 * emitting a PAY line followed by a VOI line for each payment, both stamped with the same running
 * sequence number. A trailer is appended last and summarises the PAY lines already in the list, so
 * it must come after every detail.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	using FileHelpers;

	using MeldeVel.Infra.Arquivos.Bancos;
	using MeldeVel.Infra.Arquivos.Manipuladores;
	using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024.Registros;
	using MeldeVel.Infra.Arquivos.Pagamento.Enums;
	using MeldeVel.Infra.Tipos.Extensoes;

	public class RemessaCitibankColombia1024 : BaseGeradorDeArquivoDeRemessa
	{
		/// <summary>
		/// Peso code, used both as the default currency and to decide which amount is paid.
		/// </summary>
		private const string MoedaColombia = "COP";
		private const string LocalDePagamentoPadrao = "116";

		public RemessaCitibankColombia1024()
		{
			this.LayoutBancario = new CitiBankColombia1024Layout();
		}
		#region Overrides of BaseGeradorDeArquivoDeRemessa

		/// <summary>
		/// The engine must know every type that can appear in the list, since it lays out each
		/// object by its runtime type.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
			new MultiRecordEngine(typeof(PayRecord1024), typeof(InvoiceRecord250), typeof(LegalDocumentRecord250), typeof(TrailerRecord100));

		/// <summary>
		/// Order matters: details first, then the trailer, because the trailer counts and sums what
		/// is already in the list.
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			var listaDeRegistros = new List<object>();

			this.AdicionaLoteERegistros(listaDeRegistros);

			AdicioneTrailler(listaDeRegistros);

			return listaDeRegistros;
		}

		#endregion

		private void AdicionaLoteERegistros(
			List<object> listaDeRegistros)
		{
			this.AdicionaRegistroDetalhe(
				listaDeRegistros);
		}

		private void AdicionaRegistroDetalhe(
			List<object> listaDeRegistros)
		{
			// Only these modalities produce lines; any other payment on the account is left out of
			// the file.
			var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
			{
				EnumModalidadesDePagamentoGenerico.TedCip,
				EnumModalidadesDePagamentoGenerico.TedStr, 
				EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca, 
				EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
				EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco, 
				EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
				EnumModalidadesDePagamentoGenerico.DocCompe
			};
			var modalidadeDePagamentoGenericas = FiltrarModalidadeDeTransacoesDePagamento(
				transacoesDesseRegistro);

			// One counter serves all groups, so numbers run 1, 2, 3 over the whole file rather
			// than restarting per group.
			var sequencialDetalhe = 0;

			// With no matching payments nothing is added, and the trailer later reports zero
			// transactions, a zero total and zero records.
			if (!modalidadeDePagamentoGenericas.Any())
				return;

			// Grouping clusters payments of the same modality and type together; groups appear in
			// order of first occurrence and keep the original order inside. Example: A (TED), B
			// (PIX), C (TED) come out as A, C, B.
			var listaAgrupadaPorModalidadeDeTransacao = modalidadeDePagamentoGenericas
				.GroupBy(c => new
					{ c.ModalidadeDePagamento, c.TipoDePagamento })
				.ToList();

			foreach (var agruparPorTipoEModalidadeDeTransacao in listaAgrupadaPorModalidadeDeTransacao)
			{
				var transacoes =
					agruparPorTipoEModalidadeDeTransacao
						.ToList();

				foreach (var transacaoDePagamento in transacoes)
				{
					// Incremented before use, so the first payment is 1, and its PAY and VOI lines
					// share the value: PAY 1, VOI 1, PAY 2, VOI 2.
					sequencialDetalhe++;

					var payRecord = this.ObterPayRecord(
						sequencialDetalhe,
						transacaoDePagamento);

					listaDeRegistros.Add(
						payRecord);

					var invoiceRecord = ObterRegistroIvoiceRecord(
						sequencialDetalhe,
						transacaoDePagamento);

					listaDeRegistros.Add(invoiceRecord);
				}
			}
		}

		private PayRecord1024 ObterPayRecord(
			int sequencialDetalhe,
			TransacaoDePagamento transacaoDePagamento)
		{
			var valorQueSeraPago = transacaoDePagamento.TotalMoedaEstrangeira;

			// A blank or COP currency pays the document value, and any other currency pays the
			// foreign-currency total. Example: Moeda "USD" with TotalMoedaEstrangeira 100 and
			// ValorDoDocumento 400000 yields 100, while Moeda "" yields 400000.
			if (string.IsNullOrEmpty(transacaoDePagamento.Moeda) || transacaoDePagamento.Moeda == MoedaColombia)
			{
				valorQueSeraPago = transacaoDePagamento.ValorDoDocumento;
			}

			// The chosen amount fills both the transaction value and the maximum payment, and a
			// blank currency is written as COP. Both beneficiary identification fields get the
			// document number without symbols or spaces, addresses lose their accents, and the
			// bank code is left-padded to three digits, e.g. "9" becomes "009".
			var payRecord = new PayRecord1024
			{
				NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
				DataPagamento = transacaoDePagamento.DataDePagamento,
				SuasReferencias = transacaoDePagamento.SeuNumero,
				NumeroSequencial = sequencialDetalhe.ToString(),
				IdentificacaoBeneficiario = transacaoDePagamento.Cedente.CnpjCpf
					.RemovaSimbolos()
					.RemovaEspacos(),
				Moeda = string.IsNullOrEmpty(transacaoDePagamento.Moeda) ? MoedaColombia : transacaoDePagamento.Moeda,
				IdBeneficiario = transacaoDePagamento.Cedente.CnpjCpf
					.RemovaSimbolos()
					.RemovaEspacos(),
				ValorTotalTransacao = valorQueSeraPago,
				DataVencimento = transacaoDePagamento.DataDeVencimento,
				TipoDocumento = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
				TipoDeContaCliente = this.ObterTipoDeConta(this.ContaCorrente.NumeroDaConta.TipoConta),
				NomeBeneficiario = transacaoDePagamento.Cedente.Nome,
				EnderecoBeneficiario = transacaoDePagamento.Cedente.Endereco
					.RemovaAcentos(),
				EnderecoComplementoBeneficiario = transacaoDePagamento.Cedente.ComplementoDoEndereco
					.RemovaAcentos(),
				CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade
					.RemovaAcentos(),
				EstadoBeneficiario = transacaoDePagamento.Cedente.Uf,
				CodigoPostalBeneficiario = transacaoDePagamento.Cedente.Cep,
				AgenciaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
				LocalDePagamento = LocalDePagamentoPadrao,
				ValorMaximoDoPagamento = valorQueSeraPago,
				CodigoBancoBeneficiario = transacaoDePagamento.ContaFavorecido.CodigoDoBanco.PadLeft(3, '0'),
			};

			// Runs after the initializer because it sets the account and code fields according to
			// the modality.
			PreencherTipoContaECodigoPagamento(
				transacaoDePagamento,
				payRecord);

			return payRecord;
		}

		private void PreencherTipoContaECodigoPagamento(
			TransacaoDePagamento transacaoDePagamento,
			PayRecord1024 payRecord)
		{
			// Anything not listed under 072, including modalities outside the switch, takes the
			// default branch: code 071, with the payee account in the beneficiary fields and the
			// Citibank fields emptied. Under 072 the payee account moves to the Citibank fields
			// and the beneficiary fields are emptied.
			switch (transacaoDePagamento.ModalidadeDePagamento)
			{
				case EnumModalidadesDePagamentoGenerico.TedCip:
				case EnumModalidadesDePagamentoGenerico.TedStr:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
				default:
					payRecord.CodigoTransacao = "071";
					payRecord.ContaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
					payRecord.TipoDeContaBeneficiario = this.ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
					payRecord.ContaCitibank = string.Empty;
					payRecord.TipoDeContaCitibank = string.Empty;
					break;
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
					payRecord.CodigoTransacao = "072";
					payRecord.ContaBeneficiario = string.Empty;
					payRecord.TipoDeContaBeneficiario = string.Empty;
					payRecord.ContaCitibank = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
					payRecord.TipoDeContaCitibank = this.ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
					break;
			}
		}

		/// <summary>
		/// Builds the VOI line that follows a PAY line. It reuses the payment's sequence number and
		/// reference, sets sub-sequence 1, and leaves payment details and filler unset.
		/// </summary>
		private InvoiceRecord250 ObterRegistroIvoiceRecord(
			int sequencialDetalhe,
			TransacaoDePagamento transacaoDePagamento)
		{
			var invoiceRecord = new InvoiceRecord250
			{
				NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
				NumeroSequencial = sequencialDetalhe,
				SubSequencia = 1,
				ReferenciasTransacao = transacaoDePagamento.SeuNumero,
			};

			return invoiceRecord;
		}

		/// <summary>
		/// Builds a LEG line for a payment with the same sequence number and reference,
		/// sub-sequence 1 and document type "A".
		/// </summary>
		private LegalDocumentRecord250 ObterRegistroLegalDocumentRecord(
			int sequencialDetalhe,
			TransacaoDePagamento transacaoDePagamento)
		{
			var invoiceRecord = new LegalDocumentRecord250
			{
				NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
				NumeroSequencial = sequencialDetalhe,
				SubSequencia = 1,
				TipoDeDocumentoLegal = "A",
				ReferenciasTransacao = transacaoDePagamento.SeuNumero,
			};

			return invoiceRecord;
		}

		/// <summary>
		/// Counts and sums only PAY lines, and takes the total line count before adding itself, so
		/// the trailer is excluded. Example: two payments give 2 transactions and 4 records (2 PAY
		/// + 2 VOI).
		/// </summary>
		private static void AdicioneTrailler(
			ICollection<object> listaDeRegistros)
		{
			var numeroDeTransacoes = listaDeRegistros.OfType<PayRecord1024>()
				.Count();

			var totalPagamentos = listaDeRegistros
				.OfType<PayRecord1024>()
				.Sum(x => x.ValorTotalTransacao);

			var numeroTotalDeRegistros = listaDeRegistros.Count();

			var trailerRecord = new TrailerRecord100
			{
				NumeroDeTransacoes = numeroDeTransacoes.ToString(),
				ValorTotalTransacoes = totalPagamentos,
				NumeroTotalDeRegistros = numeroTotalDeRegistros.ToString(),
			};

			listaDeRegistros.Add(trailerRecord);
		}

		/// <summary>
		/// Translates the generic account type to the bank's two-digit code; anything other than
		/// ContaPoupanca maps to the ContaCorrente code.
		/// </summary>
		private string ObterTipoDeConta(
			TipoContaBancariaEnum tipoConta)
		{
			switch (tipoConta)
			{
				case TipoContaBancariaEnum.ContaCorrente:
					return TipoContaCitibankColombia.ContaCorrente;
				case TipoContaBancariaEnum.ContaPoupanca:
					return TipoContaCitibankColombia.ContaPoupanca;
				default:
					return TipoContaCitibankColombia.ContaCorrente;
			}
		}

		private string ObterCodigoTransacao(EnumModalidadesDePagamentoGenerico modalidaePagamento)
		{
			switch (modalidaePagamento)
			{
				case EnumModalidadesDePagamentoGenerico.TedCip:
				case EnumModalidadesDePagamentoGenerico.TedStr:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
					return "071";
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
				case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
				case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
					return "072";
			}

			return "071";
		}

		/// <summary>
		/// Keeps the account's payments whose modality is in the given array, preserving their
		/// order.
		/// </summary>
		private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
			EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
		{
			return this.ContaCorrente.ListaDePagamentos
				.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
				.ToList();
		}
	}
}
