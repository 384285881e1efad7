/*
 * Holds one transfer between two contracts as a mutable record. Bank, payee and address details
 * are plain values. Payment method, transfer type, status and situação are stored as integer
 * codes, each with an enum-typed property that casts to and from the same code, so setting either
 * view changes the other. Read-only properties build their text from other fields on each read.
 * The constructor starts both lists empty so callers can add to them without a null check.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta
{
    public class TransferenciaEntreConta
    {
        /// <summary>
        /// Both lists start empty rather than null, but a caller that later assigns null through
        /// either setter loses that guarantee.
        /// </summary>
        public TransferenciaEntreConta()
        {
            Ocorrencias = new List<OcorrenciasDoPagamento>();
            MultiplasContas = new List<MultiplasContasOrigem>();
        }

        public int Id { get; set; }
        /// <summary>
        /// Recomputed from Id on each read: with Id 57 it reads "TEC57", and before Id is set it
        /// reads "TEC0".
        /// </summary>
        public string NrTransferencia => $"TEC{Id}";
        public DateTime DataLancamento { get; set; }
        public DateTime DataTransferencia { get; set; }
        public int ContratoOrigem { get; set; }
        public int ContratoDestino { get; set; }
        public decimal ValorDaTransferencia { get; set; }
        public int MeioDePagamento { get; set; }
        /// <summary>
        /// The cast is unchecked, so an integer with no matching enum member still reads back as
        /// that number typed as the enum. The same holds for the other enum wrappers below.
        /// </summary>
        public TiposDeMeioPagamento MeioDePagamentoEnum { get => (TiposDeMeioPagamento)MeioDePagamento; set => MeioDePagamento = (int)value; }
        public int TipoDeTransfrencia { get; set; }
        public TiposDeTransferenciaEnum TiposDeTransferenciaEnum { get => (TiposDeTransferenciaEnum)TipoDeTransfrencia; set => TipoDeTransfrencia = (int)value; }
        public int FormaDePagamentoBanco { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Status and Situacao are read through the boleto enums, so their meaning follows those
        /// types.
        /// </summary>
        public BoletoStatus StatusEnum { get => (BoletoStatus)Status; set => Status = (int)value; }
        public int Situacao { get; set; }
        public BoletoSituacao SituacaoEnum { get => (BoletoSituacao)Situacao; set => Situacao = (int)value; }
        public List<OcorrenciasDoPagamento> Ocorrencias { get; set; }
        public string Finalidade { get; set; }
        public string ValorPorExtenso { get; set; }
        public string SacadoBancoCodigo { get; set; }
        public string SacadoBancoNome { get; set; }
        public string SacadoBancoConta { get; set; }
        public string SacadoBancoAgencia { get; set; }
        public string SacadoBancoPais { get; set; }
        public string FavorecidoPaisBanco { get; set; }
        public string FavorecidoNomeBanco { get; set; }
        public string FavorecidoBanco { get; set; }
        public string FavorecidoAgencia { get; set; }
        public string FavorecidoConta { get; set; }
        public string FavorecidoContaDigito { get; set; }
        /// <summary>
        /// Joins bank, bank name, agency and account with " - ", so "001", "X", "1234", "5678"
        /// gives "001 - X - 1234 - 5678". A null part leaves empty text between separators, and
        /// FavorecidoContaDigito is not included.
        /// </summary>
        public string FavorecidoContaNome => $"{FavorecidoBanco} - {FavorecidoNomeBanco} - {FavorecidoAgencia} - {FavorecidoConta}";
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
        public string NossoNumeroBanco { get; set; }
        public DateTime? DataDoPagamento { get; set; }
        public int? ContasAPagarCodigo { get; set; }
        public bool UtilizarContaContabilProvisoria { get; set; }
        public string Observacao { get; set; }
        public int QuantidadeAssinaturas { get; set; }
        public string LogValidacao { get; set; }
        public string ProjetoDestino { get; set; }
        public int FilialDestinoCodigo { get; set; }
        public string ProtocoloPagamentoOnline { get; set; }
        public int? LcmDestino { get; set; }
        public DateTime? DataCriacaoPagamento { get; set; }
        /// <summary>
        /// This flag and the MultiplasContas list are set independently, and nothing here ties the
        /// flag to whether the list has items.
        /// </summary>
        public bool MultiplasContasOrigem { get; set; }
        public List<MultiplasContasOrigem> MultiplasContas { get; set; }


        #region Extras
        /// <summary>
        /// Fields in this region carry labels and an operation name alongside the entity, and
        /// nothing here fills them from the coded fields.
        /// </summary>
        public string Usuario { get; set; }
        public string ContratoOrigemCombo { get; set; }
        public string ContratoDestinoCombo { get; set; }
        public string StatusCombo { get; set; }
        public string SituacaoCombo { get; set; }
        public string TipoDeTransfrenciaCombo { get; set; }
        public string FilialDestinoCombo { get; set; }
        public string FormaDePagamentoBancoCombo { get; set; }
        public string Operacao { get; set; }
        #endregion
    }
}
