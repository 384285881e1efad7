/*
 * Plain data for a billing remittance: a RemessaCobranca header owns lists of
 * RemessaCobrancaBoleto rows and RemessaCobrancaArquivo links, and each child carries its own
 * RemessaId. Status, protest type, modality and cancellation status are stored as ints. Each has
 * an enum-typed companion property that casts the same backing int both ways, so writing either
 * one changes both. No member validates or computes anything beyond the constructors'
 * initialization.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public class RemessaCobranca
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add boletos or files straight
        /// after construction. A remittance loaded without children still enumerates safely.
        /// </summary>
        public RemessaCobranca()
        {
            Boletos = new List<RemessaCobrancaBoleto>();
            Arquivos = new List<RemessaCobrancaArquivo>();
        }

        public int Codigo { get; set; }

        public string Descricao { get; set; }

        public DateTime Data { get; set; }

        public int ContratoId { get; set; }

        public string ContratoDescricao { get; set; }

        public int Status { get; set; }

        /// <summary>
        /// Reads and writes Status through a plain cast with no range check. Setting Status to an
        /// int with no matching member yields an enum value that has no name, and nothing here
        /// rejects it.
        /// </summary>
        public RemessaCobrancaStatusEnum StatusEnum { get => (RemessaCobrancaStatusEnum)Status; set => Status = (int)value; }

        public string StatusDescricao { get; set; }

        public String Usuario { get; set; }

        public string Ocorrencia { get; set; }

        public DateTime? Vencimento { get; set; }

        public int SequenciaRemessa { get; set; }

        public List<RemessaCobrancaBoleto> Boletos { get; set; }

        public List<RemessaCobrancaArquivo> Arquivos { get; set; }

        public decimal DescontoComissionado { get; set; }

        public bool DescontoEmValor { get; set; }

        public bool ErroProcessoVan { get; set; }

        public string LogProcessoVan { get; set; }

        /// <summary>
        /// Holds a number with no unit or bounds enforced here. It travels alongside
        /// TipoProtestoNegativacao below.
        /// </summary>
        public int DiasProtestoNegativacao { get; set; } 

        public int TipoProtestoNegativacao { get; set; } 
        /// <summary>
        /// Shares storage with TipoProtestoNegativacao through casts, like StatusEnum does with
        /// Status.
        /// </summary>
        public TipoProtestoNegativacaoEnum TipoProtestoNegativacaoEnum { get => (TipoProtestoNegativacaoEnum)TipoProtestoNegativacao; set => TipoProtestoNegativacao = (int)value; }
    }

    public class RemessaCobrancaArquivo
    {
        /// <summary>
        /// Creates an empty ArquivoCobranca up front, so ArquivoCobranca is non-null until a caller
        /// replaces it.
        /// </summary>
        public RemessaCobrancaArquivo()
        {
            ArquivoCobranca = new Dominio.CobrancaBancaria.Arquivos.ArquivoCobranca();
        }
        public int Id { get; set; }

        public int RemessaId { get; set; }

        public int ArquivoId { get; set; }

        public int ModalidadeId { get; set; }

        /// <summary>
        /// Converts ModalidadeId to and from ModalidadeDeBoletoEnum by cast. Assigning the enum
        /// overwrites ModalidadeId.
        /// </summary>
        public MeldeVel.Infra.Arquivos.CobrancaBancaria.ModalidadeDeBoletoEnum ModalidadeEnum { get => (MeldeVel.Infra.Arquivos.CobrancaBancaria.ModalidadeDeBoletoEnum)ModalidadeId; set => ModalidadeId = (int)value; }

        public ArquivoCobranca ArquivoCobranca { get; set; }
    }

    public class RemessaCobrancaBoleto
    {
        public bool Selecionado { get; set; }

        public int Id { get; set; }

        public int BoletoId { get; set; }

        public int RemessaId { get; set; }

        public int RemessaStatus { get; set; }

        public int CancelarBoletoStatus { get; set; }

        /// <summary>
        /// Is a typed view over CancelarBoletoStatus. Both names always read the same underlying
        /// int.
        /// </summary>
        public MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum CancelarBoletoStatusEnum { get => (MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum)CancelarBoletoStatus; set => CancelarBoletoStatus = (int)value; }

        public int BoletoStatus { get; set; }

        public string BoletoStatusDescricao { get; set; }

        public int Situacao { get; set; }

        public string SituacaoDescricao { get; set; }

        public DateTime BoletoVencimento { get; set; }

        /// <summary>
        /// Is kept as a separate property from ValorParcela, so the two may hold different amounts.
        /// Nothing in this class ties them together.
        /// </summary>
        public decimal BoletoParcelaValor { get; set; }

        public decimal ValorParcela { get; set; }

        public string NossoNumero { get; set; }

        public DateTime DataDocumento { get; set; }

        public DateTime DataVencimento { get; set; }

        public DateTime DataCriacao { get; set; }

        public int EmpresaId { get; set; }

        public int TipoDeDocumento { get; set; }

        public int DocumentoId { get; set; }

        public string SerialNota { get; set; }

        public int ParcelaId { get; set; }

        public string ParceiroCodigo { get; set; }

        public string ParceiroNome { get; set; }

        public string LinhaDigitavel { get; set; }

        public DateTime? DataEnvio { get; set; }

        public int ModalidadeId { get; set; }

        public string ModalidadeDescricao { get; set; }

        public string Uf { get; set; }

        public bool ParcelasAgrupadas { get; set; }

        public decimal DescontoComissionadoPercentual { get; set; }

        public decimal DescontoComissionadoValor { get; set; }

        public string NumeroNfse { get; set; }
    }
}
