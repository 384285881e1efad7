/*
 * Carries one parsed statement entry as settable data: bank and account, the holder's inscription,
 * document and entry identifiers, dates, history text and the amount.
 */
using System;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public class ExtratoTransacao : IDocumento
    {

        public string CnpjExtrato { get; set; }
        public string Convenio { get; set; }
        public DateTime DataContabil { get; set; }
        public DateTime DataLancamento { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
        /// <summary>
        /// Can be passed to the int overload of FormatarInscricaoCnpjCpf, which casts it to
        /// EnumTipoDeInscricaoGenerico.
        /// </summary>
        public int TipoInscricao { get; set; }
        public string Inscricao { get; set; }
        public string Documento { get; set; }
        public string ComplementoDocumento { get; set; }
        public string NumeroLancamento { get; set; }
        public string TipoOcorrencia { get; set; }
        public string Historico { get; set; }
        public string Ocorrencia { get; set; }
        public int TipoLancamento { get; set; }
        public decimal ValorLancamento { get; set; }
        public string BancoOrigem { get; set; }
        public string AgenciaOrigem { get; set; }
        public string ContaOrigem { get; set; }
        public bool TipoOperacaoVemDoArquivo { get; set; }

        /// <summary>
        /// Only code in this assembly can set it; outside callers can only read it.
        /// </summary>
        public decimal SaldoInicial { get; internal set; }
    }
}
