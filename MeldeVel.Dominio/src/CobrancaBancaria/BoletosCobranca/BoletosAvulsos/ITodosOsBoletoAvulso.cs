/*
 * Declares storage access for BoletoAvulso: lookup by filter array, id list or single id, plus
 * insertion, update and removal.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    public interface ITodosOsBoletoAvulso
    {
        List<BoletoAvulso> ObterPor(IFiltraBoletoAvulso[] filtros);
        List<BoletoAvulso> ObterPor(List<int> ids);
        void Adicionar(List<BoletoAvulso> boletoAvulsos);
        /// <summary>
        /// Only the single-item Adicionar returns an int; the list form returns nothing.
        /// </summary>
        int Adicionar(BoletoAvulso boletoAvulso);
        void Atualizar(List<BoletoAvulso> boletoAvulsos);
        BoletoAvulso ObterPor(int id);
        void RemoverPor(List<int> ids);
        void RemoverPor(List<BoletoAvulso> boletoAvulsos);
    }
}
