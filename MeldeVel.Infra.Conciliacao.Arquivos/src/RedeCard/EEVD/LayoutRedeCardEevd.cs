/*
 * Describes the EEVD file layout to the card-reconciliation code through
 * ILayoutDeConciliacaoDeCartao. Each lookup method forwards to one TabelasDaRedeCard instance
 * created in the constructor. The remaining members return fixed values that switch off the
 * web-service URL, the user and password fields, and all three authentication keys. The
 * constructor also sets the conciliation and communication types that the interface exposes.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    public class LayoutRedeCardEevd : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout and shared by every lookup method below. Because it is readonly,
        /// a given layout instance always serves the same tables object.
        /// </summary>
        readonly TabelasDaRedeCard _tabelasDaRedeCard;
        public LayoutRedeCardEevd()
        {
            // TipoDeConciliacao has a public setter, so this value is only a default that callers
            // may change. TipoDeComunicacao is get-only and is fixed here.
            TipoDeConciliacao = TipoDeConciliacao.Arquivo;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.GeracaoDeArquivo;
            _tabelasDaRedeCard = new TabelasDaRedeCard();
        }
        public string CodigoDoLayout => "EEVD";

        public string DescricaoDoLayout => "Extrato Eletrônico de Vendas Débito";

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

        /// <summary>
        /// Returns an empty string, consistent with HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// For each of the three keys the Habilita flag is false, the matching label is empty and
        /// the senha flag is false as well.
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
        public string TemplateNomeArquivo => "";
    }


}
