/*
 * Exposes one reconciliation layout's identity and lookup tables to code that works through
 * ILayoutDeConciliacaoDeCartao. The constructor fixes the reconciliation and communication kinds,
 * and every lookup method forwards unchanged to the shared tables object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15._04PagamentoV15
{
    /// <summary>
    /// Describes the version 15 payments layout as a file-based source with no web service and no
    /// authentication. The code, description and operator code identify it, and the lookup tables
    /// come from a single TabelasDaRalnodex instance created per layout.
    /// </summary>
    public class LayoutRalnodex04PagamentoV15 : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;
        
        public LayoutRalnodex04PagamentoV15()
        {
            // TipoDeConciliacao has a public setter, so a caller can overwrite this value later;
            // TipoDeComunicacao is get-only, so this constructor is its only assignment.
            TipoDeConciliacao = TipoDeConciliacao.RalnodexV15;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        public string CodigoDoLayout => "04V15";

        public string DescricaoDoLayout => "Pagamentos V15";

        public string OperadoraCodigo => "002";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        /// <summary>
        /// Each lookup returns whatever list the tables object builds, so callers see the same
        /// content from every layout that shares that tables class.
        /// </summary>
        public List<BandeiraCartao> ObterBandeiras() => _tabelasDaRalnodex.ObterBandeiras();

        public List<ProdutoDoCartao> ObterProdutos() => _tabelasDaRalnodex.ObterProdutos();

        public List<StatusDoCreditoCartao> ObterStatusDeCredito() => _tabelasDaRalnodex.ObterStatusDoCredito();

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes() => _tabelasDaRalnodex.ObterMotivosDeAjuste();

        public List<TipoTransacaoCartao> ObterTipoDeTransacao() => _tabelasDaRalnodex.ObterTipoDeTransacao();

        public List<TipoAjusteCartao> ObterTipoDeAjuste() => _tabelasDaRalnodex.ObterTipoDeAjuste();

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() => _tabelasDaRalnodex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();

        public List<TipoCapturaCartao> ObterTipoDeCaptura() => _tabelasDaRalnodex.ObterTipoDeCaptura();
        
        /// <summary>
        /// Operators come back as a string-to-string dictionary rather than a typed list like the
        /// other tables.
        /// </summary>
        public Dictionary<string, string> ObterOperadoras() => _tabelasDaRalnodex.ObterOperadoras();
        
        /// <summary>
        /// The empty URI matches HabilitaWsBaseUrl being false below, since file-based layouts have
        /// no endpoint to configure.
        /// </summary>
        public string ObterWsBaseUri() => string.Empty;

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three key slots and both web-service credentials are switched off, and their labels
        /// are empty because no field is shown for them.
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
        /// The file-name template is empty, so this layout sets no expected pattern for incoming
        /// file names.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
