/*
 * Holds one detail record of a direct-debit return: the customer's identifiers at the company and
 * at the bank, due and movement dates, debit amount, return and movement codes, customer identity
 * data, and processing results. Two integer fields each have an enum view that casts to and from
 * the same stored value, so either form may be set.
 */
using System;
using Ocorrencias = MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
    public class RetornoDeDebitoCcLinha
    {
        public int Id { get; set; }
        public int RetornoId { get; set; }
        public bool Identificado { get; set; }
        public string TipoOcorrencia { get; set; }
        public string Ocorrencia { get; set; }

        public string ClienteNaEmpresa { get; set; }
        public string AgenciaDebito { get; set; }
        public string ClienteNoBanco { get; set; }
        public string ClienteNaEmpresaNovo { get; set; }
        public DateTime? DataVencimento { get; set; }

        public decimal ValorDebito { get; set; }
        public DateTime? DataMovimento { get; set; }
        public string CodigoMoeda { get; set; }
        public string NumeroDeControle { get; set; }

        public int CodigoDeRetorno { get; set; }
        private int _codigoMovimento;
        public int CodigoMovimento { get => _codigoMovimento; set => _codigoMovimento = value; }
        /// <summary>
        /// Reads and writes _codigoMovimento directly, so setting this enum also changes
        /// CodigoMovimento. An integer with no matching member still casts without error.
        /// </summary>
        public CodigoMovimentoDebitoCcEnum CodigoMovimentoEnum { get => (CodigoMovimentoDebitoCcEnum)this._codigoMovimento; set => _codigoMovimento = (int)value; }


        public string NomeDoCliente { get; set; }

        public int TipoCnpjCpf { get; set; }
        public string CnpjCpf { get; set; }
        public string CidadeDoCliente { get; set; }
        public string UfDoCliente { get; set; }
        public bool Processado { get; set; }
        public string ErroDeProcessamento { get; set; }
        
        public int Situacao { get; set; }
        /// <summary>
        /// Same pattern as CodigoMovimentoEnum, over Situacao.
        /// </summary>
        public Ocorrencias.SituacaoDaOcorrenciaEnum SituacaoEnum { get => (Ocorrencias.SituacaoDaOcorrenciaEnum)this.Situacao; set => Situacao = (int)value; }

    }
}
