/*
 * Describes a single transfer to a client: its identity, dates, amount, payer and payee bank
 * details, Pix key data, status and the client instalments it settles. The integer fields for
 * transfer type, status and situation are the stored values. Their enum properties only cast to
 * and from those integers, so both views always match. Display strings for combos can be set only
 * inside this assembly.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Infra.Arquivos.Bancos;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    public class TransferenciaParaCliente
    {
        /// <summary>
        /// Starts the instalment and occurrence lists empty, so a new transfer can collect them
        /// without null checks.
        /// </summary>
        public TransferenciaParaCliente()
        {
            this.Parcelas = new List<TransferenciaParaClienteParcela>();
            this.Ocorrencias = new List<OcorrenciasDoPagamento>();
        }

        public Int32 Id { get; set; }

        /// <summary>
        /// Computed on every read from the fixed prefix and Id and never stored. An Id of 42 gives
        /// "TPC42", and an unsaved transfer with Id 0 gives "TPC0".
        /// </summary>
        public string NrTransferencia { get { return string.Format("{0}{1}", "TPC", this.Id); } }

        public DateTime DataLancamento { get; set; }

        public DateTime DataTransferencia { get; set; }

        public string CodigoCliente { get; set; }

        public string NomeCliente { get; set; }

        public Int32 ContratoOrigem { get; set; }

        public Decimal ValorDaTransferencia { get; set; }

        public Int32 TipoDeTransfrencia { get; set; }

        /// <summary>
        /// Casts to and from TipoDeTransfrencia with no range check, so an integer with no matching
        /// enum member still reads back as that number.
        /// </summary>
        public TiposDeTransferenciaEnum TiposDeTransferenciaEnum { get => (TiposDeTransferenciaEnum)this.TipoDeTransfrencia; set => this.TipoDeTransfrencia = (Int32)value; }

        public Int32 FormaDePagamentoBanco { get; set; }

        public Int32 Status { get; set; }

        /// <summary>
        /// Stored in Status as its integer value, so setting either property changes the other.
        /// </summary>
        public BoletoStatus StatusEnum { get => (BoletoStatus)this.Status; set => this.Status = (Int32)value; }

        public Int32 Situacao { get; set; }

        /// <summary>
        /// Backed by Situacao in the same way as StatusEnum is backed by Status.
        /// </summary>
        public BoletoSituacao SituacaoEnum { get => (BoletoSituacao)this.Situacao; set => this.Situacao = (Int32)value; }

        public List<OcorrenciasDoPagamento> Ocorrencias { get; set; }

        public String Finalidade { get; set; }

        public String ValorPorExtenso { get; set; }

        public String SacadoBancoCodigo { get; set; }

        public String SacadoBancoNome { get; set; }

        public String SacadoBancoConta { get; set; }

        public String SacadoBancoAgencia { get; set; }

        public String SacadoBancoPais { get; set; }

        public string FavorecidoBanco { get; set; }

        public string FavorecidoAgencia { get; set; }

        public string FavorecidoConta { get; set; }

        public int FavorecidoTipoInscricao { get; set; }

        public string FavorecidoInscricao { get; set; }

        public string FavorecidoEnderecoTipoLogradouro { get; set; }

        public string FavorecidoEnderecoLogradouro { get; set; }

        public string FavorecidoEnderecoComplemento { get; set; }

        public string FavorecidoEnderecoNumero { get; set; }

        public string FavorecidoEnderecoBairro { get; set; }

        public string FavorecidoEnderecoCep { get; set; }

        public string FavorecidoEnderecoMunicipio { get; set; }

        public string FavorecidoEnderecoUf { get; set; }

        public int TipoDePagamentoBanco { get; set; }

        public string FavorecidoNome { get; set; }

        public string AutenticacaoDoPagamento { get; set; }

        public String NossoNumeroBanco { get; set; }

        public DateTime? DataDoPagamento { get; set; }

        public Int32? CodigoTransferenciaSap { get; set; }

        public string Observacao { get; set; }

        public Int32 QuantidadeAssinaturas { get; set; }

        public List<TransferenciaParaClienteParcela> Parcelas { get; set; }

        public String ProtocoloPagamentoOnline { get; set; }

        public DateTime? DataCriacaoPagamento { get; set; }

        public String Usuario { get; set; }

        /// <summary>
        /// These display strings have internal setters, so only code in this assembly fills them,
        /// for example when filling combo lists.
        /// </summary>
        public String SituacaoCombo { get; internal set; }

        public String StatusCombo { get; internal set; }

        public String ContratoOrigemCombo { get; internal set; }

        public String TipoDePagamentoBancoCombo { get; internal set; }

        public String TipoDeTransfrenciaCombo { get; internal set; }

        public TipoChavePixEnum TipoChavePix { get; set; }

        public string ChavePix { get; set; }

        public string TxIdPix { get; set; }
    }
}
