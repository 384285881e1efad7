/*
 * Holds one occurrence from a bank return: the slip, bank and account identifiers, the amounts the
 * bank reported, the document and partner it matched, processing flags, Pix data, reasons and
 * credit splits. Integer fields such as Status and ModalidadeId are the stored values, and the
 * enum properties cast them both ways. Fields marked NotColumn are left out of the LinqToDB column
 * mapping, so they are not read or written as columns.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoCobrancaOcorrencia
	{
		public RetornoCobrancaOcorrencia()
		{
			// Both lists start empty, so reasons and credit splits can be added right away. A
			// public setter can still replace them with null.
			Motivos = new List<RetornoCobrancaOcorrenciaMotivo>();
			RateiosCredito = new List<RetornoCobrancaOcorrenciaRateioCredito>();
		}

		public int Codigo { get; set; }
		public int Status { get; set; }
		public string StatusDescricao { get; set; }
		public StatusDeBoletoEnum StatusEnum
		{
			// Status is read here as a slip status enum. Any integer passes through the cast
			// unchanged, even one with no matching member.
			get { return (StatusDeBoletoEnum)Status; }
			set { Status = (int)value; }
		}
		public int Situacao { get; set; }
		public string SituacaoDescricao { get; set; }
		public int RetornoId { get; set; }
		public string OcorrenciaCodigo { get; set; }
		public DateTime DataOcorrencia { get; set; }
		/// <summary>
		/// Nullable, unlike DataOcorrencia, so a missing credit date stays distinct from the
		/// default DateTime value.
		/// </summary>
		public DateTime? DataCredito { get; set; }
		public string Banco { get; set; }
		public string Agencia { get; set; }
		public int BoletoId { get; set; }
		public bool Pago { get; set; }
		public string Convenio { get; set; }
		public string Carteira { get; set; }
		public string ContaBancaria { get; set; }
		public string NossoNumero { get; set; }
		public string NumeroControle { get; set; }
		public string Documento { get; set; }
		/// <summary>
		/// All amounts are decimal, so sums of fees, interest and discounts keep exact cents with
		/// no binary rounding.
		/// </summary>
		public decimal ValorDaParcela { get; set; }
		public decimal ValorCredito { get; set; }
		public decimal Desconto { get; set; }
		public decimal Juros { get; set; }
		public decimal Multa { get; set; }
		public decimal OutrasTaxas { get; set; }
		public decimal ValorPago { get; set; }
		public decimal BaixaEmCartorio { get; set; }
		public decimal TaxaBancaria { get; set; }
		public decimal ValorDeLancamento { get; set; }
		public decimal JurosDoDesconto { get; set; }
		public decimal IofDoDesconto { get; set; }
		public bool Identificado { get; set; }
		public bool Manual { get; set; }

		public int ModalidadeId { get; set; }
		public string ModalidadeDescricao { get; set; }
		public ModalidadeDeBoletoEnum ModalidadeEnum
		{
			get { return (ModalidadeDeBoletoEnum)ModalidadeId; }
			set { ModalidadeId = (int)value; }
		}

		/// <summary>
		/// Stored as a plain integer with its own description, with no enum view, unlike
		/// ModalidadeId.
		/// </summary>
		public int ModalidadeAnterior { get; set; }
		public string ModalidadeAnteriorDescricao { get; set; }
		public string TipoDeCobranca { get; set; }
		public string TipoDeCobrancaAnterior { get; set; }
		public bool ParcelaFechada { get; set; }
		public bool GeraCreditoParaCliente { get; set; }
		public bool GeraAdiantamentoParaCliente { get; set; }
		public bool UsarDataCreditoParaBaixa { get; set; }
		public bool NaoProcessarOcorrenciaSemPagamento { get; set; }
		public bool ValorBoletoDivergenteRetorno { get; set; }
		public int CodigoContaReceber { get; set; }
		public bool ParcelasAgrupadas { get; set; }
		public string Divergencia { get; set; }
		public int TipoDeDocumento { get; set; }
		public string TipoDeDocumentoDescricao { get; set; }
		public int DocumentoId { get; set; }
		public string SerialNf { get; set; }
		public int ParcelaId { get; set; }
		public int EmpresaId { get; set; }
		public string EmpresaDescricao { get; set; }
		public string ParceiroCodigo { get; set; }
		public string ParceiroNome { get; set; }
		public bool Processado { get; set; }
		public string OcorrenciaDescricao { get; set; }
		public string OcorrenciaNome { get; set; }
		public DateTime? DataDoDocumento { get; set; }
		public DateTime? VencimentoBoleto { get; set; }
		public int CodigoAdiantamento { get; set; }
		public string Uf { get; set; }

		/// <summary>
		/// Each RetornoCobrancaOcorrenciaMotivo here carries OcorrenciaId and a reason code with
		/// its description.
		/// </summary>
		public List<RetornoCobrancaOcorrenciaMotivo> Motivos { get; set; }
		public string LogDoProcessamento { get; set; }

		public string QrCodePix { get; set; }
		public string LinkUrlPix { get; set; }
		public string TxIdPix { get; set; }
		public decimal ValorAbatimento { get; set; }
		public DateTime? DataVencimentoTitulo { get; set; }

		public int CodigoLcmDespesasCartorio { get; set; }
		public string NossoNumeroCorrespondente { get; set; }
		/// <summary>
		/// Each split row has an int OcorrenciaCodigo, the same type as Codigo above.
		/// </summary>
		public List<RetornoCobrancaOcorrenciaRateioCredito> RateiosCredito { get; set; }
		public bool CancelarAbatimento { get; set; }
		public bool NaoAtualizarDadosCobranca { get; set; }
		// State of the linked slip, shown beside the occurrence.
		[LinqToDB.Mapping.NotColumn]
		public int BoletoCobrancaModalidade { get; set; }
		[LinqToDB.Mapping.NotColumn]
		public string BoletoCobrancaModalidadeDescricao { get; set; }
		[LinqToDB.Mapping.NotColumn]
		public int BoletoCobrancaSituacaoId { get; set; }
		[LinqToDB.Mapping.NotColumn]
		public string BoletoCobrancaSituacaoDescricao { get; set; }
		/// <summary>
		/// Separate from Status above, which also holds a slip status as an integer. This one is
		/// excluded from the column mapping.
		/// </summary>
		[LinqToDB.Mapping.NotColumn]
		public int BoletoCobrancaStatus { get; set; }
		[LinqToDB.Mapping.NotColumn]
		public string BoletoCobrancaStatusDescricao { get; set; }
		[LinqToDB.Mapping.NotColumn]
		public int BoletoCobrancaTipoDocumentoBoleto { get; set; }
		[LinqToDB.Mapping.NotColumn]
		public string BoletoCobrancaTipoDocumentoBoletoDescricao { get; set; }
	}
}
