/*
 * Shapes that Newtonsoft.Json deserializes from the bank's Pix responses: an error object, and a
 * due-date charge carrying its calendar, payer, receiver, value, copy-and-paste code and the Pix
 * payments received. Property names follow the JSON keys.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV23.Retornos
{
	public class RetornoErroBancoDoBrasilPixV23
	{
		public string type { get; set; }
		public string title { get; set; }
		public string detail { get; set; }
		/// <summary>
		/// After ConverteRetornoEmResposta this holds the numeric HTTP code as text.
		/// </summary>
		public string status { get; set; }
		public List<Violacoes> violacoes { get; set; }
		/// <summary>
		/// Set by ConverteRetornoEmResposta only for HTTP 401; it makes the caller clear the token,
		/// fetch a new one and retry.
		/// </summary>
		public bool ErroToken { get; set; }
	}

	public class Violacoes
	{
		public string razao { get; set; }
		public string propriedade { get; set; }
	}

	public class CalendarioBancoDoBrasilPixV23
	{
		public DateTime criacao { get; set; }
		public string dataDeVencimento { get; set; }
		public int validadeAposVencimento { get; set; }
	}

	public class ComponentesValor
	{
		public Original original { get; set; }
	}

	public class Original
	{
		public string valor { get; set; }
	}

	public class Pix
	{
		public string endToEndId { get; set; }
		public string txid { get; set; }
		public string valor { get; set; }
		public ComponentesValor componentesValor { get; set; }
		public string chave { get; set; }
		/// <summary>
		/// The first entry's horario becomes the credit date and occurrence date of a paid charge.
		/// </summary>
		public DateTime horario { get; set; }
		public string infoPagador { get; set; }
		public List<object> devolucoes { get; set; }
	}

	public class DevedorBancoDoBrasilPixV23
	{
		public string logradouro { get; set; }
		public string cidade { get; set; }
		public string uf { get; set; }
		public string cep { get; set; }
		public string cnpj { get; set; }
		public string nome { get; set; }
	}

	public class RecebedorBancoDoBrasilPixV23
	{
		public string logradouro { get; set; }
		public string cidade { get; set; }
		public string uf { get; set; }
		public string cep { get; set; }
		public string cnpj { get; set; }
		public string nomeFantasia { get; set; }
	}

	public class RetornoSucessoBancoDoBrasilPixV23
	{
		public CalendarioBancoDoBrasilPixV23 calendario { get; set; }
		public string txid { get; set; }
		public int revisao { get; set; }
		/// <summary>
		/// Turned into StatusDeBoletoEnum by ObterStatusRetornoPix.
		/// </summary>
		public string status { get; set; }
		public DevedorBancoDoBrasilPixV23 devedor { get; set; }
		public RecebedorBancoDoBrasilPixV23 recebedor { get; set; }
		public ValorBancoDoBrasilPixV23 valor { get; set; }
		public string pixCopiaECola { get; set; }
		public string chave { get; set; }
		public string solicitacaoPagador { get; set; }
		public List<object> infoAdicionais { get; set; }
		public List<Pix> pix { get; set; }
	}

	public class ValorBancoDoBrasilPixV23
	{
		/// <summary>
		/// Read as both the paid and the credited value; the request side sends this amount as
		/// text.
		/// </summary>
		public decimal original { get; set; }
	}
}
