/*
 * Describes one card-reconciliation layout for the file-based E-Extrato statement, version 6.4,
 * through the ILayoutDeConciliacaoDeCartao contract. Its fixed code, description and operator code
 * identify the layout. Every lookup list (brands, products, credit statuses, adjustments,
 * transaction and capture types, operators) is forwarded to one tables object created in the
 * constructor. Web-service and authentication settings all return off or empty values.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    public class LayoutEExtratoV64 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// This is the single source of lookup data, and every Obter method reads from it.
        /// </summary>
        private readonly TabelasDaEExtratoV64 _tabelasDaEExtratoV64;

        public LayoutEExtratoV64()
        {
            // The reconciliation type is only a default because its setter is public. The
            // communication type has no setter, so it is fixed here.
            TipoDeConciliacao = TipoDeConciliacao.Arquivos;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaEExtratoV64 = new TabelasDaEExtratoV64();
        }

        public string CodigoDoLayout => "EEX64";
        public string DescricaoDoLayout => "Extrato Eletrônico Venda e Pagamento V6.4 - E-Extrato";
        public string OperadoraCodigo => "015";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public List<BandeiraCartao> ObterBandeiras() =>
            _tabelasDaEExtratoV64.ObterBandeiras();
        public List<ProdutoDoCartao> ObterProdutos() => _tabelasDaEExtratoV64.ObterProdutos();
        public List<StatusDoCreditoCartao> ObterStatusDeCredito() =>
            _tabelasDaEExtratoV64.ObterStatusDoCredito();
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes() =>
            _tabelasDaEExtratoV64.ObterMotivosDeAjuste();
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() =>
            _tabelasDaEExtratoV64.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        public List<TipoTransacaoCartao> ObterTipoDeTransacao() =>
            _tabelasDaEExtratoV64.ObterTipoDeTransacao();
        public List<TipoAjusteCartao> ObterTipoDeAjuste() => _tabelasDaEExtratoV64.ObterTipoDeAjuste();
        public List<TipoCapturaCartao> ObterTipoDeCaptura() =>
            _tabelasDaEExtratoV64.ObterTipoDeCaptura();
        public Dictionary<string, string> ObterOperadoras() => _tabelasDaEExtratoV64.ObterOperadoras();
        /// <summary>
        /// Communication is by file, so there is no base URI, matching HabilitaWsBaseUrl being
        /// false.
        /// </summary>
        public string ObterWsBaseUri() => string.Empty;
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// The three authentication keys are all disabled with empty labels, so no credential
        /// fields apply to this layout.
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
        /// The file-name template is empty.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
