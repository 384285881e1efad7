/*
 * Describes the GetNet V.10 electronic statement layout for card reconciliation, using SFTP
 * communication with no web service or authentication keys enabled. Every lookup list (brands,
 * products, credit statuses, adjustment reasons and types, transaction and capture types,
 * operators) is delegated to one TabelasDaGetNet instance created in the constructor. Beyond that
 * instance and two settings chosen in the constructor, the layout returns only fixed codes and
 * flags.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    public class LayoutGetNetV10 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Single source for all lookup tables, so each Obter method returns whatever
        /// TabelasDaGetNet builds.
        /// </summary>
        private readonly TabelasDaGetNet _tabelasDaGetNet;

        public LayoutGetNetV10()
        {
            TipoDeConciliacao = TipoDeConciliacao.CCIntegrada;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.SFTP;
            _tabelasDaGetNet = new TabelasDaGetNet();
        }
        
        public string CodigoDoLayout => "V.10";
        public string DescricaoDoLayout => "Extrato Eletrônico GetNet V.10";
        public string OperadoraCodigo => "007";
        /// <summary>
        /// Starts as CCIntegrada from the constructor but stays settable, unlike TipoDeComunicacao,
        /// which has only a getter.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public List<BandeiraCartao> ObterBandeiras() => _tabelasDaGetNet.ObterBandeiras();
        public List<ProdutoDoCartao> ObterProdutos() => _tabelasDaGetNet.ObterProdutos();
        public List<StatusDoCreditoCartao> ObterStatusDeCredito() => _tabelasDaGetNet.ObterStatusDoCredito();
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes() => _tabelasDaGetNet.ObterMotivosDeAjuste();
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() => _tabelasDaGetNet.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        public List<TipoTransacaoCartao> ObterTipoDeTransacao() => _tabelasDaGetNet.ObterTipoDeTransacao();
        public List<TipoAjusteCartao> ObterTipoDeAjuste() => _tabelasDaGetNet.ObterTipoDeAjuste();
        public List<TipoCapturaCartao> ObterTipoDeCaptura() => _tabelasDaGetNet.ObterTipoDeCaptura();

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaGetNet.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty URI because communication is SFTP; HabilitaWsBaseUrl below is false to
        /// match.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All authentication and web-service flags are off and their labels empty, so no
        /// credential fields apply to this layout.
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
