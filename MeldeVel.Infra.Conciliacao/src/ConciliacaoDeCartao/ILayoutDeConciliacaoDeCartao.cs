using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao
{
    /// <summary>
    /// A statement layout of one acquirer (file or web service): its codes, its tables and the
    /// settings the contract screen enables for it.
    /// </summary>
    public interface ILayoutDeConciliacaoDeCartao
    {
        string CodigoDoLayout { get; }
        string DescricaoDoLayout { get; }
        string OperadoraCodigo { get; }
        TipoDeConciliacao TipoDeConciliacao { get; set; }
        TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        List<BandeiraCartao> ObterBandeiras();
        List<ProdutoDoCartao> ObterProdutos();
        List<StatusDoCreditoCartao> ObterStatusDeCredito();
        List<MotivoAjusteCartao> ObterMotivosDeAjustes();
        List<TipoTransacaoCartao> ObterTipoDeTransacao();
        List<TipoAjusteCartao> ObterTipoDeAjuste();
        List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        List<TipoCapturaCartao> ObterTipoDeCaptura();
        Dictionary<string, string> ObterOperadoras();
        string ObterWsBaseUri();
        bool HabilitaChaveAutenticacao1 { get; }
        bool ChaveAutenticacao1EhSenha { get; }
        string LabelChaveAutenticacao1 { get; }
        bool HabilitaChaveAutenticacao2 { get; }
        bool ChaveAutenticacao2EhSenha { get; }
        string LabelChaveAutenticacao2 { get; }
        bool HabilitaChaveAutenticacao3 { get; }
        bool ChaveAutenticacao3EhSenha { get; }
        string LabelChaveAutenticacao3 { get; }
        bool HabilitaWsUsuario { get; }
        bool HabilitaWsSenha { get; }
        bool HabilitaSolicitarAutorizacao { get; }
        bool HabilitaWsBaseUrl { get; }
        string TemplateNomeArquivo { get; }
    }

    /// <summary>Lists the installed layouts (the domain finds them by reflection over the readers).</summary>
    public interface IServicoDeLayoutDeConciliacaoDeCartao
    {
        List<ILayoutDeConciliacaoDeCartao> ObterTodosLayouts();
        List<ILayoutDeConciliacaoDeCartao> ObterLayoutsPorOperadora(string codigoDaOperadora);
        ILayoutDeConciliacaoDeCartao? ObterLayoutPorOperadoraECodigo(string codigoDaOperadora, string codigoDeLayout);
    }

    /// <summary>Finds the layout of a statement file from its header.</summary>
    public interface IConciliacaoDeCartaoIdentificaLayout
    {
        ILayoutDeConciliacaoDeCartao IdentiLayoutDeConciliacaoDeCartao(string nomeELocalDoArquivo);
    }

    /// <summary>Talks to an acquirer's web API: base address, route, headers and parameters.</summary>
    public interface IComunicadorWebService
    {
        string WsBaseUri { get; set; }
        string WsApi { get; set; }
        Dictionary<string, string> WsHeaders { get; set; }
        Dictionary<string, object> WsParams { get; set; }
        dynamic ObtenhaResposta();
        object ObterToken();
    }
}
