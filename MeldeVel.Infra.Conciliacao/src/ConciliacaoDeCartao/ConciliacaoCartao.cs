/*
 * The two readers are injected once and reused. Each call therefore first overwrites every input
 * setting on the chosen reader and empties its transaction list, and only then lets it work. The
 * reader is chosen at that moment from PathArquivo, so the caller must set PathArquivo and the
 * other settings before calling LeiaRetornoConciliacao or ObterToken. After a read the facade
 * holds its own copy of the outputs, including a refilled transaction list.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao
{
    /// <summary>
    /// The reader the import job is handed (both kernels bind IConciliacaoCartao to it): a read
    /// with a file path goes to the file reader, any other to the web-service reader. The settings
    /// are handed on before the read and the results taken back after it.
    /// </summary>
    public class ConciliacaoCartao : IConciliacaoCartao
    {
        private readonly IConciliacaoCartaoArquivo _conciliacaoCartaoArquivo;
        private readonly IConciliacaoCartaoWebService _conciliacaoCartaoWebService;

        public ConciliacaoCartao(IConciliacaoCartaoArquivo conciliacaoCartaoArquivo, IConciliacaoCartaoWebService conciliacaoCartaoWebService)
        {
            _conciliacaoCartaoArquivo = conciliacaoCartaoArquivo;
            _conciliacaoCartaoWebService = conciliacaoCartaoWebService;
            // Created once and later refilled in place, so a reference a caller already holds sees
            // the next read's transactions.
            TransacaoDeCartao = new List<TransacaoDeCartao>();
        }

        public string LayoutDeConciliacaoDeCartao { get; set; }
        public string Operadora { get; set; }
        public string NomeDoArquivo { get; set; }
        public string PathArquivo { get; set; }
        public DateTime DataEHoraDoArquivo { get; set; }
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public TipoDeProcessamentoEnum TipoDeProcessamentoEnum { get; set; }
        public List<TransacaoDeCartao> TransacaoDeCartao { get; set; }
        public string WsUrl { get; set; }
        public string WsUsuario { get; set; }
        public string WsSenha { get; set; }
        public string WsChaveDeAutorizacao { get; set; }
        public DateTime DataDeOperacao { get; set; }
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; set; }
        public TipoDeAutenticacaoGenerico TipoDeAutenticacao { get; set; }
        public string WsAdquirenteId { get; set; }
        public string ContratoAdquirente { get; set; }
        public string CodigoLoja { get; set; }
        public string WsChaveAutorizacaoRawData { get; set; }
        public string WsChaveAutorizacaoEncryptedData { get; set; }
        public bool NaoImportarDetalheDeVenda { get; set; }
        public bool AgruparParcelaLiquidada { get; set; }

        /// <summary>
        /// Null or an empty string selects the web-service reader and any other value the file
        /// reader; for example PathArquivo "" goes to the web service.
        /// </summary>
        private IConciliacaoCartao Leitor =>
            string.IsNullOrEmpty(PathArquivo) ? _conciliacaoCartaoWebService : _conciliacaoCartaoArquivo;

        public void LeiaRetornoConciliacao()
        {
            // Read once so that the reader given the settings is the same one that reads and
            // supplies the results.
            var leitor = Leitor;
            Entregue(leitor);
            leitor.LeiaRetornoConciliacao();

            LayoutDeConciliacaoDeCartao = leitor.LayoutDeConciliacaoDeCartao;
            Operadora = leitor.Operadora;
            NomeDoArquivo = leitor.NomeDoArquivo;
            DataEHoraDoArquivo = leitor.DataEHoraDoArquivo;
            TipoDeConciliacao = leitor.TipoDeConciliacao;
            TipoDeProcessamentoEnum = leitor.TipoDeProcessamentoEnum;
            // Clearing before AddRange replaces the contents instead of appending, so repeated
            // reads never accumulate transactions.
            TransacaoDeCartao.Clear();
            TransacaoDeCartao.AddRange(leitor.TransacaoDeCartao);
        }

        public object ObterToken()
        {
            var leitor = Leitor;
            Entregue(leitor);
            return leitor.ObterToken();
        }

        /// <summary>
        /// The reader's list is emptied first because the same instance serves every call, and
        /// transactions left from an earlier call would otherwise come back.
        /// </summary>
        private void Entregue(IConciliacaoCartao leitor)
        {
            leitor.TransacaoDeCartao.Clear();
            // The file name, its date and time, the conciliation type and the processing type
            // aren't sent: the read fills them as outputs.
            leitor.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao;
            leitor.Operadora = Operadora;
            leitor.PathArquivo = PathArquivo;
            leitor.TipoDeComunicacao = TipoDeComunicacao;
            leitor.TipoDeAutenticacao = TipoDeAutenticacao;
            leitor.DataDeOperacao = DataDeOperacao;
            leitor.WsUrl = WsUrl;
            leitor.WsUsuario = WsUsuario;
            leitor.WsSenha = WsSenha;
            leitor.WsChaveDeAutorizacao = WsChaveDeAutorizacao;
            leitor.WsAdquirenteId = WsAdquirenteId;
            leitor.ContratoAdquirente = ContratoAdquirente;
            leitor.CodigoLoja = CodigoLoja;
            leitor.WsChaveAutorizacaoRawData = WsChaveAutorizacaoRawData;
            leitor.WsChaveAutorizacaoEncryptedData = WsChaveAutorizacaoEncryptedData;
            leitor.NaoImportarDetalheDeVenda = NaoImportarDetalheDeVenda;
            leitor.AgruparParcelaLiquidada = AgruparParcelaLiquidada;
        }
    }
}
