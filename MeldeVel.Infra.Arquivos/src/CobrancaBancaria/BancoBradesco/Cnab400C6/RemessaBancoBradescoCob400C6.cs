/*
 * Builds a Bradesco 400-column collection remittance as a list of record objects. The list is a
 * header, then a detail 1 record for each collection document, each followed by a detail 2 record
 * when needed, then a trailer. A FileHelpers MultiRecordEngine configured with those four record
 * types writes the list. Every record builder takes its sequence number from one shared counter at
 * the moment it is built. That makes the build order the record numbering in the file.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6
{
    public class RemessaBancoBradescoCob400C6 : BaseGerarArquivoRemessaCobranca
	{
		private const int Zero = 0;
		/// <summary>
		/// Per-instance record counter, starting at zero and changed only by
		/// ObterSequencialRegistroNoArquivo.
		/// </summary>
		private int SequencialRegistroArquivo { get; set; }

		public RemessaBancoBradescoCob400C6()
		{
			LayoutBancario = new BancoBradescoCob400LayoutC6();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			MultiRecordEngine brMultiRecordEngine = new MultiRecordEngine(typeof(BancoBradescoCob400HeaderC6),
																		  typeof(BancoBradescoCob400Detalhe1C6),
																		  typeof(BancoBradescoCob400Detalhe2C6),
																		  typeof(BancoBradescoCob400TrailerC6));

			return brMultiRecordEngine;
		}

		/// <summary>
		/// Header, details and trailer must be added in this order because each is numbered as it
		/// is built. Two documents, the first with a detail 2, give header 1, detail 1 as 2, detail
		/// 2 as 3, detail 1 as 4 and trailer 5.
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			List<object> listaDeRegistros = new List<object>();

			AdicioneHeader(listaDeRegistros);
			AdicioneRegistros(listaDeRegistros);
			AdicioneTrailler(listaDeRegistros);

			return listaDeRegistros;
		}

		private void AdicioneHeader(List<object> listaDeRegistros)
		{
			BancoBradescoCob400HeaderC6 registroHeader = ObterRegistroHeaderArquivo();
			listaDeRegistros.Add(registroHeader);
		}

		private void AdicioneRegistros(List<object> listaDeRegistros)
		{
			// Detail 1 is built before detail 2 so the detail 2 record always carries the number
			// right after its own detail 1.
			foreach (DocumentoCobranca documento in this.ContaCorrenteCobranca.DocumentosCobranca)
			{
				BancoBradescoCob400Detalhe1C6 registroDetalhe1 = ObterRegistroDetalhe1(documento);
				listaDeRegistros.Add(registroDetalhe1);

				BancoBradescoCob400Detalhe2C6 registroDetalhe2 = ObterRegistroDetalhe2(documento);
				if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);
			}
		}

		private BancoBradescoCob400Detalhe2C6 ObterRegistroDetalhe2(DocumentoCobranca documento)
		{
			List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum>() { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
			List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			// The first discount meant for the remittance goes into detail 1 through
			// PreencherDesconto1, so Skip(1) keeps only the second and later ones. With three
			// discounts, the second fills discount 2 and the third fills discount 3; any further
			// ones are not written.
			List<IMensagem> descontos2e3 = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
			// Only fine, interest, protest and other messages whose destination is the remittance,
			// alone or with the boleto, can fill the four message fields.
			List<IMensagem> mensagensRegistroDetalhe2 = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

			// Detail 2 is left out when there is no second discount and no fine, interest,
			// protest or other message for the remittance.
			if (!descontos2e3.Any() && !mensagensRegistroDetalhe2.Any())
				return null;

			// The sequence number is drawn only after the early return, so an omitted detail 2
			// leaves no gap in the numbering.
			BancoBradescoCob400Detalhe2C6 registroDetalhe2 = new BancoBradescoCob400Detalhe2C6()
			{
				SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
			};

			IMensagem desconto2 = descontos2e3.FirstOrDefault();
			if (desconto2 != null)
			{
				registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
				registroDetalhe2.ValorDesconto2 += desconto2.Valor;
			}

			IMensagem desconto3 = descontos2e3.Skip(1).FirstOrDefault();
			if (desconto3 != null)
			{
				registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
				registroDetalhe2.ValorDesconto3 = desconto3.Valor;
			}

			// Each message slot takes the first message of one type: fine in 1, interest in 2,
			// protest in 3, other in 4. The text is uppercased and stripped of HTML tags.
			IMensagem multa = mensagensRegistroDetalhe2.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
			if (multa != null)
			{
				registroDetalhe2.Mensagem1 = multa.Descricao.ToUpper().RemoverTagHtml();
			}

			IMensagem juro = mensagensRegistroDetalhe2.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
			if (juro != null)
			{
				registroDetalhe2.Mensagem2 = juro.Descricao.ToUpper().RemoverTagHtml();
			}

			IMensagem protesto = mensagensRegistroDetalhe2.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
			if (protesto != null)
			{
				registroDetalhe2.Mensagem3 = protesto.Descricao.ToUpper().RemoverTagHtml();
			}

			IMensagem outras = mensagensRegistroDetalhe2.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
			if (outras != null)
			{
				registroDetalhe2.Mensagem4 = outras.Descricao.ToUpper().RemoverTagHtml();
			}

			registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
			// Agency and account keep only the text before the first hyphen, so "1234-5" becomes
			// "1234"; the account digit comes from its own field.
			registroDetalhe2.Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
			registroDetalhe2.NumeroCarteira = this.ContaCorrenteCobranca.Carteira.Codigo;
			registroDetalhe2.ContaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
			registroDetalhe2.ContaCorrenteDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

			// Must run after the account fields above, since it overwrites them for documents
			// issued for a different assignor.
			PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

			return registroDetalhe2;
		}

		/// <summary>
		/// Acts only when the document flags a different assignor and has an agency. The agency is
		/// always replaced, the account only when ContaCedente is not blank, and the digit only
		/// when the account has a hyphen. "98765-4" gives "98765" and "4"; "98765" keeps the digit
		/// already set from the main account.
		/// </summary>
		private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2C6 registroDetalhe2)
		{
			if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
				return;

			registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];
			if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
				return;

			string[] contaSeparadaPeloDigitoVerificador = documento.ContaCedente.Split('-');
			registroDetalhe2.ContaCorrente = contaSeparadaPeloDigitoVerificador[0];
			if (contaSeparadaPeloDigitoVerificador.Length > 1)
			{
				registroDetalhe2.ContaCorrenteDigito = contaSeparadaPeloDigitoVerificador[1];
			}
		}

		/// <summary>
		/// Fields set here from the document are defaults; the Preencher calls below overwrite
		/// discount, interest, instruction and fine fields when matching messages exist.
		/// </summary>
		private BancoBradescoCob400Detalhe1C6 ObterRegistroDetalhe1(DocumentoCobranca documento)
		{
			BancoBradescoCob400Detalhe1C6 registroDetalhe1 = new BancoBradescoCob400Detalhe1C6()
			{
				IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
				Aceite = documento.Aceito,
				EmitenteBoleto = (documento.BancoEmiteBoleto) ? "1" : "2",
				IdentificaEmissaoDebitoAutomatico = "N",
				CodigoOcorrencia = this.ContaCorrenteCobranca.AcaoRemessa,
				Instrucao1 = documento.CodigoInstrucao1,
				Instrucao2 = documento.CodigoInstrucao2,
				SeuNumero = documento.NumeroControle,
				NossoNumero = ObterNossoNumero(documento),
				DataEmissao = documento.DataDocumento,
				DataVencimento = documento.DataVencimento,
				NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
				ValorDoTitulo = documento.ValorDocumento,
				TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
				InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
				NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
				Endereco = ObterEnderecoCompletoSacado(documento),
				Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
				DataLimiteDesconto = (documento.ValorDesconto > 0) ? documento.DataVencimento.ToString("ddMMyy") : "",
				ValorDesconto = documento.ValorDesconto,
				Especie = documento.TipoDocumento,
				SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
				ValorJurosDia = documento.JurosPorDia,
				ValorAbatimento = documento.ValorAbatimento,
			};

			PreencherDesconto1(registroDetalhe1, documento);
			PreencherMulta(registroDetalhe1, documento);
			PreencherJuros(registroDetalhe1, documento);
			PreencherProtesto(registroDetalhe1, documento);
			PreencherSacadorAvalista(registroDetalhe1, documento);

			return registroDetalhe1;
		}

		/// <summary>
		/// Sends "0" when the action is "01" and the bank either prints the boleto or generates the
		/// number; otherwise it sends the document's number without symbols.
		/// </summary>
		private string ObterNossoNumero(DocumentoCobranca documento)
		{
			return ((documento.BancoEmiteBoleto || (documento.BancoGeraNossoNumero)) && this.ContaCorrenteCobranca.AcaoRemessa == "01") ? 0.ToString() : documento.NossoNumero.NoSimbols();
		}

		private void PreencherDesconto1(BancoBradescoCob400Detalhe1C6 registroDetalhe1, DocumentoCobranca documento)
		{
			List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			IMensagem mensagemDrfirstOrDefaultsconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
			if (mensagemDrfirstOrDefaultsconto == null) return;

			// The per-day discount is filled only when the account works with discount per day of
			// anticipation and the message's instruction code equals the per-calendar-day discount
			// type. The value is formatted with two decimals before symbols are removed.
			if (this.ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && mensagemDrfirstOrDefaultsconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
			{
				registroDetalhe1.DescontoBonificadoDia = mensagemDrfirstOrDefaultsconto.Valor.ToString("N2").RemovaSimbolos();
			}
			// Replaces the limit date and value set in the initializer, which used the due date
			// and the document discount.
			registroDetalhe1.DataLimiteDesconto = mensagemDrfirstOrDefaultsconto.Data.ToString("ddMMyy");
			registroDetalhe1.ValorDesconto = mensagemDrfirstOrDefaultsconto.Valor;
		}

		private void PreencherProtesto(BancoBradescoCob400Detalhe1C6 registroDetalhe1, DocumentoCobranca documento)
		{
			List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			IMensagem mensagemDeProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
			if (mensagemDeProtesto == null) return;

			// A protest message replaces both instruction codes: "06" and the days to apply as two
			// digits, so 5 days become "05".
			registroDetalhe1.Instrucao1 = "06";
			registroDetalhe1.Instrucao2 = mensagemDeProtesto.DiasAplicar.ToString("00");
		}

		private void PreencherJuros(BancoBradescoCob400Detalhe1C6 registroDetalhe1, DocumentoCobranca documento)
		{
			List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			IMensagem mensagemDeJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
			if (mensagemDeJuros == null) return;

			// Replaces the daily interest taken from the document with the interest message value.
			registroDetalhe1.ValorJurosDia = mensagemDeJuros.Valor;
		}

		private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1C6 registroDetalhe1, DocumentoCobranca documento)
		{
			// Without an endorser name, the field keeps its default value.
			if (documento.SacadorAvalista?.Nome == null) return;

			// CNPJ/CPF without symbols, left-padded with zeros to 15 characters, or 15 zeros when
			// absent. The uppercased name is then appended directly after it.
			string sacadorAvalistaOuComplemento = (string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf?.NoSimbols()?.Trim())) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista?.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
			sacadorAvalistaOuComplemento += documento.SacadorAvalista?.Nome?.ToUpper();
			registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalistaOuComplemento;
		}

		private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
		{
			// Parts missing on the payer become empty text while their separators remain. "RUA",
			// "FLORES", "10", no complement and "CENTRO" give "RUA FLORES, 10 - ,CENTRO"; the trim
			// drops the leading space when the street type is missing.
			string enderecoCompleto = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
									  $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}, " +
									  $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
									  $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}," +
									  $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";
			enderecoCompleto = enderecoCompleto.Trim().TrimStart();
			return enderecoCompleto;
		}

		private void PreencherMulta(BancoBradescoCob400Detalhe1C6 registroDetalhe1, DocumentoCobranca documento)
		{
			string codigoMultaNaoAplicaMula = 0.ToString();
			string codigoMultaAplicaMula = "2";
			List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			IMensagem mensagemDeMultaAMensagemDeMultaAMOstrarNoBolBradesco = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
			if (mensagemDeMultaAMensagemDeMultaAMOstrarNoBolBradesco == null) return;

			registroDetalhe1.PercentualMulta = mensagemDeMultaAMensagemDeMultaAMOstrarNoBolBradesco.Percentual;
			// Code "2" is sent when the percentage is above zero, otherwise "0".
			registroDetalhe1.CodigoMulta = (mensagemDeMultaAMensagemDeMultaAMOstrarNoBolBradesco.Percentual > decimal.Zero) ? codigoMultaAplicaMula : codigoMultaNaoAplicaMula;
			
		}
		/// <summary>
		/// Concatenates a literal zero, the portfolio padded to 3, the agency before its hyphen
		/// padded to 5, the account padded to 7 and the account digit. Portfolio "9", agency
		/// "1234-5", account "12345" and digit "6" give "00090123400123456".
		/// </summary>
		private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
		{
			string agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
			agencia = agencia.PadLeft(5, '0');
			string carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
			string contaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
			string digitoContaCorrente = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
			if (documento.CendenteDifBoleto)
			{
				// Unlike PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto, a replaced account
				// clears the digit first, so an account without a hyphen ends with no digit here.
				agencia = (!string.IsNullOrEmpty(documento.AgenciaCedente)) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
				if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
				{
					string[] contaSeparadaPeloDigitoVerificador = documento.ContaCedente.Split('-');
					digitoContaCorrente = string.Empty;
					contaCorrente = contaSeparadaPeloDigitoVerificador[0].PadLeft(7, '0');
					if (contaSeparadaPeloDigitoVerificador.Length > 1)
					{
						digitoContaCorrente = contaSeparadaPeloDigitoVerificador[1];
					}
				}

			}
			// The interpolated {0} writes the literal character 0 before the portfolio.
			string identificacaoDaEmpresaNoBanco = $"{0}{carteira}{agencia}{contaCorrente}{digitoContaCorrente}";
			return identificacaoDaEmpresaNoBanco;
		}

		private void AdicioneTrailler(List<object> listaDeRegistros)
		{
			BancoBradescoCob400TrailerC6 registroTrailler = ObterTrailer();
			listaDeRegistros.Add(registroTrailler);
		}

		/// <summary>
		/// Built last, so its sequence number equals the total count of records in the list.
		/// </summary>
		private BancoBradescoCob400TrailerC6 ObterTrailer()
		{
			BancoBradescoCob400TrailerC6 trailler = new BancoBradescoCob400TrailerC6()
			{
				SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
			};

			return trailler;
		}

		private BancoBradescoCob400HeaderC6 ObterRegistroHeaderArquivo()
		{
			// Built first, so it always receives sequence number 1; DataGeracao is the current
			// date.
			BancoBradescoCob400HeaderC6 registroHeader = new BancoBradescoCob400HeaderC6()
			{
				Banco = "237",
				Operacao = Arquivos.EnumTipoDeArquivo.Remessa.To<int>(),
				LiteralRemessa = "REMESSA",
				LiteralServico = "COBRANCA",
				TipoDeServico = "01",
				Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
				DataGeracao = DateTime.Today,
				NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
				NomeDoBanco = "BRADESCO",
				SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
				NumeroDaRemessa = this.ContaCorrenteCobranca.NumeroRemessa.ToString()
			};

			return registroHeader;
		}

		private int ObterSequencialRegistroNoArquivo()
		{
			return ++SequencialRegistroArquivo;
		}

		/// <summary>
		/// CNPJ maps to "2", CPF to "1" and any other value to "0". The caller converts the result
		/// to an integer for the payer registration type.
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
}
