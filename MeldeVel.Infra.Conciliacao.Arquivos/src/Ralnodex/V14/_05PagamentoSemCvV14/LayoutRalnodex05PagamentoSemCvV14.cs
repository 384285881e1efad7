/*
 * Describes a manually supplied card-reconciliation layout through ILayoutDeConciliacaoDeCartao.
 * It exposes fixed identity strings, plus a reconciliation type and communication type set in the
 * constructor. Every lookup table comes from a single TabelasDaRalnodex instance created with the
 * layout, so each Obter method returns whatever that object returns. All web-service and
 * authentication settings are switched off or left empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._05PagamentoSemCvV14
{
    public class LayoutRalnodex05PagamentoSemCvV14 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once in the constructor and shared by every Obter method; readonly, so it is
        /// never replaced.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;
        
        public LayoutRalnodex05PagamentoSemCvV14()
        {
            // TipoDeConciliacao has a public setter, so Financeiro is only a starting value a
            // caller can change. TipoDeComunicacao is get-only and stays ArquivoManual.
            TipoDeConciliacao = TipoDeConciliacao.Financeiro;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.ArquivoManual;
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        /// <summary>
        /// Expression-bodied constants, so every read returns the same code, description and
        /// operator code.
        /// </summary>
        public string CodigoDoLayout => "05V14";
        public string DescricaoDoLayout => "Pagamentos V14 - Sem Detalhe";
        public string OperadoraCodigo => "002";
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
        /// Returns an empty string rather than null.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        #region Parametros Ralnodex
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        
        /// <summary>
        /// All three authentication keys are disabled, are not passwords and have empty labels.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;

        public bool ChaveAutenticacao1EhSenha => false;

        public string LabelChaveAutenticacao1 => "";
        public bool HabilitaChaveAutenticacao2 => false;

        public bool ChaveAutenticacao2EhSenha => false;

        public string LabelChaveAutenticacao2 => "";
        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "";
        /// <summary>
        /// Web-service user, password, authorization request and base URL are all disabled,
        /// consistent with ObterWsBaseUri returning an empty string.
        /// </summary>
        public bool HabilitaWsUsuario => false;

        public bool HabilitaWsSenha => false;

        public bool HabilitaSolicitarAutorizacao => false;

        public bool HabilitaWsBaseUrl => false;
        #endregion 
        /// <summary>
        /// Empty, like the labels: this layout supplies no file-name pattern.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
