/*
 * Branch service contract whose first four members match ITodasAsFiliais. It adds an
 * EntidadeBancaria lookup for a branch and the list of branches linked to a user code.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Filiais
{
    public interface IServicoDeFilial
    {
        List<Filial> ObterTodas(string bancoDeDados = null);
        Filial ObterPor(int codigo);
        Filial ObterPor(int codigo, string bancoDeDados);
        List<Filial> ObterSomenteComCnpjECpf();
        EntidadeBancaria ObterEntidadeFilial(int codigoFilial, string codigoCei = null, bool utilizarNomeDaFilial = false);
        List<Filial> ObterPorUsuario(string usuarioCodigo, string bancoDeDados = null);
    }
}
