/*
 * Describes the ValeCard 1.6b card reconciliation layout behind ILayoutDeConciliacaoDeCartao: a
 * fixed layout code, description and operator code, reconciliation by file with download
 * communication, and the lookup tables used to read it. Each table method, from ObterBandeiras
 * through ObterOperadoras, hands the call to one TabelasDaSoftwareExpress instance built in the
 * constructor. Web-service and authentication settings are all switched off.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    public class LayoutSoftwareExpressValeCardV16B : ILayoutDeConciliacaoDeCartao
    {
        public LayoutSoftwareExpressValeCardV16B()
        {
            // TipoDeConciliacao has a public setter, so Arquivo is only the starting value and
            // callers may change it; TipoDeComunicacao has no setter and stays Download for the
            // life of the object.
            TipoDeConciliacao = TipoDeConciliacao.Arquivo;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Download;
            // Built once per layout instance, so every table method on this object reads from the
            // same tables object.
            _tabelasDaSoftwareExpress = new TabelasDaSoftwareExpress();
        }

        public string CodigoDoLayout => "VC1.6b";
        public string DescricaoDoLayout => "Extrato Eletrônico Venda e Pagamento 1.6b - ValeCard";
        public string OperadoraCodigo => "011";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        private readonly TabelasDaSoftwareExpress _tabelasDaSoftwareExpress;

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaSoftwareExpress.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaSoftwareExpress.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaSoftwareExpress.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaSoftwareExpress.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();            
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeTransacao();   
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeCaptura();  
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaSoftwareExpress.ObterOperadoras();                     
        }

        /// <summary>
        /// Returns an empty string, in line with HabilitaWsBaseUrl being false: this layout does
        /// not use a web-service address.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;   
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication keys, the web-service user and password, authorization requests
        /// and the base URL are disabled, so their labels are empty and no credential fields apply.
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
        /// Empty template, so this layout supplies no file name pattern.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
