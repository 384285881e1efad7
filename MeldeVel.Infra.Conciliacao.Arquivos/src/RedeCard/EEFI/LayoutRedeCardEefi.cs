/*
 * Describes a card reconciliation layout that works from files delivered over FTP. It has fixed
 * identifiers and exposes lookup tables: card brands, products, credit statuses, adjustment
 * reasons and types, transaction and capture types, and operators. Each table request is delegated
 * to a single tables instance built in the constructor. Every authentication and web-service
 * option is switched off.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    public class LayoutRedeCardEefi : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and shared by every Obter method, so all of them read
        /// from the same tables object.
        /// </summary>
        private readonly TabelasDaRedeCard _tabelasDaRedeCard;
        
        public LayoutRedeCardEefi()
        {
            // TipoDeConciliacao has a public setter, so callers may change it after construction;
            // TipoDeComunicacao is get-only and is set only here.
            TipoDeConciliacao = TipoDeConciliacao.Arquivo;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.ArquivoFtp;
            _tabelasDaRedeCard = new TabelasDaRedeCard();
        }
        
        public string CodigoDoLayout => "EEFI";

        public string DescricaoDoLayout => "Extrato Eletrônico Financeiro";

        public string OperadoraCodigo => "001";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaRedeCard.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaRedeCard.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaRedeCard.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaRedeCard.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaRedeCard.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaRedeCard.ObterTipoDeAjuste();
        }

        /// <summary>
        /// Returns the pairing of adjustment reasons with adjustment types, so it should agree with
        /// the lists from ObterMotivosDeAjustes and ObterTipoDeAjuste.
        /// </summary>
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaRedeCard.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaRedeCard.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRedeCard.ObterOperadoras();
        }

        public string ObterWsBaseUri()
        {
            // Returns an empty string rather than null, which matches HabilitaWsBaseUrl being
            // false.
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// None of the three authentication keys is enabled or marked as a password, and their
        /// labels are empty strings.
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
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;

        /// <summary>
        /// Empty string rather than null: no file name template is defined for this layout.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
