/*
 * Builds the remittance file for the debit layout: one header, then one E segment per collection
 * document, then a Z trailer. The base class drives generation through
 * CrieEngineDeGeracaoDoArquivo and CrieListaDeRegistros. It shares ContaCorrenteCobranca, which
 * supplies the agreement, the remittance number and the documents. After the file is written,
 * CorrigirArquivosQuandoNecessario rewrites it without a BOM and without a final line break.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
	public class RemessaBancoTornevioCob150 : BaseGerarArquivoRemessaCobranca
	{
		public RemessaBancoTornevioCob150()
		{
			LayoutBancario = new BancoTornevioCob150Layout();
		}

		/// <summary>
		/// The engine only writes records of the listed types, so every object added to the record
		/// list must be one of them.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(typeof(BancoTornevioCob150SegmentoAHeader),
				typeof(BancoTornevioCob150SegmentoB),
				typeof(BancoTornevioCob150SegmentoE),
				typeof(BancoTornevioCob150SegmentoF),
				typeof(BancoTornevioCob150SegmentoZTrailer));
		}

		/// <summary>
		/// The order matters: the trailer count and total are computed from what the header and
		/// details have already added.
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			var listaDeRegistros = new List<Object>();

			AdicioneHeader(listaDeRegistros);

			AdicioneRegistros(listaDeRegistros);

			AdicioneTrailler(listaDeRegistros);

			return (listaDeRegistros);
		}

		private void AdicioneRegistros(List<Object> listaDeRegistros)
		{
			foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
			{
				var segmentoE = ObterRegistroSegmentoE(documento);
				listaDeRegistros.Add(segmentoE);
			}
		}

		/// <summary>
		/// ReadAllLines removes line terminators. Each line except the last is rewritten with one,
		/// so the file ends without a trailing newline. An empty file stays empty.
		/// </summary>
		public override void CorrigirArquivosQuandoNecessario(String caminhoENomeDoArquivo)
		{
			var dados = File.ReadAllLines(caminhoENomeDoArquivo, Encoding.UTF8);

			using (StreamWriter sr = new StreamWriter(caminhoENomeDoArquivo, false, new UTF8Encoding(false)))
			{
				int contLinha = 0;

				foreach (var linha in dados)
				{
					if (contLinha != (dados.Length - 1))
						sr.WriteLine(linha);
					else
						sr.Write(linha.Replace(Environment.NewLine, ""));
					contLinha++;
				}
			}
		}

		/// <summary>
		/// The debit agency keeps only the text before the first hyphen, so "1234-5" becomes
		/// "1234".
		/// </summary>
		private BancoTornevioCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
		{
			var registroE = new BancoTornevioCob150SegmentoE
			{
				IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
				AgenciaDebito = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
				IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
				DataVencimento = documento.DataVencimento,
				ValorDebito = documento.ValorDocumento,
				Moeda = "03",
				TipoIdebtificacaoCliente = ObterIdentificacaoCliente(documento.Sacado.TipoDeInscricao),
				IdentificacaoCliente = documento.Sacado.CnpjCpf.RemovaSimbolos(),
				UsoDaEmpresa = documento.NumeroControle
			};

			// CodigoDoMovimento is set only when the action is "02". Any other action leaves the
			// record's default.
			if (ContaCorrenteCobranca.AcaoRemessa == "02")
				registroE.CodigoDoMovimento = 1;

			return registroE;
		}

		private String ObterIdentificacaoCliente(EnumTipoDeInscricaoGenerico tipoDeInscricao)
		{
			return (tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj) ? TiposInscricaoTornevioCbo150.CNPJ : TiposInscricaoTornevioCbo150.CPF;
		}

		/// <summary>
		/// A trimmed IdentificacaoClienteBanco is used whenever it is not null, even if it is
		/// blank. Otherwise the account number plus its check digit is used.
		/// </summary>
		private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
		{
			return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim() ?? ObterIdentificadorConta(documento);
		}

		private static String ObterIdentificadorAgenciaEConta(DocumentoCobranca documento)
		{
			// The agency is padded to six digits and cut to six, so "1234" becomes "001234". With
			// account "98765-4" and digit "4", the result is "001234987654". If there is no
			// account, the result is "".
			var agencia = documento.ContaCorrenteSacado?.NumeroDaAgencia?.PadLeft(6, '0').Substring(0, 6);
			var conta = documento.ContaCorrenteSacado?.NumeroDaConta.Split('-')[0] ?? "";
			var imageCheckDigit = documento.ContaCorrenteSacado?.DigitoVerificadorDaConta;
			var identificadorDaContaNoBanco = agencia + conta + imageCheckDigit;
			return identificadorDaContaNoBanco;
		}

		private static String ObterIdentificadorConta(DocumentoCobranca documento)
		{
			var conta = documento.ContaCorrenteSacado?.NumeroDaConta.Split('-')[0] ?? "";
			var imageCheckDigit = documento.ContaCorrenteSacado?.DigitoVerificadorDaConta;
			var identificadorDaContaNoBanco = conta + imageCheckDigit;
			return identificadorDaContaNoBanco;
		}

		/// <summary>
		/// The company-side ID falls back to agency plus account, while the bank-side ID falls back
		/// to the account only.
		/// </summary>
		private String ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
		{
			return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
		}

		private void AdicioneTrailler(List<Object> listaDeRegistros)
		{
			var detalhes = listaDeRegistros.Where(c => c.GetType() == typeof(BancoTornevioCob150SegmentoE)).Cast<BancoTornevioCob150SegmentoE>().ToList();
			// The record count includes the header, every detail and the trailer itself. With 3
			// documents: 1 + 3 = 4 in the list, plus 1 gives 5. The total adds up only the
			// ValorDebito of E segments.
			var trailler = ObterTraillerArquivo(listaDeRegistros.Count + 1, detalhes.Sum(c => c.ValorDebito));
			listaDeRegistros.Add(trailler);
		}

		private BancoTornevioCob150SegmentoZTrailer ObterTraillerArquivo(Int32 totalRegistro, Decimal valorTotalRegisto)
		{
			var registroZ = new BancoTornevioCob150SegmentoZTrailer()
			{
				TotalRegistro = totalRegistro.ToString(),
				ValorTotalRegistroArquivo = valorTotalRegisto
			};
			return registroZ;
		}

		private void AdicioneHeader(List<Object> listaDeRegistros)
		{
			//adiciono um header ===================================================================
			var header = ObterReaderArquivo();
			listaDeRegistros.Add(header);
		}

		private BancoTornevioCob150SegmentoAHeader ObterReaderArquivo()
		{
			// The generation date is the current day, and the company name is passed without
			// accents.
			return new BancoTornevioCob150SegmentoAHeader()
			{
				Banco = "756",
				CodigoRemessa = Tipos.Extensoes.ConvertExtentions.To<Int32>(Arquivos.EnumTipoDeArquivo.Remessa),
				Convenio = ContaCorrenteCobranca.CodigoConvenio,
				IdentificacaoServico = "DEBITO AUTOMATICO",
				NomeDaEmpresa = Tipos.Extensoes.StringExtentions.RemoverAcentos(ContaCorrenteCobranca.Cedente.Nome),
				NomeDoBanco = "TORNEVIO",
				DataGeracao = DateTime.Today,
				LayoutArquivo = "05",
				NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
			};
		}
	}
}
