/*
 * Holds one DDA record as a plain property bag with no behavior beyond its constructor. It groups
 * the beneficiary's bank and agreement data, the boleto's barcode, dates and nominal value, and
 * the charging, discount, protest, fine and interest settings. It also holds a linked invoice and
 * its installments. Several codes have matching text fields ending in Descricao, and a screen-only
 * block carries display and linking state next to the stored data.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs
{
	public class Dda
	{
		/// <summary>
		/// Starts the installment list empty so callers can add to it straight away; the public
		/// setter can still replace it, including with null.
		/// </summary>
		public Dda() => ListaDeParcelas = new List<Parcela>();
		public int Codigo { get; set; }
		public int StatusId { get; set; }
		public int CodigoDoContrato { get; set; }


		#region PagamentoEletronico - EmpresaBeneficiario
		public string EmpresaInscricao { get; set; }
		public string EmpresaCodigoBanco { get; set; }
		public string EmpresaCodigoConvenio { get; set; }
		public string EmpresaAgencia { get; set; }
		public string EmpresaAgenciaDigito { get; set; }
		public string EmpresaContaNumero { get; set; }
		public string EmpresaContaDigito { get; set; }
		public string CodigoDeBarras { get; set; }
		public string LinhaDigitavel { get; set; }
		public string NumeroTituloCobranca { get; set; }
		#endregion

		#region Título/Boleto
		/// <summary>
		/// Title dates are nullable, unlike EmissaoNota and VencimentoNota, so an unset title date
		/// reads as null rather than DateTime.MinValue.
		/// </summary>
		public DateTime? EmissaoTitulo { get; set; }
		public DateTime? VencimentoTitulo { get; set; }
		/// <summary>
		/// Money amounts in this class are double; only ValorDoPagamento is decimal, so mixing them
		/// in arithmetic needs an explicit cast.
		/// </summary>
		public double ValorNominalTitulo { get; set; }
		#endregion

		#region Empresa - Credenciada
		public int CedenteTipoInscricao { get; set; }
		public string CedenteNumeroInscricao { get; set; }
		public string CedenteNome { get; set; }
		#endregion

		#region CobrancaEscritural

		public short CobrancaCodigoMoeda { get; set; }
		public string CobrancaBancoCodigo { get; set; }
		public string CobrancaAgencia { get; set; }
		public string CobrancaAgenciaDigito { get; set; }
		public string CobrancaConta { get; set; }
		public string CobrancaContaDigito { get; set; }
		public string CobrancaPraca { get; set; }
		public string CobrancaCodigoCarteira { get; set; }
		public string EspecieTitulo { get; set; }
		#endregion

		#region Desconto

		#region Desconto1
		/// <summary>
		/// The three discount slots share one layout: a code, a date held as text, a percentage and
		/// a value. Nothing here parses the date or checks that percentage and value agree.
		/// </summary>
		public short Codigo1Desconto { get; set; }
		public string Data1Desconto { get; set; }
		public double Percentual1Desconto { get; set; }
		public double Valor1Desconto { get; set; }
		#endregion

		#region Desconto2
		public short Codigo2Desconto { get; set; }
		public string Data2Desconto { get; set; }
		public double Percentual2Desconto { get; set; }
		public double Valor2Desconto { get; set; }
		#endregion

		#region Desconto3
		public short Codigo3Desconto { get; set; }
		public string Data3Desconto { get; set; }
		public double Percentual3Desconto { get; set; }
		public double Valor3Desconto { get; set; }
		#endregion
		#endregion

		#region Protesto
		/// <summary>
		/// DataLimitePagamento, like DataMulta and the discount dates, keeps its date as a string,
		/// so it must be parsed before any date comparison.
		/// </summary>
		public short CodigoDeProtesto { get; set; }
		public int DiasProtesto { get; set; }
		public string DataLimitePagamento { get; set; }
		#endregion

		#region Multa
		public short CodigoMulta { get; set; }
		public string DataMulta { get; set; }
		public double PercentualMulta { get; set; }
		public double ValorDaMulta { get; set; }
		#endregion

		#region Juros Mora
		/// <summary>
		/// Unlike the fine and discount groups, interest has no date field, only a code, a
		/// percentage and an amount.
		/// </summary>
		public short CodigoJurosMora { get; set; }
		public double PercentualJuroMora { get; set; }
		public double JurosMora { get; set; }
		#endregion

		public double ValorAbatimento { get; set; }

		#region SacadorAvalista
		public string SacadorAvalistaNome { get; set; }
		public int SacadorAvalistaTipoInscricao { get; set; }
		public string SacadorAvalistaNumeroInscricao { get; set; }
		#endregion

		#region Instrução
		public string Instrucao1 { get; set; }
		public string Instrucao2 { get; set; }
		#endregion

		#region Parceiro de Negócio
		public string CodigoParceiro { get; set; }
		#endregion

		public int ChaveBoleto { get; set; }
		public int CodigoDoContasAPagar { get; set; }

		#region Arquivo Analítico
		public string NomeDoArquivo { get; set; }
		public DateTime DataDoArquivo { get; set; }
		public string UsuarioDoProcesso { get; set; }
		public DateTime DataDoProcesso { get; set; }
		#endregion

		#region Nota Fiscal
		public int CompanyId { get; set; }
		public string NumeroNota { get; set; }
		public int DocumentoId { get; set; }
		public int TipoDocumento { get; set; }
		public DateTime EmissaoNota { get; set; }
		public DateTime VencimentoNota { get; set; }
		public double ValorNota { get; set; }
		#endregion

		public List<Parcela> ListaDeParcelas { get; set; }

		public string MotivoDeCancelamento { get; set; }
		public bool DescontoPorInstrucao { get; set; }

		#region Campos Apenas de Tela

		/// <summary>
		/// The region marks the properties from here down as screen-only; nothing in this class
		/// fills them from or ties them to the stored fields.
		/// </summary>
		public DateTime? DataPagamento { get; set; }
		public int CodFilial { get; set; }
		public string ErroVinculo { get; set; }
		public decimal ValorDoPagamento { get; set; }
		public bool VinculoAutomaticoServico { get; set; }
		public string LogVinculo { get; set; }
		public bool ErroVinculoAutomatico { get; set; }
		public int ContratoVinculo { get; set; }
		public bool PermitirPagaBoletoMultaJuros { get; set; }
		public int NumeroBoleto { get; set; }

		#endregion


		/// <summary>
		/// The Descricao properties are text companions to codes above, such as StatusDescricao
		/// beside StatusId; this class does not derive them from the codes, so both must be set.
		/// </summary>
		public string HashDoArquivo { get; set; }
		public string StatusDescricao { get; set; }
		public string FilialDescricao { get; set; }
		public string ContratoDescricao { get; set; }
		public string ContratoVinculoDescricao { get; set; }
		public string CodigoDeProtestoDescricao { get; set; }
		public string Codigo1DescontoDescricao { get; set; }
		public string Codigo2DescontoDescricao { get; set; }
		public string Codigo3DescontoDescricao { get; set; }
		public string CodigoMultaDescricao { get; set; }
		public string CodigoJurosMoraDescricao { get; set; }
	}
}
