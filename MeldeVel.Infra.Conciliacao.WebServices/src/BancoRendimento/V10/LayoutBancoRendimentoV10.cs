/*
 * Describes the V1.0 layout for operator 018 and sets web-service reconciliation with PorReq
 * communication. Every lookup table request goes to one TabelasBancoRendimento instance, created
 * once in the constructor and reused for each call. The layout also declares which connection and
 * authentication fields are enabled, along with their labels.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento.V10
{
    public class LayoutBancoRendimentoV10 :  ILayoutDeConciliacaoDeCartao
    {

        private readonly TabelasBancoRendimento _tabelasBancoRendimento;

        public LayoutBancoRendimentoV10()
        {
            TipoDeConciliacao = TipoDeConciliacao.AtraveDeWebServices;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.PorReq;
            _tabelasBancoRendimento = new TabelasBancoRendimento();
        }

        public string CodigoDoLayout => "BR_V1.0";
        public string DescricaoDoLayout => "Pagamentos Versão V1.0";

        /// <summary>
        /// Must equal the Operadora value on every table row, which is "018" throughout.
        /// </summary>
        public string OperadoraCodigo => "018";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasBancoRendimento.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasBancoRendimento.ObterProdutos();
        }

        /// <summary>
        /// Forwards to ObterStatusDoCredito despite the differing name; ObterMotivosDeAjustes below
        /// does the same with ObterMotivosDeAjuste.
        /// </summary>
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasBancoRendimento.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasBancoRendimento.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasBancoRendimento.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasBancoRendimento.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasBancoRendimento.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasBancoRendimento.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasBancoRendimento.ObterOperadoras();
        }

        /// <summary>
        /// Returns a fixed service address; HabilitaWsBaseUrl is true, so the base URL field is
        /// enabled.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return
                "https://www.rendimentonline.com.br/Servicos/GerenciadorOperacoes.svc?wsdl";
        }
       

        /// <summary>
        /// Get-only, so the PorReq value set in the constructor cannot change afterwards.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// Only the first authentication key is enabled, and it is flagged as a password. Keys two
        /// and three are disabled and have empty labels.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;

        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Chave de Autorização";

        public bool HabilitaChaveAutenticacao2 => false;

        public bool ChaveAutenticacao2EhSenha => false;

        public string LabelChaveAutenticacao2 => "";

        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// User name, password and authorization request fields are all disabled.
        /// </summary>
        public bool HabilitaWsUsuario => false;

        public bool HabilitaWsSenha => false;

        public bool HabilitaSolicitarAutorizacao => false;

        public bool HabilitaWsBaseUrl => true;

        /// <summary>
        /// A verbatim string with no $ prefix, so {ContratoAdquirente} and {DataOperacao} stay as
        /// literal placeholders in the returned text.
        /// </summary>
        public string TemplateNomeArquivo => @"PagamentosV10-{ContratoAdquirente}-{DataOperacao}.xml";
    }
}
