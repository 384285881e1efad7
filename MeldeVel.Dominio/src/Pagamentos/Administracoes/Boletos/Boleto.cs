/*
 * Holds one payable boleto as a mutable record. Raw stored codes sit beside enum views that
 * convert on each get and set. A few members tie fields together. The segment can come from the
 * barcode's second digit, and the bank payment type is derived from that segment. IncluirParcela
 * and VinculeMeioDePagamento copy data between the boleto and its linked installments or payment
 * method. EhValidado needs both the validity flag and an empty validation log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
	public class Boleto
	{
		#region Properties

		public Int32 BoeKey { get; set; }
		public Int32 BoeNum { get; set; }
		public String BoeStatus { get; set; }

		/// <summary>
		/// Reading is lenient: a null or unknown letter such as "X" yields Gerado, so writing the
		/// read value back turns "X" into "G". Writing is strict: an enum value outside the three
		/// cases throws ArgumentOutOfRangeException and leaves BoeStatus unchanged.
		/// </summary>
		public BoletoStatus BoeStatusEnum
		{
			get
			{
				switch (BoeStatus)
				{
					case "G": return BoletoStatus.Gerado;
					case "P": return BoletoStatus.Pago;
					case "C": return BoletoStatus.Cancelado;
					default: return BoletoStatus.Gerado;
				}
			}

			set
			{
				switch (value)
				{
					case (BoletoStatus.Gerado):
						BoeStatus = "G";
						break;
					case (BoletoStatus.Pago):
						BoeStatus = "P";
						break;
					case (BoletoStatus.Cancelado):
						BoeStatus = "C";
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(value), value, null);
				}
			}
		}

		public String BoeType { get; set; }
		public DateTime DueDate { get; set; }
		public DateTime PmntDate { get; set; }
		public DateTime DataLancamento { get; set; }
		public Int32 PmntNum { get; set; }
		public Decimal BoeSum { get; set; }
		public Decimal TotalDesconto { get; set; }
		public Decimal BoeSumSC { get; set; }
		public String CardCode { get; set; }
		public String CardName { get; set; }
		public String BoeAcct { get; set; }
		public String TotalWords { get; set; }
		public String Signature { get; set; }
		public String Address { get; set; }
		public DateTime CreateDate { get; set; }
		public DateTime TaxDate { get; set; }
		public String DataSource { get; set; }
		public String BPBankCod { get; set; }
		public String BPBankNam { get; set; }
		public String BPBankBrnc { get; set; }
		public String BPBankAct { get; set; }
		public String BPBankCtr { get; set; }
		public String Comments { get; set; }
		public String PayMethCod { get; set; }
		public String PymMethNam { get; set; }
		public Int32 TipoTransf { get; set; }
		/// <summary>
		/// Plain cast over the stored integer, so numbers with no matching member pass through in
		/// both directions.
		/// </summary>
		public TiposDeTransferenciaEnum TipoTransfEnum { get => (TiposDeTransferenciaEnum)TipoTransf; set => TipoTransf = (Int32)value; }
		public String CodigoBanco { get; set; }
		public String TipoBoleto { get; set; }
		public String CodigoBarras { get; set; }
		public String LinhaDigitavel { get; set; }
		public String NumeroDoDocumento { get; set; }
		public String Observacao { get; set; }
		public Decimal VlDescAntecip1 { get; set; }
		public Decimal PrcDescAntecip1 { get; set; }
		public Decimal VlDescAntecip2 { get; set; }
		public Decimal PrcDescAntecip2 { get; set; }
		public Int32 CodigoContaDoForn { get; set; }
		public String NumeroDaConta { get; set; }
		public String NumeroDaAgencia { get; set; }
		public Int32 CodigoDoContrato { get; set; }
		public String Finalidade { get; set; }
		public DateTime DataVencimento { get; set; }
		public Int32 TipoMeioPagamento { get; set; }
		/// <summary>
		/// Backing value for TipoDePagamentoBanco; the setter keeps it at 1 or more, though the
		/// getter can override it.
		/// </summary>
		private Int32 _tipoDePagamentoBanco;
		private Int32 _segmentoDoBoleto;
		/// <summary>
		/// A stored positive value wins. Otherwise, for an arrecadação payment with a barcode, the
		/// segment is the barcode's second character, so "85…" gives 5. That character must be a
		/// digit, or Convert throws. Since TipoDePagamentoBanco reads this property, changing
		/// CodigoBarras or TipoMeioPagamento can change the payment type too.
		/// </summary>
		public Int32 SegmentoDoBoleto
		{
			get
			{
				if (_segmentoDoBoleto > 0) return _segmentoDoBoleto;
				if (String.IsNullOrEmpty(CodigoBarras) == false && TipoMeioPagamentoEnum == TiposDeMeioPagamento.BoletoDeArrecadacao)
					return Convert.ToInt32(CodigoBarras?.Substring(1, 1));
				return _segmentoDoBoleto;
			}
			set { _segmentoDoBoleto = value; }
		}

		public Int32 FormaDePagamentoBanco { get; set; }
		/// <summary>
		/// SegmentoDoBoleto falls back to the barcode only while this reads BoletoDeArrecadacao.
		/// </summary>
		public TiposDeMeioPagamento TipoMeioPagamentoEnum { get => (TiposDeMeioPagamento)TipoMeioPagamento; set => TipoMeioPagamento = (Int32)value; }

		public Int32 SituacaoDoBoleto { get; set; }

		public List<Parcela> Parcelas { get; set; }
		public IMeioDePagamento MeioDePagamento { get; set; }
		public String FavorecidoBanco { get; set; }
		public String FavorecidoAgencia { get; set; }
		public String FavorecidoConta { get; set; }
		public String NossoNumeroBanco { get; set; }
		public List<OcorrenciasDoPagamento> ListaDeOcorrenciasDoPagamento { get; set; }

		/// <summary>
		/// Starts both lists empty so IncluirParcela can call AddRange directly; the public setters
		/// can still replace them, even with null.
		/// </summary>
		public Boleto()
		{
			Parcelas = new List<Parcela>();
			ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>();
		}
		public String AutenticacaoPagamento { get; set; }
		public String CodigoDaReceita { get; set; }
		public String IdentificadorFgts { get; set; }
		public Int32 FavorecidoTipoInscricao { get; set; }
		public String FavorecidoInscricao { get; set; }
		public String FavorecidoEnderecoTipoLogradouro { get; set; }
		public String FavorecidoEnderecoLogradouro { get; set; }
		public String FavorecidoEnderecoComplemento { get; set; }
		public String FavorecidoEnderecoNumero { get; set; }
		public String FavorecidoEnderecoBairro { get; set; }
		public String FavorecidoEnderecoCep { get; set; }
		public String FavorecidoEnderecoMunicipio { get; set; }
		public String FavorecidoEnderecoUf { get; set; }

		/// <summary>
		/// Segments 5 and 1 force 4 whatever was stored; otherwise the stored value is returned, or
		/// 1 if none is positive. Example: segment 0 with stored 3 gives 3, segment 5 with stored 3
		/// gives 4.
		/// </summary>
		public Int32 TipoDePagamentoBanco
		{
			get
			{
				Boolean possuiCodigoDeBarras = (SegmentoDoBoleto == 5) || (SegmentoDoBoleto == 1);
				if (possuiCodigoDeBarras) 
					return 4;

				return _tipoDePagamentoBanco > 0 
					? _tipoDePagamentoBanco 
					: 1;
			}

			// Zero and negative inputs are stored as 1, so setting -2 reads back as 1 unless the
			// segment override applies.
			set { _tipoDePagamentoBanco = value > 0 ? value : 1; }
		}

		/// <summary>
		/// Goes through TipoDePagamentoBanco both ways, so it shares the segment override and the
		/// clamp to 1.
		/// </summary>
		public TipoDePagamentoBanco.TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum
		{
			get { return (TipoDePagamentoBanco.TipoDePagamentoBancoEnum)TipoDePagamentoBanco; }
			set { TipoDePagamentoBanco = (Int32)value; }
		}

		public Int32 CodigoDaFilial { get; set; }
		public Int32 Filial => CodigoDaFilial;
		public Decimal ValorPrincipal { get; set; }
		public Decimal ValorDeMulta { get; set; }
		public Decimal ValorOutraEntidade { get; set; }
		public Decimal ValorDeJuros { get; set; }
		public DateTime DataReferencia { get; set; }
		public Int32 TipoDeDocumento { get; set; }
		public Int32 DocumentoId { get; set; }
		public Int32 ItemDeFormulario { get; set; }
		public Boolean DescontoPorInstrucao { get; set; }
		public Boolean BoletoEhValido { get; set; }

		/// <summary>
		/// Appends in the given order, keeping duplicates. CardCode is filled from the first
		/// installment only while it is null or empty, so an existing code is kept. With no
		/// arguments and an empty CardCode, First() throws InvalidOperationException; a null array
		/// throws from AddRange first.
		/// </summary>
		public void IncluirParcela(params Parcela[] parcela)
		{
			Parcelas.AddRange(parcela);
			if (string.IsNullOrEmpty(CardCode)) 
				CardCode = parcela.First().CodigoFornecedor;
		}

		/// <summary>
		/// Copies the method's payment type onto TipoMeioPagamento, which can shift
		/// SegmentoDoBoleto and TipoDePagamentoBanco. A method without a date (DateTime.MinValue)
		/// receives this boleto's PmntDate, written into the passed object itself. A null argument
		/// is stored, then throws NullReferenceException.
		/// </summary>
		public void VinculeMeioDePagamento(IMeioDePagamento meioDePagamentoDoBancoDeDados)
		{
			MeioDePagamento = meioDePagamentoDoBancoDeDados;
			TipoMeioPagamentoEnum = meioDePagamentoDoBancoDeDados.TipoDePagamento;
			var inicie_data_do_pagamento_com_o_boleto_subido = meioDePagamentoDoBancoDeDados.DataDePagamento == DateTime.MinValue && PmntDate != DateTime.MinValue;
			if (inicie_data_do_pagamento_com_o_boleto_subido)
			{
				MeioDePagamento.DataDePagamento = PmntDate;
			}
		}

		public String LogValidacao { get; set; }

		public BoletoSituacao BoletoSituacaoEnum
		{
			get => (BoletoSituacao) SituacaoDoBoleto;
			set => SituacaoDoBoleto = (Int32) value;
		}
		public Boolean PermitirPagaBoletoMultaJuros { get; set; }
		public Int32 BeneficiarioDePagamento { get; set; }
		public Int32 TipoConta { get; set; }
		/// <summary>
		/// A stored 0 reads as type 1, but the setter stores what it gets, so 0 can be written yet
		/// read back as 1.
		/// </summary>
		public TipoContaBancariaEnum TipoContaFornecedor { get => (TipoContaBancariaEnum)(TipoConta == 0 ? 1 : TipoConta); set => TipoConta = (Int32)value; }
		public Int32 TipoChavePixId { get; set; }
		public TipoChavePixEnum TipoChavePix { get => (TipoChavePixEnum)TipoChavePixId; set => TipoChavePixId = (Int32)value; }
		public String ChavePix { get; set; }
		public String QrCodePix { get; set; }
		public String TxIdPix { get; set; }
		public String LinkUrlPix { get; set; }
		public DateTime? DataPagamento { get; set; }
		public ContratoBancarioDePagamento Contrato { get; set; }
		public ConfiguracaoDeBanco ConfiguracaoDeBanco { get; set; }
		public String ProtocoloPagamentoOnline { get; set; }
		public String CentrosDeCusto { get; set; }
		public String IdentificacaoJudicial { get; set; }
		public Int32 TipoInscricaoTerceiro { get; set; }
		public String InscricaoTerceiro { get; set; }
		public String NomeDoTerceiro { get; set; }
		public Boolean ParceiroTemCredito { get; set; }
		public String ParceiroTemCreditoMensagem { get; set; }
		public Boolean NaoValidarCredito { get; set; }
		public String EmailSolicitante { get; set; }
		public Int32 DonoTitular { get; set; }
		public String DonoTitularNome { get; set; }
		public Boolean PermitirRiscoSacado { get; set; }
		public DateTime? DataCriacaoPagamento { get; set; }
		public Int32 QuantidadeAssinaturas { get; set; }
		public String CnpjContribuinte { get; set; }
		public String Projeto { get; set; }
		public String NumeroDaNota { get; set; }
		public String SerieStr { get; set; }
		public DateTime? DataReferenciaNota { get; set; }
		public Int32 ContaPagarId { get; set; }
		public Int32 LancamentoAgrupadoId { get; set; }
		public Int32 TipoIdentificacaoContribuite { get; set; }
		public Int32 DividaAtivaEtiqueta { get; set; }
		public String NumeroParcelaNotificacao { get; set; }
		public String Usuario { get; set; }
		public String Moeda { get; set; }
		public Decimal TotalMoedaEstrangeira { get; set; }
		public String StatusCombo { get; set; }
		public String SituacaoCombo { get; set; }
		public String TipoContaFornecedorCombo { get; set; }
		public String TipoDePagamentoBancoCombo { get; set; }
		public String TipoMeioPagamentoCombo { get; set; }
		public String TipoTransfCombo { get; set; }
		public String ContratoPagamentoCombo { get; set; }
		public String FilialCombo { get; set; }
		public String TipoChavePixCombo { get; set; }
		public String SegmentosDeBoletoCombo { get; set; }
		public String FormaDePagamentoBancoCombo { get; set; }
		public String ContaFornecedorCombo { get; set; }
		public String TipoIdentificacaoContribuiteCombo { get; set; }
		public String TipoBoletoCombo { get; set; }
		/// <summary>
		/// A non-empty LogValidacao makes this false even when BoletoEhValido is set.
		/// </summary>
		public Boolean EhValidado => String.IsNullOrEmpty(LogValidacao) && BoletoEhValido;
		public String BancoCombo { get; set; }
		public Int32 GrupoParceiro { get; set; }
		/// <summary>
		/// Settable only inside this assembly, unlike the other combo labels.
		/// </summary>
		public String ItemDeFormularioCombo { get; internal set; }
		public String IdentificadorTedJudicial { get; set; }
		public String Ocorrencia { get; set; }
		public String Operacao { get; set; }
		public String NumeroDaFatura { get; set; }
		#endregion
	}

	/// <summary>
	/// Closes BaseParaEnumerador over BoletoSituacao with a parameterless constructor.
	/// </summary>
	public class SituacaoBoleto : BaseParaEnumerador<BoletoSituacao>
	{
		public SituacaoBoleto() {}
	}

	/// <summary>
	/// Same pattern for BoletoStatus.
	/// </summary>
	public class StatusBoleto : BaseParaEnumerador<BoletoStatus>
	{
		public StatusBoleto() { }
	}
}
