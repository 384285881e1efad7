/*
 * Service contract for bank statement layouts. It lists banks that have layouts, returns string
 * dictionaries of layouts overall or per bank, and returns layout objects per bank or by code. It
 * also gives a layout's categories and tests a configuration's online API, returning a string.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria
{
    public interface IServicoDeExtratoBancario
    {
        List<Banco> ObterBancosComLayouties();
        Dictionary<string, string> ObterLayouties();
        Dictionary<string, string> ObterLayouties(string banco);
        List<ILayoutDeExtrato> ObterLayoutsDoBanco(string banco);
        ILayoutDeExtrato ObterLayoutDoBanco(string banco, string codigoDoLayout);
        List<ExtratoConfiguracaoCategoria> ObterCategoriasDoLayout(string banco, string layout);
        string TestarComunicacaoOnlineApi(ExtratoConfiguracao extratoBancario);
    }
}
