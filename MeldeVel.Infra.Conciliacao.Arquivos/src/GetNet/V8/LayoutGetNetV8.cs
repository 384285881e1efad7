/*
 * Describes the GetNet V8.0 statement to the card reconciliation framework through
 * ILayoutDeConciliacaoDeCartao: fixed code, description and operator code,
 * TipoDeConciliacao.Posterior, and file-based communication. Every lookup method forwards to the
 * single TabelasDaGetNet instance made in the constructor. All web-service and credential settings
 * are off or empty, so callers get nothing to configure beyond the files.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    public class LayoutGetNetV8 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout and shared by every Obter method below.
        /// </summary>
        private readonly TabelasDaGetNet _tabelasDaGetNet;

        public LayoutGetNetV8()
        {
            // Settable after construction; TipoDeComunicacao, by contrast, is get-only and fixed
            // here.
            TipoDeConciliacao = TipoDeConciliacao.Posterior;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivos;
            _tabelasDaGetNet = new TabelasDaGetNet();
        }

        public string CodigoDoLayout => "V8.0";
        public string DescricaoDoLayout => "Extrato Eletrônico GetNet V8.0";
        public string OperadoraCodigo => "007";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaGetNet.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaGetNet.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            // Forwards to ObterStatusDoCredito on the tables; the method names differ between the
            // two classes.
            return _tabelasDaGetNet.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaGetNet.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaGetNet.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaGetNet.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaGetNet.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaGetNet.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaGetNet.ObterOperadoras();
        }

        public string ObterWsBaseUri()
        {
            // Empty because the layout works with files, matching HabilitaWsBaseUrl being false.
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// Each flag below is false and each label empty, so no credential fields are enabled for
        /// this layout.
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
        /// Empty, so the layout supplies no file name template.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
