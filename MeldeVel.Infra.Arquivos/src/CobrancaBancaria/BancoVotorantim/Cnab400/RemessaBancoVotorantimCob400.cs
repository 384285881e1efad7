/*
 * Builds a CNAB 400 collection remittance for bank code 655 as an ordered list of FileHelpers
 * records. The list holds one header, then for each billing document a type-1 detail and sometimes
 * a type-2 fine detail, then one trailer. The base class calls CrieEngineDeGeracaoDoArquivo and
 * CrieListaDeRegistros. One per-instance counter numbers every record in the order it is built, so
 * the header gets 1 and the trailer's number equals the total record count. Fine, discount,
 * interest and protest fields come from document messages whose destination is
 * boleto-and-remittance or remittance only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400
{
	public class RemessaBancoVotorantimCob400 : BaseGerarArquivoRemessaCobranca
	{
		/// <summary>
		/// Reset at the start of each file, so reusing one instance for a second file starts the
		/// numbering again from 1.
		/// </summary>
		private int SequencialRegistroArquivo { get; set; }

		private const int Zero = 0;
		/// <summary>
		/// Serves as the header's service type and as the occurrence code for a new title. That
		/// code lets the bank assign the nosso número and allows the fine record.
		/// </summary>
		private const string AcaoRemessaEntradaTitulo = "01";
		/// <summary>
		/// The only other occurrence code that allows the fine record.
		/// </summary>
		private const string AcaoRemessaPreImpressa = "48";

		public RemessaBancoVotorantimCob400()
		{
			LayoutBancario = new BancoVotorantimCob400Layout();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// The engine must know every record type, because the list it writes mixes all four.
			return new MultiRecordEngine(typeof(BancoVotorantimCob400Header),
				typeof(BancoVotorantimCob400Detalhe1),
				typeof(BancoVotorantimCob400Detalhe2),
				typeof(BancoVotorantimCob400Trailer));
		}

		protected override System.Collections.IEnumerable CrieListaDeRegistros()
		{
			var listaDeRegistros = new List<object>();
			// Reset before the header is built, so the header receives sequence 1.
			SequencialRegistroArquivo = Zero;

			// The order matters because each record takes its sequence number when it is built.
			AdicioneHeader(listaDeRegistros);

			AdicioneRegistros(listaDeRegistros);

			AdicioneTrailler(listaDeRegistros);

			return listaDeRegistros;
		}

		private void AdicioneHeader(List<object> listaDeRegistros)
		{
			var registroHeaderArquivo = ObterRegistroHeaderArquivo();

			listaDeRegistros.Add(registroHeaderArquivo);
		}

		private void AdicioneRegistros(List<object> listaDeRegistros)
		{
			// Each document's type-1 detail is numbered before its fine record. Example: two
			// documents, only the first with a fine, give header 1, detail 2, fine 3, detail 4 and
			// trailer 5.
			foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
			{
				var registroDetalhe1 = ObterRegistroDetalhe1(documento);
				listaDeRegistros.Add(registroDetalhe1);

				var registroDetalhe2 = ObterRegistroDetalhe2(documento);
				if (registroDetalhe2 != null)
					listaDeRegistros.Add(registroDetalhe2);
			}
		}

		private BancoVotorantimCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
		{
			// Any other occurrence returns before the counter advances, so no sequence number is
			// skipped.
			if ((ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo) &&
			    (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaPreImpressa))
				return null;

			var tiposDeMensagens = new List<TipoMensagemEnum> {TipoMensagemEnum.Multa};
			var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

			// Only the first matching fine message is used; any further ones are ignored.
			var mensagem = documento.Mensagens.FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum));

			if (mensagem == null)
				return null;

			// If the instruction code converts to the same integer as TipoMultaEnum.Percentual,
			// the field carries the message percentage; otherwise it carries the fixed value.
			var registroDetalhe2 = new BancoVotorantimCob400Detalhe2
			{
				SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
				CodigoMulta = mensagem.CodigoInstrucao,
				DataMulta = mensagem.Data.ToString("ddMMyyyy"),
				PercentualMulta = mensagem.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? mensagem.Percentual : mensagem.Valor
			};
			return registroDetalhe2;
		}

		private BancoVotorantimCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
		{
			// Instrucao1, DataLimiteDesconto, ValorDesconto and PercentualJurosDia set here are
			// only defaults. The helpers called below may overwrite them, and PreencherProtesto
			// always replaces Instrucao1.
			var registroDetalhe1 = new BancoVotorantimCob400Detalhe1
			{
				TipoInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
				NumeroInscricaoEmpresa = documento.Cedente.CnpjCpf.NoSimbols(),
				Convenio = documento.CodigoConvenio.NoSimbols(),
				Aceite = documento.Aceito,
				CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
				Instrucao1 = documento.CodigoInstrucao1,
				Instrucao2 = documento.CodigoInstrucao2,
				SeuNumero = documento.NumeroControle,
				NossoNumero = ObterNossoNumero(documento),
				DataEmissao = documento.DataDocumento,
				DataVencimento = documento.DataVencimento,
				NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_"," "),
				ValorDoTitulo = documento.ValorDocumento,
				TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
				InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
				NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
				Bairro = documento.Sacado.BairroDoFavorecido?.NoAccents().ToUpper(),
				Cidade = documento.Sacado.Cidade?.NoAccents().ToUpper(),
				Uf = documento.Sacado.Uf?.NoAccents().ToUpper(),
				Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
				Endereco = ObterEnderecoCompletoSacado(documento),
				DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
				ValorDesconto = documento.ValorDesconto,
				Especie = documento.TipoDocumento,
				SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
				PercentualJurosDia = documento.JurosPorDia,
				ValorAbatimento = documento.ValorAbatimento,
				NumeroDaCarteira = documento.Carteira
			};

			// A null, empty or all-zero value leaves the contract number unset. Otherwise the
			// trimmed value is kept with its leading zeros, so "00123" stays "00123".
			if (!string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes1?.TrimStart('0')))
			{
				registroDetalhe1.NumeroContratoExterno = ContaCorrenteCobranca.OutrasInformacoes1.Trim().NoSimbols();
			}

			// These run after the initializer so their message-based values override its defaults.
			PreencherAgenciaEBancoDeCobranca(registroDetalhe1, documento);

			PreencherDesconto1(registroDetalhe1, documento);

			PreencherJuros(registroDetalhe1, documento);

			PreencherProtesto(registroDetalhe1, documento);

			PreencherSacadorAvalista(registroDetalhe1, documento);

			return registroDetalhe1;
		}

		private void PreencherAgenciaEBancoDeCobranca(BancoVotorantimCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
		{
			registroDetalhe1.BancoCobranca = documento.NumeroBanco;

			registroDetalhe1.AgenciaCobradora = documento.ContaCorrenteCedente.NumeroDaAgencia.NoSimbols();
			
			// When CendenteDifBoleto is set, AgenciaCedente replaces the account's agency.
			if (!documento.CendenteDifBoleto)
				return;

			registroDetalhe1.AgenciaCobradora = documento.AgenciaCedente.NoSimbols();
		}

		private string ObterNossoNumero(DocumentoCobranca documento)
		{
			// Sending "0" leaves the number to the bank. This happens only for occurrence 01 when
			// the bank issues the boleto or generates the number. Otherwise the document's own
			// number is sent with symbols removed.
			bool bancoDeveGerarNossoNumero = (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && (ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo);
			return bancoDeveGerarNossoNumero ? 0.ToString() : documento.NossoNumero.NoSimbols();
		}

		private void PreencherDesconto1(BancoVotorantimCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
		{
			var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			var mensagem = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

			if (mensagem == null)
				return;
			// A discount message replaces the due-date default with its own date and value.
			registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
			registroDetalhe1.ValorDesconto = mensagem.Valor;
		}

		private void PreencherProtesto(BancoVotorantimCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
		{
			var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			var mensagem =
				documento.Mensagens.FirstOrDefault(
					x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

			// With no protest message, instruction 84 and "00" days are sent. With one,
			// instruction 81 and the days formatted to two digits are sent, so 5 becomes "05".
			if (mensagem == null)
			{
				registroDetalhe1.Instrucao1 = "84";
				registroDetalhe1.DiasParaProtesto = 0.ToString("00");
			}
			else
			{
				registroDetalhe1.Instrucao1 = "81";
				registroDetalhe1.DiasParaProtesto = mensagem.DiasAplicar.ToString("00");
			}
		}

		private void PreencherJuros(BancoVotorantimCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
		{
			var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			var mensagem =
				documento.Mensagens.FirstOrDefault(
					x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

			// With no interest message, JurosPorDia from the initializer stays and DataJuros is
			// left unset.
			if (mensagem == null)
				return;

			registroDetalhe1.PercentualJurosDia = mensagem.Percentual;

			registroDetalhe1.DataJuros = mensagem.Data.ToString("ddMMyy");
		}

		private void PreencherSacadorAvalista(BancoVotorantimCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
		{
			// The guarantor field is filled only when the guarantor has a name.
			if (documento.SacadorAvalista?.Nome == null)
				return;

			// The document digits are placed directly before the uppercased name with no
			// separator, so "123" and "Ana" give "123ANA". An empty document gives the name alone.
			var nomeSacadorAvalista = (string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
				? ""
				: documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim());
			nomeSacadorAvalista += documento.SacadorAvalista?.Nome?.ToUpper();

			registroDetalhe1.NomeSacadorAvalista = nomeSacadorAvalista;
		}

		private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
		{
			// Pieces are joined without checking for missing parts, so separators remain. Type
			// "RUA", street "FLORES", number "10" and no complement give "RUA FLORES, 10 -" after
			// trimming.
			var sb = new[]
			{
				documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
				" ",
				documento.Sacado?.Endereco?.NoAccents().ToUpper(),
				", ",
				documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
				" - ",
				documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),
			};

			var enderecoCompleto = string.Concat(sb).Trim();
			enderecoCompleto = enderecoCompleto.TrimStart(Array.Empty<char>()).ToUpper();
			return enderecoCompleto;
		}
		
		private void AdicioneTrailler(List<object> listaDeRegistros)
		{
			var trailler = ObterTrailer();
			
			listaDeRegistros.Add(trailler);
		}

		private BancoVotorantimCob400Trailer ObterTrailer()
		{
			// Built last, so its sequence equals the number of records in the file, itself
			// included.
			var trailler = new BancoVotorantimCob400Trailer { SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>() };

			return trailler;
		}

		private BancoVotorantimCob400Header ObterRegistroHeaderArquivo()
		{
			// DataGeracao is the date on which the file is generated, not a date from the
			// documents.
			var header = new BancoVotorantimCob400Header
			{
				Banco = "655",
				Operacao = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
				LiteralRemessa = "REMESSA",
				LiteralServico = "COBRANCA",
				TipoDeServico = AcaoRemessaEntradaTitulo,
				DataGeracao = DateTime.Today,
				NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
				NomeDoBanco = "BANCO VOTORANTIM S/A",
				SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
			};

			return header;
		}

		private int ObterSequencialRegistroNoArquivo()
		{
			// Incremented before it is returned, so the first call after the reset yields 1.
			SequencialRegistroArquivo = SequencialRegistroArquivo + 1;

			return SequencialRegistroArquivo;
		}

		private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
		{
			// CNPJ maps to "2", CPF maps to "1", and any other kind maps to "0".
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
