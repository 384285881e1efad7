/*
 * Describes the layout coded 05V13 to the card reconciliation code through
 * ILayoutDeConciliacaoDeCartao: its identity, its code tables and how files are obtained. The
 * constructor fixes the reconciliation type as PagamentoSemCv and communication as
 * SftpParaVisualizar. It also creates one TabelasDaRalnodex, and every Obter* lookup method
 * forwards to it unchanged. No web service or credential input applies: the base URI is empty,
 * every Habilita* flag is false, and the labels and file name template are empty strings.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13._05PagamentoSemCv
{
    public class LayoutRalnodex05PagamentoSemCvV13 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and reused by all nine lookup methods.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;

        public LayoutRalnodex05PagamentoSemCvV13()
        {
            TipoDeConciliacao = TipoDeConciliacao.PagamentoSemCv;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.SftpParaVisualizar;
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        public string CodigoDoLayout { get { return "05V13"; } }
        public string DescricaoDoLayout { get { return "Pagamentos V13 - Sem Detalhe"; } }
        public string OperadoraCodigo { get { return "002"; } }

        /// <summary>
        /// Has a public setter, so unlike TipoDeComunicacao it can be changed after construction.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaRalnodex.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaRalnodex.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaRalnodex.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaRalnodex.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaRalnodex.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaRalnodex.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRalnodex.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty URI, consistent with HabilitaWsBaseUrl, HabilitaWsUsuario and
        /// HabilitaWsSenha all being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return String.Empty;
        }

        /// <summary>
        /// Getter-only, so it is assigned only in the constructor.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication keys are disabled, and their Senha flags and labels are false
        /// and empty to match.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get { return false; } }

        public bool ChaveAutenticacao1EhSenha { get { return false; } }

        public string LabelChaveAutenticacao1 { get { return ""; } }

        public bool HabilitaChaveAutenticacao2 { get { return false; } }

        public bool ChaveAutenticacao2EhSenha { get { return false; } }

        public string LabelChaveAutenticacao2 { get { return ""; } }

        public bool HabilitaChaveAutenticacao3 { get { return false; } }

        public bool ChaveAutenticacao3EhSenha { get { return false; } }

        public string LabelChaveAutenticacao3 { get { return ""; } }

        public bool HabilitaWsUsuario { get { return false; } }

        public bool HabilitaWsSenha { get { return false; } }

        public bool HabilitaSolicitarAutorizacao { get { return false; } }

        public bool HabilitaWsBaseUrl { get { return false; } }

        /// <summary>
        /// An empty template; this layout supplies no file name pattern.
        /// </summary>
        public string TemplateNomeArquivo { get { return ""; } }
    }
}
